/*
 * Runs races on a circuit level and checks them through the host's wait, hold and tap commands,
 * which press on-screen buttons at screen coordinates. Carrera writes the challenge and car into
 * VariablesGlobales before the level loads. Parar freezes the computer cars so that only the
 * test's teleports move anything, and Cruzar walks the player through the checkpoints in order.
 * The tests then read cars, waypoints, checkpoint counters, game globals, and the labels and
 * sounds Motor records, and most end by asserting that no errors were logged.
 */
using System;
using UnityEngine;
using Xunit;

public class PruebasCarrera
{
	/// <summary>
	/// Each value is an "x y" screen position of a race-screen button, appended to a hold or tap
	/// command.
	/// </summary>
	const string Acelerador = "1185 95", Frenar = "1015 95", Izquierda = "95 95", Disparo = "1185 275", Torreta = "1185 625";

	static Juego Carrera(int desafio, int coche, params string[] prefs)
	{
		VariablesGlobales.Desafio = desafio;
		VariablesGlobales.CocheSeleccionado = coche;
		// The challenge picks one of eight circuits: challenge 3 loads CIRCUITO_4, and challenge
		// 25 gives 25 % 8 + 1 = 2, so CIRCUITO_2.
		return new Juego(prefs).Nivel("CIRCUITO_" + (desafio % 8 + 1));
	}

	static GameObject Coche(string tag) { return GameObject.FindGameObjectWithTag(tag); }

	/// <summary>The computer cars stay where they are, so only the test moves things.</summary>
	static void Parar()
	{
		// The tags Player2 to Player18 each name one computer car, and physics does not move a
		// kinematic rigidbody.
		for (int i = 2; i <= 18; i++) Coche("Player" + i).rigidbody.isKinematic = true;
	}

	[Theory]
	[InlineData(0, 1, 250f, true, false, false, 0)]
	[InlineData(19, 2, 400f, false, false, false, 3)]
	[InlineData(6, 25, 310f, true, true, true, 6)]
	public void La_partida_pone_el_coche_elegido_los_rivales_y_los_peligros_del_desafio(int coche, int desafio, float torque, bool barriles, bool aceite, bool drone, int perseguidores)
	{
		// A short wait lets start-up code place the cars and hazards before the checks.
		Juego j = Carrera(desafio, coche).Hacer("wait 0.02");
		GameObject player = Coche("Player");
		// The prefab number is the zero-based car index plus one: car 0 spawns PlayerCar_1(Clone).
		Assert.Equal("PlayerCar_" + (coche + 1) + "(Clone)", player.name);
		Assert.Equal(torque, player.GetComponent<PlayerCar_Script>().EngineTorque);
		int persiguen = 0;
		for (int i = 2; i <= 18; i++)
		{
			// Each tag must match exactly one car. The loop counts those set to chase the player.
			AICar_Script ia = Assert.Single(GameObject.FindGameObjectsWithTag("Player" + i)).GetComponent<AICar_Script>();
			if (ia.PerseguirPlayer) persiguen++;
		}
		// Rival torque rises by 2 for each challenge: challenge 25 gives 260 for Player2 and 395
		// for Player18.
		Assert.Equal(desafio * 2 + 210f, Coche("Player2").GetComponent<AICar_Script>().EngineTorque);
		Assert.Equal(desafio * 2 + 345f, Coche("Player18").GetComponent<AICar_Script>().EngineTorque);
		Assert.Equal(perseguidores, persiguen);
		// The data row says whether barrels, oil and the drone's bomb points are present.
		Assert.Equal(barriles, GameObject.Find("Barriles") != null);
		Assert.Equal(aceite, GameObject.Find("Aceite") != null);
		Assert.Equal(drone, GameObject.Find("PuntosInstanciarBombas") != null);
		Assert.False(VariablesGlobales.ReproducirMusica);
		Assert.Equal(10, GameObject.Find("PoolHumo").transform.childCount);
		j.SinErrores();
	}

