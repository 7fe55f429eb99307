// Stand-in for Lean Touch: finger down/up events, raised by the host's touch commands.
using System;
using UnityEngine;

namespace Lean.Touch
{
    public class LeanFinger
    {
        public int Index;
        public Vector2 ScreenPosition;
        public bool Set;
    }

    public class LeanTouch : Behaviour
    {
        public static event Action<LeanFinger> OnFingerDown;
        public static event Action<LeanFinger> OnFingerUp;

        /// <summary>The host's finger: down (or up) at screen pixel (x, y); also moves Input's pointer.</summary>
        public static void HostFinger(float x, float y, bool down)
        {
            var finger = new LeanFinger { ScreenPosition = new Vector2(x, y), Set = down };
            Input.HostPointer(finger.ScreenPosition, down);
            (down ? OnFingerDown : OnFingerUp)?.Invoke(finger);
        }
    }
}
