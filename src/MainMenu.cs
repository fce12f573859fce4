/*
 * Main menu. At Start it caches an interstitial ad, and it makes the character blink by enabling a
 * closed-eyes sprite at random intervals. Play swaps the menu for the selection screen, and
 * MoreGames and RateUs open a store page.
 */
using ChartboostSDK;
using UnityEngine;


public class MainMenu : MonoBehaviour {

    public UISprite ClosedEyes;
    bool RunOnce;
    float TimerEyes;

    public GameObject MainMenuObj;
    public GameObject Selection;

    void Start()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);

        // Random.Range with int arguments gives an int and excludes the maximum, so each delay is
        // 2, 3 or 4 seconds.
        TimerEyes = Random.Range(2, 5);
    }

    void Update()
    {
        TimerEyes -= Time.deltaTime;
        if (TimerEyes < 0)
        {
            ClosedEyes.enabled = true;
            TimerEyes = Random.Range(2, 5);
            // The eyes reopen after 0.3 s. Since the shortest gap is 2 s, each blink ends before
            // the next one starts.
            Invoke("WaitToOpen", 0.3f);
        }
    }

    void WaitToOpen()
    {
        ClosedEyes.enabled = false;
    }

    public void Play()
    {
        
        MainMenuObj.SetActive(false);
        Selection.SetActive(true);
    }

    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
    }

    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");

    }
        

}
