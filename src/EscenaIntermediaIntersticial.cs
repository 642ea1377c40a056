/*
 * Resets time scale and volume, shows an AdMob interstitial, then loads the main menu two seconds
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EscenaIntermediaIntersticial : MonoBehaviour {

	public virtual IEnumerator Start () {
		
		Time.timeScale = 1;
		AudioListener.volume = 1;
		
		Publicidad.MostrarIntersticialAdmob();
		
		yield return new WaitForSeconds (2);

		Application.LoadLevel("MENU_PRINCIPAL");
	}
	
}
