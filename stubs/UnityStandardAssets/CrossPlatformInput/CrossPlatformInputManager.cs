// Replacement for Standard Assets' CrossPlatformInputManager: the virtual buttons and axes that the
// on-screen controls set (here the host does) and the game's scripts read.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly PressState<string> buttons = new PressState<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void SetButtonDown(string name) => buttons.Press(name);
        public static void SetButtonUp(string name) => buttons.Release(name);
        public static void SetAxis(string name, float value) => axes[name] = value;

        public static bool GetButton(string name) => buttons.Held(name);
        public static bool GetButtonDown(string name) => buttons.Down(name);
        public static bool GetButtonUp(string name) => buttons.Up(name);
        public static float GetAxis(string name) => axes.TryGetValue(name, out float value) ? value : 0f;
    }
}
