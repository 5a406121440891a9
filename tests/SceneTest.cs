/*
 * Base class for every test. Its constructor runs before each test and resets the statics the
 * scripts share. The helpers create objects, find clones and measure angles.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh engine stand-in, with the scripts' shared statics back at their start.
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Reset();
		CnControls.CnInputManager.Axes.Clear();
		GoogleMobileAds.Api.AdNetwork.Shown.Clear();
		PlayNextLevel.Scores = 0;
		EnemyMove.Enemykilled = 0;
		EnemyKillMe.Kill = 0;
		ChangeWeapon.WeaponIndex = 0;
		SelectWeapons.index = 0;
		CamZoom.ZoomOn = false;
		PlayerFire.MovementSpeed = 6;
		TurnFireOn.ReloadPlayer = 0;
		// CloseRate keeps a private static count of prompts. Resetting it to 0 lets each test see
		// the first prompt again.
		typeof(CloseRate).GetField("opened", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
	}

	/// <summary>
	/// The object takes the component's type name unless a name is given, so tests can find it by
	/// that name.
	/// </summary>
	protected static T Add<T>(string name = null) where T : Component, new() => new GameObject(name ?? typeof(T).Name).AddComponent<T>();

	protected static GameObject Inactive(string name)
	{
		var gameObject = new GameObject(name);
		gameObject.SetActive(false);
		return gameObject;
	}

	protected static GameObject[] Inactive(int count) => Enumerable.Range(0, count).Select(i => Inactive("Item " + i)).ToArray();

	// The collider of another object, as the engine's physics hands it to a trigger.
	protected static Collider Touch(string tag, string name = "Other") => new GameObject(name) { tag = tag }.AddComponent<Collider>();

	/// <summary>
	/// An instantiated object is named after its prefab with (Clone) appended, which is the name
	/// these two helpers search for.
	/// </summary>
	protected static GameObject Clone(string name) => GameObject.Find(name + "(Clone)");

	protected static int Clones(string name) => Engine.Objects.Count(g => g.name == name + "(Clone)");

	/// <summary>
	/// Yaw is the heading around y in degrees. A forward of (1, 0, 0) gives atan2(1, 0) = 90.
	/// </summary>
	protected static double Yaw(Transform t) => Math.Atan2(t.forward.x, t.forward.z) * 180 / Math.PI;

	/// <summary>
	/// Pitch is negated so that looking up gives a negative value, the sign of a rotation about x.
	/// </summary>
	protected static double Pitch(Transform t) => -Math.Asin(t.forward.y) * 180 / Math.PI;

	/// <summary>
	/// The tolerance is 0.01, applied to each axis separately for vectors.
	/// </summary>
	protected static void Near(float expected, double actual) => Assert.Equal(expected, actual, 0.01);

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Near(expected.x, actual.x);
		Near(expected.y, actual.y);
		Near(expected.z, actual.z);
	}
}
