// Stand-in for the Unity engine (not Unity's code): the host side, which the player and the tests
// call. It registers scenes by name, loads them, runs frames of 1/60 s and feeds the pointer.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		class Timed { public int due; public MonoBehaviour owner; public string method; public Action act; }

		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static List<Timed> timed = new List<Timed>();
		static bool press, release;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		internal static string pending;
		static int frame;

		public static string scene { get; private set; }
		public static IEnumerable<GameObject> all { get { return objects.ToArray(); } }

		public static void register(string name, Action build) { scenes[name] = build; }

		// Builds the scene now; objects not kept are gone first. Awake runs once all are made.
		public static void load(string name)
		{
			if(!scenes.ContainsKey(name))
			{
				Debug.Log("error: no scene named " + name);
				return;
			}
			foreach(var go in objects.ToArray())
				if(!root(go).kept)
					destroy(go);
			Debug.Log("scene " + name);
			scene = name;
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			foreach(var go in objects.ToArray())
				awake(go);
		}

		// Every object gone, kept ones too, PlayerPrefs empty, nothing pending.
		public static void afresh()
		{
			foreach(var go in objects.ToArray())
				destroy(go);
			timed.Clear();
			PlayerPrefs.DeleteAll();
			pending = null;
			scene = null;
			press = release = Input.down = Input.up = false;
		}

		public static void run(float seconds)
		{
			// Unity's frames pass in real time. Here time moves only by steps, 60 to the second,
			// so run(0.5) takes 30 steps, and 1/120 s or less rounds to none.
			for(int n = Mathf.RoundToInt(seconds * 60); n > 0; n--)
				step();
		}

		public static void pressAt(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); press = true; step(); }
		public static void moveTo(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); step(); }
		public static void releaseAt() { release = true; step(); }

		public static void step()
		{
			frame++;
			Input.down = press;
			Input.up = release;
			press = release = false;
			var scripts = new List<MonoBehaviour>();
			foreach(var go in objects.ToArray())
				foreach(var c in go.all.ToArray())
					if(c is MonoBehaviour)
						scripts.Add((MonoBehaviour)c);
			foreach(var s in scripts)
				if(live(s) && !s.started)
				{
					s.started = true;
					s.call("Start");
				}
			RaycastHit hit;
			if(Input.down && Physics.Raycast(new Ray { origin = Input.mousePosition }, out hit, 0))
				hit.collider.gameObject.SendMessage("OnMouseDown");
			foreach(var s in scripts)
				if(live(s) && s.started)
					s.call("Update");
			foreach(var t in timed.ToArray())
				if(t.due <= frame && timed.Remove(t) && (t.owner == null || !t.owner.destroyed))
					t.act();
			if(pending != null)
			{
				var name = pending;
				pending = null;
				load(name);
			}
		}

		static bool live(MonoBehaviour s) { return !s.destroyed && s.enabled && s.gameObject.activeInHierarchy; }

		static GameObject root(GameObject go) { return go.transform.parent == null ? go : root(go.transform.parent.gameObject); }

		internal static void awake(GameObject go)
		{
			if(building || !go.activeInHierarchy)
				return;
			foreach(var c in go.all.ToArray())
			{
				var s = c as MonoBehaviour;
				if(s != null && !s.awoken)
				{
					s.awoken = true;
					s.call("Awake");
				}
			}
			foreach(var t in go.transform.children.ToArray())
				awake(t.gameObject);
		}

		internal static void after(float seconds, MonoBehaviour owner, Action act, string method = null)
		{
			timed.Add(new Timed { due = frame + Mathf.RoundToInt(seconds * 60), owner = owner, act = act, method = method });
		}

		internal static void cancel(MonoBehaviour owner, string method) { timed.RemoveAll(t => t.owner == owner && t.method == method); }

		internal static void destroy(Object obj)
		{
			var c = obj as Component;
			if(c != null && !(c is Transform))
			{
				c.destroyed = true;
				c.gameObject.all.Remove(c);
				return;
			}
			var go = c != null ? c.gameObject : (GameObject)obj;
			foreach(var t in go.transform.children.ToArray())
				destroy(t.gameObject);
			foreach(var k in go.all)
				k.destroyed = true;
			objects.Remove(go);
			if(go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
		}
	}
}
