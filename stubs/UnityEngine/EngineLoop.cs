// Stand-in for the Unity engine, written for this project; not Unity's code and not Unity API.
// The engine's own part: one frame at a time, and a clean world for the next run.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class EngineLoop
	{
		private class Timer
		{
			public MonoBehaviour owner;
			public float due;
			public IEnumerator routine;
			public string method;
		}

		private static readonly List<Timer> timers = new List<Timer>();

		/// <summary>
		/// Start once for each enabled MonoBehaviour of an active object not started yet, then
		/// Update, then the clock moves on and due Invokes and coroutines run.
		/// </summary>
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> behaviours = GameObject.Active().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (b.enabled && b.gameObject.activeInHierarchy && GameObject.world.Contains(b.gameObject))
				{
					b.Call("Update");
				}
			}
			Time.time += deltaTime;
			foreach (Timer t in timers.Where(t => t.due <= Time.time + 0.0001f).ToList())
			{
				timers.Remove(t);
				if (!GameObject.world.Contains(t.owner.gameObject))
				{
					continue;
				}
				if (t.routine == null)
				{
					t.owner.Call(t.method);
				}
				else
				{
					Step(t);
				}
			}
		}

		/// <summary>Empties the world, the timers, the clock and PlayerPrefs.</summary>
		public static void Clear()
		{
			GameObject.world.Clear();
			timers.Clear();
			PlayerPrefs.values.Clear();
			Time.time = 0f;
			Time.deltaTime = 0f;
		}

		internal static void Schedule(MonoBehaviour owner, float delay, IEnumerator routine, string method)
		{
			Timer t = new Timer { owner = owner, due = Time.time + delay, routine = routine, method = method };
			if (routine == null)
			{
				timers.Add(t);
			}
			else
			{
				Step(t);
			}
		}

		/// <summary>Runs a coroutine to its next yield; a WaitForSeconds sets when it goes on.</summary>
		private static void Step(Timer t)
		{
			if (t.routine.MoveNext())
			{
				t.due = Time.time + (t.routine.Current is WaitForSeconds w ? w.seconds : 0f);
				timers.Add(t);
			}
		}
	}
}
