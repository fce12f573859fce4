using UnityEngine;
using Xunit;

public class XrayButtonTests : SceneTest
{
    readonly XrayButton xray;

    public XrayButtonTests()
    {
        xray = Make<XrayButton>("XrayUI");
        xray.xrayUI = xray.gameObject;
        xray.bloodBandageUI = new GameObject("BloodBandageUI");
        xray.bloodBandageUI.SetActive(false);
        xray.Button = Make<UISprite>("Button");
        xray.ChangeButton = xray.Button.gameObject.AddComponent<UIButton>();
        xray.XrayScreen = Hidden("XrayScreen");
        xray.twnXrayScreen = xray.XrayScreen.gameObject.AddComponent<TweenScale>();
        xray.Scope = Hidden("Scope");
        xray.twnScope = xray.Scope.gameObject.AddComponent<TweenScale>();
    }

    [Fact]
    public void XrayBlinksFiveTimesThenZoomsAndMovesOn()
    {
        Frame();
        Assert.Contains("Chartboost: show interstitial", Log.ToString());
        xray.ButtonClick();
        Assert.Equal("btn_1_03", xray.Button.spriteName);
        Assert.False(xray.ChangeButton.isEnabled);
        int blinks = 0;
        for (int frame = 0; frame < 4 * 60; frame++)
        {
            bool shown = xray.XrayScreen.enabled;
            Frame();
            if (!shown && xray.XrayScreen.enabled) blinks++;
        }
        Assert.Equal(5, blinks);
        Frame();
        Assert.True(xray.Scope.enabled && xray.twnScope.enabled);
        PlayerLoop.Run(2);
        Assert.True(xray.twnXrayScreen.enabled);
        PlayerLoop.Run(2);
        Assert.False(xray.xrayUI.activeInHierarchy);
        Assert.True(xray.bloodBandageUI.activeInHierarchy);
    }

    [Fact]
    public void LaterRoundShowsNoInterstitial()
    {
        HelperClass.Count = 1;
        Frame();
        Assert.DoesNotContain("interstitial", Log.ToString());
    }
}

public class BloodBandageTests : SceneTest
{
    readonly BloodBandage bandage;

    public BloodBandageTests()
    {
        bandage = Tool<BloodBandage>("BloodBandage");
        bandage.BandageCur = bandage.GetComponent<UICursor>();
        bandage.twnBloodbandage = bandage.gameObject.AddComponent<TweenAlpha>();
        bandage.SpBloodBan = bandage.gameObject.AddComponent<UISprite>();
        bandage.twnTray = Make<TweenPosition>("BandageTray");
        bandage.SmallBandage = Make<UISprite>("SmallBandage");
        bandage.Blade = Hidden("Blade");
        bandage.targetFrom = At("TargetFrom", 0, 30);
        bandage.targetTo = At("TargetTo", 10, 30);
        Box("Wound", "WoundEmpty", 0);
    }

    [Fact]
    public void BandageCoversTheWoundThenTheBladeComes()
    {
        Frame();
        bandage.BandageMove();
        Assert.True(bandage.twnTray.enabled);
        DragOnto(bandage, GameObject.Find("Wound"));
        Assert.False(bandage.BandageCur.enabled);
        Assert.True(bandage.twnBloodbandage.enabled);
        PlayerLoop.Run(3.9f);
        Assert.False(bandage.Blade.enabled);
        PlayerLoop.Run(0.2f);
        Assert.True(bandage.Blade.enabled);
        Assert.True(bandage.twnTray.factor < 1);
        Assert.InRange(bandage.SmallBandage.transform.position.x, 0.01f, 9.99f);
        Assert.Equal(30, bandage.SmallBandage.transform.position.y);
        PlayerLoop.Run(1);
        Assert.Equal(10, bandage.SmallBandage.transform.position.x);
    }

    [Fact]
    public void SecondBandageMoveDoesNothingMore()
    {
        bandage.BandageMove();
        bandage.BandageCur.enabled = false;
        bandage.twnTray.enabled = false;
        bandage.BandageMove();
        Assert.False(bandage.BandageCur.enabled || bandage.twnTray.enabled);
    }
}

public class BladeMoveTests : SceneTest
{
    readonly bladeMove blade;
    readonly GameObject[] germs = new GameObject[3];
    readonly Transform[] particles = new Transform[3];

