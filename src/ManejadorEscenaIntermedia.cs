/*
 * Shows a timed intermediate screen between menus and a race. On Awake it sizes a GUI label from
 * the current screen, builds the description text for the challenge number held in
 * VariablesGlobales.Desafio, and stretches a background texture behind the label. OnGUI then
 * redraws the Spanish text every frame. Start is a coroutine that waits three seconds and then
 * loads the level named by VariablesGlobales.Circuito, so the screen disappears on its own without
 * input.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Awake has to finish before the first OnGUI call, because OnGUI reads the rectangle fields and
/// the text that Awake fills in.
/// </summary>
[System.Serializable]
public class ManejadorEscenaIntermedia : MonoBehaviour
{
	/// <summary>
	/// Label size in pixels, taken once from the screen size at Awake; later resolution changes do
	/// not update it.
	/// </summary>
	private float Ancho_GUI;
	private float Alto_GUI;
	
	/// <summary>
	/// Top-left corner of the label in GUI coordinates. The origin is the top left of the screen
	/// and y grows downward.
	/// </summary>
	private float Posicion_X_GUI;
	private float Posicion_Y_GUI;
	private float AnchoPantalla;
	
	/// <summary>
	/// Skin assigned in the Inspector. Awake overwrites its label style, so the skin must be
	/// assigned or Awake throws.
	/// </summary>
	public GUISkin MiSkin;
	/// <summary>
	/// Spanish and English descriptions of the challenge. Both stay null when Desafio is outside
	/// 1–32.
	/// </summary>
	private string DetallesDesafio;
	private string DetallesDesafioIngles;
	/// <summary>
	/// Background panel behind the label. It is positioned and sized entirely by SituarFondo.
	/// </summary>
	public GUITexture FondoLabel;
	
	public void Awake()
	{
		EstablecerParametrosOnGUI();
		EstablecerTextoSegunDesafio();
		SituarFondo();
	}
	
	public IEnumerator Start()
	{
		// Fixed three-second display time before the race scene loads.
		yield return new WaitForSeconds(3);
		Application.LoadLevel(VariablesGlobales.Circuito);
	}

	public void OnGUI()
	{
		
		// The skin is set on every OnGUI pass because GUI.skin applies only to the current GUI
		// call.
		GUI.skin = MiSkin;
		GUI.Label(new Rect(Posicion_X_GUI,Posicion_Y_GUI,Ancho_GUI,Alto_GUI),DetallesDesafio);
		
	}

	/// <summary>
	/// Places the label on the right half of the screen, starting one third of the way down.
	/// Screen.width and Screen.height are ints, so the divisions truncate: at 1025x768 the label is
	/// 512 wide, with x = 512.5 and y = 256.
	/// </summary>
	public void EstablecerParametrosOnGUI()
	{
		AnchoPantalla = Screen.width;
		Ancho_GUI = Screen.width/2;
		Alto_GUI = Screen.height;
		Posicion_X_GUI = AnchoPantalla/2;
		Posicion_Y_GUI = Screen.height/3;
		
		// These changes alter the shared GUISkin's label style itself, so other users of the same
		// skin see them too. At 1920 pixels wide the font size is 64.
		MiSkin.label.fontSize = Screen.width/30;
		MiSkin.label.normal.textColor = Color.white;
		MiSkin.label.alignment = TextAnchor.UpperLeft;
	}
	
	/// <summary>
	/// Maps challenge numbers to hazard lists. Challenges 1–4 and 5–8 each repeat the cycle
	/// barrels, persecution, drone, oil with one hazard. Challenges 9–16 list two hazards, 17–24
	/// list three, and 25–32 list all four.
	/// </summary>
	public void EstablecerTextoSegunDesafio()
	{
		// Each branch builds the header from the challenge number itself, so the number shown
		// always matches Desafio.
		if(VariablesGlobales.Desafio==1)			
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -BARRILES EXPLOSIVOS";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -EXPLOSIVE BARRELS";
		}
		else if(VariablesGlobales.Desafio==2)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -PERSECUCION ACTIVADA";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED PERSECUTION";
		}
		else if(VariablesGlobales.Desafio==3)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -DRONE PREDATOR ACTIVADO";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED DRONE PREDATOR";
		}								
		else if(VariablesGlobales.Desafio==4)		
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -MANCHAS DE ACEITE";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -OIL STAINS";
		}
		else if(VariablesGlobales.Desafio==5)  
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -BARRILES EXPLOSIVOS";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -EXPLOSIVE BARRELS";
		}												
		else if(VariablesGlobales.Desafio==6)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -PERSECUCION ACTIVADA";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED PERSECUTION";
		}
		else if(VariablesGlobales.Desafio==7)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -DRONE PREDATOR ACTIVADO";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED DRONE PREDATOR";
		}
		else if(VariablesGlobales.Desafio==8)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -MANCHAS DE ACEITE";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -OIL STAINS";
		}
		else if(VariablesGlobales.Desafio==9)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -PERSECUCION ACTIVADA\n -BARRILES EXPLOSIVOS";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED PERSECUTION\n -EXPLOSIVE BARRELS";
		}
		else if(VariablesGlobales.Desafio==10)	
		{
			DetallesDesafio = "DESAFIO BRUTAL " + VariablesGlobales.Desafio+"\n -PERSECUCION ACTIVADA"+"\n -MANCHAS DE ACEITE";
			DetallesDesafioIngles = "BRUTAL CHALLENGE " + VariablesGlobales.Desafio+"\n -ACTIVATED PERSECUTION"+"\n -OIL STAINS";
		}
		else if(VariablesGlobales.Desafio==11) 	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -DRONE PREDATOR ACTIVADO\n -BARRILES EXPLOSIVOS";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED DRONE PREDATOR\n -EXPLOSIVE BARRELS";
		}
		else if(VariablesGlobales.Desafio==12)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -DRONE PREDATOR ACTIVADO\n -MANCHAS DE ACEITE";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED DRONE PREDATOR\n -OIL STAINS";
		}
		else if(VariablesGlobales.Desafio==13)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -DRONE PREDATOR ACTIVADO\n -PERSECUCION ACTIVADA";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED DRONE PREDATOR\n -ACTIVATED PERSECUTION";
		}
		else if(VariablesGlobales.Desafio==14)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -MANCHAS DE ACEITE\n -PERSECUCION ACTIVADA";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -OIL STAINS\n -ACTIVATED PERSECUTION";
		}
		else if(VariablesGlobales.Desafio==15)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -MANCHAS DE ACEITE\n -BARRILES EXPLOSIVOS";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -OIL STAINS\n -EXPLOSIVE BARRELS";
		}
		else if(VariablesGlobales.Desafio==16)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -DRONE PREDATOR ACTIVADO\n -BARRILES EXPLOSIVOS";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED DRONE PREDATOR\n -EXPLOSIVE BARRELS";
		}
		else if(VariablesGlobales.Desafio==17)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -PERSECUCION ACTIVADA\n -BARRILES EXPLOSIVOS\n -DRONE PREDATOR ACTIVADO";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED PERSECUTION\n -EXPLOSIVE BARRELS\n -ACTIVATED DRONE PREDATOR";
		}
		else if(VariablesGlobales.Desafio==18)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -PERSECUCION ACTIVADA\n -MANCHAS DE ACEITE\n -BARRILES EXPLOSIVOS";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED PERSECUTION\n -OIL STAINS\n -EXPLOSIVE BARRELS";
		}
		else if(VariablesGlobales.Desafio==19)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -DRONE PREDATOR ACTIVADO\n -BARRILES EXPLOSIVOS\n -MANCHAS DE ACEITE";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED DRONE PREDATOR\n -EXPLOSIVE BARRELS\n -OIL STAINS";
		}
		else if(VariablesGlobales.Desafio==20)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -DRONE PREDATOR ACTIVADO\n -MANCHAS DE ACEITE\n -PERSECUCION ACTIVADA";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED DRONE PREDATOR\n -OIL STAINS\n -ACTIVATED PERSECUTION";
		}
		else if(VariablesGlobales.Desafio==21)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -DRONE PREDATOR ACTIVADO\n -PERSECUCION ACTIVADA\n -BARRILES EXPLOSIVOS";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED DRONE PREDATOR\n -ACTIVATED PERSECUTION\n -EXPLOSIVE BARRELS";
		}
		else if(VariablesGlobales.Desafio==22)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -MANCHAS DE ACEITE\n -PERSECUCION ACTIVADA\n -BARRILES EXPLOSIVOS";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -OIL STAINS\n -ACTIVATED PERSECUTION\n -EXPLOSIVE BARRELS";
		}
		else if(VariablesGlobales.Desafio==23)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -MANCHAS DE ACEITE\n -BARRILES EXPLOSIVOS\n -DRONE PREDATOR ACTIVADO";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -OIL STAINS\n -EXPLOSIVE BARRELS\n -ACTIVATED DRONE PREDATOR";
		}
		else if(VariablesGlobales.Desafio==24)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -DRONE PREDATOR ACTIVADO\n -MANCHAS DE ACEITE\n -PERSECUCION ACTIVADA";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED DRONE PREDATOR\n -OIL STAINS\n -ACTIVATED PERSECUTION";		
		}
		else if(VariablesGlobales.Desafio==25 || VariablesGlobales.Desafio==26 || VariablesGlobales.Desafio==27 || VariablesGlobales.Desafio==28 || VariablesGlobales.Desafio==29 || VariablesGlobales.Desafio==30 || VariablesGlobales.Desafio==31 || VariablesGlobales.Desafio==32)	
		{
			DetallesDesafio = "DESAFIO BRUTAL "+VariablesGlobales.Desafio+"\n -PERSECUCION ACTIVADA\n -DRONE PREDATOR ACTIVADO\n -BARRILES EXPLOSIVOS\n -MANCHAS DE ACEITE";
			DetallesDesafioIngles = "BRUTAL CHALLENGE "+VariablesGlobales.Desafio+"\n -ACTIVATED PERSECUTION\n -ACTIVATED DRONE PREDATOR\n -EXPLOSIVE BARRELS\n -OIL STAINS";
		}
	}
	
	/// <summary>
	/// Moves the panel to the origin with z = 1, which orders it among the other GUI elements. The
	/// zero scale leaves pixelInset alone to decide its on-screen size.
	/// </summary>
	public void SituarFondo()
	{
		FondoLabel.transform.position = Vector3.zero;
		Vector3 miposicion = FondoLabel.transform.position;
		miposicion.z = 1;
		FondoLabel.transform.position = miposicion;
		
		FondoLabel.transform.localScale = Vector3.zero;
		
		// The inset is changed one property at a time, and pixelInset is read back after each
		// write. The x step depends on the width already being stored, and the y step depends on
		// the height already being stored, so these four steps have to stay in this order.
		Rect recuadro = FondoLabel.guiTexture.pixelInset;
		// Width is Screen.width / 1.7 in floating point; at 1280 pixels this is about 752.9.
		recuadro.width = Screen.width/1.7f;
		FondoLabel.guiTexture.pixelInset = recuadro;
		recuadro = FondoLabel.guiTexture.pixelInset;
		recuadro.height = Screen.height;
		FondoLabel.guiTexture.pixelInset = recuadro;
		recuadro = FondoLabel.guiTexture.pixelInset;
		// The right edge lines up with the screen's right edge. At 1280 wide, x is about 1280 −
		// 752.9 = 527.1, which is left of the label's x of 640, so the panel covers the label
		// area.
		recuadro.x = Screen.width - FondoLabel.guiTexture.pixelInset.width;
		FondoLabel.guiTexture.pixelInset = recuadro;
		recuadro = FondoLabel.guiTexture.pixelInset;
		// The bottom edge goes 0.2 of the screen height below y = 0. At 720 high this gives y =
		// 576 − 720 = −144, so a full-height panel runs past one screen edge by 144 pixels.
		recuadro.y = Screen.height*0.8f - FondoLabel.guiTexture.pixelInset.height;
		FondoLabel.guiTexture.pixelInset = recuadro;
	}
}
