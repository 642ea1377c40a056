/*
 * Shrinks the ray by 10 units per second on every axis, so a ray spawned at scale 3 is gone after
 * 0.3 seconds.
 */
using UnityEngine;

[System.Serializable] public class ManejadorRayoDronePredator : MonoBehaviour
{
    public virtual void Start()
    {
     	
    }

    public virtual void Update()
    {
    	// Scaling by Time.deltaTime keeps the shrink rate the same at any frame rate.
    	transform.localScale = new Vector3(transform.localScale.x - (10 * Time.deltaTime), transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - (10 * Time.deltaTime), transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z - (10 * Time.deltaTime));
		// Once it has shrunk to nothing, the ray is removed.
		if (transform.localScale.x <= 0) Destroy(gameObject);
    }
}
