// Stand-in for Unity's Standard Assets cross-platform input: a table of named virtual axes
// that on-screen controls write and game code reads.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, VirtualAxis> Axes = new Dictionary<string, VirtualAxis>();

        public static void RegisterVirtualAxis(VirtualAxis axis) => Axes[axis.name] = axis;
        public static void UnRegisterVirtualAxis(string name) => Axes.Remove(name);
        public static float GetAxis(string name) => Axes.TryGetValue(name, out var a) ? a.GetValue : 0f;

        public class VirtualAxis
        {
            public VirtualAxis(string name) { this.name = name; }
            public string name { get; }
            public float GetValue { get; private set; }
            public void Update(float value) => GetValue = value;
        }
    }
}
