// The race level, one track builder registered as CIRCUITO_1 … CIRCUITO_8, and the prefabs that
// Resources.Load and the inspector fields name. The track is a closed loop of waypoints on a
// ground box, ten checkpoints, the hazards, the enemy turrets and the touch controls.
using UnityEngine;

public static partial class Niveles
{
	/// <summary>
	/// These are set while the level names and prefabs are registered, before the car prefabs are
	/// registered. The car, barrel and turret builders read them.
	/// </summary>
	static GameObject prefabBullet, prefabExplosion, prefabMisil, prefabRayo;

	/// <summary>Waypoints of the loop (x, z), driven in this order from the grid northwards.</summary>
	static readonly float[,] Recorrido = { { 0, 300 }, { 0, 700 }, { -150, 850 }, { -450, 850 }, { -600, 700 }, { -600, -300 }, { -450, -450 }, { -150, -450 }, { 0, -300 } };

	/// <summary>Checkpoints (x, z): 0 is the start line just ahead of the grid, then in driving order.</summary>
	static readonly float[,] PuntosControl = { { 0, 10 }, { 0, 400 }, { 0, 620 }, { -300, 850 }, { -600, 500 }, { -600, 100 }, { -600, -200 }, { -300, -450 }, { 0, -250 }, { 0, -100 } };

