/*
 * Drives one surgery step's on-screen state. Start leaves only the knife button usable,
 * BladeEnable swaps it for the cutter button, and CutterFunc disables both while the cutter sprite
 * is put on the cursor. MoveBlade sets a flag that makes Update shrink the wound cover's fill
 * every frame while the blade and wound tweens play. CutterDisable makes Update start easing the
 * second cutter toward Target. An interstitial ad is requested each time the object is enabled.
 */
using ChartboostSDK;
using UnityEngine;

public class BonSurgery : MonoBehaviour
{

    public UISprite Blade;
    public TweenHeight Wound;
    public UISprite Bone;
    public UISprite Piece1;
    public UISprite Piece2;
    public UISprite Piece3;
    public UISprite Piece4;
    public UISprite Bone2;
    public UISprite Piece5;
    public UISprite Piece6;
    public UISprite Piece7;
    public UISprite Piece8;
    public UISprite WoundCover;
    public UISprite Cutter;
    public UISprite Cutter2;
    public UIButton KnifeButton;
    public UIButton CutterButton;
    bool MoveCutter2;
    bool check;

    public Transform Target;


    void OnEnable()
    {
        AdmobAddsCalling.showInterstitail();
    }
    void Start()
    {
        CutterButton.isEnabled = false;
        KnifeButton.isEnabled = true;
    }

    void Update()
    {
        if(check)
        {
            // The fill drops by 0.008 per frame, not per second. Nothing here clears check, so the
            // decrement keeps running every frame after MoveBlade.
            WoundCover.fillAmount -= 0.008f;
        }
        if(MoveCutter2)
        {
            // Lerp by Time.deltaTime covers only a fraction of the remaining gap each frame, so
            // the cutter slows as it nears Target rather than stopping at a fixed time.
            Cutter2.transform.position = Vector3.Lerp(Cutter2.transform.position, Target.position, Time.deltaTime);

        }
    }

    public void MoveBlade()
    {
        check = true;
        Blade.GetComponent<TweenPosition>().PlayForward();

        Wound.PlayForward();
    }

    public void BladeEnable()
    {
        KnifeButton.isEnabled = false;
        Blade.enabled = true;
        CutterButton.isEnabled = true;
    }

    public void BoneShow()
    {
        Bone.enabled = true;
        Piece1.enabled = true;
        Piece2.enabled = true;
        Piece3.enabled = true;
        Piece4.enabled = true;

        Bone2.enabled = true;
        Piece5.enabled = true;
        Piece6.enabled = true;
        Piece7.enabled = true;
        Piece8.enabled = true;

    }

    public void CutterFunc()
    {
        Cutter.enabled = true;
        Cutter.GetComponent<UICursor>().enabled = true;
        KnifeButton.isEnabled = false;
        CutterButton.isEnabled = false;
    }

    public void CutterDisable()
    {
        MoveCutter2 = true;
    }

}
