/*
 * On any collision, deals Fuerza to the hit object's DamageManager if it has one and spawns Effect
 * if one is set. It then returns the Bullet on this same object to its pool.
 */
using UnityEngine;

[System.Serializable] public class Damage : MonoBehaviour
{
	//PROPIABLES PUBLICAS
	public int Fuerza=20;				//Fuerza de daño
	public GameObject Effect;
	//------
	
	//PROPIABLES PRIVADAS
	private Bullet ScriptBullet;
	//------
	
	//FUNCIONES
	public virtual void Awake()
	{
		ScriptBullet = (Bullet)GetComponent(typeof(Bullet));
	}

	public virtual void NormalDamage (Collision collision)
	{
		if (collision.gameObject.GetComponent(typeof(DamageManager)))
		((DamageManager)collision.gameObject.GetComponent(typeof(DamageManager))).ApplyDamage(Fuerza);
	}
	
	public virtual void OnCollisionEnter (Collision collision)
	{
		NormalDamage(collision);
		
		if(Effect)
		Instantiate(Effect,transform.position,transform.rotation);
		ScriptBullet.RespawnBullet();	
	}
}
