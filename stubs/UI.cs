// Stand-in for Unity's UI components (UnityEngine.UI): a label's text, a slider's value and an
// image's fill.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Image : Behaviour
    {
        float fill = 1f;

        /// <summary>Clamped to 0..1, as Unity does.</summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = value < 0f ? 0f : value > 1f ? 1f : value; }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Placeholder: the scripts only name this namespace in a using directive.</summary>
    public static class SceneManager
    {
    }
}
