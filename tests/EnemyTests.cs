/*
 * Builds enemies of each kind from bare GameObjects and components, runs them on the engine host
 * and checks their firing, damage, death and the mission counters in Stuff. Begin starts each test
 * with a fresh game plus the player's camera, hit sound and shake clips, which enemies reach by
 * path. Prefab registers tagged prefabs whose clones are then counted by tag. Damage goes in as
 * ApplyDamage messages built by Hit, sent to the root or upwards from a child such as a head or
 * hull. Each test checks that kills, XP and money are paid once per enemy and that the host logged
 * no errors.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The enemies of a mission: soldiers, snipers, aircraft, mechs, tanks, bosses, defend missions, the tutorial air strike.</summary>
public class EnemyTests
{
    /// <summary>
    /// The weapon camera path; the player's hit sound, PlayerWeapons, heart and camera shake node
    /// are placed under it.
    /// </summary>
    const string P = "Player/controlfreakA/controlfreakB/Weapon Camera";

    /// <summary>The player's objects the enemies aim at, shake and flash.</summary>
    static void Player()
    {
        GameObject player = WarMap.Path("Player");
        player.tag = "Player";
        player.AddComponent<PlayerHealth>();
        // The hit sound needs a clip, because one test checks that it plays when the player's shot
        // lands.
        AudioSource hitSound = Fresh.Add<AudioSource>(P);
        hitSound.clip = new AudioClip();
        hitSound.gameObject.AddComponent<PlayerWeapons>().enabled = false; // takes HitEffect; no guns here
        WarMap.Path(P + "/heart");
        Animation cam = Fresh.Add<Animation>(P + "/cam_animnode");
        // The air strike test checks that camshake_bombs plays on this node.
        cam.AddClip(new AnimationClip(), "camshake_tankshell");
        cam.AddClip(new AnimationClip(), "camshake_bombs");
        // Created empty here; the defend test later adds its barrier_damage_receiver at this same
        // path.
        WarMap.Path("Barrier_System/tank_target");
    }

    static GameObject Kid(GameObject parent, string name, params Type[] components)
    {
        // Creates a named child under parent and adds each given component type in the order
        // given.
        GameObject kid = WarMap.Child(parent, name);
        foreach (Type t in components) kid.AddComponent(t);
        return kid;
    }

    static T Get<T>(GameObject go) where T : Component => go.GetComponent<T>();

    static Transform Prefab(string name, string tag = "Untagged", params Type[] components)
    {
        // Registers a prefab with the host under the given tag; Count finds what was fired or
        // spawned through that tag.
        GameObject prefab = EngineHost.Prefab(name);
        prefab.tag = tag;
        foreach (Type t in components) prefab.AddComponent(t);
        return prefab.transform;
    }

    /// <summary>A fresh game (Fresh.Start also clears Stuff's mission counters) with the player.</summary>
    static void Begin()
    {
        Fresh.Start();
        Player();
    }

    /// <summary>
    /// Counts the objects found with the tag; destroyed clones drop out, so a count can fall as
    /// well as rise.
    /// </summary>
    static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    /// <summary>
    /// The damage is boxed as object so either a float or an int can be sent; the second item says
    /// whether the player fired the shot.
    /// </summary>
    static object[] Hit(object damage, bool byPlayer) => new object[] { damage, byPlayer };

    [Fact]
    public void SoldiersFireByTheirModeAndASniperActsHurtAndDiesByAHeadshot()
    {
        Begin();
        // Bullet and flash prefabs shared by every shooter in this test.
        Transform bullet = Prefab("bullet", "EnemyBullet", typeof(Rigidbody));
        Transform flash = Prefab("flash", "Flash", typeof(muzzleflash_destroy));

        GameObject soldier = new GameObject("badguy");
        soldier.AddComponent<CharacterController>();
        Brain brain = soldier.AddComponent<Brain>();
        soldier.AddComponent<EnemyDamageReceiver>();
        GameObject gunObject = Kid(soldier, "gun", typeof(AudioSource));
        Kid(gunObject, "shoot_from");
        Kid(gunObject, "muzzle_from");
        enemy_gun gun = gunObject.AddComponent<enemy_gun>();
        gun.bulletPrefab = bullet;
        gun.muzzleflash = flash;

        // In Cover mode the gun stays silent for 4 s; in Attacking mode it fires 2 to 5 bullets in
        // the same time.
        brain.current_mode = aiStates.Cover;
        EngineHost.RunFor(4);
        Assert.Equal(0, Count("EnemyBullet"));

        brain.current_mode = aiStates.Attacking;
        EngineHost.RunFor(4);
        int fired = Count("EnemyBullet");
        Assert.InRange(fired, 2, 5);
        Assert.True(Count("Flash") < fired); // each flash goes after a second
        // A fired bullet has been pushed by a force on its Rigidbody.
        Assert.True(Get<Rigidbody>(GameObject.FindWithTag("EnemyBullet")).force.sqrMagnitude > 0);

        // 100 damage that is not from the player kills this soldier, and a dead soldier fires no
        // further bullets over the next 4 s.
        soldier.SendMessage("ApplyDamage", Hit(100f, false));
        Assert.True(brain.is_dead);
        Assert.Equal(aiStates.Dead, brain.current_mode);
        EngineHost.RunFor(4);
        Assert.Equal(fired, Count("EnemyBullet"));

        // A sniper: the sprite under the root, its gun wired in the Inspector.
        GameObject sniper = new GameObject("sniper");
        CharacterController controller = sniper.AddComponent<CharacterController>();
        sniper.AddComponent<AIPath>();
        Brain_Sniper sniperBrain = sniper.AddComponent<Brain_Sniper>();
        sniperBrain.current_mode = aiStates_Sniper.Attacking;
        EnemyDamageReceiver body = sniper.AddComponent<EnemyDamageReceiver>();
        sniper.AddComponent<AudioSource>();
        enemy_voice voice = sniper.AddComponent<enemy_voice>();
        voice.hurt = new AudioClip();
        voice.die = new AudioClip();
        // The sprite carries the animation, the head receiver and the animator; the gun below it
        // gets brain, controller and animator set by hand.
        GameObject sprite = Kid(sniper, "sprite", typeof(exSpriteAnimation), typeof(EnemyHeadDamageReceiver_Sniper), typeof(anim_player_Sniper));
        // The head has 30 hit points, so the later 50-point head hit takes it below zero.
        Get<EnemyHeadDamageReceiver_Sniper>(sprite).hitPoints = 30;
        enemy_gun_Sniper sniperGun = Kid(sprite, "gun", typeof(AudioSource)).AddComponent<enemy_gun_Sniper>();
        sniperGun.bulletPrefab = bullet;
        sniperGun.muzzleflash = flash;
        sniperGun.brain = sniperBrain;
        sniperGun.controller = controller;
        sniperGun.anim = Get<anim_player_Sniper>(sprite);

        EngineHost.RunFor(4);
        Assert.True(Count("EnemyBullet") > fired);

        // A 40-point body hit only hurts: the sprite plays hurt and the voice's hurt clip is set
        // on the root AudioSource.
        sniper.SendMessage("ApplyDamage", Hit(40f, false));
        EngineHost.Step();
        Assert.Equal("hurt", Get<exSpriteAnimation>(sprite).playing);
        Assert.Same(voice.hurt, Get<AudioSource>(sniper).clip);

        sprite.SendMessageUpwards("ApplyDamage", Hit(50f, true)); // a shot in the head
        EngineHost.Step();
        // The head's death kills the sniper as a headshot and also brings the body's hit points to
        // 0.
        Assert.True(sniperBrain.is_dead && sniperBrain.headshot);
        Assert.Equal(0, body.hitPoints);
        Assert.Equal("headshot", Get<exSpriteAnimation>(sprite).playing);
        Assert.Same(voice.die, Get<AudioSource>(sniper).clip);
        // Two kills so far: the soldier counts as infantry, and the sniper as a sniper kill and a
        // headshot.
        Assert.Equal((2, 1, 1, 1), (Stuff.level_kills, Stuff.level_infantry_kills, Stuff.level_sniper_kills, Stuff.level_headshots));

        // A sniper on a path: its gun looks up the root's sniper_control and shows a flare while it may fire.
        GameObject walker = new GameObject("sniper_path");
        walker.AddComponent<Rigidbody>();
        sniper_control control = walker.AddComponent<sniper_control>();
        walker.AddComponent<EnemyDamageReceiver>();
        GameObject pathSprite = Kid(walker, "sprite", typeof(exSpriteAnimation), typeof(EnemyHeadDamageReceiver_Sniper_PATH), typeof(anim_player_Sniper_PATH));
        enemy_gun_Sniper_PATH pathGun = Kid(pathSprite, "gun", typeof(AudioSource)).AddComponent<enemy_gun_Sniper_PATH>();
        (pathGun.bulletPrefab, pathGun.muzzleflash, pathGun.sniper_flare) = (bullet, flash, new GameObject("flare"));
        fired = Count("EnemyBullet");
        EngineHost.RunFor(3);
        Assert.True(Count("EnemyBullet") > fired);
        Assert.True(pathGun.sniper_flare.activeSelf);
        Assert.Equal("stopped", Get<exSpriteAnimation>(pathSprite).playing);
        walker.SendMessage("ApplyDamage", Hit(100, false));
        EngineHost.Step();
        Assert.True(control.is_dead && !control.headshot);
        Assert.False(pathGun.sniper_flare.activeSelf);
        Assert.Equal("die", Get<exSpriteAnimation>(pathSprite).playing);
        // Third kill: the path sniper adds to the total.
        Assert.Equal(3, Stuff.level_kills);

        // Each death clip plays once: when it ends, nothing starts it again.
        Get<exSpriteAnimation>(sprite).Stop();
        Get<exSpriteAnimation>(pathSprite).Stop();
        EngineHost.Step();
        // Both playing fields are expected to be null after Stop, so neither death clip restarted
        // on the next frame.
        Assert.Null(Get<exSpriteAnimation>(sprite).playing ?? Get<exSpriteAnimation>(pathSprite).playing);

        // All three enemies are dead, so no bullets at all are fired over 5 s.
        fired = Count("EnemyBullet");
        EngineHost.RunFor(5);
        Assert.Equal(fired, Count("EnemyBullet"));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void AnAircraftFliesInFiresAndIsShotDownPayingItsKillOnce()
    {
        Begin();
        Transform bullet = Prefab("bullet", "EnemyBullet", typeof(Rigidbody));
        Transform grenade = Prefab("grenade", "EnemyGrenade", typeof(Rigidbody));
        Transform flash = Prefab("flash", "Untagged", typeof(muzzleflash_destroy));

        // The aircraft prefab is wired from bare parts: spline mover, control, aim node, hull with
        // receiver and smoke, two guns and a grenade launcher.
        GameObject aircraft = EngineHost.Prefab("aircraft_D");
        aircraft.AddComponent<SWS.splineMove>().speed = 2;
        aircraft.AddComponent<aircraft_control>();
        GameObject aim = Kid(Kid(aircraft, "aircraft"), "spaceship_aim", typeof(aircraft_aim));
        GameObject ship = Kid(aim, "ES_SpaceShip");
        AircraftDamageReceiver receiver = ship.AddComponent<AircraftDamageReceiver>();
        receiver.smoke = Kid(ship, "smoke", typeof(ParticleEmitter)).GetComponent<ParticleEmitter>();
        receiver.xp_earn = 120;
        receiver.money_earn = 80;
        foreach (string name in new[] { "gun_shoot1", "gun_shoot2" })
        {
            aircraft_fire gun = Kid(ship, name, typeof(AudioSource)).AddComponent<aircraft_fire>();
            gun.bulletPrefab = bullet;
            gun.muzzleflash = flash;
        }
        aircraft_fire_grenade launcher = Kid(ship, "grenade1", typeof(AudioSource)).AddComponent<aircraft_fire_grenade>();
        launcher.bulletPrefab = grenade;
        launcher.muzzleflash = flash;

        // One aircraft and one path: after 10 s the spawned clone flies path 0, marks it occupied
        // and counts as one enemy.
        AircraftSpawner_script spawner = Fresh.Add<AircraftSpawner_script>("_SuperSpawner");
        spawner.aircraft = new[] { aircraft };
        spawner.paths = new[] { WarMap.Path("airbase_path_aircraft_1").transform };
        spawner.wait_time = 100;

        EngineHost.RunFor(10);
        GameObject flying = GameObject.Find("aircraft_D(Clone)");
        Assert.Equal(("airbase_path_aircraft_1", 0), (Get<aircraft_control>(flying).path_name, Get<aircraft_control>(flying).path_ID));
        Assert.True(spawner.path_occupied[0]);
        Assert.Equal(1, spawner.enemy_amount);
        Assert.True(Stuff.take_out_aircraft);
        // At least four bullets and one grenade have been fired before the hull is hit.
        Assert.True(Count("EnemyBullet") >= 4);
        Assert.True(Count("EnemyGrenade") >= 1);

        GameObject hull = GameObject.Find("aircraft_D(Clone)/aircraft/spaceship_aim/ES_SpaceShip");
        // Hits go upwards from the hull; the first 60 already starts the smoke, and three of them,
        // 180 in all, destroy the aircraft.
        hull.SendMessageUpwards("ApplyDamage", Hit(60f, true));
        Assert.True(Get<AircraftDamageReceiver>(hull).smoke.emit);
        hull.SendMessageUpwards("ApplyDamage", Hit(60, true));
        hull.SendMessageUpwards("ApplyDamage", Hit(60, true));
        EngineHost.Step();
        // A destroyed object compares false, so the clone is gone; its path is freed and the enemy
        // count drops to 0.
        Assert.False(flying);
        Assert.False(spawner.path_occupied[0]);
        Assert.Equal(0, spawner.enemy_amount);
        // Three hits, one kill: xp_earn 120 and money_earn 80 are paid once.
        Assert.Equal((1, 1, 120, 80), (Stuff.level_kills, Stuff.level_aircraft_kills, Stuff.level_xp, Stuff.level_money_earned));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void AMechWalksInLosesItsWeaponsInStagesAndDiesInSlowMotionPayingOnce()
    {
        Begin();
        // A fixed seed keeps the mech's random choices the same on each run.
        EngineHost.Seed(3);
        Transform bullet = Prefab("bullet", "EnemyBullet", typeof(Rigidbody));
        Transform rocket = Prefab("rocket", "EnemyGrenade", typeof(Rigidbody));
        Transform flash = Prefab("flash", "Untagged", typeof(muzzleflash_destroy));

        GameObject mech = EngineHost.Prefab("mech_A");
        mech.AddComponent<Rigidbody>();
        Animation walk = mech.AddComponent<Animation>();
        walk.AddClip(new AnimationClip(), "mech_walk");
        walk.AddClip(new AnimationClip(), "mech_idle");
        mech_control control = mech.AddComponent<mech_control>();
        control.increment_factor = 0.01f;
        control.lookat_target = Kid(mech, "look", typeof(mech_lookat)).transform;
        Get<mech_lookat>(control.lookat_target.gameObject).increment_factor = 0.01f;
        MechDamageReceiver receiver = mech.AddComponent<MechDamageReceiver>();
        receiver.hitPoints = 20000;
        receiver.xp_earn = 300;
        receiver.money_earn = 500;
        receiver.smoke = Kid(mech, "smoke", typeof(ParticleEmitter)).GetComponent<ParticleEmitter>();
        receiver.half_explosion = Prefab("half_explosion", "Explosion");
        receiver.deathEffect = Prefab("mech_explosion", "Explosion");
        receiver.chest_explode = Kid(mech, "chest").transform;
        receiver.hips_explode = Kid(mech, "hips").transform;
        for (int i = 0; i < 5; i++)
        {
            receiver.multiexplode_top[i] = Kid(mech, "top" + i).transform;
            receiver.multiexplode_bottom[i] = Kid(mech, "bottom" + i).transform;
        }
        // Parts 0 and 1 get guns firing bullets and parts 2 and 3 rocket launchers; they become
        // the right and left guns and rockets in that order.
        GameObject[] shooters = new GameObject[4];
        Transform[] parts = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            parts[i] = Kid(mech, "part" + i).transform;
            shooters[i] = Kid(parts[i].gameObject, "shooter", typeof(AudioSource));
            if (i < 2)
            {
                mech_fire_gun gun = shooters[i].AddComponent<mech_fire_gun>();
                (gun.bulletPrefab, gun.muzzleflash) = (bullet, flash);
            }
            else
            {
                mech_fire_grenade launcher = shooters[i].AddComponent<mech_fire_grenade>();
                (launcher.bulletPrefab, launcher.muzzleflash) = (rocket, flash);
            }
        }
        (receiver.right_gun, receiver.left_gun, receiver.right_rockets, receiver.left_rockets) = (parts[0], parts[1], parts[2], parts[3]);
        (receiver.right_gun_shooter, receiver.left_gun_shooter, receiver.right_rockets_shooter, receiver.left_rockets_shooter) = (shooters[0], shooters[1], shooters[2], shooters[3]);

        MechSpawner_script spawner = Fresh.Add<MechSpawner_script>("_SuperSpawner");
        GameObject path = WarMap.Path("ruined_city_path_mech_3");
        // Waypoints at z 100, z 50 and (20, 0, 30); the mech walks them in that order.
        Kid(path, "w0").transform.position = new Vector3(0, 0, 100);
        Kid(path, "w1").transform.position = new Vector3(0, 0, 50);
        Kid(path, "w2").transform.position = new Vector3(20, 0, 30);
        spawner.mechs = new[] { mech };
        spawner.paths = new[] { path.transform };
        spawner.wait_time = 100;

        // After 1.5 s the mech is between the first two waypoints (z from 51 to 99) and has not
        // fired yet.
        EngineHost.RunFor(1.5f);
        GameObject walker = GameObject.Find("mech_A(Clone)");
        Assert.Equal(path.name, Get<mech_lookat>(Get<mech_control>(walker).lookat_target.gameObject).path_name);
        Assert.Equal(0, Count("EnemyBullet") + Count("EnemyGrenade"));
        Assert.InRange(walker.transform.position.z, 51, 99);
        // Twelve seconds later it has stopped within 2.5 of the last waypoint and fired at least
        // two bullets and two rockets.
        EngineHost.RunFor(12);
        Assert.True(Get<mech_control>(walker).stop_anim);
        Assert.InRange((walker.transform.position - new Vector3(20, 0, 30)).magnitude, 0, 2.5f);
        Assert.True(Count("EnemyBullet") >= 2 && Count("EnemyGrenade") >= 2);

        MechDamageReceiver mechHealth = Get<MechDamageReceiver>(walker);
        // From 20000 the hits leave 14000, 9000, 4000 and 1500, each raising the stage by one; the
        // destroyed-part count stays at 3 at stage 4.
        foreach (var (damage, stage) in new[] { (6000f, 1), (5000f, 2), (5000f, 3), (2500f, 4) })
        {
            walker.SendMessage("ApplyDamage", Hit(damage, true));
            Assert.Equal(stage, mechHealth.stage_of_destruction);
            Assert.Equal(Math.Min(stage, 3), mechHealth.previous_destroyed.Count(p => p));
        }
        Assert.True(mechHealth.smoke.emit);
        // Two more hits of 2000 take it to -2500 and kill it, with every part marked destroyed.
        walker.SendMessage("ApplyDamage", Hit(2000, true));
        walker.SendMessage("ApplyDamage", Hit(2000, true));
        Assert.True(mechHealth.is_dead);
        Assert.All(mechHealth.previous_destroyed, Assert.True);

        // Runs up to 300 frames until the mech is gone; at some frame time runs below half speed,
        // and afterwards the time scale is back to 1.
        bool slowed = false;
        for (int frame = 0; frame < 300 && walker; frame++)
        {
            EngineHost.Step();
            slowed |= Time.timeScale < 0.5f;
        }
        Assert.True(slowed);
        Assert.False(walker);
        Assert.Equal(1, Time.timeScale);
        // Paid once: one kill counted as a vehicle, XP 300 and money 500; the path is freed and
        // the enemy count is back to 0.
        Assert.Equal((1, 1, 300, 500), (Stuff.level_kills, Stuff.level_vehicle_kills, Stuff.level_xp, Stuff.level_money_earned));
        Assert.False(spawner.path_occupied[0]);
        Assert.Equal(0, spawner.enemy_amount);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void SoldiersTanksAndBossesTakeDamageAndDieAndTheBossShieldFades()
    {
        Begin();
        // The spawner counts each damage receiver that appears, soldier and tank alike, giving 2
        // after one frame.
        InfantrySpawner_script spawner = Fresh.Add<InfantrySpawner_script>("_SuperSpawner");
        TagMan.infantry_health_factor = 10; // read clamped to 3

        GameObject soldier = new GameObject("badguy");
        Brain brain = soldier.AddComponent<Brain>();
        EnemyDamageReceiver health = soldier.AddComponent<EnemyDamageReceiver>();
        // With the factor clamped to 3, the soldier starts with 300 hit points.
        Assert.Equal(300, health.hitPoints);
        VehicleDamageReceiver tank = new GameObject("tank_A").AddComponent<VehicleDamageReceiver>();
        EngineHost.Step();
        Assert.Equal(2, spawner.enemy_amount);

        soldier.SendMessage("ApplyDamage", Hit(150, false)); // an int, as the air strike sends
        Assert.Equal(150, health.hitPoints);
        Assert.False(brain.is_dead);
        // This hit is not the player's, so the player's hit sound stays silent.
        Assert.False(Get<AudioSource>(GameObject.Find(P)).isPlaying);
        soldier.SendMessage("ApplyDamage", Hit(200f, true)); // the player's shot: the hit sound plays
        Assert.True(Get<AudioSource>(GameObject.Find(P)).isPlaying);
        soldier.SendMessage("ApplyDamage", Hit(200f, true));
        Assert.True(brain.is_dead);
        // Two hits of 100 destroy the tank; it counts as a vehicle kill and the spawner's count
        // falls to 0.
        tank.SendMessage("ApplyDamage", Hit(100, true));
        tank.SendMessage("ApplyDamage", Hit(100, true));
        Assert.Equal((2, 1, 1, 0), (Stuff.level_kills, Stuff.level_infantry_kills, Stuff.level_vehicle_kills, spawner.enemy_amount));

        // A boss with 1000 body and 200 head hit points; the shield's rim strengths and inner
        // sphere alpha follow their health.
        GameObject boss = new GameObject("boss_stealth_A");
        boss.AddComponent<EnemyDamageReceiver>().hitPoints = 1000;
        GameObject head = Kid(boss, "head", typeof(EnemyHeadDamageReceiver));
        GameObject shield = Kid(boss, "shield", typeof(SM_TransRimShaderIrisator));
        Renderer inner = Kid(shield, "shieldSphereInner1", typeof(Renderer)).GetComponent<Renderer>();
        Kid(shield, "shieldSphereInner2", typeof(Renderer));
        shield.AddComponent<boss_shield>().health_head = Get<EnemyHeadDamageReceiver>(head);
        SM_TransRimShaderIrisator rim = Get<SM_TransRimShaderIrisator>(shield);
        Get<EnemyHeadDamageReceiver>(head).hitPoints = 200;
        EngineHost.Step();
        // At full health topStr is 2 and the inner sphere's alpha is 0.196.
        Assert.Equal((2f, 0.196f), (rim.topStr, inner.material.GetColor("_TintColor").a));

        // Losing half the body's health halves topStr: 2 * 500 / 1000 = 1.
        boss.SendMessage("ApplyDamage", Hit(500f, true));
        EngineHost.Step();
        Assert.Equal(1f, rim.topStr, 3);
        // The head now has 50 of 200 left, a quarter, and botStr is expected at 0.25.
        head.SendMessageUpwards("ApplyDamage", Hit(150f, true));
        EngineHost.Step();
        Assert.Equal(0.25f, rim.botStr, 3); // the head is worse off than the body
        // 60 more takes the head below zero: the boss dies by headshot and the shield fades out
        // entirely.
        head.SendMessageUpwards("ApplyDamage", Hit(60f, true));
        EngineHost.Step();
        Assert.True(rim.topStr <= 0 && inner.material.GetColor("_TintColor").a <= 0);
        // Third kill overall, counted as the boss kill and a headshot.
        Assert.Equal((3, 1, 1), (Stuff.level_kills, Stuff.level_boss_kills, Stuff.level_headshots));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void ThePlayersGrenadeAndHomingMissileHitEnemies()
    {
        Begin();
        GameObject enemy = new GameObject("badguy") { tag = "Enemy" };
        enemy.transform.position = new Vector3(10, 0, 10);
        EnemyDamageReceiver health = enemy.AddComponent<EnemyDamageReceiver>();
        enemy.AddComponent<BoxCollider>();
        GameObject ground = new GameObject("ground");
        ground.AddComponent<BoxCollider>();
        // Each explosion clone is tagged Blast, so Count can see it.
        Transform blast = Prefab("blast", "Blast");

        GameObject grenade = new GameObject("grenade");
        Rigidbody body = grenade.AddComponent<Rigidbody>();
        bullet_grenade_player shell = grenade.AddComponent<bullet_grenade_player>();
        (shell.damage, shell.explosivePrefab) = (40, blast);
        EngineHost.Step();
        // Hitting the ground does not set it off: the grenade only gets an upward force of 20.
        grenade.SendMessage("OnCollisionEnter", new Collision { collider = Get<BoxCollider>(ground) });
        Assert.Equal(20, body.force.y);
        // Hitting the enemy deals 40 damage, leaving 60 hit points, destroys the grenade and
        // spawns one blast.
        grenade.SendMessage("OnCollisionEnter", new Collision { collider = Get<BoxCollider>(enemy) });
        EngineHost.Step();
        Assert.Equal(60, health.hitPoints);
        Assert.False(grenade);
        Assert.Equal(1, Count("Blast"));

        GameObject missile = new GameObject("missile");
        missile.AddComponent<Rigidbody>();
        homing_missile homing = missile.AddComponent<homing_missile>();
        homing.speed = 10;
        bullet_grenade_player warhead = missile.AddComponent<bullet_grenade_player>();
        (warhead.damage, warhead.explosivePrefab, warhead.lifespan) = (60, blast, 10);
        // antimatter_ignorecollision is expected to make layers 17 and 18 ignore each other.
        missile.AddComponent<antimatter_ignorecollision>();
        Assert.Contains((17, 18), Physics.ignoredLayers);
        // Within 1 s the missile picks the Enemy-tagged object as its target and closes to within
        // 8 of (10, 0, 10).
        EngineHost.RunFor(1);
        Assert.Same(enemy, homing.target);
        Assert.InRange(Vector3.Distance(missile.transform.position, enemy.transform.position), 0, 8);
        // The warhead's 60 damage takes the remaining 60 to 0 and counts the kill.
        missile.SendMessage("OnCollisionEnter", new Collision { collider = Get<BoxCollider>(enemy) });
        Assert.Equal(0, health.hitPoints);
        Assert.Equal(1, Stuff.level_kills);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void ADefendBarrierWearsThroughItsStagesAndDefendEnemiesScoreOrPay()
    {
        Begin();
        Stuff.mission_type = "DEFEND";
        GameObject system = WarMap.Path("Barrier_System");
        // The collider sits at the system's y of 2 plus collider_height for the current level, so
        // at 7 at level 1.
        system.transform.localPosition = new Vector3(0, 2, 0);
        barrier_health barrier = system.AddComponent<barrier_health>();
        // A divider of 1 keeps the damage unscaled, so the 200 health falls by exactly each amount
        // sent.
        barrier.damage_divider = 1;
        barrier.collider_transform = Kid(system, "collider").transform;
        barrier.collider_height = new float[] { 5, 4, 3, 2, 1 };
        for (int i = 0; i < 5; i++) barrier.damage_geo[i] = Kid(system, "geo" + i, typeof(Renderer));
        GameObject target = Fresh.Add<barrier_damage_receiver>("Barrier_System/tank_target").gameObject;
        GameObject bar = new GameObject("bar_barrier");
        bar.AddComponent<UISlicedSprite>();
        bar_barrier_update barView = bar.AddComponent<bar_barrier_update>();
        barView.helmet_label = new GameObject("label").AddComponent<UILabel>();
        EngineHost.Step();
        Assert.Equal(7, barrier.collider_transform.position.y);

        // Health falls to 150, 110, 70 and 30; each hit raises damage_level by one, shows only
        // geo[level - 1] and lowers the collider, so level 3 puts it at 2 + 3 = 5.
        foreach (var (damage, level) in new[] { (50f, 2), (40f, 3), (40f, 4), (40f, 5) })
        {
            target.SendMessage("ApplyBarrierDamage", damage);
            EngineHost.Step();
            Assert.Equal(level, barrier.damage_level);
            Assert.Equal(new[] { level - 1 }, Enumerable.Range(0, 5).Where(i => barrier.damage_geo[i].renderer.enabled));
            Assert.Equal(7 - level + 1, barrier.collider_transform.position.y);
        }
        // The 30 of 200 left shows as "30/200" and as a bar x scale of 30.
        Assert.Equal(("30/200", 30f), (barView.helmet_label.text, bar.transform.localScale.x));
        // 100 more takes health to 0, where it stops, and hides the bar.
        target.SendMessage("ApplyBarrierDamage", 100f);
        EngineHost.Step();
        Assert.Equal(0, barrier.health);
        Assert.False(Get<UISlicedSprite>(bar).enabled);

        // One soldier falls to a headshot, one reaches the end, one tank is destroyed.
        GameObject[] soldiers = new GameObject[2];
        // Two defend soldiers on splines; only the second is the last spawn, and each head has 20
        // hit points.
        for (int i = 0; i < 2; i++)
        {
            soldiers[i] = new GameObject("defend_alien_soldier_A");
            soldiers[i].AddComponent<SWS.splineMove>().speed = 5;
            soldiers[i].AddComponent<EnemyDamageReceiver>();
            defend_enemy_control control = soldiers[i].AddComponent<defend_enemy_control>();
            (control.xp_earn, control.money_earn, control.last_spawn) = (20, 30, i == 1);
            soldiers[i].AddComponent<defend_enemy_direction>();
            Kid(soldiers[i], "head", typeof(EnemyHeadDamageReceiver)).GetComponent<EnemyHeadDamageReceiver>().hitPoints = 20;
        }
        GameObject tank = new GameObject("defend_tank_A");
        tank.AddComponent<SWS.splineMove>().speed = 5;
        tank.AddComponent<VehicleDamageReceiver>();
        tank.AddComponent<defend_vehicle_control>();
        GameObject turn = new GameObject("turn_left");
        turn.AddComponent<defend_change_direction>().set_direction = "left";
        // Only soldier 1 gets a collider; the turn trigger receives it and sets its direction to
        // left.
        soldiers[1].AddComponent<BoxCollider>();
        EngineHost.Step();
        turn.SendMessage("OnTriggerEnter", Get<BoxCollider>(soldiers[1]));
        Assert.Equal("left", Get<defend_enemy_direction>(soldiers[1]).direction);

        // 25 damage to a 20-point head is a headshot for soldier 0, and 100 destroys the tank.
        soldiers[0].transform.Find("head").SendMessageUpwards("ApplyDamage", Hit(25f, false));
        tank.SendMessage("ApplyDamage", Hit(100, false));
        EngineHost.RunFor(2);
        Assert.False(soldiers[0]);
        Assert.False(tank);
        // Only the soldier's 20 XP and 30 money are paid; both deaths count as defend kills.
        Assert.Equal((2, 1, 1, 1), (Stuff.level_kills, Stuff.level_headshots, Stuff.level_infantry_kills, Stuff.level_vehicle_kills));
        Assert.Equal((20, 30, 2), (Stuff.level_xp, Stuff.level_money_earned, Stuff.defend_kills));
        // Soldier 1 is never shot; within 4 more seconds it is gone, the defend count is 3,
        // current_enemy_points is 100 and the last-enemy flag follows from its last_spawn.
        EngineHost.RunFor(4);
        Assert.False(soldiers[1]);
        Assert.Equal((3, 100f, true), (Stuff.defend_kills, Stuff.current_enemy_points, Stuff.defend_last_enemy));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void TheTutorialAirStrikeBombsEachPositionTwiceAndHitsEveryEnemyOnce()
    {
        Begin();
        GameObject list = new GameObject("bomb_positions");
        position_list_script positions = list.AddComponent<position_list_script>();
        // The three bomb positions and the seven intro markers sit under the same list object.
        positions.open_positions = Enumerable.Range(0, 3).Select(i => Kid(list, "position" + i).transform).ToArray();
        Tutorial_Airstrike strike = new GameObject("airstrike").AddComponent<Tutorial_Airstrike>();
        strike.position_list = positions;
        strike.bomb_prefab = Prefab("bomb", "Bomb").gameObject;
        strike.bomb_prefab_sound = Prefab("bomb_sound", "Bomb").gameObject;
        strike.cam_anim = GameObject.Find(P + "/cam_animnode");
        strike.intro_bombs = Enumerable.Range(0, 7).Select(i => Kid(list, "marker" + i)).ToArray();

        GameObject soldier = new GameObject("badguy") { tag = "Enemy" };
        EnemyDamageReceiver first = soldier.AddComponent<EnemyDamageReceiver>();
        Kid(soldier, "hitbox").tag = "Enemy"; // the message reaches the root from here too
        // The second enemy is a sniper, counted as a sniper kill.
        GameObject other = new GameObject("sniper") { tag = "Enemy" };
        other.AddComponent<sniper_control>();
        EnemyDamageReceiver second = other.AddComponent<EnemyDamageReceiver>();
        EngineHost.Step();

        // Setting airstrike starts the strike; within 1 s the flag is cleared, two bombs fall on
        // each of the three positions, the bomb shake plays and both enemies are dead.
        strike.airstrike = true;
        EngineHost.RunFor(1);
        Assert.False(strike.airstrike);
        Assert.Equal(6, Count("Bomb"));
        Assert.True(strike.cam_anim.animation.IsPlaying("camshake_bombs"));
        Assert.True(first.hitPoints <= 0 && second.hitPoints <= 0);
        Assert.True(Get<sniper_control>(other).is_dead);
        // Two kills, not three, even though the soldier has two Enemy-tagged objects.
        Assert.Equal((2, 1, 1), (Stuff.level_kills, Stuff.level_infantry_kills, Stuff.level_sniper_kills));
        // The intro's seven bombs fall from its start.
        EngineHost.RunFor(6);
        // The six strike bombs plus the seven intro bombs.
        Assert.Equal(13, Count("Bomb"));
        Assert.Empty(EngineHost.Errors);
    }
}
