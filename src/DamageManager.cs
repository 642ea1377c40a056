/*
 * Holds hit points. ApplyDamage lowers them and, once they reach zero, calls Dead, which spawns
 * Effect and destroys AI car clones (counting each one) or the Player.
 */
using UnityEngine;

[System.Serializable] public class DamageManager : MonoBehaviour
{
	//PROPIABLES PUBLICAS
	public GameObject Effect;
	public int HP;
	public int HP_Original;
	//----------
	
	//FUNCIONES
	public virtual void ApplyDamage (float damage)	// recibe daño
	{
		// The result is truncated: HP 30 with damage 20.5 gives 9.
		HP = (int)(HP - damage);
		if(HP <= 0)
		{
		HP = 0;
		Dead();
		}
	}
	
	public virtual void Dead ()
	{
		if(Effect)
		{
		Instantiate(Effect,transform.position,transform.rotation);
			
		if(gameObject.name == "PlayerCarIA(Clone)")
		{
		VariablesGlobales.VehiculosDestruidos ++;	
		Destroy(gameObject);	
		}
		else if(gameObject.tag == "Player")
		{
		Destroy(gameObject);	
		}
		}
	}
}
