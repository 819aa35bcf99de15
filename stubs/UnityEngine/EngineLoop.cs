// Stand-in for the Unity engine's player loop: the scene's objects, the frame, coroutines and the
// 2D physics step. Step, PressKey and Objects are for the host, which plays the part of Unity's player.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		public const float FixedDeltaTime = 0.02f;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
			public int resumeFrame;
		}

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static double fixedTime;
		static int frame;

		/// <summary>
		/// The objects of the scene, in creation order.
		/// </summary>
		public static IList<GameObject> Objects
		{
			get { return objects.ToArray(); }
		}

		internal static void Add(GameObject gameObject)
		{
			objects.Add(gameObject);
		}

		internal static void Remove(GameObject gameObject)
		{
			objects.Remove(gameObject);
			gameObject.destroyed = true;
			foreach (GameObject child in Objects)
			{
				if (ReferenceEquals(child.transform.parent, gameObject.transform))
				{
					Remove(child);
				}
			}
		}

		/// <summary>
		/// The key is down for the next frame only.
		/// </summary>
		public static void PressKey(KeyCode key)
		{
			Input.down.Add(key);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine();
			routine.owner = owner;
			routine.steps = steps;
			if (Advance(routine))
			{
				routines.Add(routine);
			}
		}

		// Runs the routine up to its next yield; false once it has ended.
		static bool Advance(Routine routine)
		{
			if (!routine.steps.MoveNext())
			{
				return false;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.resumeAt = wait == null ? 0 : Time.now + wait.seconds;
			routine.resumeFrame = frame + 1;
			return true;
		}

		/// <summary>
		/// Advances the game by one frame of dt seconds and returns the name of the scene loaded at
		/// its end, or null.
		/// </summary>
		public static string Step(float dt)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.now += Time.deltaTime;

			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.awoken && script.gameObject.activeInHierarchy)
				{
					script.awoken = true;
					Call(script, "Awake");
				}
			}
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started && script.awoken && script.gameObject.activeInHierarchy)
				{
					script.started = true;
					Call(script, "Start");
				}
			}

			fixedTime += Time.deltaTime;
			while (fixedTime >= FixedDeltaTime - 0.00001)
			{
				fixedTime -= FixedDeltaTime;
				Update("FixedUpdate");
				Physics2D.Step();
			}
			Update("Update");

			foreach (Routine routine in routines.ToArray())
			{
				if (routine.owner == null)
				{
					routines.Remove(routine);
				}
				else if (routine.resumeFrame <= frame && routine.resumeAt <= Time.now + 0.000001 && !Advance(routine))
				{
					routines.Remove(routine);
				}
			}

			Input.down.Clear();
			string level = Application.pendingLevel;
			if (level != null)
			{
				Application.pendingLevel = null;
				foreach (GameObject gameObject in Objects)
				{
					Object.Destroy(gameObject);
				}
				Application.loadedLevelName = level;
			}
			return level;
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects)
			{
				scripts.AddRange(gameObject.GetComponents<MonoBehaviour>());
			}
			return scripts;
		}

		static void Update(string method)
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.started && script.enabled && script.gameObject.activeInHierarchy)
				{
					Call(script, method);
				}
			}
		}

		static void Call(MonoBehaviour script, string method)
		{
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (info != null)
			{
				info.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}
