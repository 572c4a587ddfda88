using GoogleMobileAds.Api;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The game keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh in a scene, as a new run of the app would, and runs its frames.
/// </summary>
static class Game
{
    // Scene -1 is an empty one, for scripts that no scene of the build holds; savedLevel 0 saves none.
    public static void Start(int scene, int savedLevel = 0)
    {
        PlayerPrefs.DeleteAll();
        if (savedLevel > 0) PlayerPrefs.SetInt("level", savedLevel);
        Time.timeScale = 1;
        Cam_recast_enamy.number_of_rocket = 8;
        Next_gun.canfire = true;
        RewardBasedVideoAd.noFill = false;
        CrossPlatformInputManager.SetAxis("Horizontal", 0);
        CrossPlatformInputManager.SetAxis("Vertical", 0);
        foreach (string button in new[] { "Jump", "Rock", "ching" }) CrossPlatformInputManager.SetButtonUp(button);
        Engine.errors.Clear();
        Scenes.Register();
        if (scene < 0) Engine.SceneLoader = index => { };
        Engine.Load(scene < 0 ? 0 : scene);
        Frames(1);
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Step(Scenes.Frame);
    }

    public static void Run(float seconds) => Frames((int)System.Math.Round(seconds / Scenes.Frame));

    public static GameObject Find(string name) => GameObject.Find(name);
    public static T Get<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();
    public static Contral_of_plan Plane => Get<Contral_of_plan>("Plane");

    public static GameObject Make(string name, Vector3 position, string tag = "Untagged", float radius = 0)
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.position = position;
        if (radius > 0) g.AddComponent<Collider>().radius = radius;
        return g;
    }

    public static void Near(Vector3 expected, Vector3 actual, float within = 0.01f) =>
        Assert.True(Vector3.Distance(expected, actual) <= within, $"expected {expected}, got {actual}");

    // The angle that a transform is turned by about z, read from where it takes the x axis.
    public static void TurnedAboutZ(float degrees, Transform t)
    {
        double radians = degrees * System.Math.PI / 180;
        Near(new Vector3((float)System.Math.Cos(radians), (float)System.Math.Sin(radians), 0), t.rotation * Vector3.right);
    }
}
