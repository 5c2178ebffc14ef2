// A plain stand-in for the Unity engine, not Unity itself: it runs the game's scripts frame by frame as Unity
// does (see ../shared/DESIGN.md, "The stand-in's frame"), with only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the stand-in: frames, this frame's input, scene loading and the scene's objects.</summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> fresh = new List<MonoBehaviour>();
		static List<(Object obj, float due)> doomed = new List<(Object, float)>();
		static bool inFrame;
		static int pendingLoad = -1;

		/// <summary>Builds scene N: called at each load, after the old scene's objects are gone.</summary>
		public static Action<int> SceneLoader;

		/// <summary>The scene's objects, inactive ones too.</summary>
		public static IEnumerable<GameObject> Objects => objects.ToArray();

		/// <summary>Runs one frame of dt real seconds with these touches and this key down.</summary>
		public static void Frame(float dt, Touch[] touches = null, KeyCode? key = null)
		{
			Input.touches = touches ?? new Touch[0];
			Input.key = key;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			inFrame = true;
			foreach (var b in fresh.ToArray())
				if (b.gameObject.activeSelf && !b.destroyed)
				{
					fresh.Remove(b);
					Send(b, "Awake");
				}
			foreach (var b in Live())
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			if (Time.deltaTime > 0)
			{
				Each("FixedUpdate");
				Physics.Step();
			}
			Each("Update");
			Each("LateUpdate");
			foreach (var d in doomed.ToArray())
				if (d.due <= Time.time)
				{
					doomed.Remove(d);
					d.obj.Kill();
				}
			inFrame = false;
			Input.touches = new Touch[0];
			Input.key = null;
			if (pendingLoad >= 0)
			{
				int n = pendingLoad;
				pendingLoad = -1;
				Load(n);
			}
		}

		/// <summary>Empties the scene and PlayerPrefs and starts the clock again, as a new run of the game.</summary>
		public static void Reset()
		{
			Load(-1);
			PlayerPrefs.prefs.Clear();
			Time.time = 0;
			Time.timeScale = 1;
		}

		internal static void LoadLevel(int n)
		{
			if (inFrame)
				pendingLoad = n;
			else
				Load(n);
		}

		static void Load(int n)
		{
			foreach (var o in objects.ToArray())
				o.Kill();
			fresh.Clear();
			doomed.Clear();
			Physics.contacts.Clear();
			if (n < 0)
				return;
			Application.loadedLevel = n;
			SceneLoader?.Invoke(n);
		}

		internal static void Destroy(Object obj, float t) => doomed.Add((obj, Time.time + t));

		internal static IEnumerable<T> All<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();

		/// <summary>Checked as each one is reached, so a behaviour disabled earlier in the loop is skipped.</summary>
		static IEnumerable<MonoBehaviour> Live() => All<MonoBehaviour>().Where(Alive);

		internal static bool Alive(MonoBehaviour b) => b.enabled && b.gameObject.activeSelf && !b.destroyed;

		static void Each(string message)
		{
			foreach (var b in Live())
				Send(b, message);
		}

		/// <summary>Calls a script's message by name; an error is logged and the frame goes on, as in Unity.</summary>
		internal static void Send(MonoBehaviour b, string message, object arg = null)
		{
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}
	}

	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name + " (" + GetType().FullName + ")";

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
			clone.SetActive(original.activeSelf);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = original.transform.localScale;
			foreach (var c in original.components)
				if (!(c is Transform))
					clone.Add(c.Copy());
			return clone;
		}

		/// <summary>Destroys at the end of the frame, or t seconds of scaled time later.</summary>
		public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);

		public static T FindObjectOfType<T>() where T : Object => Engine.All<T>().FirstOrDefault();

		internal virtual void Kill() => destroyed = true;
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = Add(new Transform());
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() => Add(new T());

		internal T Add<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b)
			{
				b.started = false;
				Engine.fresh.Add(b);
			}
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		/// <summary>The first active object of that name.</summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

		internal override void Kill()
		{
			base.Kill();
			Engine.objects.Remove(this);
			foreach (var c in components)
				c.destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal Component Copy() => (Component)MemberwiseClone();

		internal override void Kill()
		{
			base.Kill();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>No object has a parent here, so this is localScale.</summary>
		public Vector3 lossyScale => localScale;

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) =>
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulers) : Quaternion.Euler(eulers) * rotation;

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}
}
