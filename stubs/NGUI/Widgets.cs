// Stand-in for NGUI's widgets and controls: they hold the values the scripts set and read; nothing
// is drawn. UIToggle flips on a tap and sends OnActivate(bool); UIPopupList fires onChange when its
// value is set. Written from the project's calls (see README).
using System.Collections.Generic;
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
    public int depth { get; set; }
    public Color color { get; set; } = new Color(1, 1, 1, 1);
    public float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }
    public int width { get; set; } = 100;
    public int height { get; set; } = 20;
    public Vector2 localSize { get { return new Vector2(width, height); } }
    public GameObject cachedGameObject { get { return gameObject; } }
    /// <summary>
    /// Does nothing in this stub; NGUI resizes the widget to the pixel size of its sprite or
    /// texture.
    /// </summary>
    public void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
    public Color effectColor { get; set; }
    public UIFont font { get; set; }
}

public class UISprite : UIWidget
{
    public string spriteName { get; set; } = "";
}

public class UITexture : UIWidget { }

public class UIFont : MonoBehaviour { }

public class UIPanel : MonoBehaviour
{
    public float alpha { get; set; } = 1;
    public Vector4 clipRange { get; set; }
}

/// <summary>
/// Reposition does nothing here, on both UITable and UIGrid; in NGUI it lays out the children in
/// rows and columns.
/// </summary>
public class UITable : MonoBehaviour { public void Reposition() { } }

public class UIGrid : MonoBehaviour { public void Reposition() { } }

public class UIButton : MonoBehaviour { }

public class UIImageButton : MonoBehaviour
{
    public string normalSprite { get; set; } = "";
}

public class UIInput : MonoBehaviour
{
    public string text { get; set; } = "";
}

public class UISlider : MonoBehaviour
{
    public float value { get; set; }
}

public class UIScrollBar : MonoBehaviour
{
    public float barSize { get; set; }
}

public class UIToggle : MonoBehaviour
{
    public bool isChecked { get; set; }

    void OnClick()
    {
        isChecked = !isChecked;
        gameObject.SendMessage("OnActivate", isChecked);
    }
}

public class UIPopupList : MonoBehaviour
{
    public static UIPopupList current;
    public List<string> items = new List<string>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    string selected;

    public string value
    {
        get { return selected; }
        set
        {
            if (selected == value) return;
            selected = value;
            UIPopupList before = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = before;
        }
    }
}

public class EventDelegate
{
    public delegate void Callback();
    readonly Callback callback;

    EventDelegate(Callback callback) { this.callback = callback; }

    public static void Add(List<EventDelegate> list, Callback callback) { list.Add(new EventDelegate(callback)); }

    public static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate d in list.ToArray()) d.callback();
    }
}

public static class NGUITools
{
    /// <summary>An instance of the prefab under parent.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        return Object.Instantiate(prefab, parent.transform);
    }
}