	[Fact]
	public void Los_botones_aceleran_frenan_y_giran_el_coche()
	{
		Juego j = Carrera(1, 0).Hacer("hold 1 " + Acelerador);
		GameObject player = Coche("Player");
		// After one second on the accelerator, the car has moved more than 5 units along +z.
		Assert.True(player.transform.position.z > 5);
		float velocidad = player.rigidbody.velocity.magnitude;
		j.Hacer("hold 1 " + Acelerador + " " + Izquierda);
		Assert.True(player.transform.position.x < -1);
		// Steering left makes the yaw negative, which reads back wrapped: a turn of 30 degrees to
		// the left shows as 330.
		Assert.InRange(player.transform.eulerAngles.y, 180, 359);
		j.Hacer("hold 0.5 " + Frenar);
		// Half a second of braking must leave the car slower than the speed measured before the
		// turn.
		Assert.True(player.rigidbody.velocity.magnitude < velocidad);
		j.SinErrores();
	}

	[Fact]
	public void Con_acelerometro_las_mitades_aceleran_y_la_inclinacion_gira()
	{
		Juego j = Carrera(1, 0, "Control=Accelerometer");
		Assert.Null(GameObject.Find("BotonACELERADOR"));
		// With the accelerometer chosen there is no accelerator button. A tilt of 0.5 with a touch
		// held at 900 400 drives forward and steers toward +x.
		j.Hacer("tilt 0.5", "hold 1.5 900 400");
		GameObject player = Coche("Player");
		Assert.True(player.transform.position.z > 5);
		Assert.True(player.transform.position.x > 1);
		j.SinErrores();
	}

	[Fact]
	public void Los_coches_de_la_maquina_siguen_los_waypoints_y_frenan_cerca_de_uno()
	{
		Juego j = Carrera(1, 0).Hacer("wait 10");
		// After ten seconds, Player2 has moved past its first waypoint and beyond z 250.
		Assert.NotEqual("Waypoint_1", Coche("Player2").GetComponent<AICar_Script>().ActiveWaypoint.name);
		Assert.True(Coche("Player2").transform.position.z > 250);
		GameObject ia = Coche("Player5");
		// Player5 is put at z 230, facing +z, with Waypoint_1 as its target. 0.04 s later, its
		// front wheel torque must have dropped to a fifth of EngineTorque.
		ia.transform.position = new Vector3(0, 1, 230);
		ia.transform.rotation = Quaternion.identity;
		AICar_Script script = ia.GetComponent<AICar_Script>();
		script.ActiveWaypoint = GameObject.Find("Waypoint_1").GetComponent<DirectionalWaypoint>();
		j.Hacer("wait 0.04");
		Assert.Equal(0.2f * script.EngineTorque, script.FrontLeftWheel.motorTorque, 3);
		j.SinErrores();
	}

	[Fact]
	public void Un_perseguidor_gira_hacia_el_punto_de_persecucion()
	{
		Juego j = Carrera(2, 0);
		// Challenge 2 has chasers. With the player moved to x -200, the chaser Player2 steers
		// below -10 degrees, while Player5 stays between -1 and 5.
		Coche("Player").transform.position = new Vector3(-200, 1, 0);
		j.Hacer("wait 0.1");
		Assert.True(Coche("Player2").GetComponent<AICar_Script>().FrontLeftWheel.steerAngle < -10);
		Assert.InRange(Coche("Player5").GetComponent<AICar_Script>().FrontLeftWheel.steerAngle, -1, 5);
		j.SinErrores();
	}

	[Fact]
	public void Un_coche_atascado_da_marcha_atras()
	{
		Juego j = Carrera(1, 0);
		Parar();
		AICar_Script ia = Coche("Player2").GetComponent<AICar_Script>();
		// The car stands still for 1.5 s, gets a 0.1 s push at 5 units/s, then stands again. After
		// 1.9 s it still drives forward, but within another 0.3 s its torque is the full
		// EngineTorque reversed.
		j.Hacer("wait 1.5");
		ia.rigidbody.velocity = ia.transform.forward * 5;
		j.Hacer("wait 0.1");
		ia.rigidbody.velocity = Vector3.zero;
		j.Hacer("wait 1.9");
		Assert.True(ia.FrontLeftWheel.motorTorque > 0);
		j.Hacer("wait 0.3");
		Assert.Equal(-ia.EngineTorque, ia.FrontLeftWheel.motorTorque);
		// Once the car is no longer kinematic, the reverse torque moves it, so its velocity points
		// against its forward.
		ia.rigidbody.isKinematic = false;
		j.Hacer("wait 0.5");
		Assert.True(Vector3.Dot(ia.rigidbody.velocity, ia.transform.forward) < 0);
		j.SinErrores();
	}

