/*
 * Each test starts the game afresh through Game.Start, in scene 1 for the level, scene 0 for the
 * menus, or the empty scene -1 where it builds its own objects. It then drives the game by setting
 * axes, pressing and releasing buttons, keys or mouse buttons, or moving objects, and steps frames
 * with Game.Frames or Game.Run before asserting on positions, component values and the game's
 * statics. Inputs are usually released after the frame that reads them, so the next press starts
 * from up. Many tests set plane.speed to 0 and place the plane by position to put it within reach
 * of a scene object.
 */
using System.IO;
using System.Text.RegularExpressions;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Utility;
using Xunit;

/// <summary>
/// One test a job of the game, each from its start in a scene as the example builds it.
/// </summary>
public class JobTests
{
    [Fact]
    public void Flight()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        Vector3 start = plane.transform.position;
        // Game.Run(1) steps Round(1 / Scenes.Frame) frames. With no input, the plane is expected
        // to have moved 5 along world z in that second, within 0.05 for the rounding of the frame
        // count.
        Game.Run(1);
        Game.Near(start + new Vector3(0, 0, 5), plane.transform.position, 0.05f);

        // A full Horizontal axis for a single frame is expected to turn the plane's forward 2
        // degrees about y. The axis goes back to 0 before the check so that no later frame keeps
        // turning it.
        CrossPlatformInputManager.SetAxis("Horizontal", 1);
        Game.Frames(1);
        CrossPlatformInputManager.SetAxis("Horizontal", 0);
        Game.Near(Quaternion.Euler(0, 2, 0) * Vector3.forward, plane.transform.forward);

        // The needle shows the speed of the frame before.
        Scenes.Swipe(100);
        Game.Frames(2);
        // A swipe of 100 is expected to take the speed from 5 to 10, and -100 to bring it back to
        // 5. The needle reads 0 degrees at speed 10 and 45 at speed 5.
        Assert.Equal(10, plane.speed);
        Game.TurnedAboutZ(0, Game.Find("Needle").transform);
        Scenes.Swipe(-100);
        Game.Frames(2);
        Assert.Equal(5, plane.speed);
        Game.TurnedAboutZ(45, Game.Find("Needle").transform);

