/*
 * Tests the closing steps: sweeping small pieces with the blade, placing the covers, drilling,
 * fitting and hammering the keels, stitching the wound, and a viewport camera fitted to two corner
 * markers. Tests call the handlers directly, drag tools onto tagged box targets and step time,
 * then read enabled flags, fill amounts and positions. Some handlers act only after an earlier
 * step has run, and the keel test checks this by calling them out of order.
 */
using UnityEngine;
using Xunit;

public class SmallPiecesTests : SceneTest
{
    readonly BladeTriggerEnter blade;

    public SmallPiecesTests()
    {
        blade = Tool<BladeTriggerEnter>("Blade", true);
        blade.Balde = blade.gameObject.AddComponent<UISprite>();
        blade.target = At("Target", 0, -40);
        blade.Try = Make<TweenPosition>("Try");
        blade.Cover1 = Make<UISprite>("Cover1").gameObject.AddComponent<TweenPosition>();
        blade.Cover2 = Make<UISprite>("Cover2").gameObject.AddComponent<TweenPosition>();
        (blade.BigCover1, blade.BigCover2) = (Hidden("BigCover1"), Hidden("BigCover2"));
        blade.Machine = Make<Animator>("Machine");
        blade.Machine.enabled = false;
    }

    [Fact]
    public void HundredThirtyFivePiecesSweptEndTheBlade()
    {
        // 134 pieces are stacked at x 0 and one stands alone at x 10, all tagged SmallPieces.
        for (int i = 0; i < 135; i++) Box("Piece" + i, "SmallPieces", i < 134 ? 0 : 10).AddComponent<Rigidbody>();
        Frame();
        // A single drag onto Piece0 also drops Piece133, not just the piece that was hit: its
        // gravity goes on and its collider goes off.
        DragOnto(blade, GameObject.Find("Piece0"));
        Assert.True(GameObject.Find("Piece133").GetComponent<Rigidbody>().useGravity);
        Assert.False(GameObject.Find("Piece133").GetComponent<BoxCollider>().enabled);
        DragOnto(blade, GameObject.Find("Piece0"));
        // The blade loses its cursor only after the lone piece is swept. 2 s later its sprite is
        // hidden, the Try tween runs, and the blade is on its way down to the target at y -40.
        DragOnto(blade, GameObject.Find("Piece134"));
        Assert.False(blade.GetComponent<UICursor>().enabled);
        PlayerLoop.Run(2);
        Assert.False(blade.Balde.enabled);
        Assert.True(blade.Try.enabled);
        Assert.InRange(blade.transform.position.y, -39.9f, -0.1f);
    }

    [Fact]
    public void CoversTurnBigAndTheMachineStarts()
    {
        blade.Cover1Func();
        blade.Cover2Func();
        Assert.True(blade.Cover1.enabled && blade.Cover2.enabled);
        // After 0.35 s the small cover sprites have been swapped for the big ones, while the
        // machine animator stays off until 2 s more have passed.
        PlayerLoop.Run(0.35f);
        Assert.False(blade.Cover1.GetComponent<UISprite>().enabled || blade.Cover2.GetComponent<UISprite>().enabled);
        Assert.True(blade.BigCover1.enabled && blade.BigCover2.enabled);
        Assert.False(blade.Machine.enabled);
        PlayerLoop.Run(2);
        Assert.True(blade.Machine.enabled);
    }
}

public class DrillAndHammerTests : SceneTest
{
    readonly MachineControl machine;
    readonly HammerAnimation hammer;

    public DrillAndHammerTests()
    {
        machine = Make<MachineControl>("DrillUI");
        machine.Machine = Make<UISprite>("Machine").gameObject.AddComponent<TweenPosition>();
        machine.Machine.gameObject.AddComponent<Animator>();
        Make<UISprite>("DrillMachineBody");
        machine.SecondTry = Make<TweenPosition>("SecondTry");
        machine.Try2 = Make<TweenPosition>("Try2");
        // Try2 starts at factor 1, so a factor below 1 after the drill shows that tween has been
        // moved back from its end.
        machine.Try2.factor = 1;
        Make<TweenPosition>("WhiteCover");
        foreach (string keel in new[] { "keelLeft", "keelRight" })
        {
            Make<UISprite>(keel).gameObject.AddComponent<TweenPosition>();
            GameObject.Find(keel).AddComponent<BoxCollider>();
        }
        for (int i = 1; i <= 8; i++) Hidden("keelSprite" + i);

        hammer = Make<HammerAnimation>("Hammer");
        machine.twnHammer = hammer.gameObject.AddComponent<TweenPosition>();
        machine.hammerAnim = hammer.hammer = hammer.gameObject.AddComponent<Animator>();
        hammer.hammer.enabled = false;
        hammer.Target = At("Target", 10);
        hammer.thisui = machine.gameObject;
        hammer.NextUI = new GameObject("StitchingUI");
        hammer.NextUI.SetActive(false);
    }

