/*
 * Switches the player between driving the vehicle and a timed turret view. Update arms the switch
 * when a touch lands on the turret button, then acts once every touch is released. Entering turret
 * mode turns on the turret and its listener, switches off the vehicle and its driving controls,
 * shows the joystick, starts the stopwatch and hides the AI turrets. Leaving reverses these steps,
 * and the stopwatch falling below zero also forces the exit.
 */
using UnityEngine;

[System.Serializable] public class Switch_Torreta_Player : MonoBehaviour
{
	//PROPIABLES PUBLICAS
	public GameObject BotonACELERADOR;
	public GameObject BotonFRENAR;
	public GameObject BotonIZQUIERDA;
	public GameObject BotonDERECHA;
	public GameObject BotonMitadIzquierda;
	public GameObject BotonMitadDerecha;
	public GameObject ObjetoJoystickControl;
	public GameObject FondoJoystickControl;
	public GameObject BotonACTIVARTORRETA;
	//-------
	
	//PROPIABLES PRIVADAS
	private GUITexture ImagenBotonACTIVARTORRETA;
	private bool BotonActivarTorretaPulsado;
	//-------
	
	public GameObject TorretaPlayer;
	private GameObject Player;
	public GameObject[] ArrayTorretasIA;
	private AudioListener AudioListenerTorreta;
	private AudioListener AudioListenerMainCamera;
	private string Control;
	private InformacionGUICarrera ScriptInformacionGUICarrera;
	private ControlCronometro ScriptCronometro;
	//-------
	
	//FUNCIONES
	public virtual void Awake ()
	{
		// If the preference is missing it defaults to Buttons. Any value other than Buttons or
		// Accelerometer leaves the driving buttons untouched, and only the joystick is toggled.
		Control = PlayerPrefs.GetString("Control", "Buttons");
		ImagenBotonACTIVARTORRETA = (GUITexture)BotonACTIVARTORRETA.GetComponent(typeof(GUITexture));
		Player = GameObject.FindGameObjectWithTag("Player");
		ScriptInformacionGUICarrera = (InformacionGUICarrera)GetComponent(typeof(InformacionGUICarrera));
		ScriptCronometro = (ControlCronometro)GetComponent(typeof(ControlCronometro));
		AudioListenerTorreta = (AudioListener)GameObject.Find("Camara").GetComponent(typeof(AudioListener));
		AudioListenerMainCamera = (AudioListener)Camera.main.GetComponent(typeof(AudioListener));
		// The turret starts off, so play begins in vehicle mode.
		TorretaPlayer.SetActive(false);
	}
	
	public virtual void Update ()
	{
		// detectar la pulsación del botón de la torreta
		for(int i=0; i<Input.touchCount; i++)
		{
			// A touch on the button only arms the switch. Nothing changes until all fingers are
			// lifted, so holding the button does not toggle it every frame.
			if(ImagenBotonACTIVARTORRETA.HitTest(Input.GetTouch(i).position))
			BotonActivarTorretaPulsado = true;
		}
		
		// al soltar, cambiar entre torreta y vehículo
		if(Input.touchCount == 0 && BotonActivarTorretaPulsado == true)
		{
			if(TorretaPlayer.activeSelf)
			{
			BotonACTIVARTORRETA.SetActive(false);
			Rect PosicionBoton = ImagenBotonACTIVARTORRETA.pixelInset;
			// Moving the inset three screen widths to the right also places the button image off
			// screen.
			PosicionBoton.x = Screen.width * 3;
			ImagenBotonACTIVARTORRETA.pixelInset = PosicionBoton;
			
			BotonActivarTorretaPulsado = false;
			TorretaPlayer.SetActive(false);
			AudioListenerTorreta.enabled = false;
			AudioListenerMainCamera.enabled = true;
			Player.SetActive(true);
			
			// The vehicle is reactivated first, and its centre of mass is then set to a height of
			// -1.35.
			Vector3 CentroMasa = Player.rigidbody.centerOfMass;
			CentroMasa.y = -1.35f;
			Player.rigidbody.centerOfMass = CentroMasa;
			
			ScriptInformacionGUICarrera.EstablecerModoTorreta(false);
			ActivarBotonesPlayer();
			ActivarTorretasVisibles();
			}
			else
			{
			BotonActivarTorretaPulsado = false;
			TorretaPlayer.SetActive(true);
			AudioListenerTorreta.enabled = true;
			// Swapping the listeners makes sound come from the turret camera while the vehicle is
			// switched off.
			AudioListenerMainCamera.enabled = false;
			Player.SetActive(false);
			DesactivarBotonesPlayer();
			ScriptCronometro.IniciarCronometro();
			ScriptInformacionGUICarrera.EstablecerModoTorreta(true);
			DesactivarTorretasVisibles();
			}
		}
		
		// tiempo limitado en modo torreta
		if(TorretaPlayer.activeSelf)
		{
			ScriptCronometro.Cronometro();
			
			// A reading below zero ends turret mode with the same steps as switching back by hand.
			if(ScriptCronometro.TiempoCronoNumerico() < 0)
			{
			TorretaPlayer.SetActive(false);
			AudioListenerTorreta.enabled = false;
			AudioListenerMainCamera.enabled = true;
			Player.SetActive(true);
			
			Vector3 CentroMasa = Player.rigidbody.centerOfMass;
			CentroMasa.y = -1.35f;
			Player.rigidbody.centerOfMass = CentroMasa;
			
			ScriptInformacionGUICarrera.EstablecerModoTorreta(false);
			ActivarBotonesPlayer();
			
			BotonACTIVARTORRETA.SetActive(false);
			Rect PosicionBoton = ImagenBotonACTIVARTORRETA.pixelInset;
			PosicionBoton.x = Screen.width * 3;
			ImagenBotonACTIVARTORRETA.pixelInset = PosicionBoton;
			
			ActivarTorretasVisibles();
			}
		}
	}
	
	public virtual void DesactivarBotonesPlayer ()
	{
		// Only the control set chosen in preferences is hidden, while the joystick used to aim the
		// turret is shown in either case.
		if(Control == "Buttons")
		{
		BotonACELERADOR.SetActive(false);
		BotonFRENAR.SetActive(false);
		BotonIZQUIERDA.SetActive(false);
		BotonDERECHA.SetActive(false);
		}
		else if(Control == "Accelerometer")
		{
		BotonMitadDerecha.SetActive(false);
		BotonMitadIzquierda.SetActive(false);
		}
		
		ObjetoJoystickControl.SetActive(true);
		FondoJoystickControl.SetActive(true);
	}
	
	public virtual void ActivarBotonesPlayer ()
	{
		if(Control == "Buttons")
		{
		BotonACELERADOR.SetActive(true);
		BotonFRENAR.SetActive(true);
		BotonIZQUIERDA.SetActive(true);
		BotonDERECHA.SetActive(true);
		}
		else if(Control == "Accelerometer")
		{
		BotonMitadDerecha.SetActive(true);
		BotonMitadIzquierda.SetActive(true);
		}
		
		// The joystick is hidden again, since it is used only in turret mode.
		ObjetoJoystickControl.SetActive(false);
		FondoJoystickControl.SetActive(false);
	}
	
	public virtual void DesactivarTorretasVisibles ()
	{
		// AI turrets are hidden during turret mode and shown again when it ends.
		for(int i=0; i<ArrayTorretasIA.Length; i++)
		ArrayTorretasIA[i].SetActive(false);
	}
	
	public virtual void ActivarTorretasVisibles ()
	{
		for(int i=0; i<ArrayTorretasIA.Length; i++)
		ArrayTorretasIA[i].SetActive(true);
	}
}
