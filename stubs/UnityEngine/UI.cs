// Stand-in for the Unity engine's UI, events and assertions (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.Assertions): plain holders of the values the game's scripts set and read.
using System;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;
        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.Assertions
{
    // The scripts import this namespace and call nothing in it.
    internal static class Assert { }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1f;
    }

    public class Text : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        float current;
        public float minValue, maxValue = 1f;
        public float value { get => current; set => current = Math.Max(minValue, Math.Min(maxValue, value)); }
        public float normalizedValue { get => Mathf.InverseLerp(minValue, maxValue, current); set => this.value = Mathf.Lerp(minValue, maxValue, value); }
    }

    public class Button : Component
    {
        public bool interactable = true;
        // Host: what a tap on the button calls.
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}
