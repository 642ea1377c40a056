/*
 * Tests the menus around the races. These are the car screen and its unlocks by saved experience,
 * the interstitial scene on the way to the main menu, and the challenge grid with its cups and
 * long-press start. They also cover the challenge information screen and the result screen's cups
 * and experience. Each test seeds PlayerPrefs through Juego and VariablesGlobales before loading a
 * level, taps or holds at screen coordinates, then checks the scene name, recorded labels and
 * sounds, materials and saved prefs.
 */
using UnityEngine;
using Xunit;

public class PruebasDesafios
{
	/// <summary>
	/// Screen positions of the right arrow, the left arrow and the continue button on MENU_CARS.
	/// </summary>
	const string Derecha = "tap 1194 282", Izquierda = "tap 554 282", Continuar = "tap 1078 168";

	static string Material(string objeto) { return GameObject.Find(objeto).renderer.material.name; }

	[Fact]
	public void La_experiencia_desbloquea_coches_y_continuar_abre_los_desafios_con_el_elegido()
	{
		VariablesGlobales.CocheSeleccionado = 0;
		// On the main menu, after 2.1 s, the tap at 1000 430 opens MENU_CARS. 9000 experience
		// unlocks car 3 but not car 4, which costs 12000.
		Juego j = new Juego("EXPERIENCIA=9000").Empezar().Hacer("wait 2.1", "tap 1000 430");
		Assert.Equal("MENU_CARS", Juego.Escena);
		Assert.Equal("true", PlayerPrefs.GetString("Car_3_Activado", "false"));
		Assert.Equal("false", PlayerPrefs.GetString("Car_4_Activado", "false"));
		j.Hacer(Derecha, Derecha, Derecha);
		// The host writes each label as a "label: " line, and carriage returns are stripped so the
		// check holds with either newline style.
		Assert.Contains("label: EXP: 9000\n", j.Salida.ToString().Replace("\r", ""));
		// An unlocked car shows only its name and the experience, with no unlock line.
		Assert.Equal(new[] { "MUSCLE 450Z [BRUTAL VERSION]", "EXP: 9000" }, Motor.Etiquetas);
		j.Hacer(Continuar);
		Assert.Equal("MENU_DESAFIOS", Juego.Escena);
		// Continue keeps the car on show, index 3 after three right arrows from 0.
		Assert.Equal(3, VariablesGlobales.CocheSeleccionado);
		j.SinErrores();
	}

	[Fact]
	public void Continuar_en_un_coche_bloqueado_no_hace_nada()
	{
		Juego j = new Juego("EXPERIENCIA=9000").Nivel("MENU_CARS").Hacer(Derecha, Derecha, Derecha, Derecha);
		// Car 4 is locked, so an unlock line appears, continue is dimmed to alpha 0.2, and
		// pressing it does nothing.
		Assert.Equal(new[] { "BURN 360 [BRUTAL VERSION]", "EXP: 9000", "Unlock: 12000 EXP" }, Motor.Etiquetas);
		Assert.Equal(0.2f, Juego.Componente<GUITexture>("BotonContinuar").color.a);
		j.Hacer(Continuar, "wait 0.1");
		Assert.Equal("MENU_CARS", Juego.Escena);
		Assert.Equal(0.2f, Juego.Componente<GUITexture>("BotonContinuar").color.a);
		j.SinErrores();
	}

	[Fact]
	public void Las_flechas_dan_la_vuelta_y_cambian_barras_nombre_y_coste()
	{
		Juego j = new Juego().Nivel("MENU_CARS").Hacer(Izquierda);
		// Going left from car 0 wraps round to car 19, the only model with a renderer in the
		// scene. Its engine bar 10 is white and its power bar 9 black.
		Assert.Equal(new[] { "950 INTERCEPTOR TURBO [BRUTAL VERSION]", "EXP: 0", "Unlock: 500000 EXP" }, Motor.Etiquetas);
		Assert.Equal("Modelo_19", Assert.Single(Motor.Escena().FindAll(go => go.renderer)).name);
		Assert.Equal(Color.white, Juego.Componente<GUITexture>("Engine_Barra_10").color);
		Assert.Equal(Color.black, Juego.Componente<GUITexture>("PowerWeapon_Barra_9").color);
		j.Hacer(Derecha);
		Assert.Equal(new[] { "FRX 350 [BRUTAL VERSION]", "EXP: 0" }, Motor.Etiquetas);
		// Going right wraps back to car 0, whose engine bars are white up to 5.
		Assert.Equal("Modelo_0", Assert.Single(Motor.Escena().FindAll(go => go.renderer)).name);
		Assert.Equal(Color.white, Juego.Componente<GUITexture>("Engine_Barra_5").color);
		Assert.Equal(Color.black, Juego.Componente<GUITexture>("Engine_Barra_6").color);
		j.SinErrores();
	}

