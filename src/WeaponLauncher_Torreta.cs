/*
 * Turret weapon that fires pooled bullets while a touch is on the fire button, with the same
 * cooldown and flash timing as the vehicle launcher plus a recoil wobble on the weapon mesh. Start
 * records the mesh's resting local position, disables the flash light, and builds eight inactive
 * bullets under PuntoDisparo. Each frame the button is held, Update calls Shoot and then
 * EjecutarRetroceso.
 */
using System;
using UnityEngine;

[Serializable]
public class WeaponLauncher_Torreta : MonoBehaviour
{
	public float FireRate;

	private float FlashRate;

	private float NextFireTime;

	private float NextFlashTime;

	private float ModificadorPuntoDisparo;

	public GameObject PuntoDisparo;

	public GameObject PrefabBullet;

	private GameObject ObjetoBullet;

	private GameObject[] ArrayBullets;

	public GameObject Flash;

	public GameObject Flash_2;

	public GameObject LuzFlash;

	public bool FlashActivo;

	private GUITexture ImagenBotonDISPARO;

	private bool BotonDisparoPulsado;

	private bool Disparar;

	public GameObject MeshArmaRetroceso;

	public float SpeedRetroceso;

	private Vector3 PosicionInicialArma;

	public Material MaterialLaser;

	public Material MaterialPlasma;

	public Material MaterialOriginalFlash;

	public WeaponLauncher_Torreta()
	{
		PosicionInicialArma = Vector3.zero;
	}

	public virtual void Awake()
	{
		ImagenBotonDISPARO = (GUITexture)GameObject.Find("ControlDISPARO").GetComponent(typeof(GUITexture));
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
		LuzFlash.light.enabled = false;
		FlashRate = FireRate / 3;
		// Recoil oscillates around this x, so it must be read before any call to
		// EjecutarRetroceso.
		PosicionInicialArma = MeshArmaRetroceso.transform.localPosition;
		// Bullets are parented to the firing point, so they start at its position and rotation.
		ArrayBullets = new GameObject[8];
		for (int i = 0; i < ArrayBullets.Length; i++)
		{
			ArrayBullets[i] = (GameObject)Instantiate(PrefabBullet, PuntoDisparo.transform.position, PuntoDisparo.transform.rotation);
			ArrayBullets[i].transform.parent = PuntoDisparo.transform;
			ArrayBullets[i].SetActive(false);
		}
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
			EjecutarRetroceso();
		}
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
			NextFireTime = Time.time + FireRate;
		}
	}

	public virtual void EjecutarRetroceso()
	{
		Vector3 vector = MeshArmaRetroceso.transform.localPosition;
		// The sine keeps x within 0.00015 of the rest position, and SpeedRetroceso sets how fast
		// it swings.
		vector.x = Mathf.Sin(Time.time * SpeedRetroceso) * 0.00015f + PosicionInicialArma.x;
		MeshArmaRetroceso.transform.localPosition = vector;
	}

	public virtual void ActivarBullet()
	{
		for (int i = 0; i < ArrayBullets.Length; i++)
		{
			// The first inactive bullet is reused; if all eight are active, no bullet fires.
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
		// The turret always uses the default flash material.
		Flash.renderer.material = MaterialOriginalFlash;
		Flash_2.renderer.material = MaterialOriginalFlash;
	}
}
