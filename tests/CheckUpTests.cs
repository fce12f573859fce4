/*
 * Drives the check-up screen through its timed steps. The constructor builds each object the scene
 * finds by name or is handed. Each test enables the scene with a frame, then calls its handlers in
 * the order a player would: mask, on button, stethoscope, forceps tray, forceps. Between calls the
 * loop is stepped by set amounts of time, and the checks read the enabled flags of tweens, sprites
 * and cursors, so shortening a wait can make a check run before its step happens.
 */
using UnityEngine;
using Xunit;

public class CheckUpSceneTests : SceneTest
{
    readonly CheckUpScene scene;
    readonly UIButton onButton;
    readonly UISprite maks, stetho, heart, hand;

    public CheckUpSceneTests()
    {
        onButton = Make<UIButton>("OnButton");
        // The button's scale tween starts out running, so the first test can show that enabling
        // the scene stops it.
        onButton.gameObject.AddComponent<TweenScale>().enabled = true;
        maks = Make<UISprite>("Maks");
        maks.gameObject.AddComponent<TweenScale>();
        Make<TweenPosition>("HeartMachine");
        stetho = Hidden("StethoScope");
        stetho.gameObject.AddComponent<TweenPosition>();
        stetho.gameObject.AddComponent<TweenAlpha>();
        heart = Hidden("Heart");
        hand = Hidden("HandIndication");

        scene = Make<CheckUpScene>("CheckUp");
        scene.CloseEyes = Hidden("CloseEyes");
        scene.Mask = Hidden("Mask");
        scene.Mask.gameObject.AddComponent<TweenPosition>();
        // Target lies at x 10 and Target2 at y 10. The mask and stethoscope are later checked
        // strictly between 0 and these values, which means they are still in flight.
        scene.Target = At("Target", 10);
        scene.Target2 = At("Target2", 0, 10);
        scene.Pamp = Make<UISprite>("Pamp").gameObject.AddComponent<TweenHeight>();
        scene.TryForceps = Make<TweenPosition>("TryForceps");
        scene.TryForceps.gameObject.AddComponent<UICursor>().enabled = false;
        scene.ForcepCursor = Make<UICursor>("Forceps");
        scene.ForcepCursor.enabled = false;
        scene.ForcepCursor.gameObject.AddComponent<TweenRotation>();
        scene.HandIndication = hand.gameObject;
        scene.BlackHair = Make<UISprite>("BlackHair");
    }

    [Theory]
    [InlineData(2, true)]
    [InlineData(1, false)]
    public void OnEnableDressesTheCharacterAndBringsTheMask(int character, bool hair)
    {
        Helperclass.CharacterSelected = character;
        // The hair flag starts opposite to the expected value, so the check proves the scene set
        // it: character 2 shows the black hair and character 1 hides it.
        scene.BlackHair.enabled = !hair;
        Frame();
        Assert.Equal(hair, scene.BlackHair.enabled);
        Assert.Contains("AdMob: show interstitial", Log.ToString());
        Assert.False(onButton.isEnabled || onButton.GetComponent<TweenScale>().enabled);
        Assert.False(scene.Mask.enabled);
        PlayerLoop.Run(1);
        Assert.True(scene.Mask.enabled);
        Assert.InRange(scene.Mask.transform.position.x, 0.1f, 9.9f);
    }

    [Fact]
    public void EyesBlinkOnTheirOwn()
    {
        // Waits up to 185 frames for a blink, after which the eyes must reopen within 0.55 s.
        for (int frame = 0; frame < 3 * 60 + 5 && !scene.CloseEyes.enabled; frame++) Frame();
        Assert.True(scene.CloseEyes.enabled);
        PlayerLoop.Run(0.55f);
        Assert.False(scene.CloseEyes.enabled);
    }

    [Fact]
    public void CheckUpRunsFromTheMaskToTheForceps()
    {
        Frame();
        scene.MaskMove();
        Assert.True(scene.Mask.GetComponent<TweenPosition>().enabled);
        Assert.True(onButton.isEnabled && onButton.GetComponent<TweenScale>().enabled);

        // After the on button is pressed, the Pamp tween and the mask's scale tween run, and the
        // button and its tween are off again.
        scene.OnButtonFunc();
        Assert.True(scene.Pamp.enabled && maks.GetComponent<TweenScale>().enabled);
        Assert.False(onButton.isEnabled || onButton.GetComponent<TweenScale>().enabled);
        PlayerLoop.Run(5.05f);
        Assert.True(GameObject.Find("HeartMachine").GetComponent<TweenPosition>().enabled);
        Assert.False(maks.enabled || stetho.enabled);
        PlayerLoop.Run(0.8f);
        Assert.True(stetho.enabled);
        PlayerLoop.Run(1);
        Assert.InRange(stetho.transform.position.y, 0.1f, 9.9f);

        scene.StethoMove();
        Assert.True(heart.enabled && stetho.GetComponent<TweenPosition>().enabled);
        PlayerLoop.Run(1.05f);
        Assert.True(stetho.GetComponent<TweenAlpha>().enabled);
        PlayerLoop.Run(3);
        Assert.False(heart.enabled || stetho.enabled);
        Assert.True(hand.enabled);

        // The forceps tray hides the hand hint at once. The forceps cursor and its rotation follow
        // about 1.5 s later, and ForceFunc then turns on the tray's own cursor.
        scene.ForceTrayMove();
        Assert.True(scene.TryForceps.enabled);
        Assert.False(hand.enabled);
        PlayerLoop.Run(1.55f);
        Assert.True(scene.ForcepCursor.enabled && scene.ForcepCursor.GetComponent<TweenRotation>().enabled);
        scene.ForceFunc();
        Assert.True(scene.TryForceps.GetComponent<UICursor>().enabled);
    }
}