	[Theory]
	[InlineData("MENU_CARS", "695 168", 1)]
	[InlineData("PANTALLA_RESULTADO_CARRERA", "640 184", 0)]
	public void El_menu_principal_pasa_por_el_intersticial_que_muestra_el_anuncio_preparado(string nivel, string boton, int anuncios)
	{
		// Both buttons play the button sound and open the interstitial scene, which moves on to
		// the main menu between 1.9 and 2.1 s. One ad is shown when coming from MENU_CARS and none
		// from the result screen.
		Juego j = new Juego().Nivel(nivel).Hacer("wait 0.1", "tap " + boton);
		Assert.Equal("ESCENA_INTERMEDIA_INTERSTICIAL", Juego.Escena);
		Assert.Contains("SonidoBoton", Motor.Sonidos);
		j.Hacer("wait 1.9");
		Assert.Equal("ESCENA_INTERMEDIA_INTERSTICIAL", Juego.Escena);
		Assert.Equal(anuncios, Publicidad.IntersticialesMostrados);
		j.Hacer("wait 0.2");
		Assert.Equal("MENU_PRINCIPAL", Juego.Escena);
		Assert.Equal(anuncios, Publicidad.IntersticialesMostrados);
		j.SinErrores();
	}

	[Fact]
	public void Los_trofeos_y_los_cuadros_se_pintan_segun_lo_guardado()
	{
		Juego j = new Juego("CopaBronceDesafio_1_Conseguida=true", "CopaPlataDesafio_1_Conseguida=true",
			"CopaOroDesafio_3_Conseguida=true", "CopaBronceDesafio_32_Conseguida=true").Nivel("MENU_DESAFIOS").Hacer("wait 0.1");
		// A cup is lit when its saved key is true. Challenge 1 holds cups, so frames 1 and 2 are
		// open. Challenge 2 holds none, so frame 3 stays locked even with gold saved for challenge
		// 3.
		Assert.Equal("BronceActivado", Material("CopaBronce_1"));
		Assert.Equal("PlataActivado", Material("CopaPlata_1"));
		Assert.Equal("CopaDesactivada", Material("CopaOro_1"));
		Assert.Equal("OroActivado", Material("CopaOro_3"));
		Assert.Equal("BronceActivado", Material("CopaBronce_32"));
		Assert.Equal("CuadroDesafio_1", Material("Cuadro_1"));
		Assert.Equal("CuadroDesafio_2", Material("Cuadro_2"));
		Assert.Equal("CuadroBloqueado", Material("Cuadro_3"));
		j.SinErrores();
	}

	[Fact]
	public void Una_pulsacion_larga_en_un_desafio_abierto_carga_su_informacion_una_vez()
	{
		VariablesGlobales.Desafio = 0;
		// With bronze on challenge 1, a half-second hold on the second frame shows LOADING... and
		// sets challenge 2 on CIRCUITO_2. The information scene loads 0.7 to 0.9 s later.
		Juego j = new Juego("CopaBronceDesafio_1_Conseguida=true").Nivel("MENU_DESAFIOS").Hacer("hold 0.5 240 630");
		Assert.Contains("LOADING...", Motor.Etiquetas);
		Assert.Equal("CIRCUITO_2", VariablesGlobales.Circuito);
		Assert.Equal(2, VariablesGlobales.Desafio);
		j.Hacer("wait 0.7");
		Assert.Equal("MENU_DESAFIOS", Juego.Escena);
		j.Hacer("wait 0.2");
		Assert.Equal("ESCENA_INTERMEDIA_INFORMACION", Juego.Escena);
		// The sound plays and the scene loads exactly once despite the long hold, since splitting
		// on the scene line gives two parts.
		Assert.Single(Motor.Sonidos, "SonidoBoton");
		Assert.Equal(2, j.Salida.ToString().Split("scene: ESCENA_INTERMEDIA_INFORMACION").Length);
		j.SinErrores();
	}

