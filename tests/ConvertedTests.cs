/*
 * Checks the gun, reload, bomb and rocket scripts. Every test shares a player built by the
 * constructor with an Animation, an AudioSource, FireGun, a disabled PlayerReload and a TurnFireOn
 * that points at it. Time is advanced in fixed frame lengths, so shot spacing, cooldowns and
 * explosion delays can be counted in frames.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The converted UnityScript gun with reload, bombs and rocket launcher.
public class ConvertedTests : SceneTest
{
	readonly GameObject player;
	readonly Animation animation;
	readonly FireGun gun;
	readonly PlayerReload reload;
	readonly TurnFireOn turn;

	/// <summary>
	/// Every clip is also added to the player's Animation so the scripts can play them by name. The
	/// Kills text starts at 30, the count FireOff adds to the score file.
	/// </summary>
	public ConvertedTests()
	{
		player = new GameObject("Player");
		animation = player.AddComponent<Animation>();
		player.AddComponent<AudioSource>();
		gun = player.AddComponent<FireGun>();
		gun.anim = new AnimationClip { name = "shot", length = 0.25f };
		gun.Bullets = Engine.Prefab("Round");
		gun.FireLight = Inactive("Fire light");
		reload = player.AddComponent<PlayerReload>();
		// Reload starts disabled; the first test checks that it is back off once the reload
		// finishes.
		reload.enabled = false;
		reload.Reload = new AnimationClip { name = "reload", length = 1 };
		reload.ReloadAudio = new AudioClip();
		turn = Add<TurnFireOn>();
		turn.Player = player;
		turn.Idle = new AnimationClip { name = "idle", length = 1 };
		turn.ScoreToJavaScript = Add<Text>("Kills").gameObject;
		turn.ScoreToJavaScript.GetComponent<Text>().text = "30";
		turn.textfiles = "score.txt";
		foreach (var clip in new[] { gun.anim, reload.Reload, turn.Idle })
			animation.AddClip(clip);
	}

	[Fact]
	public void TurnFireOnEnablesTheGunAndReloadsAtFourShots()
	{
		gun.enabled = false;
		Engine.Frame();
		Assert.True(animation.isPlaying);
		// Three FireOn calls enable the gun without a reload. The fourth starts the reload
		// animation, resets ReloadPlayer to 0, and plays the reload sound only once over the
		// following frames.
		for (int i = 0; i < 3; i++)
			turn.FireOn();
		Assert.True(gun.enabled);
		Engine.Frame(1);
		Assert.False(reload.enabled);
		Assert.False(animation.isPlaying);
		turn.FireOn();
		Engine.Frames(2);
		Assert.True(animation.isPlaying);
		Assert.Equal(0, TurnFireOn.ReloadPlayer);
		Assert.False(reload.enabled);
		Assert.Single(player.GetComponent<AudioSource>().oneShots);
		Engine.Frame();
		Assert.Single(player.GetComponent<AudioSource>().oneShots);
	}

	[Fact]
	public void FireGunFiresWhileTheButtonIsHeldWithItsLightDuringTheCooldown()
	{
		// The object named bullet is the spawn point: each Round appears at its position, pushed
		// forward with a force of 10.
		new GameObject("bullet").transform.position = new Vector3(0, 1, 0);
		Engine.Frames(3, 0.5f);
		Assert.Equal(0, Clones("Round"));
		Engine.MouseButtons.Add(0);
		// Nothing fires until mouse button 0 is held. After the first shot, two more half-second
		// frames pass without one while the fire light is on, and the third fires again.
		Engine.Frame(0.5f);
		Assert.Equal(1, Clones("Round"));
		Near(new Vector3(0, 1, 0), Clone("Round").transform.position);
		Near(new Vector3(0, 0, 10), Clone("Round").GetComponent<Rigidbody>().force);
		Engine.Frames(2, 0.5f);
		Assert.True(gun.FireLight.activeSelf);
		Assert.Equal(1, Clones("Round"));
		Engine.Frame(0.5f);
		Assert.Equal(2, Clones("Round"));
	}

	[Fact]
	public void FireOffAddsTheShownKillsToTheScoreFileOnlyWhenItExists()
	{
		// A fresh temporary folder stands for persistentDataPath, so an existing score file exists
		// only when the test writes one.
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		var path = Application.persistentDataPath + "\\score.txt";
		new GameObject("Lught");
		Engine.Frame();
		turn.FireOff();
		Assert.False(gun.enabled);
		// FireOff disables the gun and removes the Lught object. It creates no score file when
		// none exists.
		Assert.Null(GameObject.Find("Lught"));
		Assert.False(File.Exists(path));

		File.WriteAllText(path, "120");
		new GameObject("Lught");
		turn.FireOff();
		// When the file exists, the shown 30 kills are added to its 120, giving 150.
		Assert.Equal("150", File.ReadAllText(path).Trim());
		File.Delete(path);
		Directory.Delete(Application.persistentDataPath);
	}

	[Fact]
	public void BombFireThrowsExplodesWhereTheBombLiesAndRearms()
	{
		var thrower = Add<BombFire>("Thrower");
		thrower.transform.position = new Vector3(0, 1, 0);
		thrower.Bombs = Engine.Prefab("Bomb");
		thrower.explosion = Engine.Prefab("Blast");
		thrower.AllowedBombsUI = Add<Text>().gameObject;
		thrower.AllowdBombsNumber = 2;
		thrower.BombMass = 3;
		thrower.TimeTowaitFire = 0.5f;
		thrower.TimeToStartExpolsion = 1;
		Engine.Frame(0.25f);
		var label = thrower.AllowedBombsUI.GetComponent<Text>();
		Assert.Equal("Bombs   2", label.text);

		// Two Updates calls at the same moment throw only one bomb, so the label counts down from
		// 2 to 1.
		thrower.Updates();
		thrower.Updates();
		Assert.Equal("Bombs   1", label.text);
		var bomb = Clone("Bomb");
		var body = bomb.GetComponent<Rigidbody>();
		Assert.True(body.useGravity);
		Assert.Equal(3, body.mass);
		Near(new Vector3(0, 10, 0), body.force);
		// The bomb is moved by hand, so the blast is expected where the bomb lies, not where it
		// was thrown.
		bomb.transform.position = new Vector3(2, 0, 5);

		Engine.Frames(2, 0.25f);
		thrower.Updates();
		Assert.Equal(2, Clones("Bomb"));
		Assert.Equal("Bombs   0", label.text);
		Engine.Frames(2, 0.25f);
		Assert.False(bomb);
		Near(new Vector3(2, 0, 5), Clone("Blast").transform.position);
		// With no bombs left, Updates throws nothing more. Both bombs have exploded by then,
		// leaving two blasts and no bombs.
		Engine.Frames(4, 0.25f);
		thrower.Updates();
		Assert.Equal(0, Clones("Bomb"));
		Assert.Equal(2, Clones("Blast"));
	}

	[Fact]
	public void RPGFiresARocketAndRearmsAfterItsCooldown()
	{
		var launcher = Add<RPG>();
		launcher.Gun = new GameObject("Barrel");
		launcher.Gun.transform.position = new Vector3(1, 1, 1);
		launcher.Bullets = Engine.Prefab("Rocket");
		launcher.BulletSpeed = 30;
		// Like the bomb thrower, two back-to-back Updates fire one rocket. It starts at the barrel
		// with a forward force of BulletSpeed and no gravity.
		launcher.Updates();
		launcher.Updates();
		Assert.Equal(1, Clones("Rocket"));
		Near(new Vector3(1, 1, 1), Clone("Rocket").transform.position);
		Near(new Vector3(0, 0, 30), Clone("Rocket").GetComponent<Rigidbody>().force);
		Assert.False(Clone("Rocket").GetComponent<Rigidbody>().useGravity);
		// A second rocket is refused at 0.75 seconds and allowed once a full second has passed.
		Engine.Frames(3, 0.25f);
		launcher.Updates();
		Assert.Equal(1, Clones("Rocket"));
		Engine.Frame(0.25f);
		launcher.Updates();
		Assert.Equal(2, Clones("Rocket"));
	}
}
