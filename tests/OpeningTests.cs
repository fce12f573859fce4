/*
 * Tests the opening screens: the main menu's blink and buttons, the character choice, and the last
 * screen's character sprite and home button. Each test builds only the fields the handler under
 * test reads. It then calls the handler, or enables the component with a frame, and checks active
 * objects, the log, or the shared selected character.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest
{
    readonly MainMenu menu;

    public MainMenuTests()
    {
        menu = Make<MainMenu>("MainMenu");
        menu.ClosedEyes = Hidden("ClosedEyes");
        menu.MainMenuObj = new GameObject("MainMenuObj");
        menu.Selection = new GameObject("Selection");
        menu.Selection.SetActive(false);
    }

    [Fact]
    public void EyesCloseAndOpenAgain()
    {
        // Waits up to 300 frames for the eyes to close, then expects them to be open again within
        // 0.5 s.
        for (int frame = 0; frame < 5 * 60 && !menu.ClosedEyes.enabled; frame++) Frame();
        Assert.True(menu.ClosedEyes.enabled);
        PlayerLoop.Run(0.5f);
        Assert.False(menu.ClosedEyes.enabled);
    }

    [Fact]
    public void PlayShowsSelection()
    {
        menu.Play();
        Assert.False(menu.MainMenuObj.activeInHierarchy);
        Assert.True(menu.Selection.activeInHierarchy);
    }

    [Fact]
    public void MoreGamesAndRateUsOpenTheStorePage()
    {
        menu.MoreGames();
        menu.RateUs();
        // Splitting the log on the store's developer-page prefix gives one piece more than the
        // number of times it occurs, so a result of 2 means the two calls logged it twice in all.
        Assert.Equal(2, Log.ToString().Split("OpenURL https://play.google.com/store/apps/developer?id=").Length - 1);
    }
}

public class SelectionSceneTests : SceneTest
{
    readonly SelectionScene selection;

    public SelectionSceneTests()
    {
        selection = Make<SelectionScene>("Selection");
        selection.Tick1 = Hidden("Tick1");
        selection.Tick2 = Hidden("Tick2");
        selection.Next_Button = Hidden("Next_Button");
        selection.ThisUI = selection.gameObject;
        selection.NextUI = new GameObject("CheckUp");
        selection.NextUI.SetActive(false);
    }

    [Fact]
    public void CharactersStoreTheirNumber()
    {
        selection.Character1();
        Assert.Equal(1, Helperclass.CharacterSelected);
        selection.Character2();
        Assert.Equal(2, Helperclass.CharacterSelected);
    }

    [Fact]
    public void ClicksShowOnlyTheirOwnTickAndNext()
    {
        selection.Character1Click();
        // Each click shows its own tick and hides the other, and the next button shows once a
        // character is picked.
        Assert.True(selection.Tick1.enabled && !selection.Tick2.enabled && selection.Next_Button.enabled);
        selection.Character2Click();
        Assert.True(selection.Tick2.enabled && !selection.Tick1.enabled);
    }

    [Fact]
    public void NextSwapsTheScreens()
    {
        selection.NextButton();
        Assert.False(selection.ThisUI.activeInHierarchy);
        Assert.True(selection.NextUI.activeInHierarchy);
    }
}

public class LastSceneTests : SceneTest
{
    readonly LastScene last;

    public LastSceneTests()
    {
        last = Make<LastScene>("LastUI");
        last.CharacterSprite = Make<UISprite>("Character");
    }

    [Theory]
    [InlineData(1, "ch1_03_03")]
    [InlineData(0, "ch2_03_03")]
    public void OnEnableShowsTheChosenCharacter(int character, string sprite)
    {
        // Character 1 picks the ch1 sprite and character 0 picks the ch2 one.
        Helperclass.CharacterSelected = character;
        Frame();
        Assert.Equal(sprite, last.CharacterSprite.spriteName);
    }

    [Fact]
    public void HomeStopsTheSoundAndLoadsTheHomeLevel()
    {
        AudioSource audio = Make<AudioSource>("Audio Source");
        // The level starts at 5, so reading 0 after the frame shows the home button loaded level
        // 0. By then the audio source must have stopped and LastUI must be gone.
        Application.loadedLevel = 5;
        last.homeButton();
        Frame();
        Assert.False(audio.isPlaying);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Null(GameObject.Find("LastUI"));
    }
}
