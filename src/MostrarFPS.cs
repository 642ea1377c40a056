using UnityEngine;

/// <summary>
/// Shows the frame rate as an average of per-frame rates over each half-second window.
/// </summary>
public class MostrarFPS : MonoBehaviour {

	private float updateInterval = 0.5f;

	private float accum = 0; // FPS accumulated over the interval

	private int frames = 0; // Frames drawn over the interval

	private float timeleft; // Left time for current interval

	private string Frames;

	private float Ancho_Pantalla;
	private float Ancho_GUI_FRAMES;
	private float Alto_GUI_FRAMES;
	private float Posicion_X_FRAMES;
	private float Posicion_Y_FRAMES;

	public GUISkin MiSkin;



	void Awake(){
		this.Ancho_Pantalla = Screen.width;
		// Integer division happens before the assignment, so a 1000-pixel width gives 200.
		this.Ancho_GUI_FRAMES = Screen.width/5;
		this.Alto_GUI_FRAMES = Screen.width/5;
		this.Posicion_X_FRAMES = this.Ancho_Pantalla/1.3f;
		this.Posicion_Y_FRAMES = Screen.height/3.8f;
	}	

	void Start(){
		timeleft = updateInterval;
	}

	void Update() {
		timeleft -= Time.deltaTime;
		// Dividing timeScale by deltaTime gives that frame's rate; a paused timeScale of 0 gives a
		// zero deltaTime, adds nothing, pulls the average down and holds the interval.
		accum += Time.deltaTime > 0 ? Time.timeScale/Time.deltaTime : 0;
		++frames;

		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0f){
			// display two fractional digits (f2 format)
			timeleft = updateInterval;
			// Frames stays null until the first window ends, so the label shows only its prefix
			// for the first half second.
			this.Frames = string.Empty + (accum/frames).ToString("f2");
			accum = 0.0f;
			frames = 0;
		}
	}

	void OnGUI(){
		GUI.skin = this.MiSkin;
		GUI.Label( new Rect(this.Posicion_X_FRAMES,this.Posicion_Y_FRAMES, this.Ancho_GUI_FRAMES, this.Alto_GUI_FRAMES),"FRAMES: "+Frames);
	}
}
