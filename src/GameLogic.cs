/*
 * Ranks the player during a race from static per-car checkpoint counters, which Awake resets to
 * zero. In each frame where the player's counter equals the next expected checkpoint, the position
 * becomes one plus the number of rivals at or past that checkpoint. Checkpoints 11, 21 and 31 set
 * lap 2, lap 3 and the finish. Finishing, or losing the Player-tagged object, starts a coroutine
 * that sets FinalCarrera, waits three seconds and loads another scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameLogic : MonoBehaviour {

	/// <summary>
	/// The player's counter is matched against PuntoControl, and the seventeen rival counters are
	/// ranked against it.
	/// </summary>
	public static int Contador_Coche_Player;
	public static int Contador_Coche_2;
	public static int Contador_Coche_3;
	public static int Contador_Coche_4;
	public static int Contador_Coche_5;
	public static int Contador_Coche_6;
	public static int Contador_Coche_7;
	public static int Contador_Coche_8;
	public static int Contador_Coche_9;
	public static int Contador_Coche_10;
	public static int Contador_Coche_11;
	public static int Contador_Coche_12;
	public static int Contador_Coche_13;
	public static int Contador_Coche_14;
	public static int Contador_Coche_15;
	public static int Contador_Coche_16;
	public static int Contador_Coche_17;
	public static int Contador_Coche_18;

	[HideInInspector]
	public int PosicionPlayer = 18;
	private bool FinalCarrera;

	[HideInInspector]
	public int Lap = 1;
	private InformacionGUICarrera ScriptInformacionGUICarrera;
	
	// Use this for initialization
	public virtual void Awake(){
		// Static fields outlive scene loads, so without these resets a new race would start with
		// the previous race's counts.
		ScriptInformacionGUICarrera = (InformacionGUICarrera)GetComponent(typeof(InformacionGUICarrera));
		VariablesGlobales.ReproducirMusica = false;
		VariablesGlobales.VehiculosDestruidos = 0;
		Contador_Coche_Player = 0;
		Contador_Coche_2 = 0;
		Contador_Coche_3 = 0;
		Contador_Coche_4 = 0;
		Contador_Coche_5 = 0;
		Contador_Coche_6 = 0;
		Contador_Coche_7 = 0;
		Contador_Coche_8 = 0;
		Contador_Coche_9 = 0;
		Contador_Coche_10 = 0;
		Contador_Coche_11 = 0;
		Contador_Coche_12 = 0;
		Contador_Coche_13 = 0;
		Contador_Coche_14 = 0;
		Contador_Coche_15 = 0;
		Contador_Coche_16 = 0;
		Contador_Coche_17 = 0;
		Contador_Coche_18 = 0;

	}

	// Update is called once per frame
	public virtual void Update () {

		if (Contador_Coche_Player == PuntoControl && FinalCarrera == false){
			
			// Example: at checkpoint 5, if only cars 3 and 9 have counters of 5 or more, the
			// player is 1 + 2 = 3rd.
			PosicionPlayer = 1;
			
			if (Contador_Coche_2 >= PuntoControl)
				PosicionPlayer ++;
			if (Contador_Coche_3 >= PuntoControl)
				PosicionPlayer ++;			
			if (Contador_Coche_4 >= PuntoControl)
				PosicionPlayer ++;	
			if (Contador_Coche_5 >= PuntoControl)
				PosicionPlayer ++;	
			if (Contador_Coche_6 >= PuntoControl)
				PosicionPlayer ++;
			if (Contador_Coche_7 >= PuntoControl)
				PosicionPlayer ++;
			if (Contador_Coche_8 >= PuntoControl)
				PosicionPlayer ++;
			if (Contador_Coche_9 >= PuntoControl)
				PosicionPlayer ++;			
			if (Contador_Coche_10 >= PuntoControl)
				PosicionPlayer ++;	
			if (Contador_Coche_11 >= PuntoControl)
				PosicionPlayer ++;	
			if (Contador_Coche_12 >= PuntoControl)
				PosicionPlayer ++;
			if (Contador_Coche_13 >= PuntoControl)
				PosicionPlayer ++;
			if (Contador_Coche_14 >= PuntoControl)
				PosicionPlayer ++;
			if (Contador_Coche_15 >= PuntoControl)
				PosicionPlayer ++;
			if (Contador_Coche_16 >= PuntoControl)
				PosicionPlayer ++;
			if (Contador_Coche_17 >= PuntoControl)
				PosicionPlayer ++;
			if (Contador_Coche_18 >= PuntoControl)
				PosicionPlayer ++;


			if (PuntoControl == 11){
				Lap = 2;
			}
			else if (PuntoControl == 21){
				ScriptInformacionGUICarrera.MostrarNuevoMensage("Final Lap!!");
				Lap = 3;
			}
			else if (PuntoControl == 31){
				ScriptInformacionGUICarrera.MostrarNuevoMensageEstatico("Finish");
				// StartCoroutine runs the coroutine up to its first yield, so FinalCarrera is
				// already true before the game-over check below.
				StartCoroutine(GestionarFinalCarrera());
			}	
			
			PuntoControl++;
		}
		
		// Unity compares a destroyed object equal to null, so this turns true once the tagged
		// player object is gone; once the race or the game has ended it starts nothing more.
		if (Player == null && FinalCarrera == false){
			ScriptInformacionGUICarrera.MostrarNuevoMensageEstatico("GAME OVER");
			// The coroutine sets FinalCarrera before yielding, so the next frame does not start a
			// second one.
			StartCoroutine(GestionarFinalPartida());
		}
		
	}

	public virtual IEnumerator GestionarFinalCarrera(){

		FinalCarrera = true;
		yield return new WaitForSeconds (3);
		VariablesGlobales.ReproducirMusica = true;
		// ResultadoCarrera reads this static value after the scene load.
		VariablesGlobales.PosicionPlayerUltimaCarrera = PosicionPlayer;
		Application.LoadLevel("PANTALLA_RESULTADO_CARRERA");

	}

	public virtual IEnumerator GestionarFinalPartida(){
		
		FinalCarrera = true;
		yield return new WaitForSeconds (3);
		VariablesGlobales.ReproducirMusica = true;
		Application.LoadLevel("MENU_PRINCIPAL");
		
	}

	public virtual void Start () {
		// Looked up in Start, after every Awake. If no object carries the tag, Player stays null
		// and the first Update shows game over.
		Player = GameObject.FindGameObjectWithTag("Player");
	}
	
	/// <summary>
	/// The next checkpoint number the player's counter must equal. It rises by one each time the
	/// check in Update fires.
	/// </summary>
	int PuntoControl = 1;
	GameObject Player;
	
}
