/*
 * Deals 100 damage through DamageManager to any Player-tagged collider that enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class ZonaDamageTorreta : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.collider.gameObject.tag == "Player")
		{
			((DamageManager)other.collider.gameObject.GetComponent(typeof(DamageManager))).ApplyDamage(100);
		}
	}
}
