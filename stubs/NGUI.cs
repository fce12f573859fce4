// Stand-in for NGUI, the UI library: a small replacement written from the scripts' calls, with the
// widgets' state and tweens that play over the player loop's frames. Nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public string spriteName;
    public float alpha = 1f;
    public int height;
    float mFillAmount = 1f;

    public float fillAmount { get { return mFillAmount; } set { mFillAmount = System.Math.Clamp(value, 0f, 1f); } }
}

public class UIPanel : MonoBehaviour
{
    float mAlpha = 1f;

    public float alpha { get { return mAlpha; } set { mAlpha = System.Math.Clamp(value, 0f, 1f); } }
}

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}

/// <summary>While enabled, its object follows the player's pointer; the host does the moving.</summary>
public class UICursor : MonoBehaviour { }

/// <summary>Waits, disabled, until PlayForward or PlayReverse; then each frame moves its factor toward
/// 1 or 0 by deltaTime / duration, applies from→to at that factor and stops at the end.</summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public float factor;
    bool forward = true;

    protected UITweener() { enabled = false; }

    public void PlayForward() { forward = true; enabled = true; }

    public void PlayReverse() { forward = false; enabled = true; }

    void Update()
    {
        factor = System.Math.Clamp(factor + (forward ? 1 : -1) * Time.deltaTime / duration, 0f, 1f);
        Sample(factor);
        if (factor == (forward ? 1f : 0f)) enabled = false;
    }

    protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    protected override void Sample(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
    public Vector3 from, to = new Vector3(1, 1, 1);

    protected override void Sample(float factor) { transform.localScale = Vector3.Lerp(from, to, factor); }
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;

    protected override void Sample(float factor)
    {
        Vector3 angles = Vector3.Lerp(from, to, factor);
        transform.rotation = Quaternion.Euler(angles.x, angles.y, angles.z);
    }
}

/// <summary>Fades the sprite on its object, or else the panel.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f, to;

    protected override void Sample(float factor)
    {
        float alpha = from + (to - from) * factor;
        UISprite sprite = GetComponent<UISprite>();
        if (sprite != null) sprite.alpha = alpha;
        else GetComponent<UIPanel>().alpha = alpha;
    }
}

public class TweenHeight : UITweener
{
    public int from, to;

    protected override void Sample(float factor) { GetComponent<UISprite>().height = (int)System.Math.Round(from + (to - from) * factor); }
}
