using UnityEngine;
using Xunit;

public class GermGameTests : SceneTest
{
    readonly ControlGerms control;

    public GermGameTests()
    {
        control = Make<ControlGerms>("ControlGerms");
        control.BoneGermUi = new GameObject("BoneGermUI");
        control.boneJointUi = new GameObject("BoneJointUI");
        control.boneJointUi.SetActive(false);
    }

    [Fact]
    public void GermsFallAndJumpBackAtTheBottom()
    {
        Box("Germ", "Untagged", 0).AddComponent<ParticleMove>();
        Box("Bottom", "ParCollider", 0, -1.1f);
        PlayerLoop.Run(1);
        Assert.InRange(GameObject.Find("Germ").transform.position.y, -0.11f, -0.001f);
    }

    [Fact]
    public void KilledGermsAreCountedAndFiveEndTheGame()
    {
        ParticleMove germ = Make<ParticleMove>("Germ");
        Frame();
        germ.killGerm();
        Frame();
        Assert.Contains("Vibrate", Log.ToString());
        Assert.Null(GameObject.Find("Germ"));
        Assert.Equal(1, control.count);
        control.count = 4;
        control.GermControl();
        Assert.True(control.BoneGermUi.activeInHierarchy);
        control.count = 5;
        control.GermControl();
        Assert.False(control.BoneGermUi.activeInHierarchy);
        Assert.True(control.boneJointUi.activeInHierarchy);
    }
}

public class KneeTests : SceneTest
{
    readonly KneeSurgery knee;
    readonly Tool1Trigger tool;

    public KneeTests()
    {
        knee = Make<KneeSurgery>("KneeUI");
        knee.Tool1 = Make<TweenPosition>("Tool1");
        knee.Tool1.gameObject.AddComponent<UICursor>().enabled = false;
        knee.Tool1Button = Make<TweenPosition>("Tool1Button");
        knee.Tool2 = Make<TweenPosition>("Tool2");
        knee.Tool2Button = Make<TweenPosition>("Tool2Button");
        knee.Tool2Button.factor = 1;
        knee.ParentTool = Make<UICursor>("ParentTool");
        knee.ParentTool.enabled = false;
        knee.ParentTool.transform.position = new Vector3(0, -20, 0);
        tool = Box("Tool", "Untagged", 0, -20).AddComponent<Tool1Trigger>();
        tool.transform.parent = knee.ParentTool.transform;
        tool.Crasher = Make<UISprite>("Crasher");
        tool.Target = At("Target", 10);
    }

    [Fact]
    public void ToolsComeAndSixPiecesBreak()
    {
        Frame();
        Assert.Contains("AdMob: show interstitial", Log.ToString());
        knee.Tool1ButtonPress();
        Assert.True(knee.Tool1.enabled && knee.Tool1Button.enabled);
        knee.Tool1Drag();
        Assert.True(knee.Tool1.GetComponent<UICursor>().enabled);
        knee.Tool1.GetComponent<UICursor>().enabled = false;
        knee.Tool1Drag();
        Assert.False(knee.Tool1.GetComponent<UICursor>().enabled);
        knee.Tool2ButtonPress();
        Assert.True(knee.Tool2.enabled && knee.Tool2Button.enabled);
        Frame();
        Assert.True(knee.Tool2Button.factor < 1);
        knee.Tool2Drag();

        BigTukraScript[] pieces = new BigTukraScript[6];
        for (int i = 0; i < 6; i++) pieces[i] = Box("Piece" + i, "BigTukra", 10 * i, 10).AddComponent<BigTukraScript>();
        DragOnto(knee.ParentTool, pieces[0].gameObject);
        Assert.True(pieces[0].GoDown);
        Assert.False(pieces[0].GetComponent<BoxCollider>().enabled);
        PlayerLoop.Run(0.5f);
        float stop = pieces[0].transform.position.y;
        Assert.True(stop < 10 - 0.2f);
        pieces[0].waitToStop();
        for (int i = 1; i < 6; i++) DragOnto(knee.ParentTool, pieces[i].gameObject);
        Assert.False(knee.ParentTool.enabled);
        Assert.True(knee.Tool2Button.enabled);
        PlayerLoop.Run(1);
        Assert.Equal(stop, pieces[0].transform.position.y);
        Assert.True(knee.ParentTool.transform.position.y < 10 - 0.5f);
        Assert.InRange(tool.Crasher.transform.position.x, 0.1f, 9.9f);
    }

