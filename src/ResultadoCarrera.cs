/*
 * Shows the outcome of the last race and stores its rewards. Start reads the player's place and
 * destroyed-vehicle count from VariablesGlobales and picks a cup texture. It then records earned
 * cups and adds experience in PlayerPrefs, so rewards are stored once per visit to the scene.
 * Awake sizes the button, title and labels from the screen size, and OnGUI draws the cup, place
 * and experience rows. A touch that begins on the button dims it; once all fingers lift, a click
 * plays and the interstitial scene loads.
 */
using UnityEngine;

[System.Serializable]
public class ResultadoCarrera : MonoBehaviour {

	public GUITexture Titulo;
	/// <summary>
	/// Set true by a touch beginning on the button and not cleared here, so lifting every finger
	/// afterwards, anywhere, leaves the screen.
	/// </summary>
	private bool BotonMainMenuPulsado;
	public GUITexture ImagenBotonMainMenu;
	private float Ancho_GUI;
	private float Alto_GUI;
	private float Posicion_X;
	private float Posicion_Y;
	private int Puesto;
	public Texture2D CopaBronce;
	public Texture2D CopaPlata;
	public Texture2D CopaOro;
	public Texture2D CopaPerdedor;
	private Texture2D Copa;
	public GUISkin MiSkin;
	private float AnchoPantalla;
	private float AnchoLabel;
	private float AltoLabel;
	/// <summary>
	/// Stays 0 when Desafio is outside 1 to 32 or Puesto is below 1, because no branch in
	/// ActualizarExperiencia then matches.
	/// </summary>
	private int ExperienciaConseguida;
	/// <summary>
	/// Worth 100 experience per vehicle destroyed in the race.
	/// </summary>
	private int ExperienciaVehiculosDestruidos;
	private AudioSource EfectoSonidoBoton;

	public virtual void Awake () {
		
		SituarMenu();
		EstablecerParametrosOnGUI();
		
		EfectoSonidoBoton = (AudioSource) GetComponent(typeof(AudioSource));
	}

	public virtual void Start () {
		// GameLogic stores this before loading the scene. If no race has finished yet, the static
		// default of 10 applies and the loser cup is shown.
		Puesto = VariablesGlobales.PosicionPlayerUltimaCarrera;
		ExperienciaVehiculosDestruidos = VariablesGlobales.VehiculosDestruidos * 100;
		
		if (VariablesGlobales.PosicionPlayerUltimaCarrera == 1){	
			Copa = CopaOro;
		}
		else if (VariablesGlobales.PosicionPlayerUltimaCarrera == 2){	
			Copa = CopaPlata;
		}
		else if (VariablesGlobales.PosicionPlayerUltimaCarrera == 3){	
			Copa = CopaBronce;
		}	
		else {
			Copa = CopaPerdedor;
		}
		
		// Both calls write PlayerPrefs. ExperienciaVehiculosDestruidos must already be set above,
		// because ActualizarExperiencia adds it in.
		ActualizarDesbloqueoDesafios();
		ActualizarExperiencia();

	}

