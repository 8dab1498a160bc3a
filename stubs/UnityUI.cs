// Stand-in for Unity's UI components (UnityEngine.UI): images, texts and the horizontal layout.
// They hold their values; nothing is drawn. Only what the game and the host call is here.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
        public float fillAmount = 1;
    }

    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class HorizontalLayoutGroup : Behaviour
    {
        public float spacing;
    }
}