    /// <summary>
    /// True when the named object's sprite is drawn; Open likewise reports whether a keel's
    /// collider is on.
    /// </summary>
    static bool Shown(string name) { return GameObject.Find(name).GetComponent<UISprite>().enabled; }

    static bool Open(string keel) { return GameObject.Find(keel).GetComponent<BoxCollider>().enabled; }

    [Fact]
    public void DrillThenKeelsThenHammerSteps()
    {
        // The drill tween starts at once but its animator stays off. 5.05 s later the machine, its
        // body and both keel colliders are off, and SecondTry runs.
        machine.MachineControlFunc();
        Assert.True(machine.Machine.enabled);
        Assert.False(machine.Machine.GetComponent<Animator>().enabled);
        PlayerLoop.Run(5.05f);
        Assert.False(Shown("Machine") || Shown("DrillMachineBody") || Open("keelLeft") || Open("keelRight"));
        Assert.True(machine.SecondTry.enabled && machine.Try2.factor < 1);

        // The white cover opens both keel colliders, and each keel press starts that keel's tween.
        // With both pressed, the hammer tween is on by 1.05 s and the hammer animator after 2 s
        // more.
        machine.WhiteCover();
        Assert.True(GameObject.Find("WhiteCover").GetComponent<TweenPosition>().enabled && Open("keelLeft") && Open("keelRight"));
        machine.LeftKeel();
        machine.RightKeel();
        Assert.True(GameObject.Find("keelLeft").GetComponent<TweenPosition>().enabled && GameObject.Find("keelRight").GetComponent<TweenPosition>().enabled);
        PlayerLoop.Run(1.05f);
        Assert.True(machine.twnHammer.enabled);
        PlayerLoop.Run(2);
        Assert.True(hammer.hammer.enabled);

        // Each hammer step swaps keel sprites. After steps 1 to 4, sprite 4 shows, sprite 3 is
        // hidden and the right keel is gone. After steps 5 to 7, sprite 8 shows, sprite 6 is
        // hidden and the left keel is gone.
        hammer.SpriteChange1();
        hammer.SpriteChange2();
        hammer.SpriteChange3();
        hammer.SpriteChange4();
        Assert.True(Shown("keelSprite4") && !Shown("keelSprite3") && !Shown("keelRight"));
        hammer.SpriteChange5();
        hammer.SpriteChange6();
        hammer.SpriteChange7();
        Assert.True(Shown("keelSprite8") && !Shown("keelSprite6") && !Shown("keelLeft"));
        // Step 8 shows sprite 7, hides sprite 8 and stops the hammer animator. Within 2 s the
        // hammer is moving toward x 10 and the stitching screen replaces the drill screen.
        hammer.SpriteChange8();
        Assert.True(Shown("keelSprite7") && !Shown("keelSprite8"));
        Assert.False(hammer.hammer.enabled);
        PlayerLoop.Run(2);
        Assert.InRange(hammer.transform.position.x, 0.1f, 9.9f);
        Assert.False(hammer.thisui.activeInHierarchy);
        Assert.True(hammer.NextUI.activeInHierarchy);
    }

    [Fact]
    public void RightKeelWaitsForTheLeftKeelToBringTheHammer()
    {
        // The right keel alone brings no hammer even after 3.1 s. Once the left keel is pressed,
        // the hammer tween is on within a frame.
        machine.RightKeel();
        PlayerLoop.Run(3.1f);
        Assert.False(machine.twnHammer.enabled || hammer.hammer.enabled);
        machine.LeftKeel();
        Frame();
        Assert.True(machine.twnHammer.enabled);
    }
}

public class StitchesTests : SceneTest
{
    readonly Stitches stitches;

    public StitchesTests()
    {
        stitches = Tool<Stitches>("StitchTool");
        stitches.ToolStitch = stitches.gameObject.AddComponent<UISprite>();
        stitches.ToolStitch.enabled = false;
        stitches.ToolCur = stitches.GetComponent<UICursor>();
        stitches.Wound = Make<UISprite>("Wound");
        stitches.StitchesFill = Make<UISprite>("StitchesFill");
        stitches.StitchesFill.fillAmount = 0;
        (stitches.Bone1, stitches.Bone2, stitches.Plate1, stitches.Plate2) = (Make<UISprite>("Bone1"), Make<UISprite>("Bone2"), Make<UISprite>("Plate1"), Make<UISprite>("Plate2"));
        (stitches.Nail1, stitches.Nail2, stitches.Nail3, stitches.Nail4) = (Make<UISprite>("Nail1"), Make<UISprite>("Nail2"), Make<UISprite>("Nail3"), Make<UISprite>("Nail4"));
        (stitches.Button, stitches.ToolButton) = (Make<UISprite>("Button"), Make<UISprite>("ToolButton"));
        stitches.nextButton = Hidden("NextButton");
        stitches.targetFrom = At("TargetFrom", 0, 30);
        stitches.targetTo = At("TargetTo", 10, 30);
        stitches.StitchingUI = new GameObject("StitchingUI");
        stitches.LastUI = new GameObject("LastUI");
        stitches.LastUI.SetActive(false);
    }

