/*
 * Scripts the bone-joining step as a chain of timed coroutines. ForcepClose swaps the forceps
 * sprites and starts wait, which rotates the pieces, then lets Update ease the rotating forceps
 * toward Target and slides in the forceps and joinder buttons. While dragged, the forceps can hit
 * a collider tagged "Joint", which changes its sprite, starts its Animator and plays the second
 * piece's rotation. FixingJoinder1 shows each first-side bolt with its fixer through wait2 and
 * wait3. SecondFixjoin does the same for the second side in wait4, which ends by switching from
 * ThisUI to NextUI.
 */
using ChartboostSDK;
using UnityEngine;
using System.Collections;

public class BoneJoint : MonoBehaviour {

    public UISprite Forceps;
    public TweenRotation BonePieces1;
    public TweenRotation BonePiece2;
    public TweenRotation ForcepRotate;
    public Transform Target;
    public UISprite ForceReal2;
    public TweenPosition ForcepButton;
    public UISprite JoinderButton;
    public UISprite Joinder1;
    public UISprite Joinder2;
    public UISprite Bolt1;
    public UISprite Bolt2;
    public UISprite Fixer1;
    public UISprite Fixer2;
    public UISprite SecondBolt1;
    public UISprite SecondBolt2;
    public UISprite SecondFixer1;
    public UISprite SecondFixer2;
    public GameObject ThisUI;
    public GameObject NextUI;
    public UISprite NextButton;
    public UIButton ForceDisable;

    bool check;


	void Start () {
        Chartboost.showInterstitial(CBLocation.Default);
    }

    void Update()
    {
        if(check)
        {
            ForcepRotate.transform.position = Vector3.Lerp(ForcepRotate.transform.position, Target.position, Time.deltaTime);
        }
    }   

    public void DrageFrocep()
    {
        // Enabling UICursor makes the forceps follow the pointer, which is how it reaches the
        // "Joint" collider checked in OnTriggerEnter.
        Forceps.GetComponent<UICursor>().enabled = true;
    }

    void OnTriggerEnter(Collider collider)
    {
        // This runs on every entry, not just the first, so a repeat hit calls the Animator and
        // BonePiece2 tween again.
        if(collider.gameObject.tag == "Joint")
        {
            Forceps.spriteName = "bone-placer-small";
            Forceps.GetComponent<Animator>().enabled = true;
            BonePiece2.PlayForward();

        }
    }

    public void ShowForcepButton()
    {
        Forceps.enabled = true;
       
        ForceDisable.isEnabled = false;
    }

    public void ShowJoinderButton()
    {
        Joinder1.enabled = true;
        Joinder2.enabled = true;
    }

    public void ForcepClose()
    {
        Forceps.enabled = false;
        ForceReal2.enabled = true;
        StartCoroutine(wait());
    }

    /// <summary>
    /// Timeline from ForcepClose: the pieces and forceps start rotating at 1 s, the forceps starts
    /// moving and its button tween plays at 3 s, and the joinder button slides in at 4 s.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        BonePieces1.PlayForward();
        ForcepRotate.PlayForward();
        yield return new WaitForSeconds(2);
        check = true;
        ForcepButton.PlayForward();
        yield return new WaitForSeconds(1);
        JoinderButton.GetComponent<TweenPosition>().PlayForward();
    }

    public void JoinderDrag1()
    {
        Joinder1.GetComponent<TweenPosition>().PlayForward();
    }

    public void JoinderDrag2()
    {
        Joinder2.GetComponent<TweenPosition>().PlayForward();
    }

    public void FixingJoinder1()
    {
        StartCoroutine(wait2());
    }

    IEnumerator wait2()
    {
        yield return new WaitForSeconds(1);
        Bolt1.enabled = true;
        Fixer1.enabled = true;
        yield return new WaitForSeconds(2);
        // FixingJoinder2 is called directly, so both first-side bolts run as one sequence. The
        // second bolt appears about 4 s after FixingJoinder1, and its fixer hides at 6 s.
        FixingJoinder2();

    }

    public void FixingJoinder2()
    {
        Fixer1.enabled = false;
        // Turning off the bolt's TweenRotation freezes it at its current angle once its fixer is
        // hidden.
        Bolt1.GetComponent<TweenRotation>().enabled = false;
        StartCoroutine(wait3());
    }

    IEnumerator wait3()
    {
        yield return new WaitForSeconds(1);
        Bolt2.enabled = true;
        Fixer2.enabled = true;
        yield return new WaitForSeconds(2);
        Fixer2.enabled = false;
        Bolt2.GetComponent<TweenRotation>().enabled = false;
    }

    public void SecondFixjoin()
    {
        StartCoroutine(wait4());
    }

    /// <summary>
    /// Takes seven seconds in all: the first bolt appears at 1 s and stops at 3 s, and the second
    /// appears at 5 s and stops at 7 s.
    /// </summary>
    IEnumerator wait4()
    {
        yield return new WaitForSeconds(1);
        SecondBolt1.enabled = true;
        SecondFixer1.enabled = true;
        yield return new WaitForSeconds(2);
        SecondFixer1.enabled = false;
        SecondBolt1.GetComponent<TweenRotation>().enabled = false;
        yield return new WaitForSeconds(2);
        SecondBolt2.enabled = true;
        SecondFixer2.enabled = true;
        yield return new WaitForSeconds(2);
        SecondFixer2.enabled = false;
        SecondBolt2.GetComponent<TweenRotation>().enabled = false;
        // The screen moves to NextUI straight away, without waiting for a press on NextButton.
        NextButtonFunc();
        NextButton.enabled = true;
    }

    public void NextButtonFunc()
    {
        ThisUI.SetActive(false);
        NextUI.SetActive(true);
    }

}
