/*
 * Tests three steps of the cleaning screen: the tube over four wounds, the cotton over the dust,
 * and the injection into the wound. Each constructor wires the tool with objects named as the
 * component expects. Each test drags the tool onto tagged box targets, then steps time and checks
 * which sprites, panels, cursors and tweens are on. The four tube wounds sit at x 0, 10, 20 and
 * 30, tagged Wound1 to Wound4, and each is paired with a fill and a fade panel of the same number.
 */
using UnityEngine;
using Xunit;

public class TubeOutTests : SceneTest
{
    readonly TubeOut tube;
    readonly GameObject[] wounds = new GameObject[4];
    readonly UISprite[] fills = new UISprite[4];
    readonly UIPanel[] panels = new UIPanel[4];

    public TubeOutTests()
    {
        tube = Tool<TubeOut>("Tube", true);
        tube.endMarker = At("EndMarker", 0, -40);
        tube.Cotton = Hidden("Cotton");
        tube.HandIndicaton = Hidden("HandIndication").gameObject;
        for (int i = 0; i < 4; i++)
        {
            wounds[i] = Box("Wound" + (i + 1), "Wound" + (i + 1), 10 * i);
            fills[i] = Make<UISprite>("TubeOut" + (i + 1));
            fills[i].fillAmount = 0;
            panels[i] = Make<UIPanel>("FadeOut" + (i + 1));
        }
        (tube.TubeOut1, tube.TubeOut2, tube.TubeOut3, tube.TubeOut4) = (fills[0].gameObject, fills[1].gameObject, fills[2].gameObject, fills[3].gameObject);
        (tube.FadeOut1, tube.FadeOut2, tube.FadeOut3, tube.FadeOut4) = (panels[0].gameObject, panels[1].gameObject, panels[2].gameObject, panels[3].gameObject);
    }

    /// <summary>
    /// Drags the tube onto the first count wounds in order. Each wound's collider must be off right
    /// after its drag, and the following 8 s let any fills and fades run to their end.
    /// </summary>
    void Clean(int count)
    {
        Frame();
        for (int i = 0; i < count; i++)
        {
            DragOnto(tube, wounds[i]);
            Assert.False(wounds[i].GetComponent<BoxCollider>().enabled);
        }
        PlayerLoop.Run(8);
    }

    [Fact]
    public void FourWoundsCleanedFadeThePanelsAndBringTheCotton()
    {
        // All four wounds must fill to 1, turn off the tube's cursor, bring the tube to the end
        // marker at y -40, fade every panel to alpha 0, and show the cotton and the hand hint.
        Clean(4);
        Assert.All(fills, fill => Assert.Equal(1, fill.fillAmount));
        Assert.False(tube.GetComponent<UICursor>().enabled);
        Assert.InRange(tube.transform.position.y, -40f, -39f);
        Assert.All(panels, panel => Assert.Equal(0, panel.alpha));
        Assert.True(tube.Cotton.enabled && tube.HandIndicaton.GetComponent<UISprite>().enabled);
    }

    [Fact]
    public void ThreeWoundsLeaveTheTubeInHand()
    {
        // With one wound left, the fourth fill stays at 0, no panel fades and the tube keeps its
        // cursor, so finishing depends on all four wounds.
        Clean(3);
        Assert.True(tube.GetComponent<UICursor>().enabled);
        Assert.Equal(0, fills[3].fillAmount);
        Assert.All(panels, panel => Assert.Equal(1, panel.alpha));
        Assert.False(tube.Cotton.enabled);
    }
}

public class DustTriggerTests : SceneTest
{
    readonly DustTrigger cotton;

    public DustTriggerTests()
    {
        cotton = Tool<DustTrigger>("Cotton");
        cotton.CottonSp = cotton.gameObject.AddComponent<UISprite>();
        cotton.gameObject.AddComponent<TweenAlpha>();
        cotton.Dust = Box("Dust", "Dust", 0).AddComponent<TweenAlpha>();
        cotton.Dust.gameObject.AddComponent<UISprite>();
        cotton.HandIndicaton = Make<UISprite>("HandIndication").gameObject;
        // The injection starts inactive with its cursor off. TubeTrayDisappear must activate it,
        // and InjctionDrag must then turn its cursor on.
        cotton.injection = Make<UICursor>("Injection").gameObject;
        cotton.injection.GetComponent<UICursor>().enabled = false;
        cotton.injection.SetActive(false);
    }

