/*
 * Runs the drill and keel step. MachineControlFunc plays the machine tween and turns off its
 * Animator. Five seconds later, through wait, it hides the machine sprites, brings in the second
 * tray, reverses Try2 and disables the colliders on "keelLeft" and "keelRight". WhiteCover and
 * LeftKeel turn those colliders back on. LeftKeel and RightKeel each play their keel's tween and
 * set a flag, and Wait1 uses both flags to start the hammer. All objects except the public fields
 * are found by name with GameObject.Find when called.
 */
using UnityEngine;
using System.Collections;

public class MachineControl : MonoBehaviour {

    public TweenPosition Machine;
    public TweenPosition SecondTry;
    public Animator hammerAnim;
    public TweenPosition twnHammer;
    public TweenPosition Try2;
    bool check1 = false, check2 = false;


    void Start () {
	
	}

    void Update()
    {

    }

    public void MachineControlFunc()
    {
        Machine.PlayForward();
        Machine.GetComponent<Animator>().enabled = false;
        StartCoroutine(wait());
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(5);
        Machine.GetComponent<UISprite>().enabled = false;
        GameObject.Find("DrillMachineBody").GetComponent<UISprite>().enabled = false;
        SecondTry.PlayForward();
        Try2.PlayReverse();
        // The keel colliders are disabled here and stay off until WhiteCover or LeftKeel turns
        // them back on.
        GameObject.Find("keelLeft").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("keelRight").GetComponent<BoxCollider>().enabled = false;
    }

    public void WhiteCover()
    {
        GameObject.Find("WhiteCover").GetComponent<TweenPosition>().PlayForward();
        GameObject.Find("keelLeft").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("keelRight").GetComponent<BoxCollider>().enabled = true;

    }

    public void LeftKeel()
    {
        GameObject.Find("keelLeft").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("keelRight").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("keelLeft").GetComponent<TweenPosition>().PlayForward();
        check1 = true;
    }

    public void RightKeel()
    {
        GameObject.Find("keelRight").GetComponent<BoxCollider>().enabled = true;
        // Unlike LeftKeel, this enables only the right keel's collider.
        GameObject.Find("keelRight").GetComponent<TweenPosition>().PlayForward();
        StartCoroutine(Wait1());
        check2 = true;
    }

    /// <summary>
    /// The hammer starts one second after RightKeel, or later when LeftKeel runs; RightKeel alone never
    /// brings it in.
    /// </summary>
    IEnumerator Wait1()
    {
        yield return new WaitForSeconds(1);
        while (!check1) yield return null;
        if (check1 && check2)
        {
            twnHammer.PlayForward();
            // The hammer Animator starts two seconds after its slide-in tween begins.
            yield return new WaitForSeconds(2);
            hammerAnim.enabled = true;


        }
    }

}
