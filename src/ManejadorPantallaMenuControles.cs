using UnityEngine;

/// <summary>
/// Controls menu, in the main menu's manner: a touch on a button dims it, and once every finger
/// has lifted the choice is saved as "Control" and the main menu comes back.
/// </summary>
public class ManejadorPantallaMenuControles : MonoBehaviour{

	public GUITexture ImagenBotonButtons;
	public GUITexture ImagenBotonAccelerometer;

	private bool BotonButtonsPulsado;
	private bool BotonAccelerometerPulsado;

	private AudioSource EfectoSonidoBoton;

	void Awake (){
		this.SituarBotonesMenuControles();
		this.EfectoSonidoBoton = (AudioSource)this.GetComponent(typeof(AudioSource));
	}

	void Update (){
		for (int i = 0; i < Input.touchCount; i++) {
			if(ImagenBotonButtons.HitTest(Input.GetTouch(i).position)){
				Color color = ImagenBotonButtons.color;
				color.a = 0.3f;
				ImagenBotonButtons.color = color;
				this.BotonButtonsPulsado = true;
			}else if(ImagenBotonAccelerometer.HitTest(Input.GetTouch(i).position)){
				Color color = ImagenBotonAccelerometer.color;
				color.a = 0.3f;
				ImagenBotonAccelerometer.color = color;
				this.BotonAccelerometerPulsado = true;
			}
		}

		if(Input.touchCount==0 && this.BotonButtonsPulsado){
			this.GuardarControl("Buttons");
		}else if(Input.touchCount==0 && this.BotonAccelerometerPulsado){
			this.GuardarControl("Accelerometer");
		}
	}

	public void GuardarControl(string Control){
		this.EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip,1);
		PlayerPrefs.SetString("Control", Control);
		Application.LoadLevel("MENU_PRINCIPAL");
	}

	/// <summary>
	/// Same size and column as the main menu's buttons, at 55% and 43% of the height.
	/// </summary>
	public void SituarBotonesMenuControles(){
		this.SituarBoton(ImagenBotonButtons, Screen.height*0.55f);
		this.SituarBoton(ImagenBotonAccelerometer, Screen.height*0.43f);
	}

	public void SituarBoton(GUITexture Boton, float PosicionY){
		Color color = Boton.color;
		color.a = 0.7f;
		Boton.color = color;
		Boton.transform.position = new Vector3(0, 0, 1);
		Boton.transform.localScale = Vector3.zero;
		Boton.pixelInset = new Rect(Screen.width*0.6f, PosicionY, Screen.width/2, Screen.height/10);
	}
}
