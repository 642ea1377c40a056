using UnityEngine;

/// <summary>
/// Loading label of the challenge menu: hidden until ActivarLoading is called.
/// </summary>
[System.Serializable]
public class GUILoading : MonoBehaviour
{
	public GUISkin MiSkin;
	private bool MostrarLoading;
	
	public virtual void ActivarLoading ()
	{
		MostrarLoading = true;
	}
	
	public virtual void OnGUI ()
	{
		if(MostrarLoading)
		{
		GUI.skin = MiSkin;
		GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.45f, Screen.width/2, Screen.height/10), "LOADING...");
		}
	}
}
