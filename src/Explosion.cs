/*
 * At spawn, plays one random clip from Sounds if any are set. It then pushes every rigidbody
 * within Radius away from this point with Force and an upward modifier of 3.
 */
using UnityEngine;

[System.Serializable] public class Explosion : MonoBehaviour
{
	public int Force;
	public int Radius;
	public AudioClip[] Sounds;

	public virtual void Start ()
	{
	Vector3 explosionPos = transform.position;
	Collider[] colliders = Physics.OverlapSphere(explosionPos, Radius);
	
	if(Sounds.Length > 0)
	{
	AudioClip SoundExplosion = Sounds[Random.Range(0,Sounds.Length)];
	AudioSource.PlayClipAtPoint(SoundExplosion,transform.position);
	}
	
		foreach (Collider hit in colliders)
		{
			if(hit.rigidbody)
			hit.rigidbody.AddExplosionForce(Force, explosionPos, Radius,3.0f);
		}
	}
	
	public virtual void Update ()
	{
	
	}
}
