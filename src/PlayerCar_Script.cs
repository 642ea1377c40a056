/*
 * Reads the control scheme once in Awake, hides the other scheme's buttons, and then turns touches
 * (and tilt) into inputTorque and inputSteer in Update, which FixedUpdate hands to the wheel
 * colliders. The two fields are the only link between frame input and physics steps, so the wheels
 * keep the last frame's values until Update writes again.
 */
using System;
using UnityEngine;

/// <summary>
/// The player's car: drives all four wheels, like AICar_Script, from the touch controls that
/// Switch_Torreta_Player shows and hides. With "Control" = "Buttons" (the default) the accelerator,
/// brake, left and right buttons; with "Accelerometer" the right half accelerates, the left half
/// brakes and the tilt steers.
/// </summary>
[Serializable]
public class PlayerCar_Script : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;

	public WheelCollider FrontRightWheel;

	public WheelCollider BackLeftWheel;

	public WheelCollider BackRightWheel;

	public float EngineTorque;

	public float GiroMaximo;

	private float inputSteer;

	private float inputTorque;

	private string Control;

	private GUITexture ImagenBotonACELERADOR;

	private GUITexture ImagenBotonFRENAR;

	private GUITexture ImagenBotonIZQUIERDA;

	private GUITexture ImagenBotonDERECHA;

	private GUITexture ImagenBotonMitadIzquierda;

	private GUITexture ImagenBotonMitadDerecha;

	public virtual void Awake()
	{
		// Any stored value other than "Accelerometer" falls through to button mode.
		Control = PlayerPrefs.GetString("Control", "Buttons");
		// Each of these six objects must be active when Awake runs, since GameObject.Find does not
		// return inactive objects.
		ImagenBotonACELERADOR = (GUITexture)GameObject.Find("BotonACELERADOR").GetComponent(typeof(GUITexture));
		ImagenBotonFRENAR = (GUITexture)GameObject.Find("BotonFRENAR").GetComponent(typeof(GUITexture));
		ImagenBotonIZQUIERDA = (GUITexture)GameObject.Find("BotonIZQUIERDA").GetComponent(typeof(GUITexture));
		ImagenBotonDERECHA = (GUITexture)GameObject.Find("BotonDERECHA").GetComponent(typeof(GUITexture));
		ImagenBotonMitadIzquierda = (GUITexture)GameObject.Find("BotonMitadIzquierda").GetComponent(typeof(GUITexture));
		ImagenBotonMitadDerecha = (GUITexture)GameObject.Find("BotonMitadDerecha").GetComponent(typeof(GUITexture));
		// Only the chosen scheme's controls stay on screen.
		bool Botones = Control != "Accelerometer";
		ImagenBotonACELERADOR.gameObject.SetActive(Botones);
		ImagenBotonFRENAR.gameObject.SetActive(Botones);
		ImagenBotonIZQUIERDA.gameObject.SetActive(Botones);
		ImagenBotonDERECHA.gameObject.SetActive(Botones);
		ImagenBotonMitadIzquierda.gameObject.SetActive(!Botones);
		ImagenBotonMitadDerecha.gameObject.SetActive(!Botones);
	}

	public virtual void Start()
	{
		// The same centre of mass that Switch_Torreta_Player restores after turret mode.
		Vector3 CentroMasa = rigidbody.centerOfMass;
		CentroMasa.y = -1.35f;
		rigidbody.centerOfMass = CentroMasa;
	}

	public virtual void Update()
	{
		// Cleared every frame, so lifting every finger leaves no torque and straight wheels.
		inputTorque = 0f;
		inputSteer = 0f;
		// Each touch sets at most one input, so accelerating while steering needs two fingers. A
		// later touch overwrites an earlier one: a touch on the accelerator, then one on the
		// brake, leaves -1.
		for (int i = 0; i < Input.touchCount; i++)
		{
			Vector2 Posicion = Input.GetTouch(i).position;
			if (Control == "Accelerometer")
			{
				if (ImagenBotonMitadDerecha.HitTest(Posicion))
				{
					inputTorque = 1f;
				}
				else if (ImagenBotonMitadIzquierda.HitTest(Posicion))
				{
					inputTorque = -1f;
				}
			}
			else if (ImagenBotonACELERADOR.HitTest(Posicion))
			{
				inputTorque = 1f;
			}
			else if (ImagenBotonFRENAR.HitTest(Posicion))
			{
				inputTorque = -1f;
			}
			else if (ImagenBotonIZQUIERDA.HitTest(Posicion))
			{
				inputSteer = -1f;
			}
			else if (ImagenBotonDERECHA.HitTest(Posicion))
			{
				inputSteer = 1f;
			}
		}
		if (Control == "Accelerometer")
		{
			// Tilt is doubled, so half the sensor's range already gives full lock: x 0.3 gives
			// 0.6, and x 0.7 gives 1.4, clamped to 1.
			inputSteer = Mathf.Clamp(Input.acceleration.x * 2f, -1f, 1f);
		}
	}

	public virtual void FixedUpdate()
	{
		// All four wheels get the same torque, e.g. EngineTorque 600 at input -1 gives -600 each.
		// Only the front pair steers, up to GiroMaximo degrees.
		FrontLeftWheel.motorTorque = EngineTorque * inputTorque;
		FrontRightWheel.motorTorque = EngineTorque * inputTorque;
		BackLeftWheel.motorTorque = EngineTorque * inputTorque;
		BackRightWheel.motorTorque = EngineTorque * inputTorque;
		FrontLeftWheel.steerAngle = GiroMaximo * inputSteer;
		FrontRightWheel.steerAngle = GiroMaximo * inputSteer;
	}
}