    [Fact]
    public void EightStitchesCloseTheWound()
    {
        stitches.buttonPress();
        Assert.False(stitches.ToolButton.enabled || stitches.Button.enabled);
        Assert.True(stitches.ToolStitch.enabled);
        // Eight stitch points sit at x 10 to 80 with tags Collider1 to Collider8, and only the
        // first starts touchable. The check on point 8 after seven stitches shows that each stitch
        // opens the next point.
        for (int i = 1; i <= 8; i++) Box("EmptySprite" + i, "Collider" + i, 10 * i).GetComponent<BoxCollider>().enabled = i == 1;
        Frame();

        DragOnto(stitches, GameObject.Find("EmptySprite1"));
        // The first stitch moves 0.13 from the wound fill to the stitch fill, with Bone1, Plate2
        // and Nail4 hidden. After all eight stitches, the wound must read 0 and the stitch fill
        // exactly 1.
        Assert.Equal(0.87f, stitches.Wound.fillAmount, 4);
        Assert.Equal(0.13f, stitches.StitchesFill.fillAmount, 4);
        Assert.False(stitches.Bone1.enabled || stitches.Plate2.enabled || stitches.Nail4.enabled);
        for (int i = 2; i <= 7; i++) DragOnto(stitches, GameObject.Find("EmptySprite" + i));
        // The next button shows after the seventh stitch, before the last one.
        Assert.True(stitches.nextButton.enabled);
        Assert.True(GameObject.Find("EmptySprite8").GetComponent<BoxCollider>().enabled);
        DragOnto(stitches, GameObject.Find("EmptySprite8"));
        Assert.Equal(0, stitches.Wound.fillAmount, 4);
        Assert.Equal(1, stitches.StitchesFill.fillAmount);
        Assert.False(stitches.ToolCur.enabled);
        // With the cursor off, the tool moves from x 0 to the target at x 10: it is partway there
        // after one frame and at x 10 after 1 s.
        Frame();
        Assert.InRange(stitches.transform.position.x, 0.01f, 9.99f);
        PlayerLoop.Run(1);
        Assert.Equal(10, stitches.transform.position.x);

        stitches.NextButtomPress();
        Assert.False(stitches.StitchingUI.activeInHierarchy);
        Assert.True(stitches.LastUI.activeInHierarchy);
    }
}

public class UIViewportTests : SceneTest
{
    readonly UIViewport viewport;
    readonly Camera camera;

    public UIViewportTests()
    {
        (Screen.width, Screen.height) = (1000, 500);
        Make<Camera>("Main Camera").gameObject.tag = "MainCamera";
        camera = Make<Camera>("Viewport");
        camera.enabled = false;
        viewport = camera.gameObject.AddComponent<UIViewport>();
        viewport.topLeft = At("TopLeft", -8, 3);
        viewport.bottomRight = At("BottomRight", -4, -3);
    }

    [Fact]
    public void CornersSetTheCameraRect()
    {
        Frame();
        // On the 1000 by 500 screen, the expected rect puts the corners at pixels 100 and 300
        // across and 100 and 400 up: 0.1 and 0.2 of 1000 for x and width, 0.2 and 0.6 of 500 for y
        // and height.
        Assert.Equal(0.1f, camera.rect.x, 4);
        Assert.Equal(0.2f, camera.rect.y, 4);
        Assert.Equal(0.2f, camera.rect.width, 4);
        Assert.Equal(0.6f, camera.rect.height, 4);
        Assert.Equal(0.6f, camera.orthographicSize, 4);
        Assert.True(camera.enabled);
        // Deactivating a corner marker makes the viewport turn the camera off on the next frame.
        viewport.topLeft.gameObject.SetActive(false);
        Frame();
        Assert.False(camera.enabled);
    }

    [Fact]
    public void UnsetCornerLeavesTheCamera()
    {
        // With a corner unset, the camera stays off and keeps the full-screen rect 0, 0, 1, 1.
        viewport.bottomRight = null;
        Frame();
        Assert.False(camera.enabled);
        Assert.Equal(new Rect(0, 0, 1, 1), camera.rect);
    }
}
