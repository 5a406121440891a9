// Stand-in for the Unity engine's application, scene loading, time, saved settings, input and
// screen. Scenes are not loaded: a load records the scene asked for in Engine.LoadedScene.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		// Set by the host's part, as the device would.
		public static string persistentDataPath { get; set; } = Path.GetTempPath().TrimEnd('/');

		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void LoadLevel(string name) => Engine.LoadScene(name);

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			var operation = new AsyncOperation { scene = levelName };
			Engine.loading.Add(operation);
			return operation;
		}

		public static void Quit() => Engine.QuitAsked = true;

		public static void OpenURL(string url) => Engine.OpenedUrl = url;
	}

	// Reports progress over the next frames up to 0.9, then loads the scene and is done.
	public class AsyncOperation
	{
		internal string scene;
		internal bool isDone;

		public float progress { get; private set; }

		internal void Advance()
		{
			if (progress < 0.9f)
			{
				progress = System.Math.Min(0.9f, progress + 0.3f);
				return;
			}
			progress = 1;
			isDone = true;
			Engine.loading.Remove(this);
			Engine.LoadScene(scene);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1;

		public static float timeSinceLevelLoad => (float)(Engine.time - Engine.levelLoadTime);
	}

	// Keeps its keys for the life of the process; a missing key reads as 0 or "".
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int i ? i : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string s ? s : string.Empty;

		public static void SetString(string key, string value) => values[key] = value;

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void DeleteAll() => values.Clear();
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Engine.Keys.Contains(key);

		public static bool GetKeyDown(KeyCode key) => GetKey(key) && !Engine.keysBefore.Contains(key);

		public static bool GetMouseButton(int button) => Engine.MouseButtons.Contains(button);
	}

	public static class Screen
	{
		public static int width => 1280;

		public static int height => 720;

		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index) => Engine.QualityLevel = index;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
	}
}
