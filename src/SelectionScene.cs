/*
 * Character selection screen. Character1 and Character2 store the choice in
 * Helperclass.CharacterSelected, which LastScene reads. The Click methods move the tick and show
 * the next button, and NextButton swaps ThisUI for NextUI.
 */
using ChartboostSDK;
using UnityEngine;

public class SelectionScene : MonoBehaviour {

    public UISprite Tick1;
    public UISprite Tick2;
    public UISprite Next_Button;


    public GameObject ThisUI;
    public GameObject NextUI;

	void Start ()
	{
		Chartboost.showInterstitial(CBLocation.Default);
    }
	
	void Update () 
	{
	
	}
    void OnEnable()
    {

    }

    /// <summary>
    /// Storing the value and moving the tick are separate methods, so the tick matches the stored
    /// choice only when a button is wired to both.
    /// </summary>
    public void Character1()
    {
        Helperclass.CharacterSelected = 1;
    }

    public void Character2()
    {
        Helperclass.CharacterSelected = 2;
    }

    public void Character1Click()
    {
        Tick1.enabled = true;
        Tick2.enabled = false;
        Next_Button.enabled = true;

    }

    public void Character2Click()
    {
        Tick2.enabled = true;
        Tick1.enabled = false;
        Next_Button.enabled = true;
    }

    public void NextButton()
    {
        ThisUI.SetActive(false);
        NextUI.SetActive(true);

    }

	


}