        Speed_UI dial = Game.Make("Dial", Vector3.zero).AddComponent<Speed_UI>();
        Game.Frames(1);
        // ShowSpeed is static and called with no instance, yet the check is on this new dial. With
        // 20 on a 0 to 20 range, the dial is expected at 313 degrees about z.
        Speed_UI.ShowSpeed(20, 0, 20);
        Game.TurnedAboutZ(313, dial.transform);
    }

    [Fact]
    public void FuelAndHealth()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        Game.Run(2);
        // Fuel is expected within 0.1 of 198 after two seconds, the band allowing for frame
        // rounding. The Sliderjar slider holds exactly the same value.
        Assert.InRange(plane.maxjar, 197.9f, 198.1f);
        Assert.Equal(plane.maxjar, Game.Get<Slider>("Sliderjar").value);

        // A negative helth takes effect at once: the overlay's red is 0.8 before any frame runs.
        // Slidertol shows the new 70 only after a frame, and one more second is expected to fade
        // the red back to 0.
        plane.helth(-30);
        Assert.Equal(0.8f, Game.Get<Image>("DamageOverlay").color.r, 3);
        Game.Frames(1);
        Assert.Equal(70, Game.Get<Slider>("Slidertol").value);
        Game.Run(1);
        Assert.Equal(0, Game.Get<Image>("DamageOverlay").color.r);

        // playerdie is expected to fire once when fuel runs out, with maxjar set just above 0 and
        // used up in a frame. It fires once more when a hit of 100 takes the health to 0.
        int deaths = 0;
        plane.playerdie.AddListener(() => deaths++);
        plane.maxjar = 0.01f;
        Game.Frames(1);
        Assert.Equal(1, deaths);
        plane.helth(-100);
        Game.Frames(1);
        Assert.Equal(2, deaths);
    }

    [Fact]
    public void DeathAndRevivalThroughTheRewardedVideo()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        plane.transform.position = new Vector3(5, 10, 30);
        // Ammo, rocket count and position are all changed before the lethal hit, so the asserts
        // show that one frame resets each of them. The plane is expected to be back at (0,10,0),
        // still active, with health 100, fuel 200, ammo 1000, rockets 8 and time scale 1.
        // Game.Start clears RewardBasedVideoAd.noFill, so the rewarded video is available.
        Start_fire.pult_you_have = 3;
        Cam_recast_enamy.number_of_rocket = 1;
        plane.helth(-100);
        Game.Frames(1);

        Assert.True(plane.gameObject.activeSelf);
        Game.Near(new Vector3(0, 10, 0), plane.transform.position);
        Assert.Equal(100, plane.heth_of_player);
        Assert.Equal(200, plane.maxjar);
        Assert.Equal(1000, Start_fire.pult_you_have);
        Assert.Equal(8, Cam_recast_enamy.number_of_rocket);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CameraViews()
    {
        Game.Start(1);
        Chingcam ching = Game.Get<Chingcam>("Chingcam");
        Assert.True(ching.g2.activeSelf);
        Assert.False(ching.g1.activeSelf);
        // A ching press for one frame is expected to swap which of Chingcam's g1 and g2 is active
        // and to disable the plane's Testm. A second press swaps them back and enables Testm
        // again.
        Scenes.Press("ching");
        Game.Frames(1);
        Scenes.Release("ching");
        Assert.True(ching.g1.activeSelf);
        Assert.False(ching.g2.activeSelf);
        Assert.False(Game.Get<Testm>("Plane").enabled);
        Scenes.Press("ching");
        Game.Frames(1);
        Scenes.Release("ching");
        Assert.True(Game.Get<Testm>("Plane").enabled);

        // Testm closes a tenth of the gap each frame and aims 30 ahead of the plane.
        Contral_of_plan plane = Game.Plane;
        // At speed 0 the plane stays still, so the wanted point, the plane plus (0,5,-5), is the
        // same before and after the frame the camera moves in.
        plane.speed = 0;
        Transform camera = Camera.main.transform;
        camera.position = new Vector3(0, 5, 0);
        Game.Frames(1);
        Vector3 wanted = plane.transform.position + new Vector3(0, 5, -5);
        Game.Near(new Vector3(0, 5, 0) * 0.9f + wanted * 0.1f, camera.position);
        Game.Near((plane.transform.position + new Vector3(0, 0, 30) - camera.position).normalized, camera.forward);

        // From the origin, Flow_player is expected after one frame to stand 5 short of its target
        // on z, at (3,0,45) for a target at (3,0,50), and to face it. Camm, placed 10 beyond the
        // target, is expected to face back along -z.
        GameObject target = Game.Make("Target", new Vector3(3, 0, 50));
        Flow_player follower = Game.Make("Follower", Vector3.zero).AddComponent<Flow_player>();
        follower.target = target;
        Camm looker = Game.Make("Looker", new Vector3(3, 0, 60)).AddComponent<Camm>();
        looker.target = target.transform;
        Game.Frames(1);
        Game.Near(new Vector3(3, 0, 45), follower.transform.position);
        Game.Near(Vector3.forward, follower.transform.forward);
        Game.Near(-Vector3.forward, looker.transform.forward);
    }

    [Fact]
    public void MachineGun()
    {
        Game.Start(1);
        Decat_ename tank = Game.Get<Decat_ename>("Tank");
        // Holding Jump for two frames is expected to start both particle guns and the gun's sound.
        Scenes.Press("Jump");
        Game.Frames(2);
        Assert.True(Game.Get<ParticleSystem>("Gun").isPlaying);
        Assert.True(Game.Get<ParticleSystem>("Gun2").isPlaying);
        Assert.True(Game.Get<AudioSource>("Gun").isPlaying);
        // Both guns hit the tank ahead, 2 each; the bar shows the frame before.
        Assert.Equal(0.6f, tank.im_helth.fillAmount, 3);
        // Over one more second of fire the tank is expected to be destroyed. Ammo is spent as a
        // float, so it is checked within a range, and AmmoText shows its floor followed by a
        // space.
        Game.Run(1);
        // This uses the stub's overloaded ==, which counts a destroyed object as null. A reference
        // check would stay false, because the test still holds the object.
        Assert.True(tank == null);
        Assert.InRange(Start_fire.pult_you_have, 978.5f, 980);
        Assert.Equal(Mathf.FloorToInt(Start_fire.pult_you_have) + " ", Game.Get<Text>("AmmoText").text);

        Scenes.Release("Jump");
        Game.Frames(1);
        // One frame after Jump is released, both guns and the sound are expected to have stopped.
        Assert.False(Game.Get<ParticleSystem>("Gun").isPlaying);
        Assert.False(Game.Get<ParticleSystem>("Gun2").isPlaying);
        Assert.False(Game.Get<AudioSource>("Gun").isPlaying);
    }

    [Fact]
    public void Rockets()
    {
        Game.Start(1);
        GameObject tank = Game.Find("Tank");
        // The centre crosshair already rests on the tank at the start, as its sprite and
        // Cam_recast_enamy.target both show.
        Assert.Equal("crosshair on enemy", Game.Get<Image>("Crosshair").sprite.name);
        Assert.True(Cam_recast_enamy.target == tank);
        Scenes.Press("Rock");
        Game.Frames(1);
        Scenes.Release("Rock");
        // One Rock press spends one of the 8 rockets that Game.Start sets, so RocketText reads 7
        // and a space and a Rocket(Clone) exists. Within four seconds the rocket is expected to
        // have destroyed the tank and be gone itself, and the crosshair goes back to its plain
        // sprite.
        Assert.Equal("7 ", Game.Get<Text>("RocketText").text);
        Assert.NotNull(Game.Find("Rocket(Clone)"));
        Game.Run(4);
        Assert.True(tank == null);
        Assert.Null(Game.Find("Rocket(Clone)"));
        Assert.Equal("crosshair", Game.Get<Image>("Crosshair").sprite.name);

        // Two rockets at one enemy: the first removes it, the second flies straight on.
        GameObject enemy = Game.Make("Enemy", new Vector3(0, 10, 40), "enamy", 2);
        Game.Frames(1);
        // Each press and release spans two frames, so the two launches come from separate presses.
        for (int i = 0; i < 2; i++)
        {
            Scenes.Press("Rock");
            Game.Frames(1);
            Scenes.Release("Rock");
            Game.Frames(1);
        }
        Game.Run(4);
        Assert.True(enemy == null);
        // The second rocket, whose target is already gone, is expected to still exist after four
        // seconds and to keep moving each frame.
        GameObject second = Game.Find("Rocket(Clone)");
        Vector3 before = second.transform.position;
        Game.Frames(1);
        Assert.NotEqual(before, second.transform.position);
    }

    [Fact]
    public void EnemyDamage()
    {
        Game.Start(1);
        Decat_ename tank = Game.Get<Decat_ename>("Tank");
        // An object tagged missie_player, with a 0.5 collider and placed on the tank, is expected
        // to halve the tank's health bar over two frames. Two frames of machine-gun fire then
        // finish the tank, leaving a Wreck clone and an Explosion clone.
        Game.Make("Missile", tank.transform.position, "missie_player", 0.5f);
        Game.Frames(2);
        Assert.Equal(0.5f, tank.im_helth.fillAmount, 3);
        Scenes.Press("Jump");
        Game.Frames(2);
        Scenes.Release("Jump");
        Assert.True(tank == null);
        Assert.NotNull(Game.Find("Wreck(Clone)"));
        Assert.NotNull(Game.Find("Explosion(Clone)"));
    }

    [Fact]
    public void EnemyGuns()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        plane.speed = 0;
        // Parked at (0,10,25), the plane is expected to lose 2 health in one frame.
        plane.transform.position = new Vector3(0, 10, 25);
        Game.Frames(1);
        Assert.Equal(98, plane.heth_of_player);

        // At (30,10,71) the Tower's particle gun is expected to play and take 4 more health over
        // two frames. Moved to (30,10,60), the plane is out of its reach: the gun stops and the
        // health holds at 94.
        plane.transform.position = new Vector3(30, 10, 71);
        Game.Frames(2);
        Assert.True(Game.Get<ParticleSystem>("Tower").isPlaying);
        Assert.Equal(94, plane.heth_of_player);
        plane.transform.position = new Vector3(30, 10, 60);
        Game.Frames(1);
        Assert.False(Game.Get<ParticleSystem>("Tower").isPlaying);
        Assert.Equal(94, plane.heth_of_player);

        // Once the plane is destroyed, as the wall does it, the tank and the helicopter's gun stop.
        plane.transform.position = Game.Find("Helicopter").transform.position + new Vector3(0, 0, 8);
        Game.Frames(1);
        Assert.True(Game.Get<Fire_for_atack_helycopter>("HeliGun").startfire);
        Object.Destroy(plane.gameObject);
        Game.Frames(2);
        // Game.Start clears Engine.errors, so an empty list means no script threw during the two
        // frames after the plane was destroyed. One such error would be the
        // MissingReferenceException for reaching into the destroyed plane.
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void EnemyLauncher()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        plane.speed = 0;
        // From (-30,11,92), the launcher is expected to fire within 1.1 seconds. Its rocket covers
        // about 2 units in the next second, and within three more seconds it is gone with the
        // plane at 75 health.
        plane.transform.position = new Vector3(-30, 11, 92);
        Game.Run(1.1f);
        GameObject rocket = Game.Find("EnemyRocket(Clone)");
        Assert.NotNull(rocket);
        Vector3 launched = rocket.transform.position;
        Game.Run(1);
        Assert.InRange(Vector3.Distance(launched, rocket.transform.position), 1.9f, 2.1f);
        Game.Run(3);
        Assert.True(rocket == null);
        Assert.Equal(75, plane.heth_of_player);
    }

    [Fact]
    public void EnemyHelicopter()
    {
        Game.Start(1);
        GameObject helicopter = Game.Find("Helicopter");
        // Left alone, the helicopter keeps to its WaypointProgressTracker route with its gun off.
        // After one second it is expected past x 20 and z 120.
        Game.Run(1);
        Assert.True(helicopter.GetComponent<WaypointProgressTracker>().enabled);
        Assert.False(Game.Get<Fire_for_atack_helycopter>("HeliGun").startfire);
        Assert.True(helicopter.transform.position.x > 20 && helicopter.transform.position.z > 120);

        Contral_of_plan plane = Game.Plane;
        plane.speed = 0;
        // With the plane parked 8 ahead, two frames are expected to stop the route, start HeliGun
        // and deal damage. The distance is expected to drop only to between 7.7 and 7.9.
        plane.transform.position = helicopter.transform.position + new Vector3(0, 0, 8);
        Game.Frames(2);
        Assert.False(helicopter.GetComponent<WaypointProgressTracker>().enabled);
        Assert.True(Game.Get<ParticleSystem>("HeliGun").isPlaying);
        Assert.InRange(Vector3.Distance(helicopter.transform.position, plane.transform.position), 7.7f, 7.9f);
        Assert.True(plane.heth_of_player < 100);

        // From 2 ahead, with the plane still at speed 0, the distance is expected to grow to about
        // 2.1 in one frame.
        plane.transform.position = helicopter.transform.position + new Vector3(0, 0, 2);
        Game.Frames(1);
        Assert.InRange(Vector3.Distance(helicopter.transform.position, plane.transform.position), 2.09f, 2.11f);
    }

    [Fact]
    public void Walls()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        // Meeting the wall near z 146.5 at speed 20 is expected to stop the plane and cost 20
        // health. At the wall near z 196.5, speed 10 only stops it, while speed 13 destroys it. A
        // frame at z 190 comes between the tries.
        plane.speed = 20;
        plane.transform.position = new Vector3(0, 10, 146.5f);
        Game.Frames(1);
        Assert.Equal(0, plane.speed);
        Assert.Equal(80, plane.heth_of_player);

        plane.transform.position = new Vector3(0, 10, 190);
        Game.Frames(1);
        plane.speed = 10;
        plane.transform.position = new Vector3(0, 10, 196.5f);
        Game.Frames(1);
        Assert.Equal(0, plane.speed);

        plane.transform.position = new Vector3(0, 10, 190);
        Game.Frames(1);
        plane.speed = 13;
        plane.transform.position = new Vector3(0, 10, 196.5f);
        Game.Frames(1);
        Assert.True(plane == null);
    }

    [Fact]
    public void Pickups()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        plane.speed = 0;
        // Out of the tank gun's reach, which covers the first pickup.
        Object.Destroy(Game.Find("Tank"));
        Transform fuel = Game.Find("FuelPickup").transform;
        Vector3 facing = fuel.forward;
        // Over one second the fuel pickup is expected to turn 50 degrees about y.
        Game.Run(1);
        Game.Near(Quaternion.Euler(0, 50, 0) * facing, fuel.forward);

        // Low values are set first so that each gain shows: fuel goes from 50 to about 150, health
        // from 10 to 85, ammo from 100 to 400 and rockets from 1 to 8. Each pickup is expected to
        // be gone one frame after the plane is moved onto it.
        plane.maxjar = 50;
        plane.heth_of_player = 10;
        Start_fire.pult_you_have = 100;
        Cam_recast_enamy.number_of_rocket = 1;
        foreach (string pickup in new[] { "FuelPickup", "HealthPickup", "AmmoPickup", "RocketPickup" })
        {
            plane.transform.position = Game.Find(pickup).transform.position;
            Game.Frames(1);
            Assert.Null(Game.Find(pickup));
        }
        Assert.InRange(plane.maxjar, 149.5f, 150);
        Assert.Equal(85, plane.heth_of_player);
        Assert.Equal(400, Start_fire.pult_you_have);
        Assert.Equal(8, Cam_recast_enamy.number_of_rocket);
    }

    [Fact]
    public void WinningALevel()
    {
        Game.Start(1);
        // With every enamy object destroyed, two frames are expected to win the level, load build
        // index 2 and save level 2.
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("enamy")) Object.Destroy(enemy);
        // Standard error is captured for those two frames so the reward line can be counted. It is
        // put back before any assertion, so a failure is still reported.
        TextWriter console = System.Console.Error;
        StringWriter log = new StringWriter();
        System.Console.SetError(log);
        Game.Frames(2);
        System.Console.SetError(console);
        // The rewarded video is shown once, and its reward counted once.
        Assert.Single(Regex.Matches(log.ToString(), "User rewarded with"));
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(2, PlayerPrefs.GetInt("level", 1));
        // Another rewarded video is expected to be loaded after the reward. Escape then returns to
        // the menu scene, build index 0.
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());

        Scenes.Press("Escape");
        Game.Frames(1);
        Scenes.Release("Escape");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LevelSelect()
    {
        // With level 2 saved, Level2's button is open, Level3's is not, and Level4 shows the lock
        // sprite. A click on the locked Level3 is expected to leave scene 0 in place, while Level2
        // loads build index 2.
        Game.Start(0, 2);
        Assert.True(Game.Get<Button>("Level2").interactable);
        Assert.False(Game.Get<Button>("Level3").interactable);
        Assert.Equal("lock", Game.Get<Image>("Level4").sprite.name);
        Scenes.Click("Level3");
        Game.Frames(1);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Scenes.Click("Level2");
        Game.Frames(1);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MainMenu()
    {
        Game.Start(0);
        // Each panel is expected to be absent until its button is clicked and again after its
        // close button is clicked.
        Assert.Null(Game.Find("HowToPlayPanel"));
        Assert.Null(Game.Find("ThanksPanel"));
        Scenes.Click("HowToPlay");
        Assert.NotNull(Game.Find("HowToPlayPanel"));
        Scenes.Click("CloseHowToPlay");
        Assert.Null(Game.Find("HowToPlayPanel"));
        Scenes.Click("Thanks");
        Assert.NotNull(Game.Find("ThanksPanel"));
        Scenes.Click("CloseThanks");
        Assert.Null(Game.Find("ThanksPanel"));

        // Rate is expected to print the store link to standard output, captured here. Exit is
        // expected to set Application.quitRequested, which is cleared first so the assertion shows
        // that this click set it.
        TextWriter console = System.Console.Out;
        StringWriter printed = new StringWriter();
        System.Console.SetOut(printed);
        Scenes.Click("Rate");
        System.Console.SetOut(console);
        Assert.Contains("https://play.google.com/store/apps/details?id=com.rallefen.aircraftcombathome", printed.ToString());
        Application.quitRequested = false;
        Scenes.Click("Exit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void Radar()
    {
        Game.Start(1);
        Contral_of_plan plane = Game.Plane;
        plane.speed = 0;
        GameObject tank = Game.Find("Tank");
        // The tank's icon is expected at the Radar's position offset by the tank's lead on z. That
        // offset points straight up while the plane faces +z, and toward -x once the plane turns
        // 90 degrees about y, so the display turns with the plane.
        Image icon = Minimap_Radar_System.radObjects.Find(r => r.owner == tank).icon;
        Vector3 radar = Game.Find("Radar").transform.position;
        float ahead = tank.transform.position.z - plane.transform.position.z;
        Game.Frames(1);
        Game.Near(radar + new Vector3(0, ahead, 0), icon.transform.position);
        plane.transform.rotation = Quaternion.Euler(0, 90, 0);
        Game.Frames(1);
        Game.Near(radar + new Vector3(-ahead, 0, 0), icon.transform.position);

        // Destroying the tank is expected to destroy its icon and leave exactly one entry in
        // radObjects.
        Object.Destroy(tank);
        Game.Frames(1);
        Assert.True(icon == null);
        Assert.Single(Minimap_Radar_System.radObjects);
    }

    [Fact]
    public void CrosshairRays()
    {
        Game.Start(-1);
        Game.Make("Main Camera", Vector3.zero, "MainCamera").AddComponent<Camera>();
        Sprite enemy = new Sprite { name = "enemy" }, none = new Sprite { name = "none" };
        Raycast_atack ahead = Game.Make("Ahead", Vector3.zero).AddComponent<Raycast_atack>();
        ahead.g = Game.Make("AheadImage", Vector3.zero);
        ahead.g.AddComponent<Image>();
        // The two sprite arrays are given in opposite orders. The enemy sprite is at index 1 for
        // Raycast_atack and at index 0 for Recast, so each script's choice of index is tested.
        ahead.spri = new[] { none, enemy };
        Recast centre = Game.Make("Centre", Vector3.zero).AddComponent<Recast>();
        centre.g = Game.Make("CentreImage", Vector3.zero);
        centre.g.AddComponent<Image>();
        centre.spri = new[] { enemy, none };
        GameObject target = Game.Make("Enemy", new Vector3(0, 0, 50), "enamy", 1);
        Game.Frames(1);
        Assert.Same(enemy, ahead.g.GetComponent<Image>().sprite);
        Assert.Same(enemy, centre.g.GetComponent<Image>().sprite);

        // At (20,0,50), the radius-1 enemy misses a ray along z by 20. Turning Ahead toward it
        // brings it onto that object's ray, which is the only one checked afterwards.
        target.transform.position = new Vector3(20, 0, 50);
        Game.Frames(1);
        Assert.Same(none, ahead.g.GetComponent<Image>().sprite);
        Assert.Same(none, centre.g.GetComponent<Image>().sprite);
        // The object's ray turns with it.
        ahead.transform.LookAt(target.transform.position);
        Game.Frames(1);
        Assert.Same(enemy, ahead.g.GetComponent<Image>().sprite);
    }

    [Fact]
    public void TestHelicopter()
    {
        Game.Start(-1);
        GameObject rocket = Game.Make("Rocet", Vector3.zero);
        rocket.AddComponent<Rocet>().speed = 3;
        rocket.SetActive(false);
        // Move_helycob is tested on its own, with a rocket template kept inactive for cloning, a
        // launch point 1 below and eight rocket models. After one second with no input it is
        // expected at (0,0,-1).
        Move_helycob helicopter = Game.Make("Helicopter", Vector3.zero, "Player", 1).AddComponent<Move_helycob>();
        helicopter.speed = 1;
        helicopter.rocet = rocket;
        helicopter.placeolanch = Game.Make("LaunchPoint", new Vector3(0, -1, 0));
        helicopter.m = new GameObject[8];
        for (int i = 0; i < 8; i++) helicopter.m[i] = Game.Make("RocketModel" + i, Vector3.zero);
        Game.Run(1);
        Game.Near(new Vector3(0, 0, -1), helicopter.transform.position, 0.05f);

        // Holding R and W for a second is expected to lift it about 2 and raise its speed from 1
        // to 1.3. The left mouse button held for 0.9 seconds is expected to turn it 90 degrees
        // about y.
        Input.keys.Press(KeyCode.R);
        Input.keys.Press(KeyCode.W);
        Game.Run(1);
        Input.keys.Release(KeyCode.R);
        Input.keys.Release(KeyCode.W);
        Assert.InRange(helicopter.transform.position.y, 1.9f, 2.1f);
        Assert.Equal(1.3f, helicopter.speed, 3);
        Input.mouseButtons.Press(0);
        Game.Run(0.9f);
        Input.mouseButtons.Release(0);
        Game.Near(Quaternion.Euler(0, 90, 0) * Vector3.forward, helicopter.transform.forward, 0.05f);

        // S pressed for one frame is expected to drop the count from 8 to 7 and hide model 0. The
        // Rocet clone, at speed 3, is expected about 3 behind its launch point along its own
        // forward after a second.
        Input.keys.Press(KeyCode.S);
        Game.Frames(1);
        Input.keys.Release(KeyCode.S);
        Game.Frames(1);
        Assert.Equal(7, helicopter.countofrocet);
        Assert.False(helicopter.m[0].activeSelf);
        GameObject fired = Game.Find("Rocet(Clone)");
        Vector3 launched = fired.transform.position;
        Game.Run(1);
        Game.Near(launched - fired.transform.forward * 3, fired.transform.position, 0.15f);

        // A Gaverocet object with a radius-1 collider, placed on the helicopter, is expected
        // within two frames to restore the count to 8 and show model 0 again.
        Game.Make("Refill", helicopter.transform.position, "Untagged", 1).AddComponent<Gaverocet>();
        Game.Frames(2);
        Assert.Equal(8, helicopter.countofrocet);
        Assert.True(helicopter.m[0].activeSelf);
    }

    [Fact]
    public void SmallScripts()
    {
        Game.Start(-1);
        Game.Make("Main Camera", Vector3.zero, "MainCamera").AddComponent<Camera>();
        // At sped 1, NewBehaviourScript is expected to move about 1 along x in a second and keep
        // its marker at (0,0,10). Both mouse buttons for one frame are expected to clone the
        // inactive Spawned object and cut sped to 0.9.
        NewBehaviourScript mover = Game.Make("Mover", Vector3.zero).AddComponent<NewBehaviourScript>();
        mover.sped = 1;
        mover.mm = Game.Make("Spawned", Vector3.zero);
        mover.mm.SetActive(false);
        mover.go = Game.Make("Marker", Vector3.zero);
        Game.Run(1);
        Assert.InRange(mover.transform.position.x, 0.95f, 1.05f);
        Game.Near(new Vector3(0, 0, 10), mover.go.transform.position);
        Input.mouseButtons.Press(0);
        Input.mouseButtons.Press(1);
        Game.Frames(1);
        Input.mouseButtons.Release(0);
        Input.mouseButtons.Release(1);
        Assert.NotNull(Game.Find("Spawned(Clone)"));
        Assert.Equal(0.9f, mover.sped, 3);

        Animator animator = Game.Make("Animated", Vector3.zero).AddComponent<Animator>();
        animator.gameObject.AddComponent<For_anmation>();
        // T pressed and released ahead of a frame is expected to set the Animator bool r. Y,
        // pressed the same way, clears it.
        Input.keys.Press(KeyCode.T);
        Input.keys.Release(KeyCode.T);
        Game.Frames(1);
        Assert.True(animator.GetBool("r"));
        Input.keys.Press(KeyCode.Y);
        Input.keys.Release(KeyCode.Y);
        Game.Frames(1);
        Assert.False(animator.GetBool("r"));

        GameObject sound = Game.Make("Sound", Vector3.zero);
        sound.AddComponent<AudioSource>();
        // Prefab_destroy is expected to start its object's AudioSource in the first frame and to
        // destroy the object within 1.6 more seconds.
        sound.AddComponent<Prefab_destroy>();
        Game.Frames(1);
        Assert.True(sound.GetComponent<AudioSource>().isPlaying);
        Game.Run(1.6f);
        Assert.True(sound == null);
    }
}
