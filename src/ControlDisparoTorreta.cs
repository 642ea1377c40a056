/*
 * Turret muzzle effect. While the Player is within 500 units, every FireRate seconds it plays a
 * sound and shows BulletTorreta and ExplosionBulletTorreta. A faster timer of a third of FireRate
 * hides BulletTorreta again. Out of range, both objects are hidden.
 */
using UnityEngine;

[System.Serializable] public class ControlDisparoTorreta : MonoBehaviour
{
	//PROPIABLES PUBLICAS
	public GameObject BulletTorreta;
	public GameObject ExplosionBulletTorreta;
	public float FireRate;
    //-------
    
	
	
	 //PROPIABLES PRIVADAS
	private float FlashRate;
	private float NextFireTime;
	private float NextFlashTime;
	private AudioSource SoundDisparoTorreta;
	private GameObject Player; 
	//-------
	
	//FUNCIONES
    public virtual void Start ()
    {
    	
    FlashRate = FireRate/3;
    SoundDisparoTorreta = (AudioSource)GetComponent(typeof(AudioSource));
    Player = GameObject.FindGameObjectWithTag("Player");	
    }
        
    public virtual void Update ()
    {
    	
    	if(Player != null)
		{
    	if(Vector3.Distance(Player.transform.position,transform.position)<500)
        Shoot();	
        else
        {
       	BulletTorreta.SetActive(false);
       	ExplosionBulletTorreta.SetActive(false);
        }
		}
    }
    
    public virtual void Shoot ()
    {
    	if(Time.time > NextFlashTime)
    	{
    		// With FireRate 3, the bullet object is switched off every 1 second, so it stays
    		// visible for at most about a second of each 3-second cycle.
    		NextFlashTime = FlashRate + Time.time;
    		BulletTorreta.SetActive(false);
    	}
    	
    	if(Time.time > NextFireTime)
    	{ 	   	
    	SoundDisparoTorreta.PlayOneShot(SoundDisparoTorreta.clip);
    	
    	if(BulletTorreta.activeSelf == false)
    	{
    	BulletTorreta.SetActive(true);
    	ExplosionBulletTorreta.SetActive(true);
    	}
    	NextFireTime = Time.time + FireRate;
    	}
    }
}
