/*
 * Drives a car toward a chain of waypoints, or toward a chase point when PerseguirPlayer is set,
 * by turning the target's position into steering and throttle inputs. Update computes inputSteer
 * and inputTorque through NavigateTowardsWaypoint and also sets drag and engine pitch. FixedUpdate
 * then applies those inputs to the four WheelColliders. A stall timer shared by
 * NavigateTowardsWaypoint and DesatascarVehiculo reverses the car for two seconds once it has been
 * nearly still for two seconds. The shadow is shown only while all four wheels touch ground.
 */
using System;
using UnityEngine;

[Serializable]
public class AICar_Script : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;

	public WheelCollider FrontRightWheel;

	public WheelCollider BackLeftWheel;

	public WheelCollider BackRightWheel;

	private WheelHit GroundHitRuedaDelanteraDerecha;

	private WheelHit GroundHitRuedaDelanteraIzquierda;

	private WheelHit GroundHitRuedaTraseraDerecha;

	private WheelHit GroundHitRuedaTraseraIzquierda;

	public float CentroDeMasa;

	/// <summary>
	/// Speed is divided by this to get drag, so it must be nonzero; with 100, a speed of 50 gives
	/// drag 0.5.
	/// </summary>
	public float DivisorDrag;

	public float EngineTorque;

	public float GiroMaximo;

	private float inputSteer;

	private float inputTorque;

	private float EngineTorqueInicial;

	/// <summary>
	/// Seconds spent below speed 1; once above 2 it triggers the reverse manoeuvre.
	/// </summary>
	private float TiempoParado;

	/// <summary>
	/// Seconds of reversing in the current unstick cycle; reset to 0 together with TiempoParado
	/// after 2 seconds.
	/// </summary>
	private float TiempoDesatascar;

	private GameObject ObjetoWayPoint;

	public DirectionalWaypoint ActiveWaypoint;

	/// <summary>
	/// Within this distance of the active waypoint, the car moves on to the next one.
	/// </summary>
	private float DistanciaMinimaPunto;

	/// <summary>
	/// Within this distance of the active waypoint, throttle drops to 0.2.
	/// </summary>
	private float DistanciaFrenado;

	public string WaypointString;

	public GameObject Shadow;

	public bool PerseguirPlayer;

	private GameObject PuntoPerseguirPlayer;

	public AICar_Script()
	{
		DistanciaMinimaPunto = 50f;
		DistanciaFrenado = 100f;
	}

	public virtual void Awake()
	{
		// WaypointString must name a scene object that holds a DirectionalWaypoint.
		ObjetoWayPoint = GameObject.Find(WaypointString);
		ActiveWaypoint = (DirectionalWaypoint)ObjetoWayPoint.GetComponent("DirectionalWaypoint");
	}

	public virtual void Start()
	{
		EngineTorqueInicial = EngineTorque;
		Vector3 vector = rigidbody.centerOfMass;
		vector.y = CentroDeMasa;
		rigidbody.centerOfMass = vector;
		// Looked up by name; if it is absent, NavigateTowardsWaypoint falls back to waypoints even
		// when PerseguirPlayer is set.
		PuntoPerseguirPlayer = GameObject.Find("PuntoPersecucion");
	}

	public virtual void FixedUpdate()
	{
		FrontLeftWheel.motorTorque = EngineTorque * inputTorque;
		FrontRightWheel.motorTorque = EngineTorque * inputTorque;
		BackLeftWheel.motorTorque = EngineTorque * inputTorque;
		BackRightWheel.motorTorque = EngineTorque * inputTorque;
		// Steering lock shrinks with speed: GiroMaximo below 100, 6 degrees up to 160, and 4
		// degrees above that.
		if (rigidbody.velocity.magnitude < 100f)
		{
			FrontLeftWheel.steerAngle = GiroMaximo * inputSteer;
			FrontRightWheel.steerAngle = GiroMaximo * inputSteer;
		}
		else if (rigidbody.velocity.magnitude < 160f)
		{
			FrontLeftWheel.steerAngle = 6f * inputSteer;
			FrontRightWheel.steerAngle = 6f * inputSteer;
		}
		else
		{
			FrontLeftWheel.steerAngle = 4f * inputSteer;
			FrontRightWheel.steerAngle = 4f * inputSteer;
		}
		if (Shadow)
		{
			ManejadorShadowIA();
		}
	}

	public virtual void Update()
	{
		rigidbody.drag = rigidbody.velocity.magnitude / DivisorDrag;
		NavigateTowardsWaypoint();
		// Pitch follows the front-right wheel's rpm: 1000 rpm gives 0.7, while 4000 rpm gives 2.2,
		// which is clamped to 2.
		audio.pitch = Mathf.Abs(FrontRightWheel.rpm / 2000f) + 0.2f;
		if (audio.pitch > 2f)
		{
			audio.pitch = 2f;
		}
	}

	public virtual void NavigateTowardsWaypoint()
	{
		Vector3 vector;
		if (PerseguirPlayer && PuntoPerseguirPlayer != null)
		{
			// The target is lifted to the car's own height so it is compared in the horizontal
			// plane; local x is the sideways offset and z is ahead or behind.
			vector = transform.InverseTransformPoint(new Vector3(PuntoPerseguirPlayer.transform.position.x, transform.position.y, PuntoPerseguirPlayer.transform.position.z));
		}
		else
		{
			vector = transform.InverseTransformPoint(new Vector3(ActiveWaypoint.transform.position.x, transform.position.y, ActiveWaypoint.transform.position.z));
		}
		// Time below speed 1 accumulates; moving again resets it, except during an unstick cycle.
		if (Mathf.Abs(rigidbody.velocity.magnitude) < 1f)
		{
			TiempoParado += Time.deltaTime;
		}
		else if (TiempoParado <= 2f)
		{
			TiempoParado = 0f;
		}
		if (TiempoParado > 2f)
		{
			DesatascarVehiculo();
			return;
		}
		// When the target is behind, the car uses full throttle and inputSteer 2, twice the normal
		// lock, to turn around toward one fixed side.
		if (vector.z < 0f)
		{
			inputSteer = 2f;
			inputTorque = 1f;
		}
		else
		{
			// Steering is the sine of the angle to the target: 10 to the right and 10 ahead gives
			// about 0.71.
			inputSteer = vector.x / vector.magnitude;
			// Braking distance is measured to the active waypoint even while chasing the player.
			if (ActiveWaypoint.CalculateDistance(transform.position) < DistanciaFrenado)
			{
				inputTorque = 0.2f;
			}
			else
			{
				inputTorque = 1f;
			}
		}
		if (ActiveWaypoint.CalculateDistance(transform.position) < DistanciaMinimaPunto)
		{
			ActiveWaypoint = ActiveWaypoint.CalculateTargetPosition(transform.position, DistanciaMinimaPunto);
		}
	}

	public virtual void DesatascarVehiculo()
	{
		if (TiempoDesatascar < 2f)
		{
			TiempoDesatascar += Time.deltaTime;
			inputTorque = -1f;
			inputSteer = 0f;
			if (TiempoDesatascar >= 2f)
			{
				TiempoParado = 0f;
				TiempoDesatascar = 0f;
			}
		}
	}

	public virtual void ManejadorShadowIA()
	{
		// The || stops at the first wheel without contact, so hits for the later wheels are not
		// refreshed that frame.
		if (!FrontRightWheel.GetGroundHit(out GroundHitRuedaDelanteraDerecha) || !FrontLeftWheel.GetGroundHit(out GroundHitRuedaDelanteraIzquierda) || !BackRightWheel.GetGroundHit(out GroundHitRuedaTraseraDerecha) || !BackLeftWheel.GetGroundHit(out GroundHitRuedaTraseraIzquierda))
		{
			Shadow.SetActive(false);
		}
		else
		{
			Shadow.SetActive(true);
		}
	}
}
