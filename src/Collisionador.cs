/*
 * Plays an impact sound whenever an object tagged Bullet collides with this object, using an
 * AudioSource it adds to itself in Awake.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Collisionador : MonoBehaviour
{
	private AudioSource SoundImpactoBala;

	public AudioClip ClipImpactoBala;

	private float crashTime;

	public Collisionador()
	{
		crashTime = 0.2f;
	}

	public virtual void Awake()
	{
		SoundImpactoBala = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		SoundImpactoBala.clip = ClipImpactoBala;
		SoundImpactoBala.playOnAwake = false;
	}

	public virtual void OnCollisionEnter(Collision collInfo)
	{
		if (collInfo.contacts.Length > 0 && collInfo.gameObject.tag == "Bullet")
		{
			// Each hit starts its own coroutine, and PlayOneShot lets overlapping hits sound
			// together.
			StartCoroutine_Auto(EfectoImpactoBala());
		}
	}

	public virtual IEnumerator EfectoImpactoBala()
	{
		SoundImpactoBala.PlayOneShot(ClipImpactoBala, 1f);
		yield return new WaitForSeconds(crashTime);
	}
}
