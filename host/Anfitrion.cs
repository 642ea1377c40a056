// The start: does Unity's part for the game's scripts on the engine stand-in. It registers the
// levels and prefabs, loads PRESENTACION and reads commands from standard input, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class Anfitrion
{
	readonly TextWriter salida;
	/// <summary>
	/// Labels on screen after the previous frame. Cuadro compares the current labels with this set,
	/// so a label is printed once when it appears and again only if it goes away and comes back.
	/// </summary>
	HashSet<string> etiquetasAntes = new HashSet<string>();
	/// <summary>
	/// Counts of interstitials and sounds already printed. Cuadro prints only the ones beyond these
	/// counts, so each one is reported once.
	/// </summary>
	int anuncios, sonidos;

	public Anfitrion(TextWriter salida)
	{
		this.salida = salida;
		// Each level that loads prints "scene: NAME". The handler is attached here, before Main
		// calls Empezar, so the first level loaded by Empezar is also printed.
		Motor.Reiniciar();
		Niveles.Registrar();
		Motor.NivelCargado += nombre => salida.WriteLine("scene: " + nombre);
	}

	public static int Main(string[] args)
	{
		// Only the exact form "--prefs FILE" is accepted. Any other non-empty argument list, such
		// as a lone "--prefs" or "-x y", prints the usage line and exits with code 2.
		string prefs = args.Length == 2 && args[0] == "--prefs" ? args[1] : null;
		if (args.Length > 0 && prefs == null)
		{
			Console.Error.WriteLine("usage: host [--prefs FILE]");
			return 2;
		}
		// Makes text formatted through the current culture, such as the vectors and colours that
		// Mostrar prints, use '.' as the decimal point whatever the machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Anfitrion anfitrion = new Anfitrion(Console.Out);
		// The prefs file is read after the constructor but before Empezar, so the first level
		// already sees the saved values. A missing file is skipped here and is still written on
		// exit.
		if (prefs != null && File.Exists(prefs))
			foreach (string linea in File.ReadAllLines(prefs))
			{
				// Each line is split at its first '=', and the key and value are trimmed. Lines
				// with no '=' or starting with '=' (igual 0) are skipped, and a later duplicate
				// key overwrites an earlier one.
				int igual = linea.IndexOf('=');
				if (igual > 0) PlayerPrefs.Todas[linea.Substring(0, igual).Trim()] = linea.Substring(igual + 1).Trim();
			}
		anfitrion.Empezar();
		string comando;
		// SalirPedido is checked before each read, so once the game asks to quit no further input
		// is consumed. End of input also ends the loop.
		while (!Motor.SalirPedido && (comando = Console.ReadLine()) != null)
			if (!anfitrion.Ejecutar(comando)) break;
		if (prefs != null)
		{
			List<string> lineas = new List<string>();
			foreach (KeyValuePair<string, string> par in PlayerPrefs.Todas) lineas.Add(par.Key + "=" + par.Value);
			File.WriteAllLines(prefs, lineas);
		}
		return 0;
	}

	public void Empezar() { Motor.CargarNivel("PRESENTACION"); }

	/// <summary>Runs one command line; false once the game or the command asks to quit.</summary>
	public bool Ejecutar(string linea)
	{
		// A null separator splits on any whitespace, and empty entries are dropped, so "tap  10
		// 20" gives three parts. A blank line runs no frame.
		string[] p = linea.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return true;
		try
		{
			switch (p[0])
			{
				// A tap holds for 0.02 s, which Cuadros turns into one frame, followed by one
				// release frame.
				case "tap": Tocar(Puntos(p, 1), 0.02f); break;
				// The first argument is the time and the rest are points: "hold 1 100 200" keeps
				// one touch at (100, 200) for 50 frames.
				case "hold": Tocar(Puntos(p, 2), Numero(p[1])); break;
				case "tilt": Motor.Inclinar(Numero(p[1])); break;
				case "wait": Cuadros(Numero(p[1])); break;
				case "show": Mostrar(); break;
				case "quit": return false;
				default: salida.WriteLine("unknown command: " + p[0] + " (tap, hold, tilt, wait, show, quit)"); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			// Unparsable numbers and missing arguments (for example "tilt" with no value raises
			// IndexOutOfRangeException) are reported, and the loop goes on. Any other exception
			// propagates.
			salida.WriteLine("bad command: " + linea);
		}
		return !Motor.SalirPedido;
	}

	static float Numero(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static Vector2[] Puntos(string[] p, int desde)
	{
		// At least one x y pair must follow the start index, with an even count, so "tap" or "tap
		// 10" throws FormatException.
		if ((p.Length - desde) % 2 != 0 || p.Length == desde) throw new FormatException();
		Vector2[] puntos = new Vector2[(p.Length - desde) / 2];
		for (int i = 0; i < puntos.Length; i++) puntos[i] = new Vector2(Numero(p[desde + 2 * i]), Numero(p[desde + 2 * i + 1]));
		return puntos;
	}

	/// <summary>Touches begin at the points, stay still for the time, then all lift for a frame.</summary>
	void Tocar(Vector2[] puntos, float segundos)
	{
		Motor.Tocar(puntos);
		Cuadros(segundos);
		Motor.Soltar();
		Cuadro();
	}

	void Cuadros(float segundos)
	{
		// One frame stands for 0.02 s, and the count is rounded and never below 1: "wait 0.1"
		// gives 5 frames, and "wait 0" or a negative time gives 1.
		int n = Math.Max(1, (int)Math.Round(segundos / 0.02f));
		for (int i = 0; i < n && !Motor.SalirPedido; i++) Cuadro();
	}

	void Cuadro()
	{
		Motor.Cuadro();
		// The copy is taken before printing so the next frame compares against this frame's
		// labels. A newline inside a label prints as " / " to keep each output on one line.
		HashSet<string> ahora = new HashSet<string>(Motor.Etiquetas);
		foreach (string e in Motor.Etiquetas)
			if (!etiquetasAntes.Contains(e)) salida.WriteLine("label: " + e.Replace("\n", " / "));
		etiquetasAntes = ahora;
		// This catches up from the last count, so two interstitials in one frame print two lines.
		for (; anuncios < Publicidad.IntersticialesMostrados; anuncios++) salida.WriteLine("ad: interstitial shown");
		for (; sonidos < Motor.Sonidos.Count; sonidos++) salida.WriteLine("sound: " + Motor.Sonidos[sonidos]);
		if (Motor.SalirPedido) salida.WriteLine("quit");
	}

	/// <summary>Each active GUITexture, renderer, collider and playing AudioSource, and the labels on screen.</summary>
	void Mostrar()
	{
		// Prints state only and runs no frame. One object can give up to four lines.
		foreach (GameObject go in Motor.Escena())
		{
			GUITexture t = (GUITexture)go.GetComponent(typeof(GUITexture));
			if (t) salida.WriteLine("texture " + go.name + " " + t.GetScreenRect() + " colour " + t.color);
			Renderer r = go.renderer;
			if (r && r.enabled) salida.WriteLine("renderer " + go.name + " " + (r.material ? r.material.name : "(none)"));
			Collider c = (Collider)go.GetComponent(typeof(Collider));
			// The collider size is scaled by the world scale: the turret player's 10x scale is not
			// involved here, but a size of (1.5, 2, 1.5) under a parent scaled by 2 would print
			// (3, 4, 3).
			if (c) salida.WriteLine("collider " + go.name + " at " + c.transform.position + " size " + Vector3.Scale(c.size, c.transform.lossyScale));
			AudioSource a = (AudioSource)go.GetComponent(typeof(AudioSource));
			if (a && a.isPlaying) salida.WriteLine("audio " + go.name + " " + (a.clip ? a.clip.name : "(none)") + " loop " + (a.loop ? "on" : "off") + " mute " + (a.mute ? "on" : "off"));
		}
		foreach (string e in Motor.Etiquetas) salida.WriteLine("label " + e.Replace("\n", " / "));
	}
}
