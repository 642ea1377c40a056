using UnityEngine;

[System.Serializable]
public class IniciarPublicidad : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
		// Only prepares the interstitial. The intermediate scene's Start shows it.
		Publicidad.IniciarIntersticialAdmob();
	}
}
