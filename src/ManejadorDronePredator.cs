/*
 * Spawns a ray and a missile together at a random point: first on the first frame, since Tiempo
 * starts at zero, then after every wait of 5 to 9 whole seconds.
 */
using UnityEngine;

[System.Serializable] public class ManejadorDronePredator : MonoBehaviour
{
	// PROPIABLES PUBLICAS
	public GameObject Misil;
	public GameObject Rayo;
	public GameObject[] PuntosInstanciarBombas;
	private float Tiempo;
	private float Retardo = 5;
	// ----------
	
	// FUNCIONES
	public virtual void Update ()
	{
		if(Time.time > Tiempo)
		{
		// Integer Random.Range excludes 5, so only spawn points 0 to 4 are used.
		GameObject PuntoInstanciar = PuntosInstanciarBombas[Random.Range(0,5)];
		
		Instantiate(Rayo,PuntoInstanciar.transform.position,PuntoInstanciar.transform.rotation);
		Instantiate(Misil,PuntoInstanciar.transform.position,PuntoInstanciar.transform.rotation);
		
		Retardo = Random.Range(5,10);
		Tiempo = Retardo + Time.time;
		}
	}
}