	/// <summary>
	/// Sends the player to the checkpoint its counter expects next, counter % 10, with one 0.02 s
	/// wait per crossing. A counter of 12 goes to PuntoControl_2.
	/// </summary>
	static void Cruzar(Juego j, int veces)
	{
		for (int i = 0; i < veces; i++)
		{
			Coche("Player").transform.position = GameObject.Find("PuntoControl_" + GameLogic.Contador_Coche_Player % 10).transform.position;
			j.Hacer("wait 0.02");
		}
	}

	[Fact]
	public void Los_puntos_de_control_cuentan_solo_en_orden()
	{
		Juego j = Carrera(1, 0);
		Parar();
		Cruzar(j, 2);
		Assert.Equal(2, GameLogic.Contador_Coche_Player);
		// With the counter at 2, the expected point is PuntoControl_2, so crossing 5 and then 0
		// adds nothing.
		Coche("Player").transform.position = GameObject.Find("PuntoControl_5").transform.position;
		j.Hacer("wait 0.02");
		Coche("Player").transform.position = GameObject.Find("PuntoControl_0").transform.position;
		j.Hacer("wait 0.02");
		Assert.Equal(2, GameLogic.Contador_Coche_Player);
		// Each car keeps its own counter, so Player3 crossing PuntoControl_0 raises only
		// Contador_Coche_3.
		Coche("Player3").transform.position = GameObject.Find("PuntoControl_0").transform.position;
		j.Hacer("wait 0.02");
		Assert.Equal(1, GameLogic.Contador_Coche_3);
		j.SinErrores();
	}

	[Fact]
	public void La_carrera_cuenta_puesto_y_vueltas_y_termina_en_el_resultado()
	{
		Juego j = Carrera(3, 0);
		Parar();
		// Four rivals start at 12 crossings. After 11 crossings the player is behind all four,
		// giving POS 5/18, and the 11th crossing has started lap 2 of 3.
		GameLogic.Contador_Coche_2 = GameLogic.Contador_Coche_3 = GameLogic.Contador_Coche_4 = GameLogic.Contador_Coche_5 = 12;
		Cruzar(j, 11);
		Assert.Equal(new[] { "POS: 5/18", "LAP: 2/3" }, Motor.Etiquetas.GetRange(0, 2).ToArray());
		// At 21 crossings the player is ahead of every rival and on the last lap.
		Cruzar(j, 10);
		Assert.Contains("Final Lap!!", Motor.Etiquetas);
		Assert.Contains("LAP: 3/3", Motor.Etiquetas);
		Assert.Contains("POS: 1/18", Motor.Etiquetas);
		// Player2 is set to 31. The player's 30th crossing shows no Finish and the 31st does, and
		// since Player2 reached 31 first, the player is recorded in second place.
		GameLogic.Contador_Coche_2 = 31;
		Cruzar(j, 9);
		Assert.DoesNotContain("Finish", Motor.Etiquetas);
		Cruzar(j, 1);
		Assert.Contains("Finish", Motor.Etiquetas);
		// The result screen loads between 2.9 and 3.1 s after the finish.
		j.Hacer("wait 2.9");
		Assert.Equal("CIRCUITO_4", Juego.Escena);
		j.Hacer("wait 0.2");
		Assert.Equal("PANTALLA_RESULTADO_CARRERA", Juego.Escena);
		Assert.Equal(2, VariablesGlobales.PosicionPlayerUltimaCarrera);
		j.SinErrores();
	}

