using UnityEngine;
using System.Collections;

/// <summary>
/// Splash scene that moves on to the main menu after a fixed delay.
/// </summary>
public class ManejadorPantallaPresentacion : MonoBehaviour{


	void Awake (){
	}
	
	void Start (){
		this.StartCoroutine(this.CargarInicioAplicacion());	
	}
	
	public void SituarFondo(){
	}	
	
	
	public IEnumerator CargarInicioAplicacion (){
		// Two seconds of game time, scaled by Time.timeScale.
		yield return new WaitForSeconds(2);
		Application.LoadLevel("MENU_PRINCIPAL");
	}
}
