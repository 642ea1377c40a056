/*
 * Creates a pool of ten inactive smoke objects at load, each placed at this object's position and
 * rotation.
 */
using UnityEngine;

public class PoolHumo : MonoBehaviour
{
	public GameObject PrefabHumo;
	private GameObject Humo;	
	public GameObject[] ArrayHumos;
	
	
	public void  Awake ()
	{	
		ArrayHumos = new GameObject[10];
		for (int i=0; i<this.ArrayHumos.Length; i++) {		
			this.ArrayHumos [i] = (GameObject)Instantiate (PrefabHumo, this.transform.position, this.transform.rotation);
			// Parenting makes the pooled smoke follow this object.
			this.ArrayHumos [i].transform.parent = this.transform;
			this.ArrayHumos [i].SetActive (false);
		}
	}
}
