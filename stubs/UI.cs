// A plain stand-in for the Unity engine's UI components, written from this project's calls; they hold their values and draw nothing.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}
