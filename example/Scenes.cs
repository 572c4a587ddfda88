/*
 * Builds each scene in code when Engine loads it: Register points the engine's loader at Menu for
 * build index 0 and at Level for every other index. Make, Prefab, Solid and Button create and
 * place objects, and the builders then fill in the fields the Inspector would, using Set for
 * private ones. Press, Release, Click and Swipe turn the host's commands into what Input,
 * CrossPlatformInputManager and the UI report. Objects made during a load get their Start call
 * from the next Engine.Step.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Utility;

/// <summary>
/// The scenes of the build, made up in code as Unity would load them: 0 is the menu, 1 to 4 the
/// levels. Art is left out: a sprite is only a name.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// These are the seconds per frame the host passes to Engine.Step, so 30 frames make one second
    /// of game time before timeScale.
    /// </summary>
    public const float Frame = 1f / 30;

    public static void Register()
    {
        // Every index other than 0 builds the same Level, so the objects made do not depend on
        // which level index is loaded.
        Engine.SceneLoader = index => { if (index == 0) Menu(); else Level(); };
        // With 5, SceneManager.LoadScene accepts indices 0 to 4 and logs any other index instead
        // of loading it.
        Engine.SceneCount = 5;
    }

    // The input a touch screen and keys would give: a key's name presses the key, any other name
    // the on-screen button of that name.
    public static void Press(string name)
    {
        // Enum.TryParse without ignoreCase is case-sensitive, so "Space" is the key but "space"
        // goes to the on-screen button of that name. The press counts as down only in the next
        // frame Step runs.
        if (Enum.TryParse(name, out KeyCode key)) Input.keys.Press(key);
        else CrossPlatformInputManager.SetButtonDown(name);
    }

    public static void Release(string name)
    {
        if (Enum.TryParse(name, out KeyCode key)) Input.keys.Release(key);
        else CrossPlatformInputManager.SetButtonUp(name);
    }

    // A tap on the UI button of that object's name; nothing happens when it can't be clicked.
    public static void Click(string name)
    {
        Button button = GameObject.Find(name)?.GetComponent<Button>();
        // A missing object gives null through ?., and a button that is not interactable is
        // skipped. Neither case invokes anything.
        if (button != null && button.interactable) button.onClick.Invoke();
    }

    // A finger put down in one frame and lifted the next, rise pixels higher.
    public static void Swipe(float rise)
    {
        // (640, 360) is the middle of the 1280 by 720 screen. Touches set now are seen only in the
        // next frame, which this Step runs as the Began frame. With a rise of 100, the Ended touch
        // at y 460 is seen in the frame the caller runs next.
        Input.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(640, 360) });
        Engine.Step(Frame);
        Input.SetTouches(new Touch { phase = TouchPhase.Ended, position = new Vector2(640, 360 + rise) });
    }

    static GameObject Make(string name, Vector3 position, Transform parent = null, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.parent = parent;
        // This is set after the parent, so it is relative to the parent. For example, Gun at (0.5,
        // 0, 0.5) under the unrotated plane at (0, 10, 0) sits at (0.5, 10, 0.5).
        g.transform.localPosition = position;
        return g;
    }

    // Kept out of the scene, to be copied by Instantiate.
    static GameObject Prefab(string name, string tag = "Untagged")
    {
        GameObject g = Make(name, Vector3.zero, null, tag);
        // The engine works only on active objects, so this one gets no Start or Update and its
        // collider takes no part in contacts.
        g.SetActive(false);
        return g;
    }

    /// <summary>
    /// The default tag is enamy, the one Status counts. Tank, Tower, Launcher and Helicopter keep
    /// it, so four objects carry it when a level is built.
    /// </summary>
    static GameObject Solid(string name, Vector3 position, float radius, string tag = "enamy")
    {
        GameObject g = Make(name, position, null, tag);
        // Contacts are spheres: two solids trigger when their centres are nearer than the sum of
        // their radii. For example, the plane (radius 1) meets a pickup (radius 1) once they are
        // under 2 units apart.
        g.AddComponent<Collider>().radius = radius;
        return g;
    }

    static Button Button(string name, UnityAction onClick, Transform parent = null)
    {
        // The optional parent lets a close button sit under its panel, so the button moves and
        // goes inactive with that panel.
        GameObject g = Make(name, Vector3.zero, parent);
        g.AddComponent<Image>();
        Button button = g.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    // What the Inspector sets in a field the script keeps private.
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);

    static void Menu()
    {
        GameObject menu = Make("Menu", Vector3.zero);
        Startcontrolgame start = menu.AddComponent<Startcontrolgame>();
        start.howtoplay = Make("HowToPlayPanel", Vector3.zero);
        start.specialthanks = Make("ThanksPanel", Vector3.zero);
        Button("HowToPlay", start.HowToPLLay);
        Button("CloseHowToPlay", start.EXITHowToPLLay, start.howtoplay.transform);
        Button("Thanks", start.think);
        Button("CloseThanks", start.EXIthink, start.specialthanks.transform);
        Button("Rate", start.Ratgame);
        Button("Exit", start.Exitgame);
        LevelManger levels = menu.AddComponent<LevelManger>();
        levels.lock_image = new Sprite { name = "lock" };
        // Slot i holds the button for build index i + 1.
        levels.level = new Button[4];
        for (int i = 0; i < 4; i++)
        {
            // Each pass gets its own copy, which the lambda captures, so Level3 calls
            // Level_onbtnclicked(3). A lambda that captured i itself would see 4, the value i
            // holds after the loop, for every button.
            int buildIndex = i + 1;
            levels.level[i] = Button("Level" + buildIndex, () => levels.Level_onbtnclicked(buildIndex));
        }
    }

    static void Level()
    {
        // The HUD.
        Make("Sliderjar", Vector3.zero).AddComponent<Slider>().maxValue = 200;
        Make("Slidertol", Vector3.zero).AddComponent<Slider>().maxValue = 100;
        Make("Needle", Vector3.zero).AddComponent<Speedometer>();
        Text ammo = Make("AmmoText", Vector3.zero).AddComponent<Text>();
        Text rockets = Make("RocketText", Vector3.zero).AddComponent<Text>();
        GameObject crosshair = Make("Crosshair", Vector3.zero);
        crosshair.AddComponent<Image>();
        Image overlay = Make("DamageOverlay", Vector3.zero).AddComponent<Image>();

        // The plane, its two guns and its two views.
        GameObject plane = Solid("Plane", new Vector3(0, 10, 0), 1, "Player");
        Contral_of_plan control = plane.AddComponent<Contral_of_plan>();
        control.dethscreen = overlay;
        control.startcolor = Color.clear;
        control.endcolor = Color.red;
        plane.AddComponent<Testm>();
        // Both guns are children of the plane, half a unit to either side and ahead, so they move
        // with it. Only Gun gets Start_fire, with Gun2 as its nextgun, and only Gun2 gets
        // Next_gun.
        GameObject gun = Make("Gun", new Vector3(0.5f, 0, 0.5f), plane.transform, "Playergun");
        GameObject gun2 = Make("Gun2", new Vector3(-0.5f, 0, 0.5f), plane.transform, "Playergun");
        gun.AddComponent<ParticleSystem>();
        gun2.AddComponent<ParticleSystem>();
        gun2.AddComponent<Next_gun>();
        Start_fire fire = gun.AddComponent<Start_fire>();
        fire.nextgun = gun2;
        fire.gun = ammo;
        fire.ganshotsound = gun.AddComponent<AudioSource>();

        // Effects and wrecks left behind.
        GameObject explosion = Prefab("Explosion");
        explosion.AddComponent<AudioSource>();
        explosion.AddComponent<Prefab_destroy>();
        GameObject wreck = Prefab("Wreck");

        // The main camera aims the rockets through the crosshair.
        GameObject camera = Make("Main Camera", new Vector3(0, 15, -5), null, "MainCamera");
        // The camera at (0, 15, -5) looks toward (0, 10, 30), which is along +z and slightly
        // downward.
        camera.transform.LookAt(new Vector3(0, 10, 30));
        camera.AddComponent<Camera>();
        Cam_recast_enamy aim = camera.AddComponent<Cam_recast_enamy>();
        aim.spri = new[] { new Sprite { name = "crosshair" }, new Sprite { name = "crosshair on enemy" } };
        aim.g = crosshair;
        aim.rocket = rockets;
        // The rocket prefab is inactive, so only active copies of it, with their radius 0.5
        // colliders, take part in contacts.
        aim.p = Prefab("Rocket", "missie_player");
        aim.p.AddComponent<Collider>().radius = 0.5f;
        aim.p.AddComponent<My_rockt>().p = explosion;

        Chingcam ching = Make("Chingcam", Vector3.zero).AddComponent<Chingcam>();
        ching.g1 = Make("CockpitView", Vector3.zero, plane.transform);
        ching.g2 = Make("ChaseView", Vector3.zero, plane.transform);
        // The start point is the plane's own starting position, (0, 10, 0).
        ching.playerstartpoint = Make("StartPoint", new Vector3(0, 10, 0)).transform;
        control.playerdie = new UnityEvent();
        // Invoking playerdie calls ching.playergetkilled.
        control.playerdie.AddListener(ching.playergetkilled);
        Make("GameManager", Vector3.zero).AddComponent<Getallenmy>();

        Minimap_Radar_System radar = Make("Radar", new Vector3(100, 100, 0)).AddComponent<Minimap_Radar_System>();
        radar.playerPos = plane.transform;
        // This inactive icon is a template: Minimap_Radar_System.RegisterRadarObject gives each
        // registered object its own Instantiate copy and places that copy.
        Image icon = Prefab("RadarIcon").AddComponent<Image>();

        // The enemies, all in the plane's way.
        GameObject tank = Solid("Tank", new Vector3(0, 10, 40), 2);
        Decat_ename hull = tank.AddComponent<Decat_ename>();
        hull.des = wreck;
        hull.gif = new[] { explosion };
        hull.im_helth = Make("TankHealthBar", new Vector3(0, 3, 0), tank.transform).AddComponent<Image>();
        GameObject tankGun = Make("TankGun", Vector3.zero, tank.transform);
        // A range of 20 lets this gun's raycast find colliders up to 20 units ahead for
        // OnParticleCollision.
        tankGun.AddComponent<ParticleSystem>().range = 20;
        tank.AddComponent<For_tink>().gun = tankGun;
        tank.AddComponent<Map_enmy>().image = icon;

        GameObject tower = Solid("Tower", new Vector3(30, 10, 80), 2);
        tower.AddComponent<ParticleSystem>().range = 15;
        tower.AddComponent<GuardTower>();

        GameObject launcher = Solid("Launcher", new Vector3(-30, 8, 100), 1.5f);
        Destroy_from_brtacalsystem launcherHull = launcher.AddComponent<Destroy_from_brtacalsystem>();
        launcherHull.des = wreck;
        launcherHull.gif = new[] { explosion };
        GameObject homing = Prefab("EnemyRocket");
        homing.AddComponent<Collider>().radius = 0.5f;
        homing.AddComponent<Roct_move_to_player>();
        // Set writes the private field rock of the turret's Fir_in_rang script. The turret sits 3
        // units above the launcher, at (-30, 11, 100).
        Set(Make("Turret", new Vector3(0, 3, 0), launcher.transform).AddComponent<Fir_in_rang>(), "rock", homing);

        GameObject helicopter = Solid("Helicopter", new Vector3(20, 15, 120), 1.5f);
        WaypointProgressTracker route = helicopter.AddComponent<WaypointProgressTracker>();
        // The helicopter starts on the first of the three waypoints, (20, 15, 120).
        route.waypoints = new[] { Make("Waypoint1", new Vector3(20, 15, 120)).transform, Make("Waypoint2", new Vector3(40, 15, 140)).transform, Make("Waypoint3", new Vector3(20, 15, 160)).transform };
        route.speed = 4;
        GameObject heliGun = Make("HeliGun", Vector3.zero, helicopter.transform);
        heliGun.AddComponent<ParticleSystem>().range = 15;
        heliGun.AddComponent<Fire_for_atack_helycopter>();
        Atack_when_in_ruing attack = helicopter.AddComponent<Atack_when_in_ruing>();
        attack.the_gun_for_helycupter = heliGun;
        attack.speed = 3;
        attack.stoppingdistance = 6;
        attack.retreatdistance = 3;
        helicopter.AddComponent<Map_enmy>().image = icon;

        // Pickups and walls along the way.
        Solid("FuelPickup", new Vector3(0, 10, 60), 1, "Untagged").AddComponent<Jar_reefill>();
        Solid("HealthPickup", new Vector3(0, 10, 70), 1, "Untagged").AddComponent<Toll_reefill>();
        Solid("AmmoPickup", new Vector3(0, 10, 80), 1, "Untagged").AddComponent<Gun_refill>();
        Solid("RocketPickup", new Vector3(0, 10, 90), 1, "Untagged").AddComponent<Rock_refill>();
        // Barrier and Wall both carry the Wall tag and a radius of 3, with Barrier at z 150 and
        // Wall at z 200.
        Solid("Barrier", new Vector3(0, 10, 150), 3, "Wall").AddComponent<Wall_destroy>();
        Solid("Wall", new Vector3(0, 10, 200), 3, "Wall").AddComponent<Wall>();
    }
}