	[Theory]
	[InlineData(0, "FlashOriginal", 3)]
	[InlineData(7, "FlashLaser", 4)]
	[InlineData(11, "FlashPlasma", 5)]
	[InlineData(19, "FlashLaser", 6)]
	public void El_disparo_danya_al_rival_segun_el_coche_y_el_flash_segun_el_arma(int coche, string flash, int danyo)
	{
		Juego j = Carrera(1, coche);
		Parar();
		GameObject rival = Coche("Player2");
		rival.transform.position = new Vector3(0, 1, 25);
		j.Hacer("wait 0.1");
		// The flash material follows the chosen car's weapon, and the flash stays hidden until a
		// shot.
		Renderer fogonazo = GameObject.Find("Armas/Flashes/Flash").renderer;
		Assert.Equal(flash, fogonazo.material.name);
		Assert.False(fogonazo.enabled);
		// A touch fed straight to Motor on the fire button, followed by one Motor.Cuadro call,
		// shows the flash at once.
		Motor.Tocar(new Vector2(1185, 275));
		Motor.Cuadro();
		Assert.True(fogonazo.enabled);
		Assert.Equal(8, GameObject.Find("Armas/PuntoDisparo").transform.childCount);
		j.Hacer("hold 0.06 " + Disparo, "wait 0.3");
		DamageManager d = rival.GetComponent<DamageManager>();
		// The rival starts at 30 HP and loses the row's damage per hit, and its health bar's x
		// scale follows HP. Car 7, for example, leaves 26.
		Assert.Equal(30 - danyo, d.HP);
		Assert.Equal(30f - danyo, rival.GetComponent<ManejadorBarraSaludIA>().BarraSalud.transform.localScale.x);
		Assert.Contains("ImpactoBala", Motor.Sonidos);
		// Leaving exactly one hit of HP makes the next hit destroy the rival, which then compares
		// equal to null and counts as one destroyed vehicle.
		d.HP = danyo;
		j.Hacer("hold 0.1 " + Disparo, "wait 0.3");
		Assert.True(rival == null);
		Assert.Equal(1, VariablesGlobales.VehiculosDestruidos);
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		j.SinErrores();
	}

