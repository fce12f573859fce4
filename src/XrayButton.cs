/*
 * Plays the X-ray step. ButtonClick changes the button sprite, disables the button and runs Wait.
 * Wait flashes the X-ray screen five times, 0.4 s on and 0.4 s off, about 4 s in all. It then
 * shows the screen with the scope and runs the scope and screen tweens two seconds apart. Two
 * seconds later it swaps the X-ray UI for the blood bandage UI.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;
public class XrayButton : MonoBehaviour
{

    public UISprite Button;
    public UISprite XrayScreen, Scope;
    public TweenScale twnScope, twnXrayScreen;
    public UIButton ChangeButton;
    public GameObject xrayUI;
    public GameObject bloodBandageUI;
    int i;

    // Use this for initialization
    void Start()
    {
        // Count stays 0 until Bandich's NextButtonFunc first increments it, so the interstitial
        // appears only in the first round.
        if (HelperClass.Count == 0)
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        }
    }
    public void ButtonClick()
    {
        Button.spriteName = "btn_1_03";
        ChangeButton.isEnabled = false;
        StartCoroutine(Wait());
    }
    IEnumerator Wait()
    {
        // i is a field that Wait never resets, so the loop flashes only on its first run.
        while (i < 5)
        {
            yield return new WaitForSeconds(0.4f);
            XrayScreen.enabled = true;
            yield return new WaitForSeconds(0.4f);
            XrayScreen.enabled = false;
            i = i + 1;
        }
        XrayScreen.enabled = true;
        Scope.enabled = true;
        twnScope.PlayForward();
        yield return new WaitForSeconds(2f);
        twnScope.enabled = false;
        twnXrayScreen.PlayForward();
        yield return new WaitForSeconds(2f);
        xrayUI.SetActive(false);
        bloodBandageUI.SetActive(true);
    }
     
        
}
