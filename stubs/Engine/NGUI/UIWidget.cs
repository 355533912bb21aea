// Stand-in for NGUI's UIWidget, UILabel, UISprite and UIAtlas: widgets that hold their values (nothing is drawn;
// the Unity player stand-in's "screen" prints them).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    [field: SerializeField] public int width { get; set; } = 100;

    [field: SerializeField] public int height { get; set; } = 100;

    [field: SerializeField] public int depth { get; set; }

    [field: SerializeField] public Color color { get; set; } = Color.white;

    public float alpha
    {
        get { return color.a; }
        set { Color c = color; c.a = value; color = c; }
    }
}

public class UILabel : UIWidget
{
    [field: SerializeField] public string text { get; set; } = "";
}

public class UISprite : UIWidget
{
    [field: SerializeField] public string spriteName { get; set; } = "";

    [field: SerializeField] public UIAtlas atlas { get; set; }
}

public class UIAtlas : UnityEngine.Object
{
}
