/*
 * Tests that drive the game through a harness (Game, Scenes, Input, Engine) and check the limits
 * the gameplay code keeps: clamped health, fuel, ammunition and speed, swipe filtering, death and
 * rewarded-video handling, saved level progress, guns, rockets, enemy removal and aiming. Each
 * test calls Game.Start, then advances the game with Game.Frames or Game.Run between inputs and
 * assertions, so the expected values depend on how many frames pass.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The rules that the jobs rest on: bounds, thresholds, guards and the branches the job tests don't take.
/// </summary>
public class RuleTests
{
    [Fact]
    public void HealthFuelAmmoAndRocketsStayInTheirBounds()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        // Adding 50 is expected to leave health at the cap of 100, and taking 150 must stop at 0
        // rather than go negative.
        plane.helth(50);
        Assert.Equal(100, plane.heth_of_player);
        plane.helth(-150);
        Assert.Equal(0, plane.heth_of_player);
        // Fuel of 150 refilled is expected to come back to 200.
        plane.maxjar = 150;
        plane.rfilltank();
        Assert.Equal(200, plane.maxjar);
        // 900 plus 300 would be 1200, but the rocket count is expected to stop at 1000.
        Start_fire.pult_you_have = 900;
        Start_fire.refill(300);
        Assert.Equal(1000, Start_fire.pult_you_have);
    }

    [Fact]
    public void OnlyQuickLongMostlyVerticalSwipesChangeSpeed()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        // This swipe moves 100 sideways and only 50 up, so it is mostly horizontal and speed stays
        // at 5.
        Input.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(600, 300) });
        Game.Frames(1);
        Input.SetTouches(new Touch { phase = TouchPhase.Ended, position = new Vector2(700, 350) });
        Game.Frames(1);
        Assert.Equal(5, plane.speed);
        // A swipe of 3 is expected to be too short to count.
        Scenes.Swipe(3);
        Game.Frames(1);
        Assert.Equal(5, plane.speed);
        // This vertical swipe of 100 takes over 3 seconds, so it is too slow and is ignored.
        Input.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(600, 300) });
        Game.Run(3.1f);
        Input.SetTouches(new Touch { phase = TouchPhase.Ended, position = new Vector2(600, 400) });
        Game.Frames(1);
        Assert.Equal(5, plane.speed);

        // The limit is checked before the step of 5.
        plane.speed = 18;
        // From 18 the limit check passes and the step adds 5, giving 23; the next swipe starts at
        // 23, fails the check and leaves the speed alone.
        Scenes.Swipe(100);
        Game.Frames(1);
        Assert.Equal(23, plane.speed);
        Scenes.Swipe(100);
        Game.Frames(1);
        Assert.Equal(23, plane.speed);
        // At speed 1 a downward swipe is refused, so speed is expected to stay at 1.
        plane.speed = 1;
        Scenes.Swipe(-100);
        Game.Frames(1);
        Assert.Equal(1, plane.speed);
    }

    [Fact]
    public void DeathWithNoRewardedVideoLoadsTheLevelAgain()
    {
        Game.Start(1);
        // With noFill set, the level loaded next has no video ready when the plane dies.
        RewardBasedVideoAd.noFill = true;
        Engine.Load(1);
        Game.Frames(1);
        Contral_of_plan plane = Game.Plane;
        plane.helth(-100);
        Game.Frames(1);
        // The old plane is gone and build index 1 is active, so the death reloaded the level
        // rather than resuming it.
        Assert.True(plane == null);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        // Once fill is restored, the reloaded plane has full health of 100 and time runs at normal
        // speed.
        RewardBasedVideoAd.noFill = false;
        Game.Frames(1);
        Assert.Equal(100, Game.Plane.heth_of_player);
        Assert.Equal(1, Time.timeScale);

        // The level loaded again gets a video, and the next death's video brings the plane back.
        plane = Game.Plane;
        plane.helth(-100);
        Game.Frames(1);
        // The plane object stays active instead of being removed, and time is not left paused.
        Assert.True(plane.gameObject.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void WinningNeverLowersTheSavedLevelButLevelFourAlwaysWritesFive()
    {
        Game.Start(1, 3);
        // Removing every object tagged "enamy" triggers the win; two frames later build index 2 is
        // active.
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("enamy")) Object.Destroy(enemy);
        Game.Frames(2);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        // The saved value was 3, and clearing level 1 must not lower it.
        Assert.Equal(3, PlayerPrefs.GetInt("level", 1));

        Game.Start(4, 9);
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("enamy")) Object.Destroy(enemy);
        Game.Frames(2);
        // Clearing level 4 writes 5 although 9 was saved, and the active scene stays at build
        // index 4.
        Assert.Equal(5, PlayerPrefs.GetInt("level", 1));
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void AnEmptyGunStopsWhileHeldAndNextGunStaysOff()
    {
        Game.Start(1);
        ParticleSystem gun = Game.Get<ParticleSystem>("Gun"), gun2 = Game.Get<ParticleSystem>("Gun2");
        // Gun2 plays only while Space is held and stops a frame after release, while Gun stays
        // off.
        Scenes.Press("Space");
        Game.Frames(1);
        Scenes.Release("Space");
        Assert.True(gun2.isPlaying);
        Assert.False(gun.isPlaying);
        Game.Frames(1);
        Assert.False(gun2.isPlaying);

        // Six rounds are used up within the three frames that Jump is held. After that both guns
        // stop and Next_gun.canfire is cleared.
        Start_fire.pult_you_have = 6;
        Scenes.Press("Jump");
        Game.Frames(1);
        Assert.True(gun.isPlaying);
        Game.Frames(2);
        Assert.Equal(0, Start_fire.pult_you_have);
        Assert.False(gun.isPlaying);
        Assert.False(gun2.isPlaying);
        Assert.False(Next_gun.canfire);
        Scenes.Release("Jump");
        // With canfire false, Space no longer starts Gun2.
        Scenes.Press("Space");
        Game.Frames(1);
        Scenes.Release("Space");
        Assert.False(gun2.isPlaying);
    }

    [Fact]
    public void RocketRangeGrowsWithTheSavedLevelAndARocketWithNoTargetFliesStraight()
    {
        // Level 2 runs first, so the loop ends in a level-1 scene for the rocket check below.
        foreach (int level in new[] { 2, 1 })
        {
            Game.Start(1, level);
            // With the plane at speed 0 and the Tank removed, the object 120 ahead of the camera
            // is the only candidate.
            Game.Plane.speed = 0;
            Object.Destroy(Game.Find("Tank"));
            Transform camera = Camera.main.transform;
            GameObject far = Game.Make("Far", camera.position + camera.forward * 120, "enamy", 2);
            Game.Frames(2);
            // Only with the second Game.Start argument at 2 is the object at 120 picked as the
            // target.
            Assert.Equal(level == 2, Cam_recast_enamy.target == far);
        }

        // Nothing is targeted here, so in one second the rocket should move 5 units along its own
        // forward.
        Scenes.Press("Rock");
        Game.Frames(1);
        Scenes.Release("Rock");
        Transform rocket = Game.Find("Rocket(Clone)").transform;
        Vector3 launched = rocket.position;
        Game.Run(1);
        Game.Near(launched + rocket.forward * 5, rocket.position, 0.1f);
    }

    [Fact]
    public void EnemiesHitByBulletsGoAsTheirScriptsSay()
    {
        Game.Start(-1);
        // The inactive Wreck is the object spawned on destruction, and its clone shows that the
        // spawn happened.
        GameObject wreck = Game.Make("Wreck", Vector3.zero);
        wreck.SetActive(false);
        ParticleSystem playerGun = Game.Make("PlayerGun", Vector3.zero, "Playergun").AddComponent<ParticleSystem>();
        ParticleSystem otherGun = Game.Make("OtherGun", Vector3.zero).AddComponent<ParticleSystem>();

        Destroy_from_brtacalsystem system = Game.Make("System", new Vector3(0, 0, 10), "enamy", 1).AddComponent<Destroy_from_brtacalsystem>();
        system.des = wreck;
        system.gif = new[] { wreck };
        // Three frames of hits from the untagged gun leave the system alive; one frame from the
        // gun tagged "Playergun" removes it.
        otherGun.Play();
        Game.Frames(3);
        Assert.False(system == null);
        otherGun.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
        playerGun.Play();
        Game.Frames(1);
        Assert.True(system == null);
        Assert.NotNull(Game.Find("Wreck(Clone)"));
        playerGun.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);

        Destroy_for_bilding building = Game.Make("Building", new Vector3(0, 0, 10), "enamy", 1).AddComponent<Destroy_for_bilding>();
        building.des = wreck;
        // Destroy_for_bilding survives nine frames of hits from the untagged gun and goes on the
        // tenth.
        otherGun.Play();
        Game.Frames(9);
        Assert.False(building == null);
        Game.Frames(1);
        Assert.True(building == null);

        // otherGun is still playing here, and each of these objects is expected to be gone after
        // one frame.
        P_s_get_tag tagged = Game.Make("Tagged", new Vector3(0, 0, 10), "enamy", 1).AddComponent<P_s_get_tag>();
        Game.Frames(1);
        Assert.True(tagged == null);
        Get_kille_from_prte killed = Game.Make("Killed", new Vector3(0, 0, 10), "enamy", 1).AddComponent<Get_kille_from_prte>();
        Game.Frames(1);
        Assert.True(killed == null);
    }

    [Fact]
    public void WrecksAndPlayerMissilesGoOnAnyTouch()
    {
        Game.Start(-1);
        Des wreck = Game.Make("Wreck", new Vector3(5, 0, 0), "Untagged", 1).AddComponent<Des>();
        Missl_player missile = Game.Make("Missile", Vector3.zero, "Untagged", 0.5f).AddComponent<Missl_player>();
        // After one second the missile is expected at z 2, so it moves 2 units per second along
        // +z.
        Game.Run(1);
        Game.Near(new Vector3(0, 0, 2), missile.transform.position, 0.1f);
        // Stone overlaps the wreck and Rock lies on the missile's path, so each is touched by an
        // untagged object.
        Game.Make("Stone", new Vector3(5, 0, 1), "Untagged", 0.5f);
        Game.Make("Rock", new Vector3(0, 0, 2.5f), "Untagged", 0.5f);
        Game.Frames(1);
        Assert.True(wreck == null);
        Assert.True(missile == null);
    }

    [Fact]
    public void CarTurretsAndEnemyShotsAimAtThePlane()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        plane.speed = 0;
        Vector3 at = plane.transform.position;
        // The car gun is expected to play at 8 units from the plane and stop at 12.
        GameObject car = Game.Make("Car", at + new Vector3(8, 0, 0), "enamy", 1);
        ParticleSystem carGun = car.AddComponent<ParticleSystem>();
        carGun.range = 5;
        car.AddComponent<Smallcar>();
        Fir_tink turret = Game.Make("Turret", at + new Vector3(0, 5, -20)).AddComponent<Fir_tink>();
        For_missile_launcher launcher = Game.Make("Launcher", at + new Vector3(-20, 0, 0)).AddComponent<For_missile_launcher>();
        Game.Frames(1);
        Assert.True(carGun.isPlaying);
        // The car faces -x towards the plane, the turret points along its offset to the plane, and
        // the launcher faces +x.
        Game.Near(-Vector3.right, car.transform.forward);
        Game.Near(new Vector3(0, -5, 20).normalized, turret.transform.forward);
        Game.Near(Vector3.right, launcher.transform.forward);
        car.transform.position = at + new Vector3(12, 0, 0);
        Game.Frames(1);
        Assert.False(carGun.isPlaying);

        // The bullet starts 10 ahead, reaches the plane within five frames, removes itself and
        // costs 10 health (100 to 90).
        Game.Make("Bullet", at + new Vector3(0, 0, 10), "Untagged", 0.5f).AddComponent<Bulit_tink>();
        Game.Frames(5);
        Assert.Null(Game.Find("Bullet"));
        Assert.Equal(90, plane.heth_of_player);

        // Starting 100 above the plane, the homing rocket is expected to last between 39 and 40.1
        // seconds.
        GameObject homing = Game.Make("Homing", at + new Vector3(0, 100, 0), "Untagged", 0.5f);
        homing.AddComponent<Roct_move_to_player>();
        Game.Run(39);
        Assert.NotNull(Game.Find("Homing"));
        Game.Run(1.1f);
        Assert.Null(Game.Find("Homing"));

        // Once the plane is destroyed they all stop.
        Object.Destroy(plane.gameObject);
        // No errors are logged once the plane is gone.
        Game.Frames(2);
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void PatrollingEnemyFollowsItsRouteThenKeepsItsRange()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        plane.speed = 0;
        plane.transform.position = Vector3.zero;
        Bath_enamy enemy = Game.Make("Patrol", new Vector3(50, 0, 0), "enamy", 1).AddComponent<Bath_enamy>();
        enemy.bath = new[] { Game.Make("A", new Vector3(55, 0, 0)).transform, Game.Make("B", new Vector3(55, 5, 0)).transform };
        // At speed 6 each step covers 0.2 units, and one second runs 30 of them.
        enemy.speed = 6;
        enemy.stoppingdistance = 6;
        enemy.retreatdistance = 3;
        // 25 frames to the first waypoint, one to turn to the next, then 4 towards it.
        Game.Run(1);
        // 5 units over 25 steps reach A, one step turns towards B, and 4 steps of 0.2 give y 0.8.
        Game.Near(new Vector3(55, 0.8f, 0), enemy.transform.position);

        // At 8, beyond stoppingdistance 6, the enemy closes by 0.2 and faces the plane along -x.
        enemy.transform.position = new Vector3(8, 0, 0);
        Game.Frames(1);
        Game.Near(new Vector3(7.8f, 0, 0), enemy.transform.position);
        Game.Near(-Vector3.right, enemy.transform.forward);
        // At 2, inside retreatdistance 3, the enemy backs off by 0.2.
        enemy.transform.position = new Vector3(2, 0, 0);
        Game.Frames(1);
        Game.Near(new Vector3(2.2f, 0, 0), enemy.transform.position);
        // Depth counts too: 8 away along z, it closes in along z.
        enemy.transform.position = new Vector3(0, 0, 8);
        Game.Frames(1);
        Game.Near(new Vector3(0, 0, 7.8f), enemy.transform.position);
        // Removing the plane must not make the patrol script log errors.
        Object.Destroy(plane.gameObject);
        Game.Frames(2);
        Assert.Empty(Engine.errors);
    }
}
