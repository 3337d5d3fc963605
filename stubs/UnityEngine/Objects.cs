// Stand-in for the Unity engine (not Unity's code): objects, components and scripts, with only the
// members that the game scripts call. Host.cs runs their frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { Host.after(t, null, () => Host.destroy(obj)); }
		public static void DontDestroyOnLoad(Object obj) { ((obj as Component)?.gameObject ?? (GameObject)obj).kept = true; }

		// The prefabs are blank, so a copy is a blank object with the same transform.
		public static Object Instantiate(Object original)
		{
			// The original is cast to GameObject, so passing a component throws here, where Unity
			// would clone it. No component but Transform is copied.
			var from = (GameObject)original;
			var go = new GameObject(from.name + "(Clone)");
			go.transform.position = from.transform.position;
			go.transform.rotation = from.transform.rotation;
			go.transform.localScale = from.transform.localScale;
			return go;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool destroyed;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public GUITexture guiTexture { get { return owner.GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return owner.GetComponent<GUIText>(); } }
		public AudioSource audio { get { return owner.GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return owner.GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string method, float time) { Host.after(time, this, () => call(method), method); }
		public void CancelInvoke(string method) { Host.cancel(this, method); }

		public void StartCoroutine(IEnumerator routine)
		{
			// The next step runs a frame later at the soonest.
			if(routine.MoveNext())
				Host.after(Math.Max(Time.deltaTime, (routine.Current as WaitForSeconds)?.seconds ?? 0), this, () => StartCoroutine(routine));
		}

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal void call(string method)
		{
			MethodInfo m;
			var key = (GetType(), method);
			if(!methods.TryGetValue(key, out m))
				methods[key] = m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(m == null)
				return;
			// As in Unity, a script's exception is logged and the frame goes on.
			try { m.Invoke(this, null); }
			catch(TargetInvocationException e) { Debug.Log(e.InnerException); }
		}
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		bool active = true;
		internal bool kept;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if(inScene)
				Host.objects.Add(this);
		}

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Unlike Unity, this sends no OnEnable or OnDisable. Turning an object on only runs Awake
		/// for scripts that have not had it.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if(value)
				Host.awake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.owner = this;
			components.Add(c);
			if(c is MonoBehaviour && !Host.building && activeInHierarchy)
				Host.awake(this);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach(var c in components)
				if(c is T && !c.destroyed)
					return (T)c;
			return null;
		}

		internal List<Component> all { get { return components; } }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		// Calls the named method, private too, on each script of this object.
		public void SendMessage(string method)
		{
			// Unlike Unity, whose SendMessage by default logs an error when no script has the
			// method, a method found on none does nothing here.
			foreach(var c in components.ToArray())
				if(c is MonoBehaviour && !c.destroyed)
					((MonoBehaviour)c).call(method);
		}

		public static GameObject Find(string name)
		{
			foreach(var go in Host.objects)
				if(go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}
	}

	public class Transform : Component
	{
		Transform up;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		// As in Unity, rotation aside: the parent's position plus its world scale times localPosition.
		// Under a zero scale that local coordinate is 0.
		public Vector3 position
		{
			get
			{
				if(up == null)
					return localPosition;
				return up.position + scaled(up.worldScale, localPosition);
			}
			set
			{
				if(up == null)
				{
					localPosition = value;
					return;
				}
				Vector3 d = value - up.position, s = up.worldScale;
				localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}

		Vector3 worldScale { get { return up == null ? localScale : scaled(up.worldScale, localScale); } }

		static Vector3 scaled(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

		// The world position stays where it was.
		public Transform parent
		{
			get { return up; }
			set
			{
				var p = position;
				if(up != null)
					up.children.Remove(this);
				up = value;
				if(up != null)
					up.children.Add(this);
				position = p;
			}
		}

		public Transform FindChild(string name)
		{
			foreach(var t in children)
				if(t.name == name)
					return t;
			return null;
		}

		public void Rotate(Vector3 euler) { rotation = rotation * Quaternion.Euler(euler.x, euler.y, euler.z); }
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(1, 1, 1, 1);

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w - s.x * w / 2 + pixelInset.x, p.y * h - s.y * h / 2 + pixelInset.y,
				s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// No sound is made, and isPlaying stays true until Stop, whereas Unity's turns false once
		/// a non-looping clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class ParticleSystem : Component { }

	// No 3D physics: a collider covers the screen rectangle that its scene gives it.
	public class Collider : Component
	{
		public Rect screenRect;
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
	}

	public static class Physics
	{
		/// <summary>
		/// Distance is ignored. The first collider in creation order whose rect holds the point
		/// wins, not the nearest along a ray as in Unity.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			foreach(var go in Host.objects)
			{
				var c = go.GetComponent<Collider>();
				if(c != null && go.activeInHierarchy && c.screenRect.Contains(ray.origin))
				{
					hit.collider = c;
					return true;
				}
			}
			return false;
		}
	}
}
