/*
 * Runs the bandaging step with four strips. Each BandageMoveFunc call plays its strip's position
 * tween and sets a flag that makes Update grow the matching OpenPatti fill by 0.01 a frame, so an
 * empty fill becomes full in 100 frames. The BandageFunc calls pass visibility from one strip
 * sprite to the next, and the fourth starts the particle emitter. The fourth move also shows the
 * next button, whose handler adds one to the shared round counter HelperClass.Count and reloads
 * scene 1.
 */
using UnityEngine;

public class Bandich : MonoBehaviour
{

    public UISprite Patti1, Patti2, Patti3, Patti4;
    bool Check1, Check2, Check3, Check4;
    public UISprite OpenPatti1, OpenPatti2, OpenPatti3, OpenPatti4;
    public GameObject Partical;
    public GameObject thisUI;
    public GameObject Nextui;
    public UISprite NextButton;
    public GameObject AudioSound;

    void Start()
    {
        // Start runs again after each scene reload, so an ad is requested every round.
        UnityAdsHelper.ShowAd();
    }
    void OnEnable()
    {

    }
    void Update()
    {
        if (Check1)
        {
            OpenPatti1.fillAmount += 0.01f;
        }
        if (Check2)
        {
            OpenPatti2.fillAmount += 0.01f;
        }
        if (Check3)
        {
            OpenPatti3.fillAmount += 0.01f;
        }
        if (Check4)
        {
            OpenPatti4.fillAmount += 0.01f;
        }
    }
    public void BandageMoveFunc1()
    {
        Patti1.GetComponent<TweenPosition>().PlayForward();
        Check1 = true;
    }
    public void BandageMoveFunc2()
    {
        Patti2.GetComponent<TweenPosition>().PlayForward();
        Check2 = true;
    }
    public void BandageMoveFunc3()
    {
        Patti3.GetComponent<TweenPosition>().PlayForward();
        Check3 = true;
    }
    public void BandageMoveFunc4()
    {
        Patti4.GetComponent<TweenPosition>().PlayForward();
        Check4 = true;
        NextButton.enabled = true;
    }
    public void NextButtonFunc()
    {
        // XrayButton shows its interstitial only while this counter is still 0.
        HelperClass.Count++;
        // LoadLevel takes effect at the end of the frame, so the DontDestroyOnLoad call after it
        // still carries AudioSound into the loaded scene.
        Application.LoadLevel(1);
        DontDestroyOnLoad(AudioSound);
        // From the second round on, the first round's audio object is already kept, so this one is
        // destroyed to avoid duplicate sound.
        if (HelperClass.Count > 1)
        {
            Destroy(AudioSound);
        }
    }
    public void BandageFunc1()
    {
        Patti1.enabled = false;
        Patti2.enabled = true;
    }
    public void BandageFunc2()
    {
        Patti3.enabled = true;
        Patti2.enabled = false;
    }
    public void BandageFunc3()
    {
        Patti3.enabled = false;
        Patti4.enabled = true;
    }
    public void BandageFunc4()
    {
        Patti4.enabled = false;
        Partical.GetComponent<ParticleEmitter>().emit = true;
    }
}
