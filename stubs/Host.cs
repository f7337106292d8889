// Stand-in for the Unity player's side of the engine: the scene, the frame loop (Awake, Start,
// Update, coroutines, tweens), triggers, keys and level loading from a table that the host fills.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		class Routine : Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
			public int steppedIn;
		}

		public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static KeyCode? key;
		public static bool quit;
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static bool building;
		internal static int level;
		internal static int? pending;
		static readonly List<Routine> routines = new List<Routine>();
		static double now;
		static int frame;

		// Starts the game afresh, as a new run of the player, at the given level.
		public static void Start(int firstLevel)
		{
			scene.Clear();
			kept.Clear();
			routines.Clear();
			LeanTween.tweens.Clear();
			PlayerPrefs.ints.Clear();
			AudioListener.pause = false;
			quit = false;
			key = null;
			Load(firstLevel);
		}

		static void Load(int index)
		{
			pending = null;
			scene.RemoveAll(g => !kept.Contains(g));
			level = index;
			Console.WriteLine("level " + index + " loaded");
			int before = scene.Count;
			building = true;
			levels[index]();
			building = false;
			// Awake goes to every component of the new objects, inactive ones included, whereas
			// Unity holds back Awake on an inactive object until it is activated.
			foreach (GameObject g in scene.Skip(before).ToList())
				foreach (Component c in g.GetComponents<Component>())
					Send(c, "Awake");
		}

		public static void Frame()
		{
			frame++;
			now += Time.deltaTime;
			List<MonoBehaviour> live = scene.Where(g => g.activeSelf).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in live.Where(b => b.enabled && !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in live.Where(b => b.enabled && b.started))
				Send(b, "Update");
			// Coroutines end here only when their object leaves the scene. Unlike Unity, which
			// stops them when the object is deactivated, deactivating the object does not stop
			// them here.
			routines.RemoveAll(r => !scene.Contains(r.owner.gameObject));
			foreach (Routine r in routines.ToList())
				if (r.steppedIn < frame && now >= r.resumeAt - 1e-6)
					Step(r);
			LeanTween.Advance(Time.deltaTime);
			key = null;
			if (pending != null)
				Load(pending.Value);
		}

		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0 && !quit; i--)
				Frame();
		}

		public static void Enter(GameObject target, Collider other)
		{
			foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
				Send(b, "OnTriggerEnter", other);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
			return r;
		}

		internal static void StopCoroutine(Coroutine routine)
		{
			routines.Remove(routine as Routine);
		}

		static void Step(Routine r)
		{
			r.steppedIn = frame;
			if (!r.body.MoveNext())
				routines.Remove(r);
			else
				r.resumeAt = now + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
		}

		internal static void Send(Component target, string message, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
