// The engine's part for the home screen: builds the objects that MainMenu and SelectionScene expect,
// runs the player loop and presses the buttons as a player would.
using UnityEngine;

static class Program
{
    static UISprite Sprite(string name, GameObject parent)
    {
        UISprite sprite = new GameObject(name).AddComponent<UISprite>();
        sprite.transform.parent = parent.transform;
        sprite.enabled = false;
        return sprite;
    }

    static void Main()
    {
        GameObject mainMenuObj = new GameObject("MainMenuObj");
        GameObject selection = new GameObject("Selection");
        GameObject nextUI = new GameObject("CheckUp");
        selection.SetActive(false);
        nextUI.SetActive(false);

        MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        menu.ClosedEyes = Sprite("ClosedEyes", mainMenuObj);
        menu.MainMenuObj = mainMenuObj;
        menu.Selection = selection;

        SelectionScene choice = selection.AddComponent<SelectionScene>();
        choice.Tick1 = Sprite("Tick1", selection);
        choice.Tick2 = Sprite("Tick2", selection);
        choice.Next_Button = Sprite("Next_Button", selection);
        choice.ThisUI = selection;
        choice.NextUI = nextUI;

        bool eyesClosed = false;
        for (int frame = 0; frame < 6 * 60; frame++)
        {
            PlayerLoop.Run(Time.deltaTime);
            if (menu.ClosedEyes.enabled != eyesClosed)
            {
                eyesClosed = menu.ClosedEyes.enabled;
                Debug.Log($"{frame / 60f:0.00} s: the eyes {(eyesClosed ? "close" : "open")}");
            }
        }

        menu.Play();
        PlayerLoop.Run(0.1f);
        Debug.Log($"Play: main menu shown {mainMenuObj.activeInHierarchy}, selection shown {selection.activeInHierarchy}");

        choice.Character2();
        choice.Character2Click();
        Debug.Log($"Character 2: selected {Helperclass.CharacterSelected}, tick 1 {choice.Tick1.enabled}, tick 2 {choice.Tick2.enabled}, next {choice.Next_Button.enabled}");

        choice.NextButton();
        Debug.Log($"Next: selection shown {selection.activeInHierarchy}, check-up shown {nextUI.activeInHierarchy}");
    }
}