    [Fact]
    public void SmallPiecesGrowFallAndReset()
    {
        SmallObjectDrop drop = Hidden("Small").gameObject.AddComponent<SmallObjectDrop>();
        TweenScale grow = drop.gameObject.AddComponent<TweenScale>();
        drop.transform.position = new Vector3(0, 5, 0);
        Frame();
        drop.GetComponent<UISprite>().enabled = true;
        PlayerLoop.Run(2);
        Assert.Equal(0.5f, grow.factor, 2);
        Assert.True(drop.transform.position.y < 5 - 1);
        drop.ResetPosition();
        Assert.Equal(5, drop.transform.position.y);
        Frame();
        Assert.True(grow.factor < 0.5f);
    }
}

public class BoneCuttingTests : SceneTest
{
    readonly BonSurgery surgery;
    readonly CutterTrigger cutter;

    public BoneCuttingTests()
    {
        surgery = Make<BonSurgery>("BoneUI");
        surgery.Blade = Hidden("Blade");
        surgery.Blade.gameObject.AddComponent<TweenPosition>();
        surgery.Wound = Make<UISprite>("Wound").gameObject.AddComponent<TweenHeight>();
        surgery.WoundCover = Make<UISprite>("WoundCover");
        (surgery.Bone, surgery.Bone2) = (Hidden("Bone"), Hidden("Bone2"));
        (surgery.Piece1, surgery.Piece2, surgery.Piece3, surgery.Piece4) = (Hidden("Piece1"), Hidden("Piece2"), Hidden("Piece3"), Hidden("Piece4"));
        (surgery.Piece5, surgery.Piece6, surgery.Piece7, surgery.Piece8) = (Hidden("Piece5"), Hidden("Piece6"), Hidden("Piece7"), Hidden("Piece8"));
        surgery.KnifeButton = Make<UIButton>("KnifeButton");
        surgery.CutterButton = Make<UIButton>("CutterButton");
        surgery.Cutter2 = Make<UISprite>("Cutter2");
        surgery.Target = At("Target", 10);

        cutter = Tool<CutterTrigger>("Cutter");
        surgery.Cutter = cutter.Cutter = cutter.gameObject.AddComponent<UISprite>();
        cutter.Cutter.enabled = false;
        cutter.Target = surgery.Target;
        cutter.MiniGame = Hidden("MiniGame");
        cutter.ThisUi = surgery.gameObject;
        cutter.NextUi = new GameObject("KneeUI");
        cutter.NextUi.SetActive(false);
    }

    [Fact]
    public void BladeOpensTheWoundAndTheCutterDropsEightPieces()
    {
        Frame();
        Assert.Contains("AdMob: show interstitial", Log.ToString());
        Assert.True(surgery.KnifeButton.isEnabled && !surgery.CutterButton.isEnabled);
        surgery.BladeEnable();
        Assert.True(surgery.Blade.enabled && surgery.CutterButton.isEnabled && !surgery.KnifeButton.isEnabled);
        surgery.MoveBlade();
        Assert.True(surgery.Blade.GetComponent<TweenPosition>().enabled && surgery.Wound.enabled);
        Frame();
        Assert.Equal(1 - 0.008f, surgery.WoundCover.fillAmount, 4);
        surgery.BoneShow();
        Assert.True(surgery.Bone.enabled && surgery.Bone2.enabled && surgery.Piece1.enabled && surgery.Piece8.enabled);
        surgery.CutterFunc();
        Assert.True(surgery.Cutter.enabled);
        Assert.False(surgery.KnifeButton.isEnabled || surgery.CutterButton.isEnabled);

        for (int i = 1; i <= 8; i++)
        {
            GameObject piece = Box("BonPiece" + i, "BonPiece" + i, 10 * i, 10);
            piece.AddComponent<Rigidbody>();
            DragOnto(cutter, piece);
            Assert.True(piece.GetComponent<Rigidbody>().useGravity);
            Assert.Equal("Player", piece.tag);
        }
        Assert.False(cutter.GetComponent<UICursor>().enabled);
        PlayerLoop.Run(2);
        Assert.True(cutter.MiniGame.enabled);
        Assert.InRange(cutter.transform.position.x, 10.01f, 79.9f);
        PlayerLoop.Run(3);
        Assert.False(cutter.ThisUi.activeInHierarchy);
        Assert.True(cutter.NextUi.activeInHierarchy);
    }

    [Fact]
    public void CutterDisableSendsTheSecondCutterToTarget()
    {
        surgery.CutterDisable();
        PlayerLoop.Run(1);
        Assert.InRange(surgery.Cutter2.transform.position.x, 0.1f, 9.9f);
    }
}

public class BoneJointTests : SceneTest
{
    readonly BoneJoint joint;

