/*
 * Checks weapon choice and shooting. Picking is clamped to the six weapons, and the start buttons
 * follow ownership keys. ChangeWeapon skips unowned guns. The Guns helper builds six guns that
 * share one fire clip and one reload clip, and its tests count bullets, labels and sounds. Fires
 * spawns from the object named bullet, and its bullets expire.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The weapon pick, the weapon switch and shooting.
public class WeaponTests : SceneTest
{
	/// <summary>
	/// The weapon order that ChangeWeapon steps through, matching the six gun objects by index.
	/// </summary>
	static readonly string[] Names = { "Deagle", "G18", "M9", "ACR", "G36", "M4" };

	[Fact]
	public void SelectWeaponsShowsOneWeaponClampedToZeroToFive()
	{
		var select = Add<SelectWeapons>();
		select.Weapons = Inactive(6);
		for (int i = 0; i < 7; i++)
		{
			select.Next();
			Engine.Frame();
		}
		Assert.Equal(5, SelectWeapons.index);
		// Seven Next calls stop at index 5 with only that weapon active, and seven previous calls
		// stop at 0.
		Assert.Equal(new[] { 5 }, Enumerable.Range(0, 6).Where(i => select.Weapons[i].activeSelf));
		for (int i = 0; i < 7; i++)
		{
			select.previous();
			Engine.Frame();
		}
		Assert.Equal(0, SelectWeapons.index);
		Assert.Equal(new[] { 0 }, Enumerable.Range(0, 6).Where(i => select.Weapons[i].activeSelf));
	}

	[Fact]
	public void StartGameWithWeaponPausesEnablesOwnedAndResumes()
	{
		PlayerPrefs.SetString("Deagle", "On");
		var owned = Add<StartGameWithWeapon>();
		owned.WeaponName = "Deagle";
		owned.btn = Add<Button>();
		owned.Menu = new GameObject("Pick menu");
		owned.Weapon = Inactive("Deagle");
		var locked = Add<StartGameWithWeapon>();
		locked.WeaponName = "M4";
		locked.btn = Add<Button>();
		Engine.Frame();
		// The first frame pauses time. A weapon without an On key gets a disabled button, and
		// StartGame resumes time, hides the menu and shows the weapon.
		Assert.Equal(0, Time.timeScale);
		Assert.True(owned.btn.interactable);
		Assert.False(locked.btn.interactable);
		owned.StartGame();
		Assert.Equal(1, Time.timeScale);
		Assert.False(owned.Menu.activeSelf);
		Assert.True(owned.Weapon.activeSelf);
	}

	[Fact]
	public void ChangeWeaponPassesOverUnownedAndWraps()
	{
		PlayerPrefs.SetString("Deagle", "On");
		PlayerPrefs.SetString("M9", "On");
		PlayerPrefs.SetString("G18", "off");
		var change = Add<ChangeWeapon>("Player");
		var click = change.gameObject.AddComponent<AudioSource>();
		change.WeaponNames = Names;
		change.Weapon = Inactive(6);
		change.WeaponsSpeed = new float[] { 1, 2, 3, 4, 5, 6 };
		Engine.Frame();
		Assert.Equal(new[] { 0 }, Enumerable.Range(0, 6).Where(i => change.Weapon[i].activeSelf));
		Assert.Equal(1, StartFires.WeaponSpeed);

		// Only Deagle and M9 are On, so the change skips G18 and lands on index 2 with speed 3,
		// playing the click. The next change passes ACR, G36 and M4, which have no keys, and wraps
		// to 0.
		change.ChangeWepon();
		Engine.Frames(3);
		Assert.True(click.isPlaying);
		Assert.Equal(new[] { 2 }, Enumerable.Range(0, 6).Where(i => change.Weapon[i].activeSelf));
		Assert.Equal(3, StartFires.WeaponSpeed);

		change.ChangeWepon();
		Engine.Frames(6);
		Assert.Equal(0, ChangeWeapon.WeaponIndex);
		Assert.Equal(new[] { 0 }, Enumerable.Range(0, 6).Where(i => change.Weapon[i].activeSelf));
	}

	// The player's six guns as the level sets them up; only the first is active.
	static StartFires Guns(int reloads, float fireLength)
	{
		var fires = Add<StartFires>("Player");
		var fire = new AnimationClip { name = "fire", length = fireLength };
		var reload = new AnimationClip { name = "reload", length = 0 };
		fires.guns = Inactive(6);
		fires.guns[0].SetActive(true);
		fires.Anim = fires.guns.Select(g => g.AddComponent<Animation>()).ToArray();
		foreach (var animation in fires.Anim)
		{
			animation.AddClip(fire);
			animation.AddClip(reload);
		}
		fires.fire = Enumerable.Repeat(fire, 6).ToArray();
		fires.reload = Enumerable.Repeat(reload, 6).ToArray();
		fires.StartFirePointGun = Enumerable.Range(0, 6).Select(i => new GameObject("Fire point " + i)).ToArray();
		fires.StartFirePointGun[0].transform.position = new Vector3(0, 1, 0);
		fires.Bullets = Engine.Prefab("Bullet");
		fires.FireInst = Engine.Prefab("Flash");
		fires.FireOnLand = Engine.Prefab("Dust");
		fires.sound = fires.gameObject.AddComponent<AudioSource>();
		fires.ReloadSound = new AudioClip();
		fires.EmptyWeapons = new AudioClip();
		fires.AvailableBullets = Add<Text>();
		// The reload count and the fire clip length are the two things the tests vary. A fire
		// length of 0 lets every call shoot.
		fires.NumberOfReload = reloads;
		fires.BulletSpeed = 100;
		StartFires.WeaponSpeed = 1;
		return fires;
	}

	[Fact]
	public void StartFiresShootsFromTheActiveGunAndMarksTheTerrain()
	{
		var fires = Guns(2, 0.5f);
		var terrain = new GameObject("Terrain").AddComponent<Collider>();
		terrain.transform.position = new Vector3(0, 1, 10);
		// The terrain box is centred at z 10 and is 1 deep, so a shot along z from the fire point
		// hits its front face at 9.5, where the dust appears.
		terrain.size = new Vector3(50, 50, 1);
		Engine.Frame();
		Assert.Equal("30/1", fires.AvailableBullets.text);

		fires.StartFire();
		// Two calls in a row fire one bullet while the half-second fire clip still plays, and
		// after 40 frames a third call fires again.
		fires.StartFire();
		Assert.Equal(1, Clones("Bullet"));
		var bullet = Clone("Bullet").GetComponent<Rigidbody>();
		Near(new Vector3(0, 1, 0), bullet.transform.position);
		Near(new Vector3(0, 0, 100), bullet.force);
		Assert.False(bullet.useGravity);
		Assert.NotNull(Clone("Flash"));
		Near(new Vector3(0, 1, 9.5f), Clone("Dust").transform.position);
		Engine.Frame();
		// The label is refreshed on the next frame, so it drops from 30 to 29 only after the
		// frame.
		Assert.Equal("29/1", fires.AvailableBullets.text);

		Engine.Frames(40);
		fires.StartFire();
		Assert.Equal(2, Clones("Bullet"));
	}

	[Fact]
	public void StartFiresReloadsWhileReloadsRemainThenClicksEmpty()
	{
		var fires = Guns(1, 0);
		Engine.Frame();
		Assert.Equal("30/0", fires.AvailableBullets.text);
		for (int i = 0; i < 31; i++)
			fires.StartFire();
		// 31 calls fire 30 bullets. No terrain is hit, so there is no dust.
		Assert.Equal(30, Clones("Bullet"));
		Assert.Null(Clone("Dust"));
		Engine.Frame();
		Assert.Equal("0/0", fires.AvailableBullets.text);
		// Once empty, a call fires nothing and plays EmptyWeapons last. The reload sound has
		// played exactly once overall.
		fires.StartFire();
		Assert.Equal(30, Clones("Bullet"));
		Assert.Same(fires.EmptyWeapons, fires.sound.oneShots.Last());
		Engine.Frame();
		Assert.Equal(1, fires.sound.oneShots.Count(c => c == fires.ReloadSound));
	}

	[Fact]
	public void FiresShootsFromTheBulletPointAndBulletsExpire()
	{
		new GameObject("bullet").transform.position = new Vector3(1, 2, 3);
		var fires = Add<Fires>();
		fires.Bullets = Engine.Prefab("Shot");
		// The expiry time is set on the prefab, so the clone carries it: the shot survives 1
		// second and is gone at 1.25.
		fires.Bullets.AddComponent<DestroyBullet>().TimeToDestroy = 1;
		fires.Fir();
		var shot = Clone("Shot");
		Near(new Vector3(1, 2, 3), shot.transform.position);
		Near(new Vector3(0, 0, 10), shot.GetComponent<Rigidbody>().force);
		Engine.Frames(4, 0.25f);
		Assert.NotNull(Clone("Shot"));
		Engine.Frame(0.25f);
		Assert.Null(Clone("Shot"));
	}
}
