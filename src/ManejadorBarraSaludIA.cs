using UnityEngine;

[System.Serializable] public class ManejadorBarraSaludIA : MonoBehaviour
{
	//PROPIABLES PRIVADAS
	private DamageManager ScriptDamageManager;
	//-------
	
	//PROPIABLES PUBLICAS
	public GameObject BarraSalud;
	/// <summary>
	/// Divisor turns HP into bar width; for example, a truck with 2000 HP and divisor 20 gives a
	/// width of 100.
	/// </summary>
	private float Divisor =  1;
	public bool Restaurando =  true;	// controla si se resturan los valores por defecto
	//-------
	
	//FUNCIONES
	public virtual void Start()
	{
		ScriptDamageManager = (DamageManager)GetComponent(typeof(DamageManager));
		
		// This compares the tag with a clone name, so cars keep the default divisor of 1.
		if(gameObject.tag == "PlayerCarIA(Clone)")		// Coche
		Divisor = 1;
		else if(gameObject.tag == "PlayerTruckIA") 										// Camión
		Divisor = 20;

	}
	
	public virtual void Update ()
	{
	//RECIBIR LA SALUD DEL ENEMIGO
			if(Restaurando == true)
			{
			// On the first frame the HP is set before any bar is drawn.
			if(gameObject.name == "PlayerCarIA(Clone)")
			ScriptDamageManager.HP = 30;
			else if(gameObject.tag == "PlayerTruckIA")
			ScriptDamageManager.HP = 2000;
				
			Restaurando = false;
			}
			else
			{
			// HP divided by Divisor is an int over a float, so the result is a float width.
			BarraSalud.transform.localScale = new Vector3(ScriptDamageManager.HP / Divisor, BarraSalud.transform.localScale.y, BarraSalud.transform.localScale.z);
			}
	}
}
