// A plain stand-in for the Unity engine: its physics (joints that pull their body, box contacts, raycasts) and camera.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity, angularVelocity;

		public Vector3 position { get => transform.position; set => transform.position = value; }
		public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

		public void MoveRotation(Quaternion rot) => rotation = rot;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	/// <summary>An axis-aligned box at the object's position; rotation is ignored.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
		public static implicit operator int(LayerMask mask) => mask.value;
	}

	/// <summary>In the physics step it pulls its connected body, if not kinematic, onto its own position.</summary>
	public class ConfigurableJoint : Component
	{
		public Rigidbody connectedBody;
	}

	public static class Physics
	{
		internal static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();

		/// <summary>The nearest box on the layer mask that the ray meets within maxDistance, triggers too.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			Vector3 d = direction.normalized;
			foreach (var box in Engine.All<BoxCollider>())
			{
				if ((layerMask & (1 << box.gameObject.layer)) == 0)
					continue;
				Vector3 c = box.transform.position + box.center;
				float near = 0, far = maxDistance;
				for (int i = 0; i < 3; i++)
				{
					float o = origin[i] - c[i], h = box.size[i] / 2;
					if (d[i] == 0)
					{
						if (Math.Abs(o) > h)
							far = -1;
						continue;
					}
					float t1 = (-h - o) / d[i], t2 = (h - o) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < hitInfo.distance)
					hitInfo = new RaycastHit { collider = box, point = origin + d * near, distance = near };
			}
			return hitInfo.collider != null;
		}

		/// <summary>Joints pull their bodies, then overlapping boxes get their Enter, Stay and Exit messages.</summary>
		internal static void Step()
		{
			foreach (var joint in Engine.All<ConfigurableJoint>())
				if (joint.connectedBody != null && !joint.connectedBody.isKinematic)
					joint.connectedBody.position = joint.transform.position;
			var boxes = Engine.All<BoxCollider>().ToArray();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++)
					if (Overlap(boxes[i], boxes[j]))
						now.Add((boxes[i], boxes[j]));
			foreach (var pair in now)
				Contact(pair, contacts.Contains(pair) ? "Stay" : "Enter");
			foreach (var pair in contacts)
				if (!now.Contains(pair))
					Contact(pair, "Exit");
			contacts = now;
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 d = a.transform.position + a.center - b.transform.position - b.center;
			for (int i = 0; i < 3; i++)
				if (Math.Abs(d[i]) >= (a.size[i] + b.size[i]) / 2)
					return false;
			return true;
		}

		static void Contact((BoxCollider a, BoxCollider b) pair, string phase)
		{
			bool trigger = pair.a.isTrigger || pair.b.isTrigger;
			string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
			Tell(pair.a, pair.b, message, trigger);
			Tell(pair.b, pair.a, message, trigger);
		}

		static void Tell(Collider me, Collider other, string message, bool trigger)
		{
			object arg = trigger ? other : new Collision { gameObject = other.gameObject };
			foreach (var b in me.gameObject.GetComponents<MonoBehaviour>())
				if (Engine.Alive(b))
					Engine.Send(b, message, arg);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public static class Screen
	{
		public static int width => 1920;
		public static int height => 1080;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The camera of the active object tagged MainCamera.</summary>
		public static Camera main => Engine.All<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

		/// <summary>A perspective ray from the camera through a screen point, fieldOfView being vertical.</summary>
		public Ray ScreenPointToRay(Vector2 point)
		{
			float t = MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2), h = Screen.height / 2f;
			var local = new Vector3((point.x - Screen.width / 2f) / h * t, (point.y - h) / h * t, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}
}
