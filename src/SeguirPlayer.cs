using UnityEngine;

[System.Serializable] public class SeguirPlayer : MonoBehaviour
{
	//PROPIABLES PRIVADAS
	private GameObject PuntoReferenciaMisiles;
	//-------
	
	//FUNCIONES
	public virtual void Start ()
	{
	PuntoReferenciaMisiles = GameObject.Find("PuntoReferenciaMisiles");
	}
	
	public virtual void Update ()
	{
		if(PuntoReferenciaMisiles != null)
		{
		// The object follows the reference point in x and z only; its own height is kept.
		transform.position = new Vector3(PuntoReferenciaMisiles.transform.position.x, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y, PuntoReferenciaMisiles.transform.position.z);
		// Only the yaw is copied; its own pitch and roll are kept.
		transform.rotation = Quaternion.Euler(transform.eulerAngles.x, PuntoReferenciaMisiles.transform.eulerAngles.y, transform.eulerAngles.z);
		}
	}
}
