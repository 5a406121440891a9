/*
 * Checks the aiming scripts by setting CnInputManager axes or the pointer, running engine frames,
 * and reading the resulting angles back in degrees through the Yaw and Pitch helpers. Zoom state
 * is shared through the statics CamZoom.ZoomOn and PlayerFire.MovementSpeed, so some tests also
 * show zooming slow the turn.
 */
using CnControls;
using UnityEngine;
using Xunit;

// Aiming and looking around.
public class AimTests : SceneTest
{
	[Fact]
	public void PlayerPitchesTheActiveGunWithinSoftLimitsAndTurns()
	{
		var player = Add<Player>("Player");
		// The player is its own play object, so the body turn lands on player.transform, which the
		// yaw check reads.
		player.play = player.gameObject;
		player.Gun = Inactive(6);
		player.Gun[0].SetActive(true);
		CnInputManager.Axes["Vertical"] = 1;
		CnInputManager.Axes["Horizontal"] = 1;
		Engine.Frame();
		// With both axes at 1, one frame pitches the active gun up 1.4 degrees and turns the body
		// 2.9 degrees. Gun 1 stays at 0 because only gun 0 is active.
		Near(-1.4f, Pitch(player.Gun[0].transform));
		Near(0, Pitch(player.Gun[1].transform));
		Near(2.9f, Yaw(player.transform));

		foreach (var stick in new[] { 1f, -1f })
			for (int i = 0; i < 200; i++)
			{
				CnInputManager.Axes["Vertical"] = stick;
				Engine.Frame();
				// localRotation.x is the quaternion component, the sine of half the pitch angle.
				// The band must hold after 200 frames of full stick up and 200 down.
				Assert.InRange(player.Gun[0].transform.localRotation.x, -0.66f, 0.16f);
			}

		// Horizontal is still 1, so with the zoom on the same one-frame turn drops from 2.9 to 0.6
		// degrees.
		CamZoom.ZoomOn = true;
		var yaw = Yaw(player.transform);
		Engine.Frame();
		Near(0.6f, Yaw(player.transform) - yaw);
	}

	[Fact]
	public void PlayerFireTurnsAtMovementSpeed()
	{
		var turret = Add<PlayerFire>();
		PlayerFire.MovementSpeed = 2;
		CnInputManager.Axes["Horizontal"] = -1;
		Engine.Frame();
		Near(-2, Yaw(turret.transform));
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void RPGFirePitchesWithinItsLimits()
	{
		var launcher = Add<RPGFire>();
		CnInputManager.Axes["Vertical"] = 1;
		Engine.Frame();
		// A quaternion's z is the sine of half the angle, so sin(1.5°) means the first frame tilts
		// the launcher 3 degrees about z.
		Assert.Equal(System.Math.Sin(1.5 * System.Math.PI / 180), launcher.transform.localRotation.z, 0.001);
		Engine.Frames(100);
		Assert.InRange(launcher.transform.localRotation.z, 0.4f, 0.47f);
		CnInputManager.Axes["Vertical"] = -1;
		Engine.Frames(100);
		Assert.InRange(launcher.transform.localRotation.z, -0.13f, -0.05f);
	}

	[Fact]
	public void UserControlArrowsTurnThePlayer()
	{
		var player = new GameObject("Player");
		// No reference is set, so the script has to find the Player object itself and turn it by
		// one LookSpeed step of 3 degrees.
		Add<UserControl>().LookSpeed = 3;
		Engine.Pointer = new Vector3(200, 400, 0);
		Engine.Frame();
		Near(-3, Pitch(player.transform));
		Engine.Pointer = new Vector3(350, 500, 0);
		Engine.Frame();
		Near(3, Yaw(player.transform));
	}

	[Fact]
	public void LimitsPushBackAtTheirTaggedColliders()
	{
		var launcher = new GameObject("Launcher");
		var limit = Add<LimitRotation>();
		limit.Player = launcher;
		// The trigger callbacks are sent directly with a tagged collider. RPG on enter pitches the
		// launcher 2 degrees, and RPGHEAD on stay brings it back to 0.
		limit.gameObject.SendMessage("OnTriggerEnter", Touch("RPG"));
		Near(2, Pitch(launcher.transform));
		limit.gameObject.SendMessage("OnTriggerStay", Touch("RPGHEAD"));
		Near(0, Pitch(launcher.transform));

		var body = new GameObject("Body");
		var bodyLimit = Add<PlayerLimitRotation>();
		bodyLimit.Player = body.transform;
		// For the body the tags are Back and Front, and the callbacks are the other way round from
		// the launcher's.
		bodyLimit.gameObject.SendMessage("OnTriggerStay", Touch("Back"));
		Near(2, Pitch(body.transform));
		bodyLimit.gameObject.SendMessage("OnTriggerEnter", Touch("Front"));
		Near(0, Pitch(body.transform));
	}

	[Fact]
	public void CamZoomZoomsTheActiveScopeCamera()
	{
		var zoom = Add<CamZoom>();
		zoom.Cam = new[] { Add<Camera>(), Add<Camera>(), Add<Camera>() };
		zoom.Cam[1].enabled = zoom.Cam[2].enabled = false;
		zoom.ZoomingUI = Inactive("Scope overlay");
		zoom.CrossHair = new GameObject("Cross hair");
		zoom.ZoomBtn = Inactive("Zoom button");
		zoom.FirePos1 = new GameObject("Fire point 1").transform;
		zoom.FirePos2 = new GameObject("Fire point 2").transform;
		zoom.FirePos3 = new GameObject("Fire point 3").transform;
		Engine.Frame();
		Assert.True(zoom.ZoomBtn.activeSelf);

		// Each call toggles the zoom. The first narrows camera 0 to 3 degrees and shows the scope
		// overlay in place of the cross hair; the second restores 60.
		zoom.Zoom();
		Assert.True(CamZoom.ZoomOn);
		Assert.Equal(3, zoom.Cam[0].fieldOfView);
		Assert.True(zoom.ZoomingUI.activeSelf);
		Assert.False(zoom.CrossHair.activeSelf);
		Near(-90, Yaw(zoom.FirePos3));

		zoom.Zoom();
		Assert.False(CamZoom.ZoomOn);
		Assert.Equal(60, zoom.Cam[0].fieldOfView);
		Assert.False(zoom.ZoomingUI.activeSelf);
		Assert.True(zoom.CrossHair.activeSelf);
		Near(-87.5f, Yaw(zoom.FirePos1));

		zoom.Cam[0].gameObject.SetActive(false);
		Engine.Frame();
		Assert.False(zoom.ZoomBtn.activeSelf);
	}

	[Fact]
	public void CameraZoomSwitchesCamerasAndTurnSpeed()
	{
		var zoom = Add<CameraZoom>();
		zoom.Cam1 = new GameObject("Camera");
		zoom.Cam2 = Inactive("Zoom camera");
		zoom.ZoomSpeed = 0.1f;
		// Each switch also sets the shared turn speed: ZoomSpeed while zoomed, then 2.55 after
		// switching back.
		zoom.CameraSwitch();
		Assert.False(zoom.Cam1.activeSelf);
		Assert.True(zoom.Cam2.activeSelf);
		Assert.Equal(0.1f, PlayerFire.MovementSpeed);
		zoom.CameraSwitch();
		Assert.True(zoom.Cam1.activeSelf);
		Assert.False(zoom.Cam2.activeSelf);
		Assert.Equal(2.55f, PlayerFire.MovementSpeed);
	}
}
