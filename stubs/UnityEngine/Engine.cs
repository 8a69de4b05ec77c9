// Stand-in for the Unity player loop. The host's hooks: Step runs one frame, Load builds a scene
// through Application.sceneBuilder, Reset clears everything between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static string pendingLevel;
		internal static float time;
		internal static int frame;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			object wait;
			float waited;
			int since;

			public bool Advance()
			{
				if (!body.MoveNext())
				{
					return false;
				}
				wait = body.Current;
				waited = 0;
				since = frame;
				return true;
			}

			// null and WWW (done when created) wait one frame; WaitForSeconds waits scaled time.
			public bool Ready()
			{
				return since < frame && (!(wait is WaitForSeconds w) || (waited += Time.deltaTime) >= w.seconds);
			}
		}

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
		}

		internal static IEnumerable<GameObject> Live()
		{
			return objects.Where(go => go.activeInHierarchy).ToList();
		}

		static List<MonoBehaviour> Active()
		{
			return behaviours.Where(b => b.gameObject.activeInHierarchy).ToList();
		}

		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			frame++;
			foreach (MonoBehaviour b in Active().Where(b => !b.awoken))
			{
				b.awoken = true;
				b.Call("Awake");
			}
			foreach (MonoBehaviour b in Active().Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in Active())
			{
				if (b && b.gameObject.activeInHierarchy)
				{
					b.Call("Update");
				}
			}
			foreach (Invocation i in invokes.Where(i => i.due <= time).ToList())
			{
				invokes.Remove(i);
				if (i.owner)
				{
					i.owner.Call(i.method);
				}
			}
			foreach (Routine r in routines.ToList())
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy)
				{
					routines.Remove(r);
				}
				else if (r.Ready() && !r.Advance())
				{
					routines.Remove(r);
				}
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Active())
			{
				b.Call("OnGUI");
			}
			Input.tapped = false;
			foreach (Object o in destroyQueue.ToList())
			{
				Kill(o);
			}
			destroyQueue.Clear();
			if (pendingLevel != null)
			{
				Load(pendingLevel);
			}
		}

		// Destroys every object not kept by DontDestroyOnLoad, then builds the named scene.
		public static void Load(string level)
		{
			pendingLevel = null;
			foreach (GameObject go in objects.Where(go => !go.transform.parent && !go.kept && !go.asset).ToList())
			{
				Kill(go);
			}
			Application.loadedLevelName = level;
			Console.WriteLine("Loaded scene " + level);
			Application.sceneBuilder(level);
		}

		static void Kill(Object o)
		{
			o.destroyed = true;
			if (o is GameObject go)
			{
				go.transform.parent = null;
				foreach (Transform child in go.transform.children.ToList())
				{
					Kill(child.gameObject);
				}
				foreach (Component c in go.components.ToList())
				{
					Kill(c);
				}
				objects.Remove(go);
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				behaviours.Remove(c as MonoBehaviour);
			}
		}

		public static void Reset()
		{
			foreach (GameObject go in objects.ToList())
			{
				Kill(go);
			}
			routines.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			pendingLevel = null;
			PlayerPrefs.DeleteAll();
			Application.openedURLs.Clear();
			Resources.prefabs.Clear();
			GUILayout.pressed.Clear();
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Time.timeScale = 1;
		}
	}
}
