/*
 * Tests drive the game through a scripted harness: `Empezar` starts it, `Hacer` runs timed "wait",
 * "tap" and "hold" steps, and static state on `Juego` and `Motor` is then checked. They cover the
 * intro's timed switch to the main menu, the background music object surviving scene loads, the
 * main-menu buttons, the quit button and the controls menu.
 */
using UnityEngine;
using Xunit;

public class PruebasMenus
{
	[Fact]
	public void La_presentacion_pasa_al_menu_principal_a_los_dos_segundos()
	{
		// After 1.9 s the intro scene must still be showing.
		Juego j = new Juego().Empezar().Hacer("wait 1.9");
		Assert.Equal("PRESENTACION", Juego.Escena);
		// The extra 0.2 s carries the total past two seconds.
		j.Hacer("wait 0.2");
		Assert.Equal("MENU_PRINCIPAL", Juego.Escena);
		Assert.Contains("scene: PRESENTACION\nsound: MusicaFondo\nscene: MENU_PRINCIPAL\n", j.Salida.ToString().Replace("\r", ""));
		j.SinErrores();
	}

	[Fact]
	public void La_musica_sobrevive_a_las_escenas_y_su_copia_se_destruye()
	{
		Juego j = new Juego().Empezar().Hacer("wait 0.1");
		GameObject musica = GameObject.FindGameObjectWithTag("ObjetoMusicaFondo");
		AudioSource fuente = musica.GetComponent<AudioSource>();
		Assert.True(fuente.isPlaying && fuente.loop);
		j.Hacer("wait 2", "tap 1000 345");
		Assert.Equal("MENU_CONTROLES", Juego.Escena);
		// Same instance, so the music object was kept across the scene load rather than rebuilt.
		Assert.Same(musica, GameObject.FindGameObjectWithTag("ObjetoMusicaFondo"));
		j.Hacer("tap 1000 430", "wait 0.1");
		Assert.Equal("MENU_PRINCIPAL", Juego.Escena);
		// Coming back to the main menu must leave one tagged object and one "MusicaFondo" sound.
		Assert.Single(GameObject.FindGameObjectsWithTag("ObjetoMusicaFondo"));
		Assert.Same(musica, GameObject.FindGameObjectWithTag("ObjetoMusicaFondo"));
		Assert.Single(Motor.Sonidos.FindAll(s => s == "MusicaFondo"));
		Assert.False(fuente.mute);
		VariablesGlobales.ReproducirMusica = false;
		j.Hacer("wait 0.1");
		// Clearing the global flag mutes the source instead of stopping it.
		Assert.True(fuente.mute);
		j.SinErrores();
	}

	[Theory]
	[InlineData("1000 430", "MENU_CARS")]
	[InlineData("1000 345", "MENU_CONTROLES")]
	public void Cada_boton_del_menu_principal_abre_su_escena_al_soltar(string punto, string escena)
	{
		Juego j = new Juego().Empezar().Hacer("wait 2.1");
		Motor.Nivel("MENU_CARS", () => { });
		// "hold" presses and then releases, and the scene must change by the release.
		j.Hacer("hold 0.5 " + punto);
		Assert.Equal(escena, Juego.Escena);
		Assert.Contains("SonidoBoton", Motor.Sonidos);
		j.SinErrores();
	}

	[Fact]
	public void El_boton_salir_cierra_el_juego_y_un_toque_fuera_no_hace_nada()
	{
		Juego j = new Juego().Empezar().Hacer("wait 2.1", "tap 200 100");
		Assert.False(Motor.SalirPedido);
		Assert.Equal("MENU_PRINCIPAL", Juego.Escena);
		// Touching without releasing must not quit yet; the button only shows 0.3 alpha as its
		// pressed state.
		Motor.Tocar(new Vector2(1000, 260));
		Motor.Cuadro();
		Assert.False(Motor.SalirPedido);
		Assert.Equal(0.3f, Juego.Componente<GUITexture>("BotonSalir").color.a);
		Motor.Soltar();
		j.Hacer("wait 0.02");
		Assert.True(Motor.SalirPedido);
		Assert.EndsWith("quit\n", j.Salida.ToString().Replace("\r", ""));
	}

	[Theory]
	[InlineData("1000 430", "Buttons")]
	[InlineData("1000 345", "Accelerometer")]
	public void El_menu_de_controles_guarda_la_eleccion_y_vuelve(string punto, string control)
	{
		Juego j = new Juego().Empezar().Hacer("wait 2.1", "tap 1000 345");
		Assert.Equal("MENU_CONTROLES", Juego.Escena);
		j.Hacer("tap " + punto);
		// The choice is saved under the "Control" key, read with "" as the default.
		Assert.Equal(control, PlayerPrefs.GetString("Control", ""));
		Assert.Equal("MENU_PRINCIPAL", Juego.Escena);
		j.SinErrores();
	}
}
