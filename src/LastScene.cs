/*
 * Final screen. Each time it is enabled, it picks the character sprite from
 * Helperclass.CharacterSelected. homeButton stops the object named "Audio Source" and loads scene
 * index 0.
 */
using ChartboostSDK;
using UnityEngine;

public class LastScene : MonoBehaviour {

    public UISprite CharacterSprite;
    public GameObject HomePage;
    public GameObject thisUI;
    public GameObject SecondLastIU;
    public GameObject MainBackGround;
    

    void OnEnable()
    {
        // Only the value 1 gives the first character's sprite; any other value, 2 or otherwise,
        // shows the second.
        if (Helperclass.CharacterSelected == 1)
        {
            CharacterSprite.spriteName = "ch1_03_03";
        }
        else
        {
            CharacterSprite.spriteName = "ch2_03_03";
        }

    }

    void Update()
    {
    }




    public void homeButton()
    {
        GameObject.Find("Audio Source").GetComponent<AudioSource>().Stop();
        Application.LoadLevel(0);
    }
}
