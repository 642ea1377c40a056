/*
 * Runs the main menu. On load it lays out three touch buttons and a title image scaled to the
 * screen. Each frame it dims any button under a touch and records it in a flag. Once every finger
 * has lifted, it plays a click and loads the chosen scene, or quits the app.
 */
using UnityEngine;

public class ManejadorPantallaMenuPrincipal : MonoBehaviour{
 

	public GUITexture ImagenBotonSeleccionarDesafio;
	public GUITexture ImagenBotonSeleccionarControles;
	public GUITexture ImagenBotonSalir;

	private bool BotonSeleccionarDesafioPulsado;
	private bool BotonSeleccionarControlesPulsado;
	private bool BotonSalirPulsado;

	public GUITexture Titulo;

	/// <summary>
	/// Taken from this object in Awake; Update plays its clip on release.
	/// </summary>
	private AudioSource EfectoSonidoBoton;
		
		
	
	void Awake (){
		// Static settings persist across scene loads, so music, time scale and volume are put back
		// to normal whenever the menu opens.
		VariablesGlobales.ReproducirMusica = true;

		this.SituarBotonesMenuInicio();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		this.EfectoSonidoBoton = (AudioSource)this.GetComponent(typeof(AudioSource));
	}
	
	
	void  Update (){
		
		// Each touch is tested against the buttons in order, and a touch over none of them is
		// ignored.
		for (int i = 0; i < Input.touchCount; i++) {
		 	if(ImagenBotonSeleccionarDesafio.HitTest(Input.GetTouch(i).position)){
				Color color = ImagenBotonSeleccionarDesafio.color;
				// An alpha of 0.3 marks a button as pressed; 0.7 is its idle look.
				color.a = 0.3f;
				ImagenBotonSeleccionarDesafio.color = color;
				this.BotonSeleccionarDesafioPulsado = true;
			}else if(ImagenBotonSeleccionarControles.HitTest(Input.GetTouch(i).position)){
				Color color = ImagenBotonSeleccionarControles.color;
				color.a = 0.3f;
				ImagenBotonSeleccionarControles.color = color;
				this.BotonSeleccionarControlesPulsado = true;
			}else if(ImagenBotonSalir.HitTest(Input.GetTouch(i).position)){
				Color color = ImagenBotonSalir.color;
				color.a = 0.3f;
				ImagenBotonSalir.color = color;
				this.BotonSalirPulsado = true;
			}
		}
		
		// A button fires only when no touches remain. If several flags are set, the challenge
		// button wins, then controls, then exit.
		if(Input.touchCount==0 && this.BotonSeleccionarDesafioPulsado){
			
			this.EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip,1);
			
			Color color = ImagenBotonSeleccionarDesafio.color;
			color.a = 0.7f;
			ImagenBotonSeleccionarDesafio.color = color;
			Application.LoadLevel("MENU_CARS");
		
		}else if(Input.touchCount==0 && this.BotonSeleccionarControlesPulsado){
			this.EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip,1);
			Color color = ImagenBotonSeleccionarControles.color;
			color.a = 0.7f;
			ImagenBotonSeleccionarControles.color = color;
			Application.LoadLevel("MENU_CONTROLES");
		
		}else if(Input.touchCount==0 && this.BotonSalirPulsado){
			// Quitting plays no click sound, unlike the other two buttons.
			Application.Quit();
		}
		
	}
	
	/// <summary>
	/// Lays out the buttons at half the screen width and a tenth of its height, with their left
	/// edge at 60% of the width. On a 1280x720 screen each button is 640x72 at x = 768, with y at
	/// 396, 309.6 and 223.2.
	/// </summary>
	public void SituarBotonesMenuInicio(){
		int ancho_imagen = Screen.width/2;
		int alto_imagen = Screen.height/10;
		float posicion_x = Screen.width*0.6f; 
		
		Color color = ImagenBotonSeleccionarDesafio.color;
		color.a = 0.7f;
		ImagenBotonSeleccionarDesafio.color = color;
		
		color = ImagenBotonSeleccionarControles.color;
		color.a = 0.7f;
		ImagenBotonSeleccionarControles.color = color;
		
		color = ImagenBotonSalir.color;
		color.a = 0.7f;
		ImagenBotonSalir.color = color;
		
		// Zero position and zero scale leave the image placed by pixelInset alone, in screen
		// pixels. z = 1 sets its draw order among GUI textures.
		ImagenBotonSeleccionarDesafio.transform.position = Vector3.zero;
		Vector3 position = ImagenBotonSeleccionarDesafio.transform.position;		
		position.z = 1;
		ImagenBotonSeleccionarDesafio.transform.position = position;		
		ImagenBotonSeleccionarDesafio.transform.localScale = Vector3.zero;		
		Rect inset = ImagenBotonSeleccionarDesafio.guiTexture.pixelInset;
		inset.width = ancho_imagen;
		ImagenBotonSeleccionarDesafio.guiTexture.pixelInset = inset;		
		inset = ImagenBotonSeleccionarDesafio.guiTexture.pixelInset;
		inset.height = alto_imagen;
		ImagenBotonSeleccionarDesafio.guiTexture.pixelInset = inset;		
		inset = ImagenBotonSeleccionarDesafio.guiTexture.pixelInset;
		inset.x = posicion_x;
		ImagenBotonSeleccionarDesafio.guiTexture.pixelInset = inset;		
		inset = ImagenBotonSeleccionarDesafio.guiTexture.pixelInset;
		inset.y = Screen.height*0.55f;
		ImagenBotonSeleccionarDesafio.guiTexture.pixelInset = inset;
		
		ImagenBotonSeleccionarControles.transform.position = Vector3.zero;
		Vector3 position2 = ImagenBotonSeleccionarControles.transform.position;		
		position2.z = 1;
		ImagenBotonSeleccionarControles.transform.position = position2;		
		ImagenBotonSeleccionarControles.transform.localScale = Vector3.zero;		
		inset = ImagenBotonSeleccionarControles.guiTexture.pixelInset;
		inset.width = ancho_imagen;
		ImagenBotonSeleccionarControles.guiTexture.pixelInset = inset;		
		inset = ImagenBotonSeleccionarControles.guiTexture.pixelInset;
		inset.height = alto_imagen;
		ImagenBotonSeleccionarControles.guiTexture.pixelInset = inset;		
		inset = ImagenBotonSeleccionarControles.guiTexture.pixelInset;
		inset.x = posicion_x;
		ImagenBotonSeleccionarControles.guiTexture.pixelInset = inset;		
		inset = ImagenBotonSeleccionarControles.guiTexture.pixelInset;
		inset.y = Screen.height*0.43f;
		ImagenBotonSeleccionarControles.guiTexture.pixelInset = inset;
		
		ImagenBotonSalir.transform.position = Vector3.zero;
		Vector3 position3 = ImagenBotonSalir.transform.position;		
		position3.z = 1;
		ImagenBotonSalir.transform.position = position3;		
		ImagenBotonSalir.transform.localScale = Vector3.zero;		
		inset = ImagenBotonSalir.guiTexture.pixelInset;
		inset.width = ancho_imagen;
		ImagenBotonSalir.guiTexture.pixelInset = inset;		
		inset = ImagenBotonSalir.guiTexture.pixelInset;
		inset.height = alto_imagen;
		ImagenBotonSalir.guiTexture.pixelInset = inset;		
		inset = ImagenBotonSalir.guiTexture.pixelInset;
		inset.x = posicion_x;
		ImagenBotonSalir.guiTexture.pixelInset = inset;		
		inset = ImagenBotonSalir.guiTexture.pixelInset;
		inset.y = Screen.height*0.31f;
		ImagenBotonSalir.guiTexture.pixelInset = inset;
		
		Titulo.transform.position = Vector3.zero;
		Vector3 position4 = Titulo.transform.position;		
		position4.z = 1;
		Titulo.transform.position = position4;		
		Titulo.transform.localScale = Vector3.zero;		
		inset = Titulo.guiTexture.pixelInset;
		inset.width = Screen.width;
		Titulo.guiTexture.pixelInset = inset;		
		inset = Titulo.guiTexture.pixelInset;
		// The title's height is a third of the screen width, so it keeps a 3:1 shape.
		inset.height = Screen.width/3;
		Titulo.guiTexture.pixelInset = inset;		
		inset = Titulo.guiTexture.pixelInset;
		inset.x = 0;
		Titulo.guiTexture.pixelInset = inset;		
		inset = Titulo.guiTexture.pixelInset;
		// Anchors the title to the top edge. At 1280x720 its height is 426, so y = 294.
		inset.y = Screen.height - Titulo.guiTexture.pixelInset.height;
		Titulo.guiTexture.pixelInset = inset;		
	}	
}