	static partial void RegistrarCircuito()
	{
		// All eight level names get the same builder, so every circuit number produces the same
		// track.
		for (int i = 1; i <= 8; i++) Motor.Nivel("CIRCUITO_" + i, Circuito);
		// The decal and smoke prefabs are captured by the explosion and player-car builders
		// instead of being kept in fields.
		GameObject decal = Motor.Prefab("Efectos/DecalExplosion", go => go.AddComponent<Renderer>().material = Material("DecalExplosion"));
		GameObject humo = Motor.Prefab("Efectos/Humo", go => go.AddComponent<Renderer>().material = Material("Humo"));
		// The single explosion prefab serves as the effect for missiles, barrels and every car's
		// DamageManager.
		prefabExplosion = Motor.Prefab("Efectos/Explosion", go =>
		{
			Explosion e = go.AddComponent<Explosion>();
			e.Force = 30;
			e.Radius = 15;
			e.Sounds = new[] { Clip("Explosion") };
			ManejadorRotacionExplosionDronePredator r = go.AddComponent<ManejadorRotacionExplosionDronePredator>();
			r.MaximoSize = 20;
			r.DecallExplosion = decal;
			go.AddComponent<Renderer>().material = Material("Explosion");
		});
		prefabBullet = Motor.Prefab("Armas/Bullet", go =>
		{
			go.tag = "Bullet";
			Bullet b = go.AddComponent<Bullet>();
			b.Lifetime = 2;
			b.Speed = 100;
			go.AddComponent<Damage>();
			go.AddComponent<Rigidbody>().useGravity = false;
			go.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.5f);
			go.AddComponent<Renderer>().material = Material("Bullet");
		});
		prefabMisil = Motor.Prefab("Armas/Misil", go =>
		{
			Explosivo e = go.AddComponent<Explosivo>();
			e.radius = 15;
			e.power = 30;
			e.Effect = prefabExplosion;
			go.AddComponent<Rigidbody>();
			go.AddComponent<Collider>();
			go.AddComponent<Renderer>().material = Material("Misil");
		});
		prefabRayo = Motor.Prefab("Armas/Rayo", go =>
		{
			go.AddComponent<ManejadorRayoDronePredator>();
			go.transform.localScale = new Vector3(10, 10, 10);
			go.AddComponent<Renderer>().material = Material("Rayo");
		});
		// The loop variable is copied into n so each builder captures its own car number.
		// Capturing i directly would make every builder see its final value, 21.
		for (int i = 1; i <= 20; i++)
		{
			int n = i;
			Motor.Prefab("Coches/Player/PlayerCar_" + n, go => CochePlayer(go, n, humo));
		}
		// One AI prefab is shared by every computer car.
		Motor.Prefab("Coches/IA/PlayerCarIA", CocheIA);
	}

	/// <summary>
	/// The wheel order matches the assignments in both car builders: 0 is front left (-1, -0.5,
	/// 1.5), 1 front right, 2 back left (-1, -0.5, -1.5), and 3 back right.
	/// </summary>
	static WheelCollider[] Ruedas(GameObject coche)
	{
		WheelCollider[] ruedas = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
			ruedas[i] = Objeto("Rueda_" + (i + 1), coche.transform, new Vector3(i % 2 == 0 ? -1 : 1, -0.5f, i < 2 ? 1.5f : -1.5f)).AddComponent<WheelCollider>();
		return ruedas;
	}

	/// <summary>The body every car shares: the box, the rigidbody, the damage and the bullet impact sound.</summary>
	static void Carroceria(GameObject coche, int hp)
	{
		coche.AddComponent<Collider>().size = new Vector3(2, 1, 4);
		Rigidbody rb = coche.AddComponent<Rigidbody>();
		rb.mass = 100;
		rb.useGravity = false;
		DamageManager d = coche.AddComponent<DamageManager>();
		// HP_Original starts equal to HP: 100 for player cars and 30 for AI cars.
		d.HP = d.HP_Original = hp;
		d.Effect = prefabExplosion;
		coche.AddComponent<Collisionador>().ClipImpactoBala = Clip("ImpactoBala");
		// The material takes the car object's name.
		coche.AddComponent<Renderer>().material = Material(coche.name);
	}

	static void CochePlayer(GameObject coche, int numero, GameObject humo)
	{
		coche.tag = "Player";
		Carroceria(coche, 100);
		// This must come after Carroceria, because that method adds the Rigidbody read here.
		coche.rigidbody.drag = 0.5f;
		WheelCollider[] r = Ruedas(coche);
		PlayerCar_Script p = coche.AddComponent<PlayerCar_Script>();
		p.FrontLeftWheel = r[0];
		p.FrontRightWheel = r[1];
		p.BackLeftWheel = r[2];
		p.BackRightWheel = r[3];
		p.GiroMaximo = 30;
		Objeto("PoolHumo", coche.transform, new Vector3(0, 0, -2)).AddComponent<PoolHumo>().PrefabHumo = humo;
		Objeto("PuntoReferenciaMisiles", coche.transform, new Vector3(0, 0, 20));
		Objeto("PuntoPersecucion", coche.transform, new Vector3(0, 0, -3));
		GameObject armas = Objeto("Armas", coche.transform, new Vector3(0, 0.5f, 0));
		GameObject flashes = Objeto("Flashes", armas.transform, new Vector3(0, 0, 2.5f));
		Objeto("Flash", flashes.transform, Vector3.zero).AddComponent<Renderer>();
		Objeto("Flash_2", flashes.transform, Vector3.zero).AddComponent<Renderer>();
		Objeto("PuntoDisparo", armas.transform, new Vector3(0, 0, 3.5f));
		// Cars take the three weapons in turn, single-barrelled up to car 10 and double after.
		string arma = "Weapon_" + ((numero - 1) % 3 + 1) + (numero <= 10 ? "_Simple" : "_Doble");
		// For example, car 4 gives (3 % 3 + 1) = 1, so "Weapon_1_Simple", and car 12 gives (11 % 3
		// + 1) = 3, so "Weapon_3_Doble".
		WeaponLauncher w = Objeto(arma, armas.transform, Vector3.zero).AddComponent<WeaponLauncher>();
		w.FireRate = 0.2f;
		w.FlashActivo = true;
		w.PrefabBullet = prefabBullet;
		w.MaterialLaser = Material("FlashLaser");
		w.MaterialPlasma = Material("FlashPlasma");
		w.MaterialOriginalFlash = Material("FlashOriginal");
	}

	static void CocheIA(GameObject coche)
	{
		Carroceria(coche, 30);
		WheelCollider[] r = Ruedas(coche);
		AICar_Script ia = coche.AddComponent<AICar_Script>();
		ia.FrontLeftWheel = r[0];
		ia.FrontRightWheel = r[1];
		ia.BackLeftWheel = r[2];
		ia.BackRightWheel = r[3];
		ia.CentroDeMasa = -1;
		ia.DivisorDrag = 100;
		ia.GiroMaximo = 30;
		// This matches the name Circuito gives the first waypoint.
		ia.WaypointString = "Waypoint_1";
		ia.Shadow = Objeto("Sombra", coche.transform, new Vector3(0, -0.5f, 0));
		ia.Shadow.AddComponent<Renderer>().material = Material("Sombra");
		// Sonido turns playOnAwake off, so the looping engine sound plays only when a script
		// starts it.
		Sonido(coche, "Motor").loop = true;
		GameObject barra = Objeto("BarraSalud", coche.transform, new Vector3(0, 2, 0));
		barra.AddComponent<Renderer>().material = Material("BarraSalud");
		coche.AddComponent<ManejadorBarraSaludIA>().BarraSalud = barra;
	}

	/// <summary>A touch control placed in screen pixels, as the race scene holds it.</summary>
	static GameObject Control(string nombre, float x, float y, float ancho, float alto)
	{
		GUITexture t = Boton(nombre);
		// The scale is zero, so pixelInset alone sets the position and size.
		t.transform.localScale = Vector3.zero;
		t.pixelInset = new Rect(x, y, ancho, alto);
		return t.gameObject;
	}

	static void Circuito()
	{
		// A ground box 1400 by 1600 centred at (-300, 200) spans x -1000 to 400 and z -600 to
		// 1000, which encloses every waypoint (x -600 to 0, z -450 to 850).
		GameObject suelo = Objeto("Suelo", null, new Vector3(-300, -0.5f, 200));
		suelo.AddComponent<Collider>().size = new Vector3(1400, 1, 1600);

		DirectionalWaypoint[] waypoints = new DirectionalWaypoint[Recorrido.GetLength(0)];
		for (int i = 0; i < waypoints.Length; i++)
			waypoints[i] = Objeto("Waypoint_" + (i + 1), null, new Vector3(Recorrido[i, 0], 1, Recorrido[i, 1])).AddComponent<DirectionalWaypoint>();
		// The modulo closes the loop: Waypoint_9 at (0, -300) leads back to Waypoint_1 at (0,
		// 300).
		for (int i = 0; i < waypoints.Length; i++) waypoints[i].next = waypoints[(i + 1) % waypoints.Length];

		// There are ten checkpoints, one per PuntosControl row, numbered 0 to 9 to match the
		// modulo-10 counting in ManejadorPuntoControl.
		for (int i = 0; i < 10; i++)
		{
			GameObject punto = Objeto("PuntoControl_" + i, null, new Vector3(PuntosControl[i, 0], 1, PuntosControl[i, 1]));
			Collider c = punto.AddComponent<Collider>();
			c.isTrigger = true;
			// The start line is 4 units deep along z, while the other checkpoints are 100.
			c.size = i == 0 ? new Vector3(100, 20, 4) : new Vector3(100, 20, 100);
			punto.AddComponent<ManejadorPuntoControl>().NumeroPuntoControl = i;
		}

		GameObject salida = Objeto("PuntoInstanciarPlayer", null, new Vector3(0, 1, 0));
		GameObject[] parrilla = new GameObject[17];
		// The grid has three columns at x -6, 0 and 6, with rows every 10 units behind the start.
		// i 0 sits at (-6, 1, -10), i 3 at (-6, 1, -20), and i 16 at (0, 1, -60). Together with
		// the player point this makes 18 cars, matching the HUD's "/18".
		for (int i = 0; i < 17; i++)
			parrilla[i] = Objeto("PuntoInstanciarPlayer_" + (i + 1), null, new Vector3((i % 3 - 1) * 6, 1, -10 * (i / 3 + 1)));

		GameObject barriles = Objeto("Barriles", null, Vector3.zero);
		for (int i = 0; i < 4; i++)
		{
			// Barrels alternate between x -8 and 8 at z 150, 300, 450 and 600.
			GameObject barril = Objeto("Barril_" + (i + 1), barriles.transform, new Vector3(i % 2 == 0 ? -8 : 8, 1, 150 + 150 * i));
			barril.AddComponent<Collider>().size = new Vector3(1.5f, 2, 1.5f);
			barril.AddComponent<Renderer>().material = Material("Barril");
			Explosivo e = barril.AddComponent<Explosivo>();
			e.radius = 15;
			e.power = 30;
			e.Effect = prefabExplosion;
		}
		GameObject aceite = Objeto("Aceite", null, Vector3.zero);
		for (int i = 0; i < 3; i++)
			Objeto("ManchaAceite_" + (i + 1), aceite.transform, new Vector3(-600, 0.01f, 200 * i)).AddComponent<Renderer>().material = Material("Aceite");
		GameObject drone = Objeto("PuntosInstanciarBombas", null, new Vector3(0, 40, 20));
		ManejadorDronePredator dp = drone.AddComponent<ManejadorDronePredator>();
		dp.Misil = prefabMisil;
		dp.Rayo = prefabRayo;
		dp.PuntosInstanciarBombas = new GameObject[5];
		for (int i = 0; i < 5; i++)
			dp.PuntosInstanciarBombas[i] = Objeto("PuntoBomba_" + (i + 1), drone.transform, new Vector3((i - 2) * 4, 0, 0));
		drone.AddComponent<SeguirPlayer>();

		GameObject[] torretas = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// Turret 1 stands at (20, 3, 250) rotated 180 degrees to face -z. Turret 2 stands at
			// (-620, 3, 0) facing +z.
			GameObject t = torretas[i] = Objeto("TorretaIA_" + (i + 1), null, new Vector3(i == 0 ? 20 : -620, 3, i == 0 ? 250 : 0));
			t.transform.rotation = Quaternion.Euler(0, i == 0 ? 180 : 0, 0);
			t.AddComponent<Renderer>().material = Material("TorretaIA");
			ControlDisparoIA ia = t.AddComponent<ControlDisparoIA>();
			ia.shootRange = 150;
			ia.shootAngle = 30;
			ia.RatioDeDisparo = 1;
			ia.PrefabBullet = prefabBullet;
			ia.PuntoDisparo = Objeto("PuntoDisparo", t.transform, new Vector3(0, 0, 2));
			ControlDisparoTorreta dt = t.AddComponent<ControlDisparoTorreta>();
			dt.FireRate = 0.5f;
			dt.BulletTorreta = Objeto("BulletTorreta", t.transform, new Vector3(0, 0, 2));
			dt.BulletTorreta.AddComponent<Renderer>().material = Material("FlashTorreta");
			dt.ExplosionBulletTorreta = Objeto("ExplosionBulletTorreta", t.transform, new Vector3(0, 0, 2.5f));
			dt.ExplosionBulletTorreta.AddComponent<Renderer>().material = Material("ExplosionTorreta");
			Sonido(t, "DisparoTorreta");
		}
		// This trigger zone sits at (40, 1, 250), beside turret 1.
		GameObject zona = Objeto("ZonaDamageTorreta", null, new Vector3(40, 1, 250));
		Collider cz = zona.AddComponent<Collider>();
		cz.isTrigger = true;
		cz.size = new Vector3(20, 10, 20);
		zona.AddComponent<ZonaDamageTorreta>();

		GameObject izquierda = Control("BotonIZQUIERDA", 20, 20, 150, 150);
		GameObject derecha = Control("BotonDERECHA", 190, 20, 150, 150);
		GameObject frenar = Control("BotonFRENAR", 940, 20, 150, 150);
		GameObject acelerador = Control("BotonACELERADOR", 1110, 20, 150, 150);
		// The two halves together cover 0 to 1280 by 0 to 720 pixels.
		GameObject mitadIzquierda = Control("BotonMitadIzquierda", 0, 0, 640, 720);
		GameObject mitadDerecha = Control("BotonMitadDerecha", 640, 0, 640, 720);
		Control("ControlDISPARO", 1110, 200, 150, 150);
		GameObject botonTorreta = Control("BotonACTIVARTORRETA", 1110, 550, 150, 150);
		GameObject fondoJoystick = Control("FondoJoystick", 20, 200, 300, 300);
		// The joystick uses the same rectangle as its background.
		GameObject joystick = Control("ObjetoJoystick", 20, 200, 300, 300);
		joystick.AddComponent<Joystick>();

		GameObject camara = Objeto("Main Camera", null, new Vector3(0, 10, -30));
		camara.tag = "MainCamera";
		camara.AddComponent<Camera>();
		camara.AddComponent<AudioListener>();

		GameObject torreta = Objeto("TorretaPlayer", null, new Vector3(10, 8, 60));
		TorretaPlayer tp = torreta.AddComponent<TorretaPlayer>();
		tp.ActivarJoystick = true;
		tp.Speed = 100;
		tp.Mirilla_1 = Objeto("Mirilla_1", torreta.transform, new Vector3(0, 0, 5));
		tp.Mirilla_2 = Objeto("Mirilla_2", torreta.transform, new Vector3(0, 0, 5));
		GameObject camaraTorreta = Objeto("Camara", torreta.transform, Vector3.zero);
		camaraTorreta.AddComponent<Camera>();
		// The turret camera's listener starts disabled, so only the main camera's listener is
		// enabled at the start.
		camaraTorreta.AddComponent<AudioListener>().enabled = false;
		WeaponLauncher_Torreta wt = torreta.AddComponent<WeaponLauncher_Torreta>();
		wt.FireRate = 0.2f;
		wt.FlashActivo = true;
		wt.PrefabBullet = prefabBullet;
		wt.SpeedRetroceso = 40;
		wt.MeshArmaRetroceso = Objeto("MeshArma", torreta.transform, new Vector3(0, -0.5f, 1));
		wt.MeshArmaRetroceso.AddComponent<Renderer>().material = Material("ArmaTorreta");
		wt.PuntoDisparo = Objeto("PuntoDisparoTorreta", wt.MeshArmaRetroceso.transform, new Vector3(0, 0, 2));
		wt.Flash = Objeto("FlashTorreta", wt.MeshArmaRetroceso.transform, new Vector3(0, 0, 2));
		wt.Flash_2 = Objeto("FlashTorreta_2", wt.MeshArmaRetroceso.transform, new Vector3(0, 0, 2));
		wt.Flash.AddComponent<Renderer>();
		wt.Flash_2.AddComponent<Renderer>();
		wt.LuzFlash = Objeto("LuzFlash", torreta.transform, new Vector3(0, 0, 3));
		wt.LuzFlash.AddComponent<Light>();
		wt.MaterialOriginalFlash = Material("FlashOriginal");

		// InformacionGUICarrera finds GameLogic and ControlCronometro with GetComponent on its own
		// object, so all three must stay on this object.
		GameObject logica = new GameObject("LogicaJuego");
		ConfiguradorPartida cp = logica.AddComponent<ConfiguradorPartida>();
		cp.PuntoInstanciarPlayer = salida;
		cp.ArrayPuntosInstanciarPlayers = parrilla;
		cp.PuntosInstanciarBombas = drone;
		cp.Barriles = barriles;
		cp.Aceite = aceite;
		logica.AddComponent<GameLogic>();
		logica.AddComponent<InformacionGUICarrera>().MiSkin = Piel();
		Switch_Torreta_Player s = logica.AddComponent<Switch_Torreta_Player>();
		s.BotonACELERADOR = acelerador;
		s.BotonFRENAR = frenar;
		s.BotonIZQUIERDA = izquierda;
		s.BotonDERECHA = derecha;
		s.BotonMitadIzquierda = mitadIzquierda;
		s.BotonMitadDerecha = mitadDerecha;
		s.ObjetoJoystickControl = joystick;
		s.FondoJoystickControl = fondoJoystick;
		s.BotonACTIVARTORRETA = botonTorreta;
		s.TorretaPlayer = torreta;
		s.ArrayTorretasIA = torretas;
		logica.AddComponent<ControlCronometro>();
		logica.AddComponent<MostrarFPS>().MiSkin = Piel();
	}
}
