/*
 * Pooled projectile: Start records the parent as the point to return to, and once Lifetime has
 * passed (or RespawnBullet is called from outside) the bullet is switched off, stopped and put
 * back there so it can be fired again.
 */
using UnityEngine;

[System.Serializable] public class Bullet : MonoBehaviour
{	
	Transform PuntoRespawn;
	
	public float Lifetime;
	public int Speed;
	public float TiempoDesactivar;
		
	public virtual void Start ()
	{
		PuntoRespawn = transform.parent;
		TiempoDesactivar = Lifetime+Time.time;	
	}
	
	public virtual void Update ()
	{
		if(Time.time > TiempoDesactivar)
		RespawnBullet();	
	}
	
	public virtual void RespawnBullet ()
	{
		gameObject.SetActive(false);
		rigidbody.velocity = Vector3.zero;
		transform.position = PuntoRespawn.position;
		// These three assignments set the local pitch, yaw and roll to zero, so the next shot
		// starts from a neutral orientation.
		transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y, transform.localEulerAngles.z);
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, 0, transform.localEulerAngles.z);
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, 0);
	}
	
	public virtual void EstablecerVelocidadBullet ()
	{
		// This only sets the velocity, so the caller must aim the transform first.
		rigidbody.velocity = transform.forward * Speed;	
	}
}
