// Stand-in for the Unity engine (not in the repository, not served by any registry): the scene
// objects and components that the game's scripts call. Engine.cs runs them frame by frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		internal virtual bool alive => !destroyed;

		// False when null or destroyed, as in the engine.
		public static implicit operator bool(Object obj) => obj is not null && obj.alive;

		// A running copy of a prefab or scene object, named "NAME(Clone)".
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return ((GameObject)original).Clone(position, rotation);
		}

		public static void Destroy(Object obj) => Destroy(obj, 0);

		public static void Destroy(Object obj, float t) => Engine.destroys.Add((obj, Engine.time + t));
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.Scene.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public string tag { get; set; } = "Untagged";

		public bool activeSelf => active;

		public void SetActive(bool value)
		{
			active = value;
			if (!value)
				Engine.StopRoutines(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Active scene objects only; prefabs and inactive objects are not found.
		public static GameObject Find(string name) => Engine.Scene.FirstOrDefault(g => g.active && g.name == name);

		// Calls the named method on every script of an active object, as the engine delivers a
		// message (the host's part raises triggers and clicks through it).
		public void SendMessage(string methodName, object value = null)
		{
			if (!active || destroyed)
				return;
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(script, methodName, value);
		}

		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(name + "(Clone)") { tag = tag, active = active };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// The game's script fields that point at the original or its components point at the
			// copy's, as in a prefab.
			var map = new Dictionary<object, object> { [this] = copy, [transform] = copy.transform };
			foreach (var component in components.Skip(1))
				map[component] = component.CopyTo(copy);
			foreach (var component in copy.components.Skip(1))
				for (var type = component.GetType(); type.Namespace == null; type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue(component) is object value && map.TryGetValue(value, out var mapped))
							field.SetValue(component, mapped);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public override string name => gameObject.name;

		internal override bool alive => !destroyed && gameObject.alive;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal virtual Component CopyTo(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			owner.components.Add(copy);
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;

		public bool isActiveAndEnabled => enabled && alive && gameObject.active;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<Engine.Routine> routines = new List<Engine.Routine>();

		public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

		public void StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

		// The engine's log; Engine.Log says where it goes.
		public static void print(object message) => Engine.Log.WriteLine(message);

		internal override Component CopyTo(GameObject owner)
		{
			var copy = (MonoBehaviour)base.CopyTo(owner);
			copy.started = false;
			copy.routines = new List<Engine.Routine>();
			return copy;
		}
	}
}
