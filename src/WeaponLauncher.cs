/*
 * Fires pooled bullets while a touch is on the on-screen fire button, at most one shot per
 * FireRate seconds. Start picks the muzzle-flash material, builds a pool of eight inactive bullets
 * under the firing point, and sets their damage from the selected car. Each frame, Update hides
 * the flash once its window ends, hit-tests touches, and calls Shoot. Shoot reuses the first
 * inactive bullet and shows the flash for a third of the fire interval.
 */
using System;
using UnityEngine;

[Serializable]
public class WeaponLauncher : MonoBehaviour
{
	public float FireRate;

	private float FlashRate;

	private float NextFireTime;

	private float NextFlashTime;

	private GameObject PuntoDisparo;

	public GameObject PrefabBullet;

	private GameObject ObjetoBullet;

	private GameObject[] ArrayBullets;

	private GameObject Flash;

	private GameObject Flash_2;

	public bool FlashActivo;

	private GUITexture ImagenBotonDISPARO;

	private bool BotonDisparoPulsado;

	private bool Disparar;

	public Material MaterialLaser;

	public Material MaterialPlasma;

	public Material MaterialOriginalFlash;

	public virtual void Awake()
	{
		ImagenBotonDISPARO = (GUITexture)GameObject.Find("ControlDISPARO").GetComponent(typeof(GUITexture));
		// The flashes and the firing point are found by scene path, not under this object.
		Flash = GameObject.Find("Armas/Flashes/Flash");
		Flash_2 = GameObject.Find("Armas/Flashes/Flash_2");
		PuntoDisparo = GameObject.Find("Armas/PuntoDisparo");
	}

	public virtual void Start()
	{
		EstablecerFlash();
		NextFireTime = 0;
		if (FlashActivo)
		{
			Flash.renderer.enabled = false;
			Flash_2.renderer.enabled = false;
		}
		// With FireRate 0.3, the flash stays visible for about 0.1 seconds after a shot.
		FlashRate = FireRate / 3;
		// The pool must exist before EstablecerDamageBullets walks through it.
		InstanciarBulletsPool();
		EstablecerDamageBullets();
	}

	public virtual void Update()
	{
		if (FlashActivo && Time.time > NextFlashTime)
		{
			Flash.renderer.enabled = false;
			Flash_2.renderer.enabled = false;
		}
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (ImagenBotonDISPARO.HitTest(Input.GetTouch(i).position))
			{
				BotonDisparoPulsado = true;
				Disparar = true;
			}
		}
		if (Disparar && BotonDisparoPulsado)
		{
			Shoot();
		}
		// Cleared every frame, so firing continues only while some touch is over the button.
		BotonDisparoPulsado = false;
	}

	public virtual void Shoot()
	{
		if (Time.time > NextFlashTime)
		{
			NextFlashTime = FlashRate + Time.time;
		}
		if (Time.time > NextFireTime)
		{
			ActivarBullet();
			if (FlashActivo)
			{
				Flash.renderer.enabled = true;
				Flash_2.renderer.enabled = true;
			}
			// The cooldown advances even when ActivarBullet finds no free bullet, that is, when
			// all eight are active.
			NextFireTime = Time.time + FireRate;
		}
	}

	public virtual void ActivarBullet()
	{
		for (int i = 0; i < ArrayBullets.Length; i++)
		{
			if (!ArrayBullets[i].activeSelf)
			{
				ObjetoBullet = ArrayBullets[i];
				((Bullet)ObjetoBullet.GetComponent(typeof(Bullet))).TiempoDesactivar = ((Bullet)ObjetoBullet.GetComponent(typeof(Bullet))).Lifetime + Time.time;
				ObjetoBullet.SetActive(true);
				((Bullet)ObjetoBullet.GetComponent(typeof(Bullet))).EstablecerVelocidadBullet();
				break;
			}
		}
	}

	public virtual void EstablecerFlash()
	{
		// Material is chosen by this object's name; any other name gets the default flash.
		if (gameObject.name == "Weapon_2_Simple" || gameObject.name == "Weapon_2_Doble")
		{
			Flash.renderer.material = MaterialLaser;
			Flash_2.renderer.material = MaterialLaser;
		}
		else if (gameObject.name == "Weapon_3_Simple" || gameObject.name == "Weapon_3_Doble")
		{
			Flash.renderer.material = MaterialPlasma;
			Flash_2.renderer.material = MaterialPlasma;
		}
		else
		{
			Flash.renderer.material = MaterialOriginalFlash;
			Flash_2.renderer.material = MaterialOriginalFlash;
		}
	}

	public virtual void InstanciarBulletsPool()
	{
		ArrayBullets = new GameObject[8];
		for (int i = 0; i < ArrayBullets.Length; i++)
		{
			ArrayBullets[i] = (GameObject)Instantiate(PrefabBullet, PuntoDisparo.transform.position, PuntoDisparo.transform.rotation);
			ArrayBullets[i].transform.parent = PuntoDisparo.transform;
			ArrayBullets[i].SetActive(false);
		}
	}

	public virtual void EstablecerDamageBullets()
	{
		for (int i = 0; i < ArrayBullets.Length; i++)
		{
			// Car index bands: below 5 gives force 3, 5 to 9 gives 4, 10 to 17 gives 5, and 18 or
			// 19 gives 6; 20 or more leaves the prefab's value.
			if (VariablesGlobales.CocheSeleccionado < 5)
			{
				((Damage)ArrayBullets[i].GetComponent(typeof(Damage))).Fuerza = 3;
			}
			else if (VariablesGlobales.CocheSeleccionado > 4 && VariablesGlobales.CocheSeleccionado < 10)
			{
				((Damage)ArrayBullets[i].GetComponent(typeof(Damage))).Fuerza = 4;
			}
			else if (VariablesGlobales.CocheSeleccionado > 9 && VariablesGlobales.CocheSeleccionado < 18)
			{
				((Damage)ArrayBullets[i].GetComponent(typeof(Damage))).Fuerza = 5;
			}
			else if (VariablesGlobales.CocheSeleccionado > 7 && VariablesGlobales.CocheSeleccionado < 20)
			{
				((Damage)ArrayBullets[i].GetComponent(typeof(Damage))).Fuerza = 6;
			}
		}
	}
}