	[Fact]
	public void El_modo_torreta_cambia_controles_apunta_dispara_y_vuelve()
	{
		// Tapping the turret button swaps the car for TorretaPlayer. The player-tagged car, the
		// accelerator and the enemy turret are hidden, the joystick appears, the listener moves
		// from Main Camera to Camara, and a 20-second countdown label shows.
		Juego j = Carrera(1, 0).Hacer("tap " + Torreta);
		GameObject torreta = GameObject.Find("TorretaPlayer");
		Assert.NotNull(torreta);
		Assert.Null(GameObject.FindGameObjectWithTag("Player"));
		Assert.Null(GameObject.Find("BotonACELERADOR"));
		Assert.Null(GameObject.Find("TorretaIA_1"));
		Assert.NotNull(GameObject.Find("ObjetoJoystick"));
		Assert.True(Juego.Componente<AudioListener>("Camara").enabled);
		Assert.False(Juego.Componente<AudioListener>("Main Camera").enabled);
		Assert.Contains("TURRET: 00:20", Motor.Etiquetas);
		// Holding the joystick at 315 495 for three seconds leaves the turret at yaw 60 and pitch
		// 330, that is -30 degrees.
		j.Hacer("hold 3 315 495");
		Assert.Equal(60, torreta.transform.localEulerAngles.y, 2);
		Assert.Equal(330, torreta.transform.localEulerAngles.x, 2);
		// Firing moves the gun mesh off its rest position and parents the bullets to
		// PuntoDisparoTorreta.
		float reposo = GameObject.Find("MeshArma").transform.localPosition.x;
		j.Hacer("hold 0.5 " + Disparo);
		Assert.NotEqual(reposo, GameObject.Find("MeshArma").transform.localPosition.x);
		Assert.True(Motor.Escena().Exists(go => go.name == "Bullet(Clone)" && go.transform.parent.name == "PuntoDisparoTorreta"));
		// A second tap ends the mode and restores the car and its controls, and the turret button
		// is gone afterwards.
		j.Hacer("tap " + Torreta);
		Assert.Null(GameObject.Find("TorretaPlayer"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("Player"));
		Assert.NotNull(GameObject.Find("BotonACELERADOR"));
		Assert.NotNull(GameObject.Find("TorretaIA_1"));
		Assert.Null(GameObject.Find("BotonACTIVARTORRETA"));
		Assert.DoesNotContain(Motor.Etiquetas, e => e.StartsWith("TURRET"));
		j.SinErrores();
	}

	[Fact]
	public void El_modo_torreta_acaba_a_los_veinte_segundos()
	{
		// The mode ends by itself between 19.9 and 20.1 seconds, with the same result as a second
		// tap.
		Juego j = Carrera(1, 0).Hacer("tap " + Torreta, "wait 19.9");
		Assert.NotNull(GameObject.Find("TorretaPlayer"));
		j.Hacer("wait 0.2");
		Assert.Null(GameObject.Find("TorretaPlayer"));
		Assert.Null(GameObject.Find("BotonACTIVARTORRETA"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("Player"));
		j.SinErrores();
	}

	[Theory]
	[InlineData(200, 80)]
	[InlineData(300, 100)]
	public void La_torreta_enemiga_dispara_solo_al_jugador_delante(float z, int hp)
	{
		Juego j = Carrera(1, 0);
		GameObject player = Coche("Player");
		player.transform.position = new Vector3(20, 1, z);
		// At x 20, the enemy turret hits the player within 5.6 s when z is 200, taking 20 of 100
		// HP, but not when z is 300. Its shot sound plays in both rows.
		j.Hacer("wait 5.6");
		Assert.Equal(hp, player.GetComponent<DamageManager>().HP);
		Assert.Contains("DisparoTorreta", Motor.Sonidos);
		j.SinErrores();
	}

	[Fact]
	public void La_zona_de_la_torreta_quita_cien_y_el_coche_destruido_acaba_la_partida()
	{
		Juego j = Carrera(1, 0);
		// Entering the turret's damage zone destroys the player within 0.1 s and shows GAME OVER,
		// and three seconds later the main menu loads.
		Coche("Player").transform.position = GameObject.Find("ZonaDamageTorreta").transform.position;
		j.Hacer("wait 0.1");
		Assert.Null(Coche("Player"));
		Assert.Contains("GAME OVER", Motor.Etiquetas);
		j.Hacer("wait 3");
		Assert.Equal("MENU_PRINCIPAL", Juego.Escena);
		j.SinErrores();
	}

	[Fact]
	public void Un_barril_tocado_explota_y_empuja()
	{
		Juego j = Carrera(1, 0);
		Parar();
		GameObject rival = Coche("Player2");
		// The rival is placed where it touches Barril_1. The contact removes the barrel, spawns an
		// explosion and throws the rival upward.
		rival.transform.position = new Vector3(-8, 1, 148);
		j.Hacer("wait 0.06");
		Assert.Null(GameObject.Find("Barriles/Barril_1"));
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Assert.True(rival.rigidbody.velocity.y > 0);
		Assert.Contains("Explosion", Motor.Sonidos);
		j.SinErrores();
	}

	[Fact]
	public void El_drone_sigue_al_jugador_y_suelta_misil_y_rayo_cada_5_a_9_segundos()
	{
		// Challenge 3 has the drone. Within 0.04 s it drops one missile and one ray still narrower
		// than 10, and its bomb points line up in z with the missile reference point.
		Juego j = Carrera(3, 0).Hacer("wait 0.04");
		Assert.Single(Motor.Escena().FindAll(go => go.name == "Misil(Clone)"));
		GameObject rayo = GameObject.Find("Rayo(Clone)");
		Assert.True(rayo.transform.localScale.x < 10);
		Assert.Equal(GameObject.Find("PuntoReferenciaMisiles").transform.position.z, GameObject.Find("PuntosInstanciarBombas").transform.position.z, 3);
		j.Hacer("wait 3");
		// Three seconds later the ray is gone, and an explosion with a decal at height 0.1 has
		// appeared. The explosion grows and is removed within the next 2.1 s.
		Assert.True(rayo == null);
		GameObject explosion = GameObject.Find("Explosion(Clone)");
		Assert.Equal(0.1f, GameObject.Find("DecalExplosion(Clone)").transform.position.y);
		float tamanyo = explosion.transform.localScale.x;
		j.Hacer("wait 0.5");
		Assert.True(explosion.transform.localScale.x > tamanyo);
		j.Hacer("wait 1.6");
		Assert.True(explosion == null);
		j.Hacer("wait 4.5");
		// About 9.6 s in, a second ray has come, and the bomb points turn to follow the player's
		// yaw.
		Assert.Single(Motor.Escena().FindAll(go => go.name == "Rayo(Clone)"));
		Coche("Player").transform.rotation = Quaternion.Euler(0, 120, 0);
		j.Hacer("wait 0.04");
		Assert.Equal(120, GameObject.Find("PuntosInstanciarBombas").transform.eulerAngles.y, 1);
		j.SinErrores();
	}

	[Fact]
	public void Las_imagenes_por_segundo_aparecen_tras_medio_segundo()
	{
		// The FPS label has no number before half a second and reads 50.00 just after it.
		Juego j = Carrera(1, 0).Hacer("wait 0.48");
		Assert.Contains("FRAMES: ", Motor.Etiquetas);
		j.Hacer("wait 0.04");
		Assert.Contains("FRAMES: 50.00", Motor.Etiquetas);
	}
}
