// Stand-in for the Unity 4 engine's physics (PhysX), kept plain: box colliders, bodies that move
// by their velocity, a body with WheelColliders driven as a plain car, overlap events,
// OverlapSphere and Raycast. No collision response and no friction model.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		static int contador;
		[NonSerialized] internal readonly int id = ++contador;
		[NonSerialized] internal int indice;
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>The box, in the object's local units, around its transform.</summary>
		public Vector3 size = Vector3.one;
		public Vector3 center;

		public Rigidbody attachedRigidbody { get { return Physics.Cuerpo(transform); } }

		/// <summary>
		/// Gives the axis-aligned box around the rotated box, so a turned collider overlaps, is hit
		/// by rays and is found by OverlapSphere as that larger box, unlike PhysX, which tests the
		/// oriented shape.
		/// </summary>
		internal void Caja(out Vector3 min, out Vector3 max)
		{
			Vector3 c = transform.TransformPoint(center), m = Vector3.Scale(size, transform.lossyScale) * 0.5f;
			Quaternion q = transform.rotation;
			Vector3 ex = q * new Vector3(m.x, 0, 0), ey = q * new Vector3(0, m.y, 0), ez = q * new Vector3(0, 0, m.z);
			Vector3 h = new Vector3(Math.Abs(ex.x) + Math.Abs(ey.x) + Math.Abs(ez.x), Math.Abs(ex.y) + Math.Abs(ey.y) + Math.Abs(ez.y), Math.Abs(ex.z) + Math.Abs(ey.z) + Math.Abs(ez.z));
			min = c - h;
			max = c + h;
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		public float drag;
		public Vector3 centerOfMass;
		public bool useGravity = true;
		public bool isKinematic;

		/// <summary>Plain push: the velocity changes by force/mass, fading out to the radius.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 dir = transform.position - explosionPosition;
			float f = explosionRadius > 0 ? Mathf.Clamp(1 - dir.magnitude / explosionRadius, 0, 1) : 1;
			dir.y += upwardsModifier;
			velocity = velocity + dir.normalized * (explosionForce * f / mass);
		}
	}

	public struct WheelHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public class WheelCollider : Component
	{
		public float radius = 0.5f;
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float rpm { get; internal set; }

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit();
			RaycastHit r;
			Rigidbody propio = Physics.Cuerpo(transform);
			// The ground counts only within radius plus a fixed 0.3 straight down from the wheel,
			// where Unity's WheelCollider uses its own suspension distance.
			if (!Physics.Lanzar(new Ray(transform.position, -Vector3.up), out r, radius + 0.3f, propio)) return false;
			hit.collider = r.collider;
			hit.point = r.point;
			return true;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
		public ContactPoint[] contacts { get; internal set; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>
		/// Fixed here, while Unity's Physics.gravity is a property that scripts can set.
		/// </summary>
		public static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static readonly HashSet<long> solapes = new HashSet<long>();
		internal static bool sucio = true;
		static List<Collider> cajas;
		static Vector3[] minimos, maximos;
		static Rigidbody[] cuerpos;

		/// <summary>The active boxes and their bodies, measured once a frame and again after the step.</summary>
		static List<Collider> Cajas()
		{
			if (!sucio) return cajas.FindAll(c => !c.destruido && c.enabled && c.gameObject.activeInHierarchy);
			sucio = false;
			cajas = Activos<Collider>();
			minimos = new Vector3[cajas.Count];
			maximos = new Vector3[cajas.Count];
			cuerpos = new Rigidbody[cajas.Count];
			for (int i = 0; i < cajas.Count; i++)
			{
				cajas[i].Caja(out minimos[i], out maximos[i]);
				cajas[i].indice = i;
				cuerpos[i] = cajas[i].attachedRigidbody;
			}
			return cajas;
		}

		internal static Rigidbody Cuerpo(Transform t)
		{
			for (; t != null; t = t.parent)
			{
				Rigidbody rb = (Rigidbody)t.gameObject.GetComponent(typeof(Rigidbody));
				if (rb) return rb;
			}
			return null;
		}

		static List<T> Activos<T>() where T : Component
		{
			List<T> lista = new List<T>();
			foreach (GameObject go in Motor.Escena())
				foreach (Component c in go.componentes)
					if (c is T && !c.destruido && (!(c is Collider) || ((Collider)(object)c).enabled)) lista.Add((T)c);
			return lista;
		}

		internal static void Paso(float dt)
		{
			List<WheelCollider> todas = Activos<WheelCollider>();
			foreach (Rigidbody rb in Activos<Rigidbody>())
			{
				if (rb.isKinematic) continue;
				List<WheelCollider> ruedas = todas.FindAll(w => Cuerpo(w.transform) == rb);
				if (ruedas.Count > 0) Coche(rb, ruedas, dt);
				else if (rb.useGravity) rb.velocity = rb.velocity + gravity * dt;
				rb.velocity = rb.velocity * Math.Max(0f, 1f - rb.drag * dt);
				rb.transform.position = rb.transform.position + rb.velocity * dt;
			}
			sucio = true;
			Cajas();
			// An overlap raises OnTriggerEnter or OnCollisionEnter once when it begins; no Stay or
			// Exit message follows and the bodies are not pushed apart, unlike Unity.
			HashSet<long> ahora = new HashSet<long>();
			List<Collider[]> nuevos = new List<Collider[]>();
			for (int i = 0; i < cajas.Count; i++)
				for (int j = i + 1; j < cajas.Count; j++)
				{
					Collider a = cajas[i], b = cajas[j];
					Rigidbody ra = cuerpos[i], rb = cuerpos[j];
					if (((object)ra == null && (object)rb == null) || (object)ra == rb || !Solapan(i, j)) continue;
					long clave = Math.Min(a.id, b.id) * 1000000L + Math.Max(a.id, b.id);
					ahora.Add(clave);
					if (!solapes.Contains(clave)) nuevos.Add(new[] { a, b });
				}
			solapes.Clear();
			solapes.UnionWith(ahora);
			foreach (Collider[] par in nuevos)
			{
				Avisar(par[0], par[1]);
				Avisar(par[1], par[0]);
			}
			sucio = true;
		}

		/// <summary>Wheel torque pushes along the car's forward, the front wheels' steer turns it in proportion to its speed.</summary>
		static void Coche(Rigidbody rb, List<WheelCollider> ruedas, float dt)
		{
			Vector3 f = rb.transform.forward;
			float avance = Vector3.Dot(rb.velocity, f), empuje = 0, giro = 0;
			Vector3 resto = rb.velocity - f * avance;
			int giran = 0;
			foreach (WheelCollider w in ruedas)
			{
				empuje += w.motorTorque / w.radius;
				if (w.steerAngle != 0) { giro += w.steerAngle; giran++; }
			}
			avance += empuje / rb.mass * dt;
			if (giran > 0) rb.transform.rotation = Quaternion.Euler(0, giro / giran * avance * 0.1f * dt, 0) * rb.transform.rotation;
			rb.velocity = rb.transform.forward * avance + resto;
			foreach (WheelCollider w in ruedas) w.rpm = avance / (2 * Mathf.PI * w.radius) * 60;
		}

		static void Avisar(Collider a, Collider b)
		{
			List<GameObject> destinos = new List<GameObject> { a.gameObject };
			Rigidbody rb = cuerpos[a.indice];
			if (rb && rb.gameObject != a.gameObject) destinos.Add(rb.gameObject);
			Vector3 punto = (minimos[a.indice] + maximos[a.indice] + minimos[b.indice] + maximos[b.indice]) * 0.25f;
			foreach (GameObject go in destinos)
			{
				if (a.isTrigger || b.isTrigger) Motor.Enviar(go, "OnTriggerEnter", b);
				else Motor.Enviar(go, "OnCollisionEnter", new Collision { collider = b, contacts = new[] { new ContactPoint { point = punto, normal = (a.transform.position - b.transform.position).normalized } } });
			}
		}

		static bool Solapan(int i, int j)
		{
			Vector3 amin = minimos[i], amax = maximos[i], bmin = minimos[j], bmax = maximos[j];
			return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Cajas().FindAll(c =>
			{
				Vector3 min = minimos[c.indice], max = maximos[c.indice];
				Vector3 p = new Vector3(Mathf.Clamp(position.x, min.x, max.x), Mathf.Clamp(position.y, min.y, max.y), Mathf.Clamp(position.z, min.z, max.z));
				return (p - position).sqrMagnitude <= radius * radius;
			}).ToArray();
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Lanzar(ray, out hitInfo, distance, null); }

		internal static bool Lanzar(Ray ray, out RaycastHit hitInfo, float distance, Rigidbody ignorar)
		{
			hitInfo = new RaycastHit();
			float mejor = float.MaxValue;
			foreach (Collider c in Cajas())
			{
				if (ignorar != null && (object)cuerpos[c.indice] == ignorar) continue;
				Vector3 min = minimos[c.indice], max = maximos[c.indice];
				// Because t0 starts at 0, a ray that begins inside a box hits it at distance 0,
				// unlike Unity, where a raycast does not detect colliders its origin lies inside.
				float t0 = 0, t1 = distance;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
				bool dentro = true;
				for (int k = 0; k < 3 && dentro; k++)
				{
					if (Math.Abs(d[k]) < 1e-8f) { dentro = o[k] >= lo[k] && o[k] <= hi[k]; continue; }
					float ta = (lo[k] - o[k]) / d[k], tb = (hi[k] - o[k]) / d[k];
					t0 = Math.Max(t0, Math.Min(ta, tb));
					t1 = Math.Min(t1, Math.Max(ta, tb));
					dentro = t0 <= t1;
				}
				if (dentro && t0 < mejor)
				{
					mejor = t0;
					hitInfo = new RaycastHit { collider = c, distance = t0, point = ray.origin + ray.direction * t0 };
				}
			}
			return hitInfo.collider != null;
		}
	}
}