    public BladeMoveTests()
    {
        blade = Tool<bladeMove>("Blade");
        blade.BladeCur = blade.GetComponent<UICursor>();
        blade.transform.rotation = Quaternion.Euler(0, 0, 45);
        blade.targetFrom = At("TargetFrom", 0, 30);
        blade.targetTo = At("TargetTo", 10, 30);
        blade.BloodBandageUI = new GameObject("BloodBandageUI");
        blade.BandageUI = new GameObject("BandageUI");
        blade.BandageUI.SetActive(false);
        for (int i = 0; i < 3; i++)
        {
            germs[i] = Box("Germs" + (i + 1), "Germ" + (i + 1), 10 * i);
            germs[i].GetComponent<BoxCollider>().enabled = i == 0;
            particles[i] = At("Particle" + (i + 1), 10 * i, 20);
        }
        (blade.Germ1, blade.Germ2, blade.Germ3) = (germs[0].AddComponent<UISprite>(), germs[1].AddComponent<UISprite>(), germs[2].AddComponent<UISprite>());
    }

    [Fact]
    public void GermsAreCutInOrderThenTheBandageScreenComes()
    {
        Frame();
        blade.bladeDrag();
        Assert.Equal(0, blade.transform.rotation.eulerAngles.z);
        DragOnto(blade, germs[1]);
        Assert.True(blade.Germ2.enabled);

        DragOnto(blade, germs[0]);
        Assert.False(blade.Germ1.enabled);
        Assert.True(germs[1].GetComponent<BoxCollider>().enabled);
        Frame();
        Assert.True(particles[0].position.y < 20);
        DragOnto(blade, germs[1]);
        Assert.False(blade.Germ2.enabled);
        DragOnto(blade, germs[2]);
        Assert.False(blade.Germ3.enabled);
        Frame();
        Assert.False(blade.BladeCur.enabled);
        PlayerLoop.Run(3);
        Assert.False(blade.BloodBandageUI.activeInHierarchy);
        Assert.True(blade.BandageUI.activeInHierarchy);
    }
}

public class BandichTests : SceneTest
{
    readonly Bandich bandich;
    readonly UISprite[] strips = new UISprite[4];
    readonly UISprite[] opened = new UISprite[4];

    public BandichTests()
    {
        bandich = Make<Bandich>("BandageUI");
        for (int i = 0; i < 4; i++)
        {
            strips[i] = Make<UISprite>("Patti" + (i + 1));
            strips[i].enabled = i == 0;
            strips[i].gameObject.AddComponent<TweenPosition>();
            opened[i] = Make<UISprite>("OpenPatti" + (i + 1));
            opened[i].fillAmount = 0;
        }
        (bandich.Patti1, bandich.Patti2, bandich.Patti3, bandich.Patti4) = (strips[0], strips[1], strips[2], strips[3]);
        (bandich.OpenPatti1, bandich.OpenPatti2, bandich.OpenPatti3, bandich.OpenPatti4) = (opened[0], opened[1], opened[2], opened[3]);
        bandich.NextButton = Hidden("NextButton");
        bandich.Partical = Make<ParticleEmitter>("Partical").gameObject;
        bandich.AudioSound = Make<AudioSource>("Audio Source").gameObject;
    }

    [Fact]
    public void StripsOpenOneAfterTheOther()
    {
        Frame();
        Assert.Contains("Unity Ads: show ad", Log.ToString());
        bandich.BandageMoveFunc1();
        bandich.BandageFunc1();
        bandich.BandageMoveFunc2();
        bandich.BandageFunc2();
        bandich.BandageMoveFunc3();
        bandich.BandageFunc3();
        Assert.True(strips[3].enabled && !strips[2].enabled && !strips[0].enabled);
        Assert.False(bandich.NextButton.enabled);
        bandich.BandageMoveFunc4();
        Assert.True(bandich.NextButton.enabled);
        Assert.All(strips, strip => Assert.True(strip.GetComponent<TweenPosition>().enabled));
        PlayerLoop.Run(2);
        Assert.All(opened, open => Assert.Equal(1, open.fillAmount));
        bandich.BandageFunc4();
        Assert.False(strips[3].enabled);
        Assert.True(bandich.Partical.GetComponent<ParticleEmitter>().emit);
    }

    [Fact]
    public void NextCountsTheRoundAndKeepsOneSound()
    {
        bandich.NextButtonFunc();
        Frame();
        Assert.Equal(1, HelperClass.Count);
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("Audio Source"));
        Assert.Null(GameObject.Find("BandageUI"));
        Bandich nextRound = Make<Bandich>("BandageUI");
        nextRound.AudioSound = Make<AudioSource>("Audio Source").gameObject;
        nextRound.NextButtonFunc();
        Frame();
        Assert.Equal(2, HelperClass.Count);
        Assert.Single(Object.FindObjectsOfType<AudioSource>());
    }
}
