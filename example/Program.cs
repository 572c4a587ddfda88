/*
 * Scenes.Register runs first, then Engine.SceneLoader is wrapped so that any load also sets
 * loaded. That covers the first load and any load a script asks for. Each command becomes input
 * for the frames that follow, and Status then reads the active scene, the saved level, the game's
 * static counters and tagged objects. The run stops on quit, at the end of input, or once a script
 * calls Application.Quit.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

// Plays Unity's part: loads the menu, then takes one command a line, runs the frames and prints a
// status line after each.
Scenes.Register();
bool loaded = false;
Action<int> build = Engine.SceneLoader;
// The wrapper calls the loader Register set, so it must come after Register. Load(0) below passes
// through it too, so loaded stays true and the first command runs one extra frame.
Engine.SceneLoader = index => { build(index); loaded = true; };
Engine.Load(0);
// This frame runs Start on the menu's scripts before the first status is printed.
Engine.Step(Scenes.Frame);
Console.WriteLine(Status());
for (string line; (line = Console.ReadLine()) != null;)
{
    string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (word.Length == 0) continue;
    if (word[0] == "quit") break;
    int frames = 1;
    switch (word[0])
    {
        case "press" when word.Length == 2:
            Scenes.Press(word[1]);
            break;
        case "release" when word.Length == 2:
            Scenes.Release(word[1]);
            break;
        case "stick" when word.Length == 3:
            CrossPlatformInputManager.SetAxis("Horizontal", float.Parse(word[1], CultureInfo.InvariantCulture));
            CrossPlatformInputManager.SetAxis("Vertical", float.Parse(word[2], CultureInfo.InvariantCulture));
            break;
        case "swipe" when word.Length == 2 && (word[1] == "up" || word[1] == "down"):
            Scenes.Swipe(word[1] == "up" ? 100 : -100);
            break;
        case "click" when word.Length == 2:
            Scenes.Click(word[1]);
            break;
        case "wait" when word.Length == 2:
            // One second at 1/30 s a frame gives 30 frames. A wait of 0.01 rounds to 0, so no
            // frame runs but the status is still printed.
            frames = (int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) / Scenes.Frame);
            break;
        default:
            // Unknown words and wrong argument counts land here, and continue skips both the
            // frames and the status.
            Console.WriteLine("commands: press NAME, release NAME, stick H V, swipe up|down, click NAME, wait SECONDS, quit");
            continue;
    }
    for (int i = 0; i < frames; i++) Engine.Step(Scenes.Frame);
    // A scene that has just loaded starts in the next frame, so that it shows what Start set.
    if (loaded) Engine.Step(Scenes.Frame);
    loaded = false;
    // This is checked after the frames, so a quit asked for by a button ends the run without a
    // last status.
    if (Application.quitRequested) break;
    Console.WriteLine(Status());
}

static string Status()
{
    int scene = SceneManager.GetActiveScene().buildIndex;
    string status = $"scene {scene} | level {PlayerPrefs.GetInt("level", 1)}";
    if (scene == 0)
    {
        foreach (string panel in new[] { "HowToPlayPanel", "ThanksPanel" })
            if (GameObject.Find(panel) != null) status += $" | {panel} open";
        return status;
    }
    // With no object tagged Player, ?. gives null and the status reads plane gone instead of the
    // script's fields.
    Contral_of_plan plane = GameObject.FindGameObjectWithTag("Player")?.GetComponent<Contral_of_plan>();
    status += plane == null ? " | plane gone" : FormattableString.Invariant($" | health {plane.heth_of_player} fuel {plane.maxjar:F1} speed {plane.speed}");
    return status + $" | ammo {Mathf.FloorToInt(Start_fire.pult_you_have)} rockets {Cam_recast_enamy.number_of_rocket} enemies {GameObject.FindGameObjectsWithTag("enamy").Length}";
}
