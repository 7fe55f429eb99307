// Stand-in for TextMesh Pro (TMPro): text components holding their text and alpha.
using UnityEngine;

namespace TMPro
{
    public abstract class TMP_Text : UnityEngine.UI.Graphic
    {
        public string text { get; set; } = "";
        public float alpha { get { return color.a; } set { var c = color; c.a = value; color = c; } }
    }

    public class TextMeshPro : TMP_Text { }
    public class TextMeshProUGUI : TMP_Text { }
}
