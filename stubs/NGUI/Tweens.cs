// Stand-in for NGUI's tweeners and typewriter: UITweener calls OnUpdate(factor, finished) each
// frame over its duration; TweenAlpha and TweenPosition.Begin reach their end value after the
// duration (at once for 0). TypewriterEffect types mText into mLabel a few characters a frame,
// from the start each time it is enabled, and keeps mLabel, mText and mOffset public, as the
// project uses them. Written from the project's calls.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public Style style = Style.Once;
    public float duration = 1f;
    float factor;
    bool running = true;

    protected abstract void OnUpdate(float factor, bool isFinished);

    protected void Restart(float seconds)
    {
        duration = seconds;
        factor = 0;
        running = true;
        if (seconds <= 0) Advance(1);
    }

    void Update()
    {
        if (running) Advance(Time.deltaTime / duration);
    }

    void Advance(float step)
    {
        factor += step;
        bool finished = style == Style.Once && factor >= 1;
        if (finished) { factor = 1; running = false; }
        else if (factor >= 1) factor -= 1;
        float f = style == Style.PingPong && ((int)(factor * 2) % 2 == 1) ? 1 - factor : factor;
        OnUpdate(f, finished);
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to = new Vector3(0, 0, 360);

    public Transform cachedTransform { get { return transform; } }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        cachedTransform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, factor));
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    float value
    {
        get { UIWidget w = Engine.Existing<UIWidget>(gameObject); return w != null ? w.alpha : GetComponent<UIPanel>().alpha; }
        set { UIWidget w = Engine.Existing<UIWidget>(gameObject); if (w != null) w.alpha = value; else GetComponent<UIPanel>().alpha = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = from + (to - from) * factor; }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha t = go.GetComponent<TweenAlpha>();
        t.from = t.value;
        t.to = alpha;
        t.Restart(duration);
        return t;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localPosition = new Vector3(from.x + (to.x - from.x) * factor, from.y + (to.y - from.y) * factor, from.z + (to.z - from.z) * factor);
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition t = go.GetComponent<TweenPosition>();
        t.from = go.transform.localPosition;
        t.to = pos;
        t.Restart(duration);
        return t;
    }
}

public class TypewriterEffect : MonoBehaviour
{
    public int charsPerFrame = 4;
    public UILabel mLabel;
    public string mText = "";
    public int mOffset;

    /// <summary>Showing the label again types its text again (Tutorial.show toggles its panel for this).</summary>
    void OnEnable() { mOffset = 0; }

    void Update()
    {
        if (mLabel == null || mText == null || mOffset >= mText.Length) return;
        mOffset = System.Math.Min(mText.Length, mOffset + charsPerFrame);
        mLabel.text = mText.Substring(0, mOffset);
    }
}
