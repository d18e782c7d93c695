// A plain stand-in for the Standard Assets' cross-platform input, written from this project's calls: it holds one value per axis name.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        private static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();

        public static void SetAxis(string name, float value) => Axes[name] = value;
        public static float GetAxis(string name) => Axes.TryGetValue(name, out var value) ? value : 0;
    }
}
