using UnityEngine;

/// <summary>
/// Race HUD on the logic object: the player's place and lap from GameLogic, the last message, and
/// in turret mode the countdown from ControlCronometro.
/// </summary>
[System.Serializable]
public class InformacionGUICarrera : MonoBehaviour
{
	//PROPIABLES PUBLICAS
	public GUISkin MiSkin;
	//-------
	
	//PROPIABLES PRIVADAS
	private GameLogic ScriptGameLogic;
	private ControlCronometro ScriptCronometro;
	private string Mensaje = string.Empty;
	private bool MensajeEstatico;
	private float TiempoFinMensaje;
	private float DuracionMensaje = 3;
	private bool ModoTorreta;
	private float Ancho_GUI;
	private float Alto_GUI;
	//-------
	
	//FUNCIONES
	public virtual void Awake ()
	{
		ScriptGameLogic = (GameLogic)GetComponent(typeof(GameLogic));
		ScriptCronometro = (ControlCronometro)GetComponent(typeof(ControlCronometro));
		Ancho_GUI = Screen.width/3;
		Alto_GUI = Screen.height/10;
	}
	
	/// <summary>
	/// Shows the message for DuracionMensaje seconds, then hides it.
	/// </summary>
	public virtual void MostrarNuevoMensage (string Texto)
	{
		Mensaje = Texto;
		MensajeEstatico = false;
		TiempoFinMensaje = Time.time + DuracionMensaje;
	}
	
	/// <summary>
	/// Shows the message until another one replaces it.
	/// </summary>
	public virtual void MostrarNuevoMensageEstatico (string Texto)
	{
		Mensaje = Texto;
		MensajeEstatico = true;
	}
	
	public virtual void EstablecerModoTorreta (bool Activar)
	{
		ModoTorreta = Activar;
	}
	
	public virtual void OnGUI ()
	{
		GUI.skin = MiSkin;
		GUI.Label(new Rect(Screen.width * 0.02f, Screen.height * 0.02f, Ancho_GUI, Alto_GUI), "POS: " + ScriptGameLogic.PosicionPlayer + "/18");
		GUI.Label(new Rect(Screen.width * 0.02f, Screen.height * 0.12f, Ancho_GUI, Alto_GUI), "LAP: " + ScriptGameLogic.Lap + "/3");
		
		if(MensajeEstatico || Time.time < TiempoFinMensaje)
		GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.4f, Ancho_GUI, Alto_GUI), Mensaje);
		
		if(ModoTorreta)
		GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.02f, Ancho_GUI, Alto_GUI), "TURRET: " + ScriptCronometro.TiempoCronoTexto());
	}
}
