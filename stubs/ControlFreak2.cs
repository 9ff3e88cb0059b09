// Stand-in for the Control Freak 2 touch-input plug-in (ControlFreak2): its CF2Input hands the mouse
// calls on to UnityEngine.Input, as the plug-in does when no touch control takes them.
namespace ControlFreak2
{
    public static class CF2Input
    {
        public static UnityEngine.Vector3 mousePosition { get { return UnityEngine.Input.mousePosition; } }
        public static bool GetMouseButton(int button) { return UnityEngine.Input.GetMouseButton(button); }
    }
}
