/*
 * Wraps one Anfitrion that writes to an in-memory StringWriter, seeds PlayerPrefs from "key=value"
 * strings after building it, and lets tests chain level loads and host commands. Engine state is
 * static, so the assembly attribute runs the tests one after another.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the host on a fresh engine, as `dotnet run --project host` does, and runs its commands.</summary>
public class Juego
{
	public readonly StringWriter Salida = new StringWriter();
	public readonly Anfitrion Anfitrion;

	public Juego(params string[] prefs)
	{
		Anfitrion = new Anfitrion(Salida);
		// Only the text between the first and second '=' is kept: "a=b=c" saves "b" under "a".
		foreach (string p in prefs) PlayerPrefs.Todas[p.Split('=')[0]] = p.Split('=')[1];
	}

	public Juego Empezar() { Anfitrion.Empezar(); return this; }

	public Juego Nivel(string nombre) { Motor.CargarNivel(nombre); return this; }

	public Juego Hacer(params string[] comandos)
	{
		foreach (string c in comandos) Anfitrion.Ejecutar(c);
		return this;
	}

	public static string Escena { get { return Application.loadedLevelName; } }

	public static T Componente<T>(string objeto) where T : Component { return GameObject.Find(objeto).GetComponent<T>(); }

	public void SinErrores() { Assert.Empty(Motor.Errores); }
}
