/*
 * Drives a car-selection screen that shows one of twenty car models at a time, with four
 * ten-segment stat bars, a name label and an unlock hint, and lets the player page through the
 * cars with two arrow textures before confirming or going back. Awake must run first: it sizes the
 * OnGUI labels, turns stored experience into per-car unlock flags in PlayerPrefs, looks up every
 * scene object by name, and lays out all GUITextures in pixels from the screen size. After that,
 * Update records a press when a touch begins on a button and acts on it only once every finger is
 * lifted. An arrow release moves the shared index Contador with wrap-around and refreshes the
 * model, bars, confirm button alpha and texts together. Confirming writes Contador to
 * VariablesGlobales.CocheSeleccionado and loads the next scene, while OnGUI redraws the texts on
 * every GUI event from fields the other methods set.
 */
using UnityEngine;

[System.Serializable]
public class ManejadorPantallaMenuCars : MonoBehaviour 
	{
	
	/// <summary>
	/// Title texture placed in the top-left corner by SituarMenu; it has to be assigned in the
	/// Inspector because SituarMenu dereferences it without a check.
	/// </summary>
	public GUITexture Titulo;
	
	//Texturas de los botones:
	
	private GUITexture ImagenBotonGUI_Engine;
	private GUITexture ImagenBotonGUI_Intercooler;
	private GUITexture ImagenBotonGUI_Peso;
	private GUITexture ImagenBotonGUI_PowerWeapon;
	
	//barras engine:
	private GUITexture ImagenBarraEngine_1;
	private GUITexture ImagenBarraEngine_2;
	private GUITexture ImagenBarraEngine_3;
	private GUITexture ImagenBarraEngine_4;
	private GUITexture ImagenBarraEngine_5;
	private GUITexture ImagenBarraEngine_6;
	private GUITexture ImagenBarraEngine_7;
	private GUITexture ImagenBarraEngine_8;
	private GUITexture ImagenBarraEngine_9;
	private GUITexture ImagenBarraEngine_10;
	
	//barras intercooler:
	
	private GUITexture ImagenBarraIntercooler_1;
	private GUITexture ImagenBarraIntercooler_2;
	private GUITexture ImagenBarraIntercooler_3;
	private GUITexture ImagenBarraIntercooler_4;
	private GUITexture ImagenBarraIntercooler_5;
	private GUITexture ImagenBarraIntercooler_6;
	private GUITexture ImagenBarraIntercooler_7;
	private GUITexture ImagenBarraIntercooler_8;
	private GUITexture ImagenBarraIntercooler_9;
	private GUITexture ImagenBarraIntercooler_10;
	
	//barras peso:
	
	private GUITexture ImagenBarraPeso_1;
	private GUITexture ImagenBarraPeso_2;
	private GUITexture ImagenBarraPeso_3;
	private GUITexture ImagenBarraPeso_4;
	private GUITexture ImagenBarraPeso_5;
	private GUITexture ImagenBarraPeso_6;
	private GUITexture ImagenBarraPeso_7;
	private GUITexture ImagenBarraPeso_8;
	private GUITexture ImagenBarraPeso_9;
	private GUITexture ImagenBarraPeso_10;
	
	//barras PowerWeapon:
	
	private GUITexture ImagenBarraPowerWeapon_1;
	private GUITexture ImagenBarraPowerWeapon_2;
	private GUITexture ImagenBarraPowerWeapon_3;
	private GUITexture ImagenBarraPowerWeapon_4;
	private GUITexture ImagenBarraPowerWeapon_5;
	private GUITexture ImagenBarraPowerWeapon_6;
	private GUITexture ImagenBarraPowerWeapon_7;
	private GUITexture ImagenBarraPowerWeapon_8;
	private GUITexture ImagenBarraPowerWeapon_9;
	private GUITexture ImagenBarraPowerWeapon_10;
	
	//ARRAYS:
	
	private GUITexture [] ArrayBarrasEngine;
	/// <summary>
	/// Like ArrayBarrasEngine above, each of these arrays holds ten bar textures with index 0 as
	/// the leftmost bar; AsignarBarritas lights a prefix of each array and SituarMenu places entry
	/// i at PosicionesXBarras[i].
	/// </summary>
	private GUITexture [] ArrayBarrasIntercooler;
	private GUITexture [] ArrayBarrasPeso;
	private GUITexture [] ArrayBarrasPowerWeapon;
	
	//facilitar botones:
	private bool BotonContinuarPulsado = false;
	/// <summary>
	/// Press flags: Update sets one when a touch begins on the matching texture and acts on it only
	/// in a later frame where no finger remains on screen; the arrow flags are cleared after use,
	/// while these two lead to a scene load.
	/// </summary>
	private bool BotonMainMenuPulsado = false;
	
	/// <summary>
	/// Inspector-assigned button textures whose alpha shows their state: 0.7 at rest, 0.3 while
	/// pressed, and for Continuar 0.2 while the car on show is locked.
	/// </summary>
	public GUITexture ImagenBotonContinuar;
	public GUITexture ImagenBotonMainMenu;
	
	//Modelos 
	
	private GameObject Modelo_0;
	private GameObject Modelo_1;
	private GameObject Modelo_2;
	private GameObject Modelo_3;
	private GameObject Modelo_4;
	private GameObject Modelo_5;
	private GameObject Modelo_6;
	private GameObject Modelo_7;
	private GameObject Modelo_8;
	private GameObject Modelo_9;
	private GameObject Modelo_10;
	private GameObject Modelo_11;
	private GameObject Modelo_12;
	private GameObject Modelo_13;
	private GameObject Modelo_14;
	private GameObject Modelo_15;
	private GameObject Modelo_16;
	private GameObject Modelo_17;
	private GameObject Modelo_18;
	private GameObject Modelo_19;
	/// <summary>
	/// Twenty car models indexed like Contador; after Awake only index 0 is active, and the arrow
	/// handlers deactivate the old entry before activating the new one, so one model is shown at a
	/// time.
	/// </summary>
	private GameObject[] ArrayModelos;
	
	//flechas para moverse entre coches:
	
	public GUITexture ImagenBotonFlechaIzquierda;
	/// <summary>
	/// Arrow textures for paging through the cars; both rest at alpha 0.6 and drop to 0.3 while
	/// pressed.
	/// </summary>
	public GUITexture ImagenBotonFlechaDerecha;
	
	private bool BotonFlechaIzquierdaPulsado = false;
	private bool BotonFlechaDerechaPulsado = false;
	
	/// <summary>
	/// Index of the car on show, kept in 0..19 by the wrap-around in Update; it selects the model,
	/// the bar counts, the Car_N_Activado key and the texts, and becomes
	/// VariablesGlobales.CocheSeleccionado on confirm.
	/// </summary>
	private int Contador = 0 ;
	
	//OnGUI:
	
	private float Ancho_GUI;
	/// <summary>
	/// Together with Ancho_GUI above, these hold the car-name label rectangle, filled once by
	/// EstablecerParametrosOnGUI; OnGUI reuses the same rectangle, with Posicion_Y scaled by 8.5,
	/// for the unlock hint.
	/// </summary>
	private float Alto_GUI;
	private float Posicion_X;
	private float Posicion_Y;
	
	/// <summary>
	/// Rectangle of the experience label, also computed once in EstablecerParametrosOnGUI.
	/// </summary>
	private float Ancho_GUI_EXP;
	private float Alto_GUI_EXP;
	private float Posicion_X_EXP;
	private float Posicion_Y_EXP;
	
	/// <summary>
	/// Inspector-assigned skin; EstablecerParametrosOnGUI writes its label alignment and font size
	/// and OnGUI writes its label text colour, so those edits land on the skin object itself.
	/// </summary>
	public GUISkin MiSkin;
	
	/// <summary>
	/// Starts with car 0's name because Awake does not call EstablecerInformacionCar; the arrow
	/// handlers overwrite both strings through that method.
	/// </summary>
	private string InformacionCar = "FRX 350 [BRUTAL VERSION]";
	private string InformacionAdicionalCar = string.Empty;
	
	/// <summary>
	/// Background texture that SituarMenu anchors to the top-right corner, spanning width/1.7 and
	/// the upper half of the screen.
	/// </summary>
	public GUITexture FondoLabel;
	
	//ASIGNACIÓN EFECTOS SONIDO:
	
	AudioSource EfectoSonidoBoton;

	/// <summary>
	/// Unity calls this once when the component loads; everything the other methods touch is looked
	/// up or computed here.
	/// </summary>
	public void Awake () 
	{
		// Order matters: EstablecerParametrosOnGUI needs MiSkin already assigned,
		// ComprobarCochesDesbloqueados writes the unlock flags before anything reads them, and
		// SituarMenu comes last among the setup calls because it loops over the bar arrays and
		// calls MostrarBarritas(0).
		EstablecerParametrosOnGUI();
		ComprobarCochesDesbloqueados();
		
		//ASIGNACIÓN OBJETOS ESCENA:
		
		ImagenBotonGUI_Engine = GameObject.Find("GUI_Engine").GetComponent(typeof(GUITexture)) as GUITexture;
		ImagenBotonGUI_Intercooler = GameObject.Find("GUI_Intercooler").GetComponent(typeof(GUITexture)) as GUITexture;
		ImagenBotonGUI_Peso = GameObject.Find("GUI_Peso").GetComponent(typeof(GUITexture)) as GUITexture;
		ImagenBotonGUI_PowerWeapon = GameObject.Find("GUI_PowerWeapon").GetComponent(typeof(GUITexture)) as GUITexture;
		
		//ASIGNACION BARRAS ENGINE:
		
		//Creamos unos arrays que nos facilitaran bastante la movilidad.
		
		ArrayBarrasEngine = new GUITexture [10];
		// Every bar array has fixed length 10, matching the ten names per row and the ten X
		// positions in SituarMenu.
		ArrayBarrasIntercooler = new GUITexture [10];
		ArrayBarrasPeso = new GUITexture [10];
		ArrayBarrasPowerWeapon = new GUITexture [10];
		
		//Engine:
		
		ArrayBarrasEngine[0] = GameObject.Find("Engine_Barra_1").GetComponent(typeof(GUITexture)) as GUITexture;
		// Entry i holds the object whose name ends in i+1, so Engine_Barra_1 is index 0. A name
		// with no active match makes GameObject.Find return null, and the GetComponent call on it
		// then throws.
		ArrayBarrasEngine[1] = GameObject.Find("Engine_Barra_2").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasEngine[2] = GameObject.Find("Engine_Barra_3").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasEngine[3] = GameObject.Find("Engine_Barra_4").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasEngine[4] = GameObject.Find("Engine_Barra_5").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasEngine[5] = GameObject.Find("Engine_Barra_6").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasEngine[6] = GameObject.Find("Engine_Barra_7").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasEngine[7] = GameObject.Find("Engine_Barra_8").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasEngine[8] = GameObject.Find("Engine_Barra_9").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasEngine[9] = GameObject.Find("Engine_Barra_10").GetComponent(typeof(GUITexture)) as GUITexture;
		
		//Intercooler:
		
		ArrayBarrasIntercooler[0] = GameObject.Find("Intercooler_Barra_1").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasIntercooler[1] = GameObject.Find("Intercooler_Barra_2").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasIntercooler[2] = GameObject.Find("Intercooler_Barra_3").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasIntercooler[3] = GameObject.Find("Intercooler_Barra_4").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasIntercooler[4] = GameObject.Find("Intercooler_Barra_5").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasIntercooler[5] = GameObject.Find("Intercooler_Barra_6").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasIntercooler[6] = GameObject.Find("Intercooler_Barra_7").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasIntercooler[7] = GameObject.Find("Intercooler_Barra_8").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasIntercooler[8] = GameObject.Find("Intercooler_Barra_9").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasIntercooler[9] = GameObject.Find("Intercooler_Barra_10").GetComponent(typeof(GUITexture)) as GUITexture;
		
		//Peso:
		
		ArrayBarrasPeso[0] = GameObject.Find("Peso_Barra_1").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPeso[1] = GameObject.Find("Peso_Barra_2").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPeso[2] = GameObject.Find("Peso_Barra_3").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPeso[3] = GameObject.Find("Peso_Barra_4").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPeso[4] = GameObject.Find("Peso_Barra_5").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPeso[5] = GameObject.Find("Peso_Barra_6").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPeso[6] = GameObject.Find("Peso_Barra_7").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPeso[7] = GameObject.Find("Peso_Barra_8").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPeso[8] = GameObject.Find("Peso_Barra_9").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPeso[9] = GameObject.Find("Peso_Barra_10").GetComponent(typeof(GUITexture)) as GUITexture;
		
		//Power Weapon:
		
		ArrayBarrasPowerWeapon[0] = GameObject.Find("PowerWeapon_Barra_1").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPowerWeapon[1] = GameObject.Find("PowerWeapon_Barra_2").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPowerWeapon[2] = GameObject.Find("PowerWeapon_Barra_3").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPowerWeapon[3] = GameObject.Find("PowerWeapon_Barra_4").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPowerWeapon[4] = GameObject.Find("PowerWeapon_Barra_5").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPowerWeapon[5] = GameObject.Find("PowerWeapon_Barra_6").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPowerWeapon[6] = GameObject.Find("PowerWeapon_Barra_7").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPowerWeapon[7] = GameObject.Find("PowerWeapon_Barra_8").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPowerWeapon[8] = GameObject.Find("PowerWeapon_Barra_9").GetComponent(typeof(GUITexture)) as GUITexture;
		ArrayBarrasPowerWeapon[9] = GameObject.Find("PowerWeapon_Barra_10").GetComponent(typeof(GUITexture)) as GUITexture;
		
		
		//ASIGNACION VARIABLES DE MODELOS:
		
		Modelo_0 = GameObject.Find ("Modelo_0");
		// GameObject.Find only returns active objects, so every model must be active in the scene
		// when Awake runs; that is why all lookups finish before any model is deactivated below.
		Modelo_1 = GameObject.Find ("Modelo_1");
		Modelo_2 = GameObject.Find ("Modelo_2");
		Modelo_3 = GameObject.Find ("Modelo_3");
		Modelo_4 = GameObject.Find ("Modelo_4");
		Modelo_5 = GameObject.Find ("Modelo_5");
		Modelo_6 = GameObject.Find ("Modelo_6");
		Modelo_7 = GameObject.Find ("Modelo_7");
		Modelo_8 = GameObject.Find ("Modelo_8");
		Modelo_9 = GameObject.Find ("Modelo_9");
		Modelo_10 = GameObject.Find ("Modelo_10");
		Modelo_11 = GameObject.Find ("Modelo_11");
		Modelo_12 = GameObject.Find ("Modelo_12");
		Modelo_13 = GameObject.Find ("Modelo_13");
		Modelo_14 = GameObject.Find ("Modelo_14");
		Modelo_15 = GameObject.Find ("Modelo_15");
		Modelo_16 = GameObject.Find ("Modelo_16");
		Modelo_17 = GameObject.Find ("Modelo_17");
		Modelo_18 = GameObject.Find ("Modelo_18");
		Modelo_19 = GameObject.Find ("Modelo_19");
		
		//Desactivamos todos los Modelos menos el primero:
		
		//Activar Modelo_0
		
		Modelo_0.SetActive(true);
		
		//Desactivar el resto:
		
		Modelo_1.SetActive(false);
		// Hiding the models after lookup keeps the references in the fields valid, and from here
		// on the models are toggled only through ArrayModelos.
		Modelo_2.SetActive(false);
		Modelo_3.SetActive(false);
		Modelo_4.SetActive(false);
		Modelo_5.SetActive(false);
		Modelo_6.SetActive(false);
		Modelo_7.SetActive(false);
		Modelo_8.SetActive(false);
		Modelo_9.SetActive(false);
		Modelo_10.SetActive(false);
		Modelo_11.SetActive(false);
		Modelo_12.SetActive(false);
		Modelo_13.SetActive(false);
		Modelo_14.SetActive(false);
		Modelo_15.SetActive(false);
		Modelo_16.SetActive(false);
		Modelo_17.SetActive(false);
		Modelo_18.SetActive(false);
		Modelo_19.SetActive(false);
		
		//implementacion en el array:
	
		ArrayModelos = new GameObject[20]; 
		
		// Index k of ArrayModelos matches Contador k and the k in the Car_k_Activado key that the
		// other methods read.
		ArrayModelos[0] = Modelo_0;
		ArrayModelos[1] = Modelo_1;
		ArrayModelos[2] = Modelo_2;
		ArrayModelos[3] = Modelo_3;
		ArrayModelos[4] = Modelo_4;
		ArrayModelos[5] = Modelo_5;
		ArrayModelos[6] = Modelo_6;
		ArrayModelos[7] = Modelo_7;
		ArrayModelos[8] = Modelo_8;
		ArrayModelos[9] = Modelo_9;
		ArrayModelos[10] = Modelo_10;
		ArrayModelos[11] = Modelo_11;
		ArrayModelos[12] = Modelo_12;
		ArrayModelos[13] = Modelo_13;
		ArrayModelos[14] = Modelo_14;
		ArrayModelos[15] = Modelo_15;
		ArrayModelos[16] = Modelo_16;
		ArrayModelos[17] = Modelo_17;
		ArrayModelos[18] = Modelo_18;
		ArrayModelos[19] = Modelo_19;
		
		
		//IMPLEMENTACIÓN SITUAR EN RESOLUCIÓN:
		
		SituarMenu();
		
		// Audio source on this same GameObject; Update plays its clip for every button action on
		// release.
		EfectoSonidoBoton = this.GetComponent(typeof (AudioSource)) as AudioSource;
		
	}
	

	/// <summary>
	/// Runs in two phases each frame. First, each touch that began this frame is tested against the
	/// buttons and only records a press. Then, if no finger is on screen, the single pending action
	/// with the highest priority runs, in the order main menu, confirm, left, right. Acting on
	/// release means a held finger never fires, and several flags set before lifting are handled
	/// one per frame in that order.
	/// </summary>
	public void Update() 
	{
		if(Input.touchCount>0)
		{
			// Every touch is scanned by index, but only the Began phase counts, so a finger that
			// slides onto a button after touching down elsewhere is ignored.
			for(int i =0; i<Input.touchCount; i++)
			{
				// The else-if chain gives each touch at most one button, checked in this order; a
				// hit on Continuar takes the touch even when the car is locked, so the arrows are
				// not tested for it.
				if(Input.GetTouch(i).phase == TouchPhase.Began && 
					(ImagenBotonMainMenu.HitTest(Input.GetTouch(i).position))) 
				{
					// Alpha 0.3 marks the pressed state; it is not restored for this button
					// because its release loads another scene.
					ImagenBotonMainMenu.color = new Color(ImagenBotonMainMenu.color.r,ImagenBotonMainMenu.color.g , ImagenBotonMainMenu.color.b,0.3f);

					BotonMainMenuPulsado = true;
				}
				else if(Input.GetTouch(i).phase == TouchPhase.Began && (ImagenBotonContinuar.HitTest(Input.GetTouch(i).position))) 
				{
					
					//dependiendo del número de coche asignamos:
					if(Contador == 0)
					{
						// Car 0 has no unlock key and can always be confirmed; every other index
						// needs its Car_N_Activado value to be exactly "true", with a missing key
						// read as "false". For a locked car no branch matches, so neither the flag
						// nor the alpha changes and the button keeps the 0.2 set by
						// ComprobarEstadoBotonContinuar.
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 1 && PlayerPrefs.GetString("Car_1_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 2 && PlayerPrefs.GetString("Car_2_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
						
					}
					else if(Contador == 3 && PlayerPrefs.GetString("Car_3_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
						
					}
					else if(Contador == 4 && PlayerPrefs.GetString("Car_4_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 5 && PlayerPrefs.GetString("Car_5_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 6 && PlayerPrefs.GetString("Car_6_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 7 && PlayerPrefs.GetString("Car_7_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 8 && PlayerPrefs.GetString("Car_8_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 9 && PlayerPrefs.GetString("Car_9_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 10 && PlayerPrefs.GetString("Car_10_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 11 && PlayerPrefs.GetString("Car_11_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 12 && PlayerPrefs.GetString("Car_12_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 13 && PlayerPrefs.GetString("Car_13_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 14 && PlayerPrefs.GetString("Car_14_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 15 && PlayerPrefs.GetString("Car_15_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 16 && PlayerPrefs.GetString("Car_16_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 17 && PlayerPrefs.GetString("Car_17_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 18 && PlayerPrefs.GetString("Car_18_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					else if(Contador == 19 && PlayerPrefs.GetString("Car_19_Activado", "false") == "true")
					{
						ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.3f);
						
						BotonContinuarPulsado = true;
					}
					
				}
				
				
				//TOUCH FLECHA IZQUIERDA Y DERECHA:
				
				else if(Input.GetTouch(i).phase == TouchPhase.Began && 
					(ImagenBotonFlechaIzquierda.HitTest(Input.GetTouch(i).position))) 
				{	
					// Only the flag and the dimmed alpha are set here; the model switch waits for
					// the release phase below.
					BotonFlechaIzquierdaPulsado = true;
					
					ImagenBotonFlechaIzquierda.color = new Color(ImagenBotonFlechaIzquierda.color.r,ImagenBotonFlechaIzquierda.color.g , 
								ImagenBotonFlechaIzquierda.color.b,0.3f);
				}
				else if(Input.GetTouch(i).phase == TouchPhase.Began && 
					(ImagenBotonFlechaDerecha.HitTest(Input.GetTouch(i).position))) 
				{
					BotonFlechaDerechaPulsado = true;
					
					ImagenBotonFlechaDerecha.color = new Color(ImagenBotonFlechaDerecha.color.r,ImagenBotonFlechaDerecha.color.g , 
								ImagenBotonFlechaDerecha.color.b,0.3f);
				}

				
			}
				

		}
		
		//*************************FINALIZACIÓN DE PULSACIÓN (EJECUCIONES):****************************************
		
		
       if(Input.touchCount==0 && BotonMainMenuPulsado == true) 
		{
			// Plays the button clip once at volume 1, then loads the scene by name, which must be
			// in the build's scene list.
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
			
		   Application.LoadLevel("ESCENA_INTERMEDIA_INTERSTICIAL");
		}
		else if(Input.touchCount==0 && BotonContinuarPulsado == true) 
		{
			// Confirm release: sound, rest alpha 0.7 restored, index stored, then the scene named
			// MENU_DESAFIOS is loaded.
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
			
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.7f);
			
			// Only an unlocked car can reach this branch, since the flag is set only after the
			// unlock check at touch start.
			VariablesGlobales.CocheSeleccionado = Contador; 	//Volcamos el valor del contador al coche seleccionado
			
			Application.LoadLevel("MENU_DESAFIOS");
		}
		else if(Input.touchCount==0 && BotonFlechaIzquierdaPulsado == true) 
		{
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
			
			// Clearing the flag makes one press give one step; without it every later frame with
			// no touches would step again.
			BotonFlechaIzquierdaPulsado = false;
			
			// Back to the arrow rest alpha 0.6.
			ImagenBotonFlechaIzquierda.color = new Color(ImagenBotonFlechaIzquierda.color.r,ImagenBotonFlechaIzquierda.color.g , 
								ImagenBotonFlechaIzquierda.color.b, 0.6f);
			
			if(Contador == 0) //Caso especial: pasamos "retrocedemos" de la posición 0 a 19.
			{
				// The steps run in a fixed order: hide the current model while Contador still
				// points to it, change Contador, then refresh bars, model, confirm alpha and texts
				// for the new index. Example: from 0 the left arrow goes to 19, and from 5 it goes
				// to 4.
				ArrayModelos[Contador].SetActive(false);	//Desactivamos el modelo activo
				Contador = 19;
				MostrarBarritas(Contador);
				ArrayModelos[Contador].SetActive(true);		//Activamos el modelo resultante
				ComprobarEstadoBotonContinuar();
				EstablecerInformacionCar();
			}
			else
			{
				ArrayModelos[Contador].SetActive(false);	//Desactivamos el modelo activo
				Contador -= 1;
				// MostrarBarritas gets the index as a parameter, while
				// ComprobarEstadoBotonContinuar and EstablecerInformacionCar read the field, so
				// Contador must already hold the new value here.
				MostrarBarritas(Contador);
				ArrayModelos[Contador].SetActive(true);		//Activamos el modelo resultante
				ComprobarEstadoBotonContinuar();
				EstablecerInformacionCar();
			}
			
			
		}
		else if(Input.touchCount==0 && BotonFlechaDerechaPulsado == true) 
		{
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
			
			BotonFlechaDerechaPulsado = false;
			
			ImagenBotonFlechaDerecha.color = new Color(ImagenBotonFlechaDerecha.color.r,ImagenBotonFlechaDerecha.color.g , 
								ImagenBotonFlechaDerecha.color.b, 0.6f);

			// Mirror of the left arrow: 19 wraps to 0 and any other index steps up by one, so with
			// the left branch Contador never leaves 0..19.
			if(Contador == 19) //Caso especial: pasamos "avanzamos" de la posición 19 a 0.
			{
				ArrayModelos[Contador].SetActive(false);	//Desactivamos el modelo activo
				Contador = 0;
				MostrarBarritas(Contador);
				ArrayModelos[Contador].SetActive(true);		//Activamos el modelo resultante
				ComprobarEstadoBotonContinuar();
				EstablecerInformacionCar();
			}
			else
			{
			ArrayModelos[Contador].SetActive(false);	//Desactivamos el modelo activo
			Contador += 1;
			MostrarBarritas(Contador);
			ArrayModelos[Contador].SetActive(true);		//Activamos el modelo resultante
			ComprobarEstadoBotonContinuar();
			EstablecerInformacionCar();
			}
		}
		
	}
	
	//*****************FUNCIÓN QUE ESTABLECE LAS BARRITAS***************************
	
	public void MostrarBarritas(int NumeroCar)
	{
		// Fixed table of stat levels per car, passed in the order engine, intercooler, weight,
		// power weapon, each a count of lit segments out of ten. An index outside 0..19 matches no
		// branch and leaves the bars as they were. Example: car 8 lights 8, 4, 7 and 6 segments.
		if(NumeroCar == 0) AsignarBarritas(5,1,5,5);//5-1-5-5
		else if(NumeroCar == 1) AsignarBarritas(5,2,5,5);//5-2-5-5
		else if(NumeroCar == 2) AsignarBarritas(5,3,5,5);//5-3-5-5
		else if(NumeroCar == 3) AsignarBarritas(5,2,7,5);//5-2-7-5
		else if(NumeroCar == 4) AsignarBarritas(5,3,7,5);//5-3-7-5
		else if(NumeroCar == 5) AsignarBarritas(7,2,7,6);//7-2-7-6
		else if(NumeroCar == 6) AsignarBarritas(7,3,7,6);//7-3-7-6
		else if(NumeroCar == 7) AsignarBarritas(7,3,8,6);//7-3-8-6
		else if(NumeroCar == 8) AsignarBarritas(8,4,7,6);//8-4-7-6
		else if(NumeroCar == 9) AsignarBarritas(9,3,8,6);//9-3-8-6
		else if(NumeroCar == 10) AsignarBarritas(7,5,9,7);//7-5-9-7
		else if(NumeroCar == 11) AsignarBarritas(8,6,8,7);//8-6-8-7
		else if(NumeroCar == 12) AsignarBarritas(8,7,8,7);//8-7-8-7
		else if(NumeroCar == 13) AsignarBarritas(9,8,7,7);//9-8-7-7
		else if(NumeroCar == 14) AsignarBarritas(9,9,7,7);//9-9-7-7
		else if(NumeroCar == 15) AsignarBarritas(10,9,7,7);//10-9-7-7
		else if(NumeroCar == 16) AsignarBarritas(10,10,7,7);//10-10-7-7
		else if(NumeroCar == 17) AsignarBarritas(8,10,10,7);//8-10-10-7
		else if(NumeroCar == 18) AsignarBarritas(10,9,10,8);//10-9-10-8
		else if(NumeroCar == 19) AsignarBarritas(10,10,10,8);//10-10-10-8
	}
	
    //**********************FUNCION QUE ASIGNA LAS BARRITAS*************************

	
	public void AsignarBarritas(int NumeroBarrasEngine, int NumeroBarrasIntercooler, int NumeroBarrasPeso, int NumeroBarrasPowerWeapon)
	{
		// Each row lights a prefix: segments whose index is below the count turn white and the
		// rest black, so a count of 7 gives indices 0–6 white and 7–9 black; 0 or less blackens
		// the row and 10 or more fills it. Every segment is rewritten, so nothing from the
		// previous car remains.
		for(int i = 0; i < ArrayBarrasEngine.Length; i++)
		{
			if(i < NumeroBarrasEngine) ArrayBarrasEngine[i].color = Color.white;
			else ArrayBarrasEngine[i].color = Color.black;
		}

		for(int i = 0; i < ArrayBarrasIntercooler.Length; i++)
		{
			if(i < NumeroBarrasIntercooler) ArrayBarrasIntercooler[i].color = Color.white;
			else ArrayBarrasIntercooler[i].color = Color.black;
		}
		
		for(int i = 0; i < ArrayBarrasPeso.Length; i++)
		{
			if(i < NumeroBarrasPeso) ArrayBarrasPeso[i].color = Color.white;
			else ArrayBarrasPeso[i].color = Color.black;
		}
		
		for(int i = 0; i < ArrayBarrasPowerWeapon.Length; i++)
		{
			if(i < NumeroBarrasPowerWeapon) ArrayBarrasPowerWeapon[i].color = Color.white;
			else ArrayBarrasPowerWeapon[i].color = Color.black;
		}
	}


	

	//********************IMPLEMENTACIÓN SITUAR ELEMENTOS DE MENÚ******************

	public void SituarMenu()
	{
		//Establecemos las barritas con un tamaño proporcional a la cantidad:
		
		int AnchuraBarrita = Screen.width/60;
		// Both sizes use integer division and are truncated: at 1280x720 a bar is 21 px wide
		// (1280/60) and 28 px high (720/25).
		int AlturaBarrita = Screen.height/25;

		// Left edges of the ten segments, from 5% to 23% of the width in steps of 2%; at 1280 px
		// wide that is 64, 89.6, 115.2 up to 294.4 px, so each 21 px bar leaves a gap of about 4.6
		// px.
		float[] PosicionesXBarras = new float[10];
		
		PosicionesXBarras[0] = Screen.width * 0.05f;
		PosicionesXBarras[1] = Screen.width * 0.07f;
		PosicionesXBarras[2] = Screen.width * 0.09f;
		PosicionesXBarras[3] = Screen.width * 0.11f;
		PosicionesXBarras[4] = Screen.width * 0.13f;
		PosicionesXBarras[5] = Screen.width * 0.15f;
		PosicionesXBarras[6] = Screen.width * 0.17f;
		PosicionesXBarras[7] = Screen.width * 0.19f;
		PosicionesXBarras[8] = Screen.width * 0.21f;
		PosicionesXBarras[9] = Screen.width * 0.23f;

		
		// Label textures are width/3.8 by height/15, the height truncated: at 1280x720 that is
		// about 336.8 by 48 px.
		float AnchuraBotonesMenu = Screen.width/3.8f;
		int AlturaBotonesMenu = Screen.height/15;
		
		//Botón de MainMenu y continuar:
		
		float AjusteMaximoPosicionesX = Screen.width/3.5f;
		// These two values are used as the width and height of the main menu and confirm buttons:
		// at 1280x720, about 365.7 by 48 px.
		int AjusteMaximoPosicionesY = Screen.height/15;
		
		
		// With position and scale both zero, a GUITexture's screen rectangle comes only from
		// pixelInset, in pixels counted from the bottom-left corner of the screen; every texture
		// below is placed this way.
		ImagenBotonMainMenu.transform.position = Vector3.zero;
		ImagenBotonMainMenu.transform.localScale = Vector3.zero;
		
		// Rect is a struct, so the inset is copied, edited and assigned back; editing the copy
		// alone would not move the texture.
		Rect InsetMainMenu = ImagenBotonMainMenu.guiTexture.pixelInset;
		InsetMainMenu.width = AjusteMaximoPosicionesX;
		InsetMainMenu.height = AjusteMaximoPosicionesY;
		// Main menu at 40% and confirm at 70% of the width, both with their bottom edge at 20% of
		// the height; at 1280 px wide the confirm button spans 896 to about 1261.7 px.
		InsetMainMenu.x = Screen.width * 0.4f;
		InsetMainMenu.y = Screen.height * 0.2f;
		ImagenBotonMainMenu.guiTexture.pixelInset = InsetMainMenu;
		
		ImagenBotonContinuar.transform.position = Vector3.zero;
		ImagenBotonContinuar.transform.localScale = Vector3.zero;
		
		Rect InsetContinuar = ImagenBotonContinuar.guiTexture.pixelInset;
		InsetContinuar.width = AjusteMaximoPosicionesX;
		InsetContinuar.height = AjusteMaximoPosicionesY;
		InsetContinuar.x = Screen.width * 0.7f;
		InsetContinuar.y = Screen.height * 0.2f;
		ImagenBotonContinuar.guiTexture.pixelInset = InsetContinuar;
		
		
		ImagenBotonFlechaDerecha.transform.position = Vector3.zero;
		ImagenBotonFlechaDerecha.transform.localScale = Vector3.zero;
		
		Rect InsetFlechaDerecha = ImagenBotonFlechaDerecha.guiTexture.pixelInset;
		// Arrows are squares of width/15 pixels (integer division, 85 px at 1280 wide), the right
		// one at 90% of the width and the left one at width/2.5, both at a third of the height.
		InsetFlechaDerecha.width = Screen.width/15;
		InsetFlechaDerecha.height = InsetFlechaDerecha.width;
		InsetFlechaDerecha.x = Screen.width * 0.9f;
		InsetFlechaDerecha.y = Screen.height/3;
		ImagenBotonFlechaDerecha.guiTexture.pixelInset = InsetFlechaDerecha;

		ImagenBotonFlechaIzquierda.transform.position = Vector3.zero;
		ImagenBotonFlechaIzquierda.transform.localScale = Vector3.zero;
		
		Rect InsetFlechaIzquierda = ImagenBotonFlechaIzquierda.guiTexture.pixelInset;
		InsetFlechaIzquierda.width = Screen.width/15;
		InsetFlechaIzquierda.height = InsetFlechaIzquierda.width;
		InsetFlechaIzquierda.x = Screen.width/2.5f;
		InsetFlechaIzquierda.y = Screen.height/3;
		ImagenBotonFlechaIzquierda.guiTexture.pixelInset = InsetFlechaIzquierda;

		
		//Cambiamos el alpha del boton como establecimiento:
		
		ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.7f);

		// Rest alphas: 0.7 for the two buttons, the value ComprobarEstadoBotonContinuar gives
		// unlocked cars, and 0.6 for the arrows, the value restored after an arrow tap.
		ImagenBotonMainMenu.color = new Color(ImagenBotonMainMenu.color.r,ImagenBotonMainMenu.color.g , ImagenBotonMainMenu.color.b,0.7f);
		
		ImagenBotonFlechaDerecha.color = new Color(ImagenBotonFlechaDerecha.color.r,ImagenBotonFlechaDerecha.color.g , ImagenBotonFlechaDerecha.color.b,0.6f);
		
		ImagenBotonFlechaIzquierda.color = new Color(ImagenBotonFlechaIzquierda.color.r,ImagenBotonFlechaIzquierda.color.g , ImagenBotonFlechaIzquierda.color.b,0.6f);
		
		
		//implementación a las labels:
		
		ImagenBotonGUI_Engine.transform.position = Vector3.zero;
		ImagenBotonGUI_Engine.transform.localScale = Vector3.zero;
		
		// Each stat row is a label texture with its bars 5% of the height below it: labels at 27,
		// 39, 51 and 63% and bars at 22, 34, 46 and 58%. Since y counts from the bottom, the
		// engine row is lowest and the power weapon row highest, and a 4%-high bar tops out one
		// percent below its label.
		Rect InsetEngine = ImagenBotonGUI_Engine.guiTexture.pixelInset;
		InsetEngine.width = AnchuraBotonesMenu;
		InsetEngine.height = AlturaBotonesMenu;
		InsetEngine.x = Screen.width * 0.028f;
		InsetEngine.y = Screen.height * 0.27f;
		ImagenBotonGUI_Engine.guiTexture.pixelInset = InsetEngine;
		
		//implementación a las barritas:
		
		for (int i = 0; i < ArrayBarrasEngine.Length; i++) 
		{
			// All segments of a row share one size and one height and take their x from
			// PosicionesXBarras by index, so array order is left-to-right order on screen.
			ArrayBarrasEngine[i].transform.position = Vector3.zero;
			ArrayBarrasEngine[i].transform.localScale = Vector3.zero;
			
			Rect InsetBarra = ArrayBarrasEngine[i].guiTexture.pixelInset;
			InsetBarra.width = AnchuraBarrita;
			InsetBarra.height = AlturaBarrita;
			InsetBarra.x = PosicionesXBarras[i];
			InsetBarra.y = Screen.height * 0.22f;
			ArrayBarrasEngine[i].guiTexture.pixelInset = InsetBarra;
		}
		
		ImagenBotonGUI_Intercooler.transform.position = Vector3.zero;
		ImagenBotonGUI_Intercooler.transform.localScale = Vector3.zero;
		
		Rect InsetIntercooler = ImagenBotonGUI_Intercooler.guiTexture.pixelInset;
		InsetIntercooler.width = AnchuraBotonesMenu;
		InsetIntercooler.height = AlturaBotonesMenu;
		InsetIntercooler.x = Screen.width * 0.028f;
		InsetIntercooler.y = Screen.height * 0.39f;
		ImagenBotonGUI_Intercooler.guiTexture.pixelInset = InsetIntercooler;
		
		
		for (int i = 0; i < ArrayBarrasIntercooler.Length; i++) 
		{
			ArrayBarrasIntercooler[i].transform.position = Vector3.zero;
			ArrayBarrasIntercooler[i].transform.localScale = Vector3.zero;
			
			Rect InsetBarra = ArrayBarrasIntercooler[i].guiTexture.pixelInset;
			InsetBarra.width = AnchuraBarrita;
			InsetBarra.height = AlturaBarrita;
			InsetBarra.x = PosicionesXBarras[i];
			InsetBarra.y = Screen.height * 0.34f;
			ArrayBarrasIntercooler[i].guiTexture.pixelInset = InsetBarra;
		}
		
		ImagenBotonGUI_Peso.transform.position = Vector3.zero;
		ImagenBotonGUI_Peso.transform.localScale = Vector3.zero;
		
		Rect InsetPeso = ImagenBotonGUI_Peso.guiTexture.pixelInset;
		InsetPeso.width = AnchuraBotonesMenu;
		InsetPeso.height = AlturaBotonesMenu;
		InsetPeso.x = Screen.width * 0.028f;
		InsetPeso.y = Screen.height * 0.51f;
		ImagenBotonGUI_Peso.guiTexture.pixelInset = InsetPeso;
	
		
		for (int i = 0; i < ArrayBarrasPeso.Length; i++) 
		{
			ArrayBarrasPeso[i].transform.position = Vector3.zero;
			ArrayBarrasPeso[i].transform.localScale = Vector3.zero;
			
			Rect InsetBarra = ArrayBarrasPeso[i].guiTexture.pixelInset;
			InsetBarra.width = AnchuraBarrita;
			InsetBarra.height = AlturaBarrita;
			InsetBarra.x = PosicionesXBarras[i];
			InsetBarra.y = Screen.height * 0.46f;
			ArrayBarrasPeso[i].guiTexture.pixelInset = InsetBarra;
		}
		
		ImagenBotonGUI_PowerWeapon.transform.position = Vector3.zero;
		ImagenBotonGUI_PowerWeapon.transform.localScale = Vector3.zero;
		
		Rect InsetPowerWeapon = ImagenBotonGUI_PowerWeapon.guiTexture.pixelInset;
		InsetPowerWeapon.width = AnchuraBotonesMenu;
		InsetPowerWeapon.height = AlturaBotonesMenu;
		InsetPowerWeapon.x = Screen.width * 0.028f;
		InsetPowerWeapon.y = Screen.height * 0.63f;
		ImagenBotonGUI_PowerWeapon.guiTexture.pixelInset = InsetPowerWeapon;

		
		for (int i = 0; i < ArrayBarrasPowerWeapon.Length; i++) 
		{
			ArrayBarrasPowerWeapon[i].transform.position = Vector3.zero;
			ArrayBarrasPowerWeapon[i].transform.localScale = Vector3.zero;
			
			Rect InsetBarra = ArrayBarrasPowerWeapon[i].guiTexture.pixelInset;
			InsetBarra.width = AnchuraBarrita;
			InsetBarra.height = AlturaBarrita;
			InsetBarra.x = PosicionesXBarras[i];
			InsetBarra.y = Screen.height * 0.58f;
			ArrayBarrasPowerWeapon[i].guiTexture.pixelInset = InsetBarra;
		}
		
		
		//Llamamos a la función de mostrar barritas:
		MostrarBarritas(0);
		
		//Establecemos a una posición estandar de profundidad el título para una mejor profundidad aparente:
		
		Titulo.transform.position = Vector3.zero;
		// Zeroing the position and then writing z leaves the title at (0, 0, 1) while the other
		// GUITextures keep z = 0; GUI elements are drawn in z order, so this sets where the title
		// stacks relative to them.
		Vector3 PosicionTitulo = Titulo.transform.position;
		PosicionTitulo.z = 1;
		Titulo.transform.position = PosicionTitulo;
		Titulo.transform.localScale = Vector3.zero;
		
		Rect InsetTitulo = Titulo.guiTexture.pixelInset;
		// A square of width/7 pixels on both sides (182 px at 1280 wide), 5% from the left, with y
		// chosen so its top edge meets the top of the screen: at 720 px high y = 538.
		InsetTitulo.width = Screen.width/7;
		InsetTitulo.height = Screen.width/7;
		InsetTitulo.x = Screen.width * 0.05f;
		InsetTitulo.y = Screen.height - InsetTitulo.height; //ajusta la parte de arriba de la imagen.
		Titulo.guiTexture.pixelInset = InsetTitulo;

		//Establecemos a una posición estandar de profundidad el fondo para una mejor profundidad aparente:
		
		FondoLabel.transform.position = Vector3.zero;
		// Same z = 1 stacking as the title.
		Vector3 PosicionFondo = FondoLabel.transform.position;
		PosicionFondo.z = 1;
		FondoLabel.transform.position = PosicionFondo;
		FondoLabel.transform.localScale = Vector3.zero;
		
		Rect InsetFondo = FondoLabel.guiTexture.pixelInset;
		// The background is width/1.7 by height/2 and anchored to the top-right corner: at
		// 1280x720 it is about 752.9 by 360 px with its bottom-left at about (527.1, 360).
		InsetFondo.width = Screen.width/1.7f;
		InsetFondo.height = Screen.height/2;
		InsetFondo.x = Screen.width - InsetFondo.width;
		InsetFondo.y = Screen.height - InsetFondo.height; //ajusta la parte de arriba de la imagen.
		FondoLabel.guiTexture.pixelInset = InsetFondo;
	}

	//*****************FUNCION QUE COMPRUEBA EL ESTADO DEL BOTÓN CONTINUAR************************************
	
	public void ComprobarEstadoBotonContinuar()
	{
		// Sets the confirm button's alpha for the car now on show: 0.2 when its Car_N_Activado
		// value is "false", where a missing key counts as "false", and 0.7 otherwise. Car 0 has no
		// branch and always gets 0.7. Update checks the same keys again at touch start, so the
		// press check does not depend on this alpha.
		if(Contador == 1 && PlayerPrefs.GetString("Car_1_Activado", "false") == "false")
		{
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 2 && PlayerPrefs.GetString("Car_2_Activado", "false") == "false")
		{
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 3 && PlayerPrefs.GetString("Car_3_Activado", "false") == "false")
		{
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 4 && PlayerPrefs.GetString("Car_4_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 5 && PlayerPrefs.GetString("Car_5_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 6 && PlayerPrefs.GetString("Car_6_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 7 && PlayerPrefs.GetString("Car_7_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 8 && PlayerPrefs.GetString("Car_8_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 9 && PlayerPrefs.GetString("Car_9_Activado", "false") == "false")
		{
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 10 && PlayerPrefs.GetString("Car_10_Activado", "false") == "false")
		{
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 11 && PlayerPrefs.GetString("Car_11_Activado", "false") == "false")
		{
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 12 && PlayerPrefs.GetString("Car_12_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 13 && PlayerPrefs.GetString("Car_13_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 14 && PlayerPrefs.GetString("Car_14_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 15 && PlayerPrefs.GetString("Car_15_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 16 && PlayerPrefs.GetString("Car_16_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 17 && PlayerPrefs.GetString("Car_17_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 18 && PlayerPrefs.GetString("Car_18_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else if(Contador == 19 && PlayerPrefs.GetString("Car_19_Activado", "false") == "false")
		{	
			ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.2f);
		}
		else ImagenBotonContinuar.color = new Color(ImagenBotonContinuar.color.r,ImagenBotonContinuar.color.g , ImagenBotonContinuar.color.b,0.7f);
	}
	
	//*****************FUNCION QUE ESTABLECE LA INFORMACIÓN DEL COCHE Y LOS MENSAJES CUANDO APARECE EN GUI************
	
	public void EstablecerInformacionCar()
	{
		// Picks the name and unlock hint for Contador; the name is the same whether the car is
		// locked or not, and the hint is empty once it is unlocked. The EXP figures in the hints
		// repeat the thresholds in ComprobarCochesDesbloqueados, so changing one means changing
		// the other. An index outside 0..19 leaves both strings as they were.
		if(Contador == 0)
		{
			InformacionCar = "FRX 350 [BRUTAL VERSION]";
			InformacionAdicionalCar = string.Empty;
		}
		else if(Contador == 1)
		{
			// Read with default "false", so a car whose key was never written shows the unlock
			// hint.
			if(PlayerPrefs.GetString("Car_1_Activado", "false") == "true")
			{
				InformacionCar = "ZX 200 [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "ZX 200 [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 2000 EXP";
			}
		}
		else if(Contador == 2)
		{
			if(PlayerPrefs.GetString("Car_2_Activado", "false") == "true")
			{
				InformacionCar = "MUSCLE 400L [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "MUSCLE 400L [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 4000 EXP";
			}
		}
		else if(Contador == 3)
		{
			if(PlayerPrefs.GetString("Car_3_Activado", "false") == "true")
			{
				InformacionCar = "MUSCLE 450Z [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "MUSCLE 450Z [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 8000 EXP";
			}
		}
		else if(Contador == 4)
		{
			if(PlayerPrefs.GetString("Car_4_Activado", "false") == "true")
			{
				InformacionCar = "BURN 360 [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "BURN 360 [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 12000 EXP";
			}
		}
		else if(Contador == 5)
		{
			if(PlayerPrefs.GetString("Car_5_Activado", "false") == "true")
			{
				InformacionCar = "SPIDER 8000 [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "SPIDER 8000 [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 24000 EXP";
			}
		}
		else if(Contador == 6)
		{
			if(PlayerPrefs.GetString("Car_6_Activado", "false") == "true")
			{
				InformacionCar = "THUNDER ZX [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "THUNDER ZX [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 36000 EXP";
			}
		}
		else if(Contador == 7)
		{
			if(PlayerPrefs.GetString("Car_7_Activado", "false") == "true")
			{
				InformacionCar = "RAPTOR 750 [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "RAPTOR 750 [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 48000 EXP";
			}
		}
		else if(Contador == 8)
		{
			if(PlayerPrefs.GetString("Car_8_Activado", "false") == "true")
			{
				InformacionCar = "SPIDER-Z [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "SPIDER-Z [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 60000 EXP";
			}
		}
		else if(Contador == 9)
		{
			if(PlayerPrefs.GetString("Car_9_Activado", "false") == "true")
			{
				InformacionCar = "950 INTERCEPTOR [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "950 INTERCEPTOR [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 80000 EXP";
			}
		}
		else if(Contador == 10)
		{
			if(PlayerPrefs.GetString("Car_10_Activado", "false") == "true")
			{
				InformacionCar = "FRX 350 TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "FRX 350 TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 100000 EXP";
			}
		}
		else if(Contador == 11)
		{
			if(PlayerPrefs.GetString("Car_11_Activado", "false") == "true")
			{
				InformacionCar = "ZX 200 TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "ZX 200 TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 120000 EXP";
			}
		}
		else if(Contador == 12)
		{
			if(PlayerPrefs.GetString("Car_12_Activado", "false") == "true")
			{
				InformacionCar = "MUSCLE 400L TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "MUSCLE 400L TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 150000 EXP";
			}
		}
		else if(Contador == 13)
		{
			if(PlayerPrefs.GetString("Car_13_Activado", "false") == "true")
			{
				InformacionCar = "MUSCLE 450Z TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "MUSCLE 450Z TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 200000 EXP";
			}
		}
		else if(Contador == 14)
		{
			if(PlayerPrefs.GetString("Car_14_Activado", "false") == "true")
			{
				InformacionCar = "BURN 360 TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "BURN 360 TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 250000 EXP";
			}
		}
		else if(Contador == 15)
		{
			if(PlayerPrefs.GetString("Car_15_Activado", "false") == "true")
			{
				InformacionCar = "SPIDER 8000 TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "SPIDER 8000 TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 300000 EXP";
			}
		}
		else if(Contador == 16)
		{
			if(PlayerPrefs.GetString("Car_16_Activado", "false") == "true")
			{
				InformacionCar = "THUNDER ZX TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "THUNDER ZX TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 350000 EXP";
			}
		}
		else if(Contador == 17)
		{
			if(PlayerPrefs.GetString("Car_17_Activado", "false") == "true")
			{
				InformacionCar = "RAPTOR 750 TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "RAPTOR 750 TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 400000 EXP";
			}
		}
		else if(Contador == 18)
		{
			if(PlayerPrefs.GetString("Car_18_Activado", "false") == "true")
			{
				InformacionCar = "SPIDER-Z TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "SPIDER-Z TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 450000 EXP";
			}
		}
		else if(Contador == 19)
		{
			if(PlayerPrefs.GetString("Car_19_Activado", "false") == "true")
			{
				InformacionCar = "950 INTERCEPTOR TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = string.Empty;
			}
			else
			{
				InformacionCar = "950 INTERCEPTOR TURBO [BRUTAL VERSION]";
				InformacionAdicionalCar = "Unlock: 500000 EXP";
			}
		}
	}
	
	
	//******************FUNCIÓN QUE COMPRUEBA LOS COCHES DESBLOQUEADOS SEGÚN LA EXPERIENCIA ACUMULADA**************
	
	public void ComprobarCochesDesbloqueados()
	{
		// Sets unlock flags from the stored EXPERIENCIA value, 0 if absent; this method only ever
		// writes "true" and never clears a flag. The thresholds rise with the index, so the cars
		// it unlocks form a prefix: with 45000 EXP cars 1 to 6 unlock (up to 36000) and car 7
		// (48000) does not. Each line reads the preference again.
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 2000) PlayerPrefs.SetString("Car_1_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 4000) PlayerPrefs.SetString("Car_2_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 8000) PlayerPrefs.SetString("Car_3_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 12000) PlayerPrefs.SetString("Car_4_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 24000) PlayerPrefs.SetString("Car_5_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 36000) PlayerPrefs.SetString("Car_6_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 48000) PlayerPrefs.SetString("Car_7_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 60000) PlayerPrefs.SetString("Car_8_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 80000) PlayerPrefs.SetString("Car_9_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 100000) PlayerPrefs.SetString("Car_10_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 120000) PlayerPrefs.SetString("Car_11_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 150000) PlayerPrefs.SetString("Car_12_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 200000) PlayerPrefs.SetString("Car_13_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 250000) PlayerPrefs.SetString("Car_14_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 300000) PlayerPrefs.SetString("Car_15_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 350000) PlayerPrefs.SetString("Car_16_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 400000) PlayerPrefs.SetString("Car_17_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 450000) PlayerPrefs.SetString("Car_18_Activado", "true");
		if(PlayerPrefs.GetInt("EXPERIENCIA", 0) >= 500000) PlayerPrefs.SetString("Car_19_Activado", "true");
	}
	
    //*****************************IMPLEMENTACIÓN FUNCIONES DE GUI************************

	public void OnGUI()
	{		
		// OnGUI can run several times per frame, once per GUI event, so it only draws from fields
		// set elsewhere plus a live read of EXPERIENCIA for the EXP line. Its rectangles use GUI
		// coordinates with the origin at the top-left, unlike the pixel insets in SituarMenu,
		// which count from the bottom.
		GUI.skin = MiSkin;
		
		//Información del coche:
		
		GUI.skin.label.normal.textColor = Color.white;
		// The text colour lives on the shared label style and is set before each group of labels;
		// setting white at the start of every call is needed because the yellow set for the hint
		// would otherwise carry over to the next call's name and EXP labels.
		GUI.Label(new Rect(Posicion_X, Posicion_Y, Ancho_GUI, Alto_GUI), InformacionCar);
		
		//Información de la experiencia:
		
		GUI.Label(new Rect(Posicion_X_EXP, Posicion_Y_EXP, Ancho_GUI_EXP, Alto_GUI_EXP), "EXP: " + 
			PlayerPrefs.GetInt("EXPERIENCIA", 0));
		
		//Información adicional:
		GUI.skin.label.normal.textColor = new Color(1,0.9f,0,1);
		// The hint reuses the name label's x, width and height but sits at 8.5 times Posicion_Y,
		// that is 42.5% of the height from the top (306 px at 720 high), drawn in yellow (1, 0.9,
		// 0).
		GUI.Label(new Rect(Posicion_X, Posicion_Y * 8.5f, Ancho_GUI, Alto_GUI), InformacionAdicionalCar);
		
	}
	
	//*****************IMPLEMENTACIÓN FUNCIÓN DE AJUSTE DE RESOLUCIÓN DE PANTALLA PARA EL ONGUI********************

	public void EstablecerParametrosOnGUI()
	{
		// Runs once from Awake, so the values match the screen size at that moment. Integer
		// division truncates the halves and sixths: at 1280x720 the name label is 640 by 120 at
		// (640, 36) and the EXP label is 640 by 120 at (64, 540).
		Ancho_GUI = Screen.width/2;
		Alto_GUI = Screen.height/6;
		Posicion_X = Screen.width * 0.5f;
		Posicion_Y = Screen.height * 0.05f;
		
		
		Ancho_GUI_EXP = Screen.width/2;
		Alto_GUI_EXP = Screen.height/6;
		Posicion_X_EXP = Screen.width * 0.05f;
		Posicion_Y_EXP = Screen.height * 0.75f;
		
		// Alignment and font size are written onto the skin object itself; the font scales with
		// width, 32 px at 1280 wide from the integer division 1280/40.
		MiSkin.label.alignment = TextAnchor.MiddleLeft;
		
		MiSkin.label.fontSize = Screen.width/40;
	}
	
} 
