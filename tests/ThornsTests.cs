/*
 * Checks the forceps script in a built scene: the constructor wires the forceps to a tray,
 * indicator, disabler, two tweens, four hidden circles and a tube. The first test carries four
 * plates to the tray in turn, checking count, tags, positions and timed disabling; the second
 * calls MoveTube directly.
 */
using UnityEngine;
using Xunit;

public class ThornsTests : SceneTest
{
    readonly NewTrigger forceps;
    readonly GameObject tray;

    public ThornsTests()
    {
        // The cursor starts on, since DragOnto asserts it before each move.
        forceps = Tool<NewTrigger>("Forceps", true);
        tray = Box("ForcepTry", "ForcepTry", 0, 20);
        forceps.HandIndication = Make<UISprite>("HandIndication").gameObject;
        forceps.forcesDisable = Box("ForcesDisable", "Untagged", -30);
        forceps.forcesDisable.AddComponent<UICursor>();
        forceps.MovePlate = Make<TweenPosition>("MovePlate");
        // Factor starts at 1 so the final assertion can see it fall.
        forceps.MovePlate.factor = 1;
        forceps.MovePlate2 = Make<TweenPosition>("MovePlate2");
        forceps.Circal1 = Hidden("Circal1");
        forceps.Circal2 = Hidden("Circal2");
        forceps.circal3 = Hidden("Circal3");
        forceps.Circal4 = Hidden("Circal4");
        forceps.Tube = Make<UICursor>("Tube");
        forceps.Tube.enabled = false;
        forceps.Tube.gameObject.AddComponent<TweenRotation>();
    }

    GameObject Plate(int number)
    {
        // Plates sit 10 units apart on x, so Kanta1 is at x 10 and Kanta4 at x 40.
        GameObject plate = Box("Kanta" + number, "Kanta" + number, 10 * number);
        plate.AddComponent<ForceTryTrigger>();
        return plate;
    }

    [Fact]
    public void FourThornsCarriedToTheTrayMoveThePlates()
    {
        GameObject[] plates = { Plate(1), Plate(2), Plate(3), Plate(4) };
        // One frame before any drag lets the scripts start.
        Frame();
        DragOnto(forceps, plates[0]);
        Assert.False(forceps.HandIndication.GetComponent<UISprite>().enabled);
        Assert.False(forceps.forcesDisable.GetComponent<BoxCollider>().enabled);
        Assert.Equal("Player", plates[0].tag);
        DragOnto(forceps, tray);
        Frame();
        Assert.Equal(1, forceps.check);
        DragOnto(forceps, plates[1]);
        // The first plate should now sit at the tray's height, y 20.
        Assert.Equal(20, plates[0].transform.position.y);

        for (int i = 1; i < 4; i++)
        {
            DragOnto(forceps, plates[i]);
            DragOnto(forceps, tray);
            Frame();
        }
        Assert.Equal(4, forceps.check);
        // At 1.9 seconds the disabler should still be active; 0.2 more, 2.1 in all, should hide
        // it.
        PlayerLoop.Run(1.9f);
        Assert.True(forceps.forcesDisable.activeInHierarchy);
        PlayerLoop.Run(0.2f);
        Assert.False(forceps.forcesDisable.activeInHierarchy);
        Assert.True(forceps.MovePlate.factor < 1 && forceps.MovePlate2.factor > 0);
    }

    [Fact]
    public void MoveTubeShowsTheCirclesAndHandsTheTubeToTheCursor()
    {
        forceps.MoveTube();
        Assert.True(forceps.Circal1.enabled && forceps.Circal2.enabled && forceps.circal3.enabled && forceps.Circal4.enabled);
        Assert.True(forceps.Tube.enabled && forceps.Tube.GetComponent<TweenRotation>().enabled);
    }
}
