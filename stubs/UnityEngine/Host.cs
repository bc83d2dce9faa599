// Stand-in for Unity's engine, which can't run here: the host's part of Unity's player loop
// (Host) and the static services that the game's scripts call (Time, Application, Random, Mathf,
// Debug, Cursor, WaitForSeconds). A host builds a scene with new GameObject and AddComponent,
// then calls Host.Frame for each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		static float time;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float at;

			// Resumes up to the next yield; a routine stops with its object, as in Unity.
			public void Step()
			{
				if (!owner || !owner.gameObject.activeInHierarchy || !body.MoveNext())
					routines.Remove(this);
				else
					at = time + (body.Current is WaitForSeconds wait ? wait.seconds : 0);
			}
		}

		/// <summary>Empties the scene and resets time, so that a fresh scene can be built.</summary>
		public static void Clear()
		{
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			time = 0;
			Time.timeScale = 1;
		}

		/// <summary>A prefab: an object kept out of the scene, for Instantiate to clone.</summary>
		public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

		/// <summary>One frame of the given length: Awake and Start where due, Update, coroutines
		/// whose wait is over, LateUpdate, then the Destroys that are due.</summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Live())
				if (!b.awoken)
					b.Wake();
			foreach (MonoBehaviour b in Live())
				if (!b.started && b.Running)
				{
					b.started = true;
					b.Call("Start", null, out _);
				}
			Send("Update");
			foreach (Routine r in routines.ToList())
				if (r.at <= time)
					r.Step();
			Send("LateUpdate");
			foreach (var d in doomed.ToList())
				if (d.at <= time)
				{
					doomed.Remove(d);
					d.obj.Remove();
				}
		}

		static List<MonoBehaviour> Live() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Live())
				if (b.started && b.Running)
					b.Call(message, null, out _);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			r.Step();
		}

		internal static void Destroy(Object obj, float t) => doomed.Add((obj, time + t));
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Application
	{
		/// <summary>Set by the host to the level it loads.</summary>
		public static int loadedLevel;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>From min up to, but not including, max.</summary>
		public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;
	}

	public static class Mathf
	{
		public static int Max(int a, int b) => Math.Max(a, b);
	}

	/// <summary>Waits in scaled time, so it stalls while Time.timeScale is 0.</summary>
	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>Unity's log, written to standard error.</summary>
	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
	}

	public enum CursorLockMode { None, Locked, Confined }

	public static class Cursor
	{
		public static bool visible = true;
		public static CursorLockMode lockState;
	}
}
