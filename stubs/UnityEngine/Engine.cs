// Stand-in for the Unity engine's host side, the part the engine does beyond its API: it holds the
// scene, runs it in frames (Start once, then FixedUpdate, Update, coroutines, OnGUI and OnDestroy),
// holds the input, and records what the scripts asked of it (scenes, URL, quit, quality, GUI
// drawing). The example and the tests use it in place of the engine's player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> Scene = new List<GameObject>();
		internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
		internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		internal static double time, levelLoadTime;
		static int frame;

		// Held keys, mouse buttons and the held touch on the GUI (screen pixels from the top left).
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		// The keys held in the frame before, for GetKeyDown.
		internal static readonly HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();
		public static readonly HashSet<int> MouseButtons = new HashSet<int>();
		public static Vector3? Pointer;

		// What the scripts asked for.
		public static string LoadedScene;
		public static string OpenedUrl;
		public static bool QuitAsked;
		public static int QualityLevel;
		public static readonly List<Rect> Drawn = new List<Rect>();

		// Where print writes: the engine's log file, not the screen.
		public static TextWriter Log = TextWriter.Null;

		// The active and inactive objects of the scene.
		public static IReadOnlyList<GameObject> Objects => Scene.ToList();

		// An object the scene does not run or find; Instantiate gives running copies of it.
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name);
			Scene.Remove(prefab);
			return prefab;
		}

		public static void Frames(int count, float step = 1f / 60)
		{
			for (int i = 0; i < count; i++)
				Frame(step);
		}

		public static void Frame(float step = 1f / 60)
		{
			frame++;
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			foreach (var operation in loading.ToList())
				operation.Advance();

			foreach (var script in Scripts())
				if (!script.started && script.isActiveAndEnabled)
				{
					script.started = true;
					Call(script, "Start", null);
				}
			Send("FixedUpdate");
			Send("Update");
			foreach (var script in Scripts(true))
				foreach (var routine in script.routines.ToList())
					if (!routine.done && frame > routine.frame && time >= routine.until && (routine.loading == null || routine.loading.isDone))
						Step(routine);
			Drawn.Clear();
			Send("OnGUI");

			foreach (var due in destroys.Where(d => d.at <= time).ToList())
			{
				destroys.Remove(due);
				Remove(due.obj);
			}
			keysBefore.Clear();
			keysBefore.UnionWith(Keys);
		}

		// A fresh scene, clock, input, records and PlayerPrefs.
		public static void Reset()
		{
			Scene.Clear();
			destroys.Clear();
			loading.Clear();
			time = levelLoadTime = frame = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Keys.Clear();
			keysBefore.Clear();
			MouseButtons.Clear();
			Pointer = null;
			LoadedScene = OpenedUrl = null;
			QuitAsked = false;
			QualityLevel = 0;
			Drawn.Clear();
			PlayerPrefs.DeleteAll();
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		// A frame's message to every started script that is still active and enabled.
		static void Send(string message)
		{
			foreach (var script in Scripts())
				if (script.started && script.isActiveAndEnabled)
					Call(script, message, null);
		}

		static List<MonoBehaviour> Scripts(bool disabledToo = false) => Scene
			.Where(g => g.active)
			.SelectMany(g => g.components.OfType<MonoBehaviour>())
			.Where(s => disabledToo || s.enabled)
			.ToList();

		// Calls a message method by name, private or public; an exception is printed and the frame
		// goes on, as in the engine.
		internal static void Call(MonoBehaviour script, string message, object value)
		{
			var count = value == null ? 0 : 1;
			for (var type = script.GetType(); type != null; type = type.BaseType)
			{
				var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == count);
				if (method == null)
					continue;
				try
				{
					method.Invoke(script, value == null ? null : new[] { value });
				}
				catch (TargetInvocationException e)
				{
					Console.Error.WriteLine($"{script.GetType().Name}.{message}: {e.InnerException}");
				}
				return;
			}
		}

		internal static void LoadScene(string name)
		{
			LoadedScene = name;
			levelLoadTime = time;
		}

		internal static void Remove(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject gameObject)
			{
				Scene.Remove(gameObject);
				StopRoutines(gameObject);
				foreach (var script in gameObject.components.OfType<MonoBehaviour>().Where(s => s.started))
					Call(script, "OnDestroy", null);
			}
			else if (obj is Component component)
				component.gameObject.components.Remove(component);
		}

		// A coroutine runs at once up to its first yield, then resumes on it: null, the next frame;
		// WaitForSeconds, after that much scaled time; AsyncOperation, once it is done.
		internal sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double until;
			public AsyncOperation loading;
			public bool done;
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			owner.routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine)
		{
			bool more;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine($"{routine.owner.GetType().Name} coroutine: {e}");
				more = false;
			}
			if (!more || routine.done)
			{
				routine.done = true;
				routine.owner.routines.Remove(routine);
				return;
			}
			var yielded = routine.body.Current;
			routine.frame = frame;
			routine.until = yielded is WaitForSeconds wait ? time + wait.seconds : 0;
			routine.loading = yielded as AsyncOperation;
		}

		internal static void StopRoutines(GameObject gameObject)
		{
			foreach (var script in gameObject.components.OfType<MonoBehaviour>())
			{
				foreach (var routine in script.routines)
					routine.done = true;
				script.routines.Clear();
			}
		}
	}
}