	public virtual void Update () {
		
		// Among several touches, any one that begins inside the button counts as a press.
		if (Input.touchCount > 0 ){
			for (int i = 0; i < Input.touchCount; ++i) {
				if (Input.GetTouch(i).phase == TouchPhase.Began) {
					if (ImagenBotonMainMenu.HitTest(Input.GetTouch(i).position)) {
						Color tempColor = ImagenBotonMainMenu.color;
						tempColor.a = 0.3f;
						ImagenBotonMainMenu.color = tempColor;
						
						BotonMainMenuPulsado = true;
					}
				}
			}
		}
		
		// Fires only once no finger remains, so the release need not be over the button.
		if (Input.touchCount == 0 && BotonMainMenuPulsado){
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1.0f);
			Application.LoadLevel("ESCENA_INTERMEDIA_INTERSTICIAL");
		}

	}

	/// <summary>
	/// Marks the earned cup and every lower cup for the current challenge. Example: Desafio 7 with
	/// Puesto 2 stores "true" under CopaPlataDesafio_7_Conseguida and
	/// CopaBronceDesafio_7_Conseguida. Places above 3 write nothing, and no key is set back to
	/// false, so a poorer later result keeps earlier cups.
	/// </summary>
	public virtual void ActualizarDesbloqueoDesafios (){
		string ClaveCopaBronce = null;
		string ClaveCopaPlata = null;
		string ClaveCopaOro = null;
		
		if (Puesto == 1){
			ClaveCopaOro = "CopaOroDesafio_" + VariablesGlobales.Desafio + "_Conseguida";
			PlayerPrefs.SetString(ClaveCopaOro, "true");

			ClaveCopaPlata = "CopaPlataDesafio_" + VariablesGlobales.Desafio + "_Conseguida";
			PlayerPrefs.SetString(ClaveCopaPlata, "true");
				
			ClaveCopaBronce = "CopaBronceDesafio_" + VariablesGlobales.Desafio + "_Conseguida";
			PlayerPrefs.SetString(ClaveCopaBronce, "true");			

		}
		
		else if (Puesto == 2){
			
			ClaveCopaPlata = "CopaPlataDesafio_" + VariablesGlobales.Desafio + "_Conseguida";
			PlayerPrefs.SetString(ClaveCopaPlata, "true");
			
			ClaveCopaBronce = "CopaBronceDesafio_" + VariablesGlobales.Desafio + "_Conseguida";
			PlayerPrefs.SetString(ClaveCopaBronce, "true");			

		}
		
		else if (Puesto == 3){
			
			ClaveCopaBronce = "CopaBronceDesafio_" + VariablesGlobales.Desafio + "_Conseguida";
			PlayerPrefs.SetString(ClaveCopaBronce, "true");

		}


	}
	
	/// <summary>
	/// Challenges come in tiers of four. Within a tier, second place earns half of first, third a
	/// quarter, and any lower place a tenth. Example: Desafio 10 falls in the 9 to 12 tier, so
	/// Puesto 2 earns 3000, and three destroyed vehicles add 300 more.
	/// </summary>
	public virtual void ActualizarExperiencia(){
		if (VariablesGlobales.Desafio <= 4){	
			if (Puesto == 1){
				ExperienciaConseguida = 1000;
			}
			else if (Puesto == 2){
				ExperienciaConseguida = 500;
			}
			else if (Puesto == 3){
				ExperienciaConseguida = 250;
			}
			else if (Puesto > 3){
				ExperienciaConseguida = 100;
			}			
		}
		else if (VariablesGlobales.Desafio > 4 && VariablesGlobales.Desafio <= 8){	
			if (Puesto == 1){
				ExperienciaConseguida = 4000;
			}
			else if (Puesto == 2){
				ExperienciaConseguida = 2000;
			}
			else if (Puesto == 3){
				ExperienciaConseguida = 1000;
			}
			else if (Puesto > 3){
				ExperienciaConseguida = 400;
			}			
		}
		else if (VariablesGlobales.Desafio > 8 && VariablesGlobales.Desafio <= 12){	
			if (Puesto == 1){
				ExperienciaConseguida = 6000;
			}
			else if (Puesto == 2){
				ExperienciaConseguida = 3000;
			}
			else if (Puesto == 3){
				ExperienciaConseguida = 1500;
			}
			else if (Puesto > 3){
				ExperienciaConseguida = 600;
			}			
		}
		else if (VariablesGlobales.Desafio > 12 && VariablesGlobales.Desafio <= 16){	
			if (Puesto == 1){
				ExperienciaConseguida = 8000;
			}
			else if (Puesto == 2){
				ExperienciaConseguida = 4000;
			}
			else if (Puesto == 3){
				ExperienciaConseguida = 2000;
			}
			else if (Puesto > 3){
				ExperienciaConseguida = 800;
			}			
		}
		else if (VariablesGlobales.Desafio > 16 && VariablesGlobales.Desafio <= 20){	
			if (Puesto == 1){
				ExperienciaConseguida = 10000;
			}
			else if (Puesto == 2){
				ExperienciaConseguida = 5000;
			}
			else if (Puesto == 3){
				ExperienciaConseguida = 2500;
			}
			else if (Puesto > 3){
				ExperienciaConseguida = 1000;
			}			
		}
		else if (VariablesGlobales.Desafio > 20 && VariablesGlobales.Desafio <= 24){	
			if (Puesto == 1){
				ExperienciaConseguida = 12000;
			}
			else if (Puesto == 2){
				ExperienciaConseguida = 6000;
			}
			else if (Puesto == 3){
				ExperienciaConseguida = 3000;
			}
			else if (Puesto > 3){
				ExperienciaConseguida = 1200;
			}			
		}
		else if (VariablesGlobales.Desafio > 24 && VariablesGlobales.Desafio <= 28){	
			if (Puesto == 1){
				ExperienciaConseguida = 14000;
			}
			else if (Puesto == 2){
				ExperienciaConseguida = 7000;
			}
			else if (Puesto == 3){
				ExperienciaConseguida = 3500;
			}
			else if (Puesto > 3){
				ExperienciaConseguida = 1400;
			}			
		}
		else if (VariablesGlobales.Desafio > 28 && VariablesGlobales.Desafio <= 32){	
			if (Puesto == 1){
				ExperienciaConseguida = 16000;
			}
			else if (Puesto == 2){
				ExperienciaConseguida = 8000;
			}
			else if (Puesto == 3){
				ExperienciaConseguida = 4000;
			}
			else if (Puesto > 3){
				ExperienciaConseguida = 1600;
			}			
		}
	
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first result stores just this
		// race's gain.
		PlayerPrefs.SetInt("EXPERIENCIA", PlayerPrefs.GetInt("EXPERIENCIA") + ExperienciaConseguida 
		                   + ExperienciaVehiculosDestruidos);
		
	}

	/// <summary>
	/// Zero position and scale make each GUITexture treat pixelInset as plain screen pixels, and a
	/// z of 1 orders it among the other GUI elements.
	/// </summary>
	public virtual void SituarMenu () {
		
		ImagenBotonMainMenu.transform.position = Vector3.zero;
		Vector3 menuPos = ImagenBotonMainMenu.transform.position;
		menuPos.z = 1;
		ImagenBotonMainMenu.transform.position = menuPos;
		ImagenBotonMainMenu.transform.localScale = Vector3.zero;
		
		Rect menuInset = ImagenBotonMainMenu.guiTexture.pixelInset;
		// Screen.height / 9 is integer division and truncates. Example: at 1920x1080 the button is
		// about 873 by 120 pixels, centred at x about 524, with its bottom edge 216 pixels up.
		menuInset.width = Screen.width / 2.2f;
		menuInset.height = Screen.height / 9;
		
		menuInset.x = Screen.width / 2 - 
			menuInset.width / 2;
		menuInset.y = Screen.height * 0.2f;
		ImagenBotonMainMenu.guiTexture.pixelInset = menuInset;
		
		Titulo.transform.position = Vector3.zero;
		Vector3 titlePos = Titulo.transform.position;
		titlePos.z = 1;
		Titulo.transform.position = titlePos;
		Titulo.transform.localScale = Vector3.zero;
		
		Rect titleInset = Titulo.guiTexture.pixelInset;
		titleInset.width = Screen.width / 6;
		titleInset.height = Screen.width / 6;
		titleInset.x = Screen.width * 0.05f;
		// The title is a square whose side is Screen.width / 6, truncated. Subtracting that side
		// from the screen height puts its top edge at the top of the screen.
		titleInset.y = Screen.height - titleInset.height;
		Titulo.guiTexture.pixelInset = titleInset;
	}

	public virtual void OnGUI () {
		
		GUILayout.Space(Screen.width/80);
		GUI.skin = MiSkin;
		// GUI.skin refers to the MiSkin asset, so this changes the asset's font size. It is set
		// large for the place row on every call, then shrunk for the detail rows.
		GUI.skin.label.fontSize = Screen.width/4;
		GUILayout.BeginHorizontal();
		GUILayout.Label("", GUILayout.Width(AnchoLabel * 0.6f), GUILayout.Height(AltoLabel));
		GUILayout.Label(Copa, GUILayout.Width(AnchoLabel * 0.6f), GUILayout.Height(AltoLabel));
		GUILayout.Label(Puesto + "º", GUILayout.Width(AnchoLabel), GUILayout.Height(AltoLabel));	
		GUILayout.EndHorizontal();		
		GUILayout.Space(Screen.width/80);
		
		GUI.skin.label.fontSize = Screen.width/40;
		GUILayout.BeginHorizontal();
		GUILayout.Label("", GUILayout.Width(AnchoLabel * 0.6f), GUILayout.Height(Screen.width/40));
		GUILayout.Label("EXP POSITION:" + "  +" + ExperienciaConseguida, GUILayout.Width(AnchoLabel));
		GUILayout.Label("", GUILayout.Width(AnchoLabel * 0.4f));
		GUILayout.EndHorizontal();

		GUILayout.BeginHorizontal();
		GUILayout.Label("", GUILayout.Width(AnchoLabel * 0.6f), GUILayout.Height(Screen.width/40));
		GUILayout.Label("EXP VEHICLES DESTROYED:" + "  +" + ExperienciaVehiculosDestruidos, GUILayout.Width(AnchoLabel));
		GUILayout.Label("", GUILayout.Width(AnchoLabel * 0.4f));
		GUILayout.EndHorizontal();

		GUILayout.BeginHorizontal();
		GUILayout.Label("", GUILayout.Width(AnchoLabel * 0.6f), GUILayout.Height(Screen.width/40));
		// Read from PlayerPrefs on every draw, so it already includes the amount added in Start.
		GUILayout.Label("TOTAL EXP:" + "  " + PlayerPrefs.GetInt("EXPERIENCIA"),GUILayout.Width(AnchoLabel));
		GUILayout.Label("", GUILayout.Width(AnchoLabel * 0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label("", GUILayout.Width(AnchoLabel * 0.6f), GUILayout.Height(Screen.width/40));
		GUILayout.Label("CHALLENGE:" + "  " + VariablesGlobales.Desafio,GUILayout.Width(AnchoLabel));
		GUILayout.Label("", GUILayout.Width(AnchoLabel * 0.4f));
		GUILayout.EndHorizontal();

	}

	/// <summary>
	/// These divisions are integer and truncate before being stored. At a width of 1366, AnchoLabel
	/// is 683 and AltoLabel is 273.
	/// </summary>
	public virtual void EstablecerParametrosOnGUI () {
		
		AnchoPantalla = Screen.width;
		AnchoLabel = Screen.width / 2;
		AltoLabel = Screen.width / 5;
		Ancho_GUI = Screen.width / 2;
		Alto_GUI = Screen.width / 10;
		Posicion_X = Screen.width * 0.5f;
		Posicion_Y = Screen.height * 0.05f;
		MiSkin.label.normal.textColor = Color.white;
		
	}

}
