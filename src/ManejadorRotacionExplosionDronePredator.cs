/*
 * Drone explosion that lives two seconds and drops DecallExplosion just above ground level below
 * itself on spawn. It grows on all axes and spins about the vertical axis at 50 degrees per
 * second, to the left or right as RotacionIzquierda selects.
 */
using UnityEngine;

[System.Serializable] public class ManejadorRotacionExplosionDronePredator : MonoBehaviour
{
	//PROPIABLES PUBLICAS
	public bool RotacionIzquierda;
	public int MaximoSize;
	private int ValorAumento =  50;
	public GameObject DecallExplosion;
	//-----------
	
	//FUNCIONES
	public virtual void Start ()
	{
		Destroy(gameObject,2);
		Instantiate(DecallExplosion,new Vector3(transform.position.x,0.1f,transform.position.z),Quaternion.identity);	
	}
	
	public virtual void Update ()
	{
	// Growth is 100 units per second below scale 10 and stops at MaximoSize. In between it keeps
	// its last rate, so the initial 50 applies only if the object spawns between 10 and
	// MaximoSize.
	if(transform.localScale.x < 10)
	ValorAumento = 100;
	else if(transform.localScale.x >= MaximoSize)
	ValorAumento = 0;
		
		
	transform.localScale = new Vector3(transform.localScale.x + (ValorAumento * Time.deltaTime), transform.localScale.y, transform.localScale.z);
	transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + (ValorAumento * Time.deltaTime), transform.localScale.z);
	transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z + (ValorAumento * Time.deltaTime));

	
		if(RotacionIzquierda == true)
		{	
		transform.Rotate(Vector3.up * 50 * Time.deltaTime);
		}
		else
		transform.Rotate(-Vector3.up * 50 * Time.deltaTime);
	}
}
