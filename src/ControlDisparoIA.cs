/*
 * Enemy gun that keeps a pool of eight bullets under PuntoDisparo. It fires at the object tagged
 * Player while that object is closer than shootRange and less than shootAngle degrees off the
 * forward axis. Start finds the player, builds the pool and holds off the first shot for five
 * seconds. Update measures range and angle, FireEnemy keeps shots RatioDeDisparo seconds apart,
 * and ActivarBullet reuses an idle pooled bullet.
 */
using UnityEngine;

[System.Serializable] public class ControlDisparoIA : MonoBehaviour
{
	//---------------------
	//PROPIABLES PUBLICAS
	public float  shootRange = 15.0f;
	public float  shootAngle = 4.0f;
	public GameObject PuntoDisparo;
	public float RatioDeDisparo;
	//---------
	
	
	//---------------------
	//PROPIABLES PRIVADAS
	float distance;
	Vector3 forward;
	Vector3 targetDirection;
	float angle;
	private GameObject CloneFire;
	public GameObject PrefabBullet;
	private GameObject ObjetoBullet;
	private GameObject[] ArrayBullets;
	private float NextFireTime;
	private GameObject Player; 
	//---------	
	
	//-------
	//FUNCIONES
	public virtual void Start () 
	{
	Player = GameObject.FindGameObjectWithTag("Player");	
	InstanciarBulletsPool();	
	NextFireTime = Time.time + 5;	
	}
	
	public virtual void Update () 
	{
		if(Player != null)
		{
			// distancia del objeto enemigo al target
			distance = Vector3.Distance(transform.position, Player.transform.position);
					
			// dirección de este objeto
			forward = transform.TransformDirection(Vector3.forward);
 
			//dirección que apunta hacia el objetivo
			targetDirection = Player.transform.position - transform.position;
			// Only the target direction is flattened, so a player 3 units higher is judged by its
			// horizontal bearing alone.
			targetDirection.y = 0;
 
			//angulo entre las direcciones
			angle = Vector3.Angle(targetDirection, forward);
	
 
			//comprobar si a disparar
			if(distance < shootRange && angle < shootAngle)
			FireEnemy();
		
		}
	}
	
	public virtual void FireEnemy ()
	{
		if(Time.time > NextFireTime)
		{
		ActivarBullet();	
		// The cooldown restarts even when ActivarBullet finds no idle bullet among the eight.
		NextFireTime = Time.time + RatioDeDisparo;
		}
	}
	
	public virtual void ActivarBullet ()
	{
		for(int i=0; i<ArrayBullets.Length;i++)
		{
		  if(ArrayBullets[i].activeSelf == false)
		  {
			  ObjetoBullet = ArrayBullets[i];
			  ((Bullet)ObjetoBullet.GetComponent(typeof(Bullet))).TiempoDesactivar = ((Bullet)ObjetoBullet.GetComponent(typeof(Bullet))).Lifetime + Time.time;
			  ObjetoBullet.transform.LookAt(Player.transform.position);
			  ObjetoBullet.SetActive(true);
		      ((Bullet)ObjetoBullet.GetComponent(typeof(Bullet))).EstablecerVelocidadBullet();
		      break;
		   }
		}
	}
	
	public virtual void InstanciarBulletsPool ()
	{
	ArrayBullets = new GameObject[8];
	for(int i=0; i<ArrayBullets.Length;i++)
	{
	ArrayBullets[i] = (GameObject)Instantiate(PrefabBullet,PuntoDisparo.transform.position,PuntoDisparo.transform.rotation);	
	// Parenting makes PuntoDisparo the return point, because Bullet reads its parent in Start.
	ArrayBullets[i].transform.parent = PuntoDisparo.transform;
	ArrayBullets[i].SetActive(false);
	}
	}
	
}
