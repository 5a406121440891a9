/*
 * Checks enemy spawning, movement and firing, hits on the player with the health bar and game
 * over, and the exploding box. Frames of fixed length turn speeds and delays into distances and
 * frame counts. Hits are delivered by sending OnTriggerEnter with colliders tagged by Touch.
 * Kills, score and hit totals are statics, so each test reads them straight after the script acts.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Enemies, the player being hit and game over, and the box explosion.
public class EnemyTests : SceneTest
{
	[Fact]
	public void CapmagainSpawnsOnItsIntervalAndPassesTheSpeed()
	{
		// The statics are set before the spawner is added, because the spawner reads them when it
		// spawns rather than having them on its fields.
		Capmagain.TimeToStartNextSolider = 1;
		Capmagain.EnemySpeed = 7;
		var spawner = Add<Capmagain>();
		spawner.transform.position = new Vector3(5, 0, 5);
		spawner.Enemies = Engine.Prefab("Soldier");
		// The first Soldier appears at the spawner on the first quarter-second frame. With an
		// interval of 1, the next waits through three more frames and appears on the fourth. Each
		// spawn passes EnemySpeed on to EnemyMove.speed.
		Engine.Frame(0.25f);
		Assert.Equal(1, Clones("Soldier"));
		Near(new Vector3(5, 0, 5), Clone("Soldier").transform.position);
		Assert.Equal(7, EnemyMove.speed);
		Engine.Frames(3, 0.25f);
		Assert.Equal(1, Clones("Soldier"));
		Engine.Frame(0.25f);
		Assert.Equal(2, Clones("Soldier"));
	}

	[Fact]
	public void EnemyWalksFiresAndDiesOnceWhenHit()
	{
		var player = new GameObject("Player");
		var enemy = Add<EnemyMove>("Enemy");
		enemy.transform.position = new Vector3(0, 0, 30);
		var animation = enemy.gameObject.AddComponent<Animation>();
		enemy.walk = new AnimationClip { name = "walk", length = 1 };
		enemy.Fire = new AnimationClip { name = "shoot", length = 1 };
		animation.AddClip(enemy.walk);
		animation.AddClip(enemy.Fire);
		var cry = enemy.gameObject.AddComponent<AudioSource>();
		enemy.StartFirePoint = enemy.gameObject;
		enemy.Bullets = Engine.Prefab("Enemy bullet");
		enemy.BulletSpeed = 20;
		enemy.WaitTimeFire = 2;
		enemy.MinRandEnemyShotPoint = enemy.MaxRandEnemyShotPoint = 11;
		EnemyMove.speed = 4;
		Engine.Frame(0.5f);
		// At speed 4, half a second moves the enemy 2 units toward the player, from z 30 to 28.
		Near(28, enemy.transform.position.z);
		Engine.Frames(9, 0.5f);
		Assert.Equal(0, Clones("Enemy bullet"));
		Engine.Frames(2, 0.5f);
		// Ten frames would take the enemy to 8, but it stops at 10. The single shot appears at 6
		// seconds, flying back toward the player at BulletSpeed 20.
		Near(10, enemy.transform.position.z);
		Assert.Equal(1, Clones("Enemy bullet"));
		Near(new Vector3(0, 0, -20), Clone("Enemy bullet").GetComponent<Rigidbody>().force);

		var bullet = Touch("Player", "Bullet");
		var second = Touch("Player", "Bullet 2");
		enemy.gameObject.SendMessage("OnTriggerEnter", bullet);
		enemy.gameObject.SendMessage("OnTriggerEnter", second);
		// Two player bullets arrive together, yet the score rises by 55 once and one kill is
		// counted, so the enemy dies only once. Only the first bullet is destroyed later.
		Assert.Equal(55, PlayNextLevel.Scores);
		Assert.Equal(1, EnemyMove.Enemykilled);
		Assert.True(cry.isPlaying);
		player.transform.position = new Vector3(0, 0, -50);
		Engine.Frames(2, 0.5f);
		Near(9.96f, enemy.transform.position.z);
		Assert.False(bullet);
		Assert.True(second);
		Assert.True(enemy);
		Engine.Frame(0.5f);
		// After the hit the enemy barely moves, and it is destroyed only after a further half
		// second.
		Assert.False(enemy);
	}

	[Fact]
	public void TankMovesUpToItsDistance()
	{
		new GameObject("Player");
		var tank = Add<Fire>("Tank");
		tank.transform.position = new Vector3(0, 0, 20);
		Fire.speed = 4;
		Engine.Frame(0.5f);
		// The tank moves 2 units per half second from z 20 to 18, and ten more frames leave it at
		// 12 rather than going further.
		Near(18, tank.transform.position.z);
		Engine.Frames(10, 0.5f);
		Near(12, tank.transform.position.z);
	}

	[Fact]
	public void StartAttackStartsAfterItsDelay()
	{
		var attack = Add<StartAttack>();
		attack.Attack = Inactive("Attack");
		attack.HintUI = Inactive("Hint");
		attack.StartAttackAfter = 2;
		// Seven quarter-second frames make 1.75 seconds, short of StartAttackAfter 2. The eighth
		// reaches 2 and shows both the attack and the hint.
		Engine.Frames(7, 0.25f);
		Assert.False(attack.Attack.activeSelf);
		Engine.Frame(0.25f);
		Assert.True(attack.Attack.activeSelf);
		Assert.True(attack.HintUI.activeSelf);
	}

	[Fact]
	public void EnemyFireFiresWhenThePlayerIsCloseThenWaits()
	{
		new GameObject("Player");
		var gun = Add<EnemyFire>();
		gun.transform.position = new Vector3(0, 0, 12);
		gun.Bullets = Engine.Prefab("Shell");
		Engine.Frame(0.5f);
		Assert.Equal(0, Clones("Shell"));
		// The player is at the origin, so 12 units is out of range and 11 is in range.
		gun.transform.position = new Vector3(0, 0, 11);
		Engine.Frame(0.5f);
		Assert.Equal(1, Clones("Shell"));
		Near(new Vector3(0, 10, 0), Clone("Shell").GetComponent<Rigidbody>().force);
		// After a shell, two half-second frames pass without firing, and the third fires again.
		Engine.Frames(2, 0.5f);
		Assert.Equal(1, Clones("Shell"));
		Engine.Frame(0.5f);
		Assert.Equal(2, Clones("Shell"));
	}

	[Fact]
	public void PlayerHitsCountEnemyBulletsAndTankBombs()
	{
		var me = Add<EnemyKillMe>("Player");
		var shot = Touch("Enemy", "Enemy bullet");
		me.gameObject.SendMessage("OnTriggerEnter", shot);
		me.gameObject.SendMessage("OnTriggerEnter", Touch("Untagged"));
		// An enemy bullet adds 0.3 hits. The untagged collider adds nothing and is also not
		// destroyed later.
		Assert.Equal(0.3f, EnemyKillMe.Kill);
		var tank = Add<TankKillMe>("Player body");
		tank.Explosion = Engine.Prefab("Blast");
		var bomb = Touch("TankBomb", "Bomb");
		tank.gameObject.SendMessage("OnTriggerEnter", bomb);
		// A tank bomb adds a whole hit, 0.3 + 1 = 1.3, and spawns the blast.
		Assert.Equal(1.3f, EnemyKillMe.Kill);
		Assert.NotNull(Clone("Blast"));
		Engine.Frame();
		Assert.False(shot);
		Assert.False(bomb);
		Assert.NotNull(GameObject.Find("Other"));
	}

	[Fact]
	public void HealthBarHidesOneBarPerWholeHit()
	{
		EnemyKillMe.Kill = 5;
		var bar = Add<HealthBar>();
		bar.Images = new GameObject[10];
		for (int i = 0; i < 10; i++)
			bar.Images[i] = new GameObject("Bar " + i);
		Engine.Frame();
		// The total starts at 0 when the bar starts, so the 5 set beforehand is dropped and every
		// bar stays on.
		Assert.Equal(0, EnemyKillMe.Kill);
		Assert.True(bar.Images[1].activeSelf);
		EnemyKillMe.Kill = 1.2f;
		Engine.Frame();
		EnemyKillMe.Kill = 2.9f;
		Engine.Frame();
		// At 2.9 there are two whole hits, which hide bars 1 and 2 and leave bar 0 and bar 3 on.
		Assert.True(bar.Images[0].activeSelf);
		Assert.False(bar.Images[1].activeSelf);
		Assert.False(bar.Images[2].activeSelf);
		Assert.True(bar.Images[3].activeSelf);
	}

	[Fact]
	public void NextLevelstartEndsTheGameAtNineHits()
	{
		var player = new GameObject("Player");
		var enemies = new[] { new GameObject("Enemy(Clone)"), new GameObject("Enemy2(FixLook)(Clone)"), new GameObject("Enemy(FixLook)(Clone)") };
		var end = Add<NextLevelstart>();
		end.RePlayLevel = Inactive("Replay menu");
		end.ControlOff = new GameObject("Controls");
		end.UIs = new GameObject("UI");
		EnemyKillMe.Kill = 8.9f;
		Engine.Frame();
		Assert.False(end.RePlayLevel.activeSelf);
		Assert.True(player.activeSelf);
		// 8.9 hits change nothing, and 9 ends the game: the replay menu shows, controls, player
		// and UI hide, and the enemy clones, matched by three name forms, are deactivated.
		EnemyKillMe.Kill = 9;
		Engine.Frame();
		Assert.True(end.RePlayLevel.activeSelf);
		Assert.False(end.ControlOff.activeSelf);
		Assert.False(player.activeSelf);
		Assert.False(end.UIs.activeSelf);
		Assert.All(enemies, e => Assert.False(e.activeSelf));
		// Standard error is captured over the next frame to show that the ended game logs nothing,
		// then restored.
		var stderr = Console.Error;
		var errors = new StringWriter();
		Console.SetError(errors);
		Engine.Frame();
		Console.SetError(stderr);
		Assert.Empty(errors.ToString());
	}

	[Fact]
	public void BoxExplodesWhenThePlayerTouchesIt()
	{
		var box = Add<BoxExplosion>("Box");
		box.transform.position = new Vector3(3, 0, 4);
		box.Explosion = Engine.Prefab("Explosion");
		// An Enemy touch does nothing. A Player touch spawns the explosion at the box, and the box
		// is gone by the next frame.
		box.gameObject.SendMessage("OnTriggerEnter", Touch("Enemy"));
		Assert.Null(Clone("Explosion"));
		box.gameObject.SendMessage("OnTriggerEnter", Touch("Player"));
		Near(new Vector3(3, 0, 4), Clone("Explosion").transform.position);
		Engine.Frame();
		Assert.Null(GameObject.Find("Box"));
	}
}
