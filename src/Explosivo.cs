/*
 * Explosive that goes off on contact with anything not named Muro. The collision spawns Effect and
 * sets a flag. The next FixedUpdate then pushes rigidbodies within radius with power and destroys
 * the object.
 */
using UnityEngine;

[System.Serializable] public class Explosivo : MonoBehaviour
{
	//PROPIABLES PUBLICAS
	public float radius =  5.0f;    // radio de la explosion
	public float power =  10.0f;	// potencia de la explosión
	public GameObject Effect;
	//----------
	
	//PROPIABLES PRIVADAS
	private bool ActivarOndaExpansiva;
	//----------
	
	//FUNCIONES
	public virtual void FixedUpdate()
	{
		if(ActivarOndaExpansiva == true)
		{
		// The flag is cleared before the blast so the force is applied only once.
		ActivarOndaExpansiva = false;
		Vector3 explosionPos = transform.position;
		Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
		foreach (Collider hit in colliders)
		{
			if(!hit)
			continue;
		
		if(hit.rigidbody)
		hit.rigidbody.AddExplosionForce(power, explosionPos, radius,3.0f);
		}
		Destroy(gameObject);	
		}
	}
		
	public virtual void OnCollisionEnter (Collision other)
	{
		if(other.gameObject.name != "Muro")																// no choque con el muro
		{
		ActivarOndaExpansiva = true;
		if(Effect)
		Instantiate(Effect,transform.position,transform.rotation);
		}
	}
}