	[Theory]
	[InlineData("tap 80 630")]
	[InlineData("hold 0.5 240 630")]
	[InlineData("hold 0.5 720 630", "tap 80 630")]
	public void Un_toque_corto_o_un_desafio_cerrado_no_hacen_nada(params string[] toques)
	{
		// The rows are a short tap on frame 1, a hold on frame 2 with no cups saved, and a hold at
		// 720 630 followed by a tap. None of them may load anything, change the challenge from 7
		// or play a sound.
		VariablesGlobales.Desafio = 7;
		Juego j = new Juego().Nivel("MENU_DESAFIOS").Hacer(toques).Hacer("wait 1.5");
		Assert.Equal("MENU_DESAFIOS", Juego.Escena);
		Assert.DoesNotContain("LOADING...", Motor.Etiquetas);
		Assert.Equal(7, VariablesGlobales.Desafio);
		Assert.Empty(Motor.Sonidos);
		j.SinErrores();
	}

	[Fact]
	public void La_informacion_muestra_el_desafio_y_carga_su_circuito_a_los_tres_segundos()
	{
		VariablesGlobales.Desafio = 10;
		VariablesGlobales.Circuito = "CIRCUITO_4";
		Juego j = new Juego();
		// CIRCUITO_4 is handed an empty action before the information screen loads, and the screen
		// switches to it between 2.9 and 3.1 s.
		Motor.Nivel("CIRCUITO_4", () => { });
		j.Nivel("ESCENA_INTERMEDIA_INFORMACION").Hacer("wait 2.9");
		Assert.Equal(new[] { "DESAFIO BRUTAL 10\n -PERSECUCION ACTIVADA\n -MANCHAS DE ACEITE" }, Motor.Etiquetas);
		Assert.Equal("ESCENA_INTERMEDIA_INFORMACION", Juego.Escena);
		j.Hacer("wait 0.2");
		Assert.Equal("CIRCUITO_4", Juego.Escena);
		j.SinErrores();
	}

	[Theory]
	[InlineData(1, "CopaOro", 6300, "Oro Plata Bronce")]
	[InlineData(2, "CopaPlata", 4300, "Plata Bronce")]
	[InlineData(3, "CopaBronce", 3300, "Bronce")]
	[InlineData(5, "CopaPerdedor", 2700, "")]
	public void El_resultado_da_la_copa_del_puesto_la_guarda_y_suma_la_experiencia(int puesto, string copa, int total, string guardadas)
	{
		// Experience adds 100 per destroyed vehicle plus a bonus by place to the saved 2000. First
		// place gives 2000 + 300 + 4000 = 6300, second a 2000 bonus, third 1000 and fifth 400, and
		// the total is saved.
		VariablesGlobales.PosicionPlayerUltimaCarrera = puesto;
		VariablesGlobales.Desafio = 6;
		VariablesGlobales.VehiculosDestruidos = 3;
		Juego j = new Juego("EXPERIENCIA=2000").Nivel("PANTALLA_RESULTADO_CARRERA").Hacer("wait 0.1");
		// The first two labels are the cup and the place, as in "2º".
		Assert.Equal(new[] { copa, puesto + "º" }, Motor.Etiquetas.GetRange(0, 2));
		Assert.Contains("EXP VEHICLES DESTROYED:  +300", Motor.Etiquetas);
		Assert.Contains("TOTAL EXP:  " + total, Motor.Etiquetas);
		Assert.Equal(total, PlayerPrefs.GetInt("EXPERIENCIA"));
		// A place saves its own cup and every lower one, so first saves all three and fifth saves
		// none.
		foreach (string c in new[] { "Oro", "Plata", "Bronce" })
			Assert.Equal(guardadas.Contains(c) ? "true" : "false", PlayerPrefs.GetString("Copa" + c + "Desafio_6_Conseguida", "false"));
		j.SinErrores();
	}
}