    public BoneJointTests()
    {
        joint = Tool<BoneJoint>("Forceps");
        joint.Forceps = joint.gameObject.AddComponent<UISprite>();
        joint.Forceps.enabled = false;
        joint.gameObject.AddComponent<Animator>().enabled = false;
        joint.BonePieces1 = Make<TweenRotation>("BonePiece1");
        joint.BonePiece2 = Make<TweenRotation>("BonePiece2");
        joint.ForcepRotate = Make<TweenRotation>("ForcepRotate");
        joint.Target = At("Target", 10);
        joint.ForceReal2 = Hidden("ForceReal2");
        joint.ForcepButton = Make<TweenPosition>("ForcepButton");
        joint.JoinderButton = Make<UISprite>("JoinderButton");
        joint.JoinderButton.gameObject.AddComponent<TweenPosition>();
        joint.ForceDisable = Make<UIButton>("ForceDisable");
        joint.ThisUI = new GameObject("BoneJointUI");
        joint.NextUI = new GameObject("SmallPiecesUI");
        joint.NextUI.SetActive(false);
        joint.NextButton = Hidden("NextButton");
        UISprite[] parts = new UISprite[12];
        for (int i = 0; i < 12; i++) parts[i] = Hidden("Part" + i);
        (joint.Joinder1, joint.Joinder2, joint.Bolt1, joint.Bolt2, joint.Fixer1, joint.Fixer2) = (parts[0], parts[1], parts[2], parts[3], parts[4], parts[5]);
        (joint.SecondBolt1, joint.SecondBolt2, joint.SecondFixer1, joint.SecondFixer2) = (parts[6], parts[7], parts[8], parts[9]);
        foreach (UISprite part in parts)
        {
            part.gameObject.AddComponent<TweenPosition>();
            part.gameObject.AddComponent<TweenRotation>().duration = 100;
            part.GetComponent<TweenRotation>().PlayForward();
        }
    }

    [Fact]
    public void ForcepsPlaceThePieceAndCloseOnIt()
    {
        Frame();
        Assert.Contains("Chartboost: show interstitial", Log.ToString());
        joint.ShowForcepButton();
        Assert.True(joint.Forceps.enabled && !joint.ForceDisable.isEnabled);
        joint.DrageFrocep();
        DragOnto(joint, Box("Joint", "Joint", 0));
        Assert.Equal("bone-placer-small", joint.Forceps.spriteName);
        Assert.True(joint.GetComponent<Animator>().enabled && joint.BonePiece2.enabled);

        joint.ForcepClose();
        Assert.True(joint.ForceReal2.enabled && !joint.Forceps.enabled);
        PlayerLoop.Run(1);
        Assert.True(joint.BonePieces1.enabled && joint.ForcepRotate.enabled);
        PlayerLoop.Run(2.5f);
        Assert.True(joint.ForcepButton.enabled);
        Assert.InRange(joint.ForcepRotate.transform.position.x, 0.1f, 9.9f);
        PlayerLoop.Run(0.55f);
        Assert.True(joint.JoinderButton.GetComponent<TweenPosition>().enabled);
    }

    [Fact]
    public void JoindersAreShownMovedAndBoltedThenTheScreenChanges()
    {
        joint.ShowJoinderButton();
        joint.JoinderDrag1();
        joint.JoinderDrag2();
        Assert.True(joint.Joinder1.GetComponent<TweenPosition>().enabled && joint.Joinder2.GetComponent<TweenPosition>().enabled);
        Assert.True(joint.Joinder1.enabled && joint.Joinder2.enabled);

        joint.FixingJoinder1();
        PlayerLoop.Run(1.05f);
        Assert.True(joint.Bolt1.enabled && joint.Fixer1.enabled && !joint.Bolt2.enabled);
        PlayerLoop.Run(3);
        Assert.False(joint.Fixer1.enabled || joint.Bolt1.GetComponent<TweenRotation>().enabled);
        Assert.True(joint.Bolt2.enabled && joint.Fixer2.enabled);
        PlayerLoop.Run(2);
        Assert.False(joint.Fixer2.enabled || joint.Bolt2.GetComponent<TweenRotation>().enabled);

        joint.SecondFixjoin();
        PlayerLoop.Run(3.05f);
        Assert.False(joint.SecondFixer1.enabled || joint.SecondBolt1.GetComponent<TweenRotation>().enabled || joint.SecondBolt2.enabled);
        PlayerLoop.Run(2);
        Assert.True(joint.SecondBolt2.enabled && joint.SecondFixer2.enabled);
        PlayerLoop.Run(2);
        Assert.False(joint.SecondFixer2.enabled || joint.SecondBolt2.GetComponent<TweenRotation>().enabled);
        Assert.False(joint.ThisUI.activeInHierarchy);
        Assert.True(joint.NextUI.activeInHierarchy && joint.NextButton.enabled);
    }
}