    [Fact]
    public void CottonWipesTheDustThenGivesWayToTheInjection()
    {
        Frame();
        cotton.CottonCursor();
        Assert.False(cotton.HandIndicaton.GetComponent<UISprite>().enabled);
        // Dragging onto the dust deactivates the hand hint and starts the dust's alpha tween.
        DragOnto(cotton, cotton.Dust.gameObject);
        Frame();
        Assert.False(cotton.HandIndicaton.activeInHierarchy);
        Assert.True(cotton.Dust.enabled);

        cotton.TubeTrayDisappear();
        Assert.False(cotton.CottonSp.enabled || cotton.GetComponent<UICursor>().enabled);
        Assert.True(cotton.GetComponent<TweenAlpha>().enabled && cotton.injection.activeInHierarchy);
        cotton.InjctionDrag();
        Assert.True(cotton.injection.GetComponent<UICursor>().enabled);
    }
}

public class InjectionTests : SceneTest
{
    readonly injectionBehavior injection;

    public InjectionTests()
    {
        injection = Tool<injectionBehavior>("Injection");
        injection.injectiondraw = injection.GetComponent<UICursor>();
        injection.gameObject.AddComponent<TweenRotation>();
        injection.InjectionCur = Box("InjectionCursor", "Untagged", -30).AddComponent<UICursor>();
        injection.InjectionCur.enabled = false;
        // The two targets lie at x 10 and x -10. The checks below expect the injection first to
        // the right of 0 and later moving left.
        injection.Injectiontarget = At("Injectiontarget", 10);
        injection.Injectiontarget2 = At("Injectiontarget2", -10);
        injection.injectionMove = Make<TweenPosition>("InjectionMove");
        injection.MoveInjectiontray = Make<TweenPosition>("InjectionTray");
        // The tray tween's factor starts at 1, so a factor below 1 at the end shows the tray has
        // moved back.
        injection.MoveInjectiontray.factor = 1;
        injection.InjectionDisable = new GameObject("InjectionDisable");
        injection.NextButton = Hidden("NextButton");
        injection.ThisUi = new GameObject("InjectionUI");
        injection.NextUi = new GameObject("XrayUI");
        injection.NextUi.SetActive(false);
        Make<UISprite>("Injectionfill");
        Box("Wound", "Wound", 0);
    }

    [Fact]
    public void InjectionGoesIntoTheWoundAndEmpties()
    {
        Frame();
        injection.injectionDragOver();
        Assert.True(injection.InjectionCur.enabled);
        DragOnto(injection, GameObject.Find("Wound"));
        Assert.True(injection.GetComponent<TweenRotation>().enabled);
        Assert.False(injection.injectiondraw.enabled);
        // Half a second after the drop, the injection is right of 0, its move tween runs and the
        // cursor's collider is off. After another half second, Injectionfill reads between 0.5 and
        // 0.8.
        PlayerLoop.Run(0.5f);
        Assert.True(injection.transform.position.x > 0);
        Assert.True(injection.injectionMove.enabled);
        Assert.False(injection.InjectionCur.GetComponent<BoxCollider>().enabled);
        PlayerLoop.Run(0.5f);
        Assert.InRange(GameObject.Find("Injectionfill").GetComponent<UISprite>().fillAmount, 0.5f, 0.8f);

        // 2.55 s later the next button shows and InjectionDisable is inactive. Then x is recorded,
        // so the next 1.5 s can show the injection moving left.
        PlayerLoop.Run(2.55f);
        Assert.True(injection.NextButton.enabled);
        Assert.False(injection.InjectionDisable.activeInHierarchy);
        float x = injection.transform.position.x;
        PlayerLoop.Run(1.5f);
        Assert.True(injection.transform.position.x < x);
        Assert.True(injection.MoveInjectiontray.factor < 1);

        injection.Next();
        Assert.False(injection.ThisUi.activeInHierarchy);
        Assert.True(injection.NextUi.activeInHierarchy);
    }
}
