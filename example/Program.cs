// The start: does the engine's part for the main menu and the first level. It makes the scene
// objects with the game's scripts on them, sets their fields as the scenes would, runs frames on
// the engine stand-in and prints what the player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

// Each Engine.Frame advances the clock by this step times Time.timeScale, so 30 frames make one
// simulated second at scale 1.
const float Step = 1f / 30;

// Main menu
new GameObject("Save").AddComponent<FirstSave>();
var fullScore = new GameObject("FullScore").AddComponent<Text>();
fullScore.gameObject.AddComponent<MainScore>();
new GameObject("Banner").AddComponent<Ad_Banner>().BannerId = "menu-banner";
var levelButton = new GameObject("Level 1").AddComponent<LoadScenes>();
levelButton.ThisLevel = 1;
levelButton.ScoreToWin = 550;
levelButton.EnemySpeed = 3;
levelButton.TimeToStartEnemy = 1;
levelButton.Level = "Level1";
levelButton.NextLevel = "Level 11";
levelButton.On = true;
// This first frame calls Start on every script in creation order, so the Save object's script
// starts before the others. The FixedUpdate and Update calls follow.
Engine.Frame(Step);
Console.WriteLine($"Main menu: FullScore {fullScore.text}; ads shown: {string.Join(", ", AdNetwork.Shown)}");
// Called directly, as a button press would.
levelButton.PlaYScene();
Console.WriteLine($"Level 1 pressed: the game loads scene \"{Engine.LoadedScene}\"");
// Destroy only queues each object, and Engine.Objects returns a copy of the scene list.
foreach (var menuObject in Engine.Objects)
	UnityEngine.Object.Destroy(menuObject);
// Queued destroys with no delay are removed at the end of this frame. OnDestroy runs on their
// started scripts, so the menu is gone before the level is built.
Engine.Frame(Step);

// The level: the player with six guns, an enemy spawner, the HUD and the next-level menu.
var fire = new AnimationClip { name = "fire", length = 0.2f };
var reload = new AnimationClip { name = "reload", length = 1.5f };
// A prefab is not in the scene, so it neither runs nor is found. Its Instantiate copies are named
// "Bullet(Clone)", which the firing loop matches.
var bullet = Engine.Prefab("Bullet");
bullet.tag = "Player";
bullet.AddComponent<Collider>();
bullet.AddComponent<DestroyBullet>().TimeToDestroy = 2;

var player = new GameObject("Player");
var weapons = new[] { "Deagle", "G18", "M9", "ACR", "G36", "M4" };
var guns = new GameObject[6];
var firePoints = new GameObject[6];
for (int i = 0; i < 6; i++)
{
	guns[i] = new GameObject(weapons[i]);
	guns[i].SetActive(false);
	var gunAnimation = guns[i].AddComponent<Animation>();
	gunAnimation.AddClip(fire);
	gunAnimation.AddClip(reload);
	firePoints[i] = new GameObject(weapons[i] + " fire point");
	// All six fire points share this one position.
	firePoints[i].transform.position = new Vector3(0, 1.5f, 0.5f);
}
player.AddComponent<AudioSource>();
var changeWeapon = player.AddComponent<ChangeWeapon>();
changeWeapon.WeaponNames = weapons;
changeWeapon.Weapon = guns;
changeWeapon.WeaponsSpeed = new float[] { 1, 1, 1, 1, 1, 1 };
var magazine = new GameObject("AvailableBullets").AddComponent<Text>();
var startFires = player.AddComponent<StartFires>();
startFires.guns = guns;
// Select keeps the order of guns, so Anim[i] belongs to guns[i].
startFires.Anim = guns.Select(g => g.GetComponent<Animation>()).ToArray();
// All six entries are the same clip instance.
startFires.fire = Enumerable.Repeat(fire, 6).ToArray();
startFires.reload = Enumerable.Repeat(reload, 6).ToArray();
startFires.StartFirePointGun = firePoints;
startFires.Bullets = bullet;
startFires.FireInst = Engine.Prefab("Muzzle flash");
startFires.FireOnLand = Engine.Prefab("Dust");
startFires.sound = player.GetComponent<AudioSource>();
startFires.AvailableBullets = magazine;
startFires.NumberOfReload = 3;

var enemy = Engine.Prefab("Enemy");
enemy.tag = "Enemy";
enemy.AddComponent<Collider>();
enemy.AddComponent<AudioSource>();
var enemyAnimation = enemy.AddComponent<Animation>();
var enemyMove = enemy.AddComponent<EnemyMove>();
enemyMove.walk = new AnimationClip { name = "walk", length = 1 };
enemyMove.Fire = new AnimationClip { name = "shoot", length = 0.5f };
enemyAnimation.AddClip(enemyMove.walk);
enemyAnimation.AddClip(enemyMove.Fire);
// When EnemyMove is in the global namespace, Clone remaps fields that point at the prefab. Each
// spawned enemy's StartFirePoint is then that clone itself.
enemyMove.StartFirePoint = enemy;
enemyMove.Bullets = Engine.Prefab("Enemy bullet");
enemyMove.BulletSpeed = 50;
enemyMove.WaitTimeFire = 2;
enemyMove.MinRandEnemyShotPoint = 5;
enemyMove.MaxRandEnemyShotPoint = 20;
var spawner = new GameObject("Spawner");
spawner.transform.position = new Vector3(0, 0, 40);
spawner.AddComponent<Capmagain>().Enemies = enemy;

var score = new GameObject("Score").AddComponent<Text>();
score.gameObject.AddComponent<ScoreCount>();
var mission = new GameObject("Mission").AddComponent<Text>();
var nextLevelMenu = new GameObject("NextLevelMenu");
nextLevelMenu.AddComponent<TotalScore>();
// Starts inactive. The firing loop ends as soon as something activates it.
nextLevelMenu.SetActive(false);
mission.gameObject.AddComponent<LevelCompleted>().NextlevelMenu = nextLevelMenu;

// Hold the fire button, and raise the hit that the engine's physics would for each bullet that
// reaches a living enemy.
var hitEnemies = new HashSet<GameObject>();
// The cap of 1800 frames is 60 simulated seconds at Step.
for (int frame = 1; !nextLevelMenu.activeSelf && frame < 60 * 30; frame++)
{
	// Calling this every frame stands in for a held fire button.
	startFires.StartFire();
	Engine.Frame(Step);
	// Each bullet clone hits at most one enemy not hit before. With two bullets and one fresh
	// enemy, the first bullet hits it and the second finds no target and stops the loop.
	foreach (var shot in Engine.Objects.Where(g => g.name == "Bullet(Clone)"))
	{
		var target = Engine.Objects.FirstOrDefault(g => g.name == "Enemy(Clone)" && !hitEnemies.Contains(g));
		if (target == null)
			break;
		hitEnemies.Add(target);
		// Delivers the trigger to every script on the enemy that has a one-argument
		// OnTriggerEnter.
		target.SendMessage("OnTriggerEnter", shot.GetComponent<Collider>());
	}
	// Prints once per simulated second; frame 90 prints as second 3.
	if (frame % 30 == 0)
		Console.WriteLine($"{frame / 30,3} s  score {score.text,-5} {mission.text,-24} magazine {magazine.text}");
}
// TotalScore could not start while its object was inactive. This frame runs its Start and Update
// before FullScore is read.
Engine.Frame(Step);
Console.WriteLine($"{mission.text}: the next-level menu shows; FullScore is now {PlayerPrefs.GetInt("FullScore")}");
