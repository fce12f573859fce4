/*
 * Runs the injection step. injectionDragOver enables both cursors. When the syringe enters a Wound
 * trigger it rotates, stops dragging and eases toward Injectiontarget. Half a second later wait1
 * starts emptying the Injectionfill sprite by 0.008 a frame, plays the move tween and turns off
 * the cursor's collider. Three seconds after that, Wait5 redirects the syringe to
 * Injectiontarget2, shows the next button and hides InjectionDisable; 1.5 s later it slides the
 * tray back. Next swaps this UI for the next one.
 */
using UnityEngine;
using System.Collections;

public class injectionBehavior : MonoBehaviour {


    bool Drag, Drag2,MoveToTarget,MoveToTarget2;
    public UICursor injectiondraw;
    public Transform Injectiontarget,Injectiontarget2;
    public TweenPosition injectionMove;
    public UICursor InjectionCur;
    public TweenPosition MoveInjectiontray;
    public GameObject InjectionDisable;
    public GameObject HandIndicaton;
    public GameObject ThisUi, NextUi;
    public UISprite NextButton;

	// Use this for initialization
	void Start () {
   
	}
	
	// Update is called once per frame
	void Update () {
        if (MoveToTarget == true)
        {
            // With Time.deltaTime as t, the syringe covers a small share of the remaining gap each
            // frame, so it slows as it nears the target.
            transform.position = Vector3.Lerp(transform.position, Injectiontarget.position, Time.deltaTime);
        }
        if (MoveToTarget2 == true)
        {
            transform.position = Vector3.Lerp(transform.position, Injectiontarget2.position, Time.deltaTime);
        }
        if (Drag)
        {
            // At 0.008 a frame, a full syringe empties in 125 frames.
            GameObject.Find("Injectionfill").GetComponent<UISprite>().fillAmount -= 0.008f;
        }
        if (Drag2)
        {
            GameObject.Find("Injectionfill").GetComponent<UISprite>().fillAmount += 0.008f;
        }
	}
    public void injectionDragOver()
    {
        InjectionCur.enabled = true;
        injectiondraw.enabled = true;
        
    }
    void OnTriggerEnter(Collider collide)
    {
        if (collide.gameObject.tag == "Wound")
        {
            Debug.Log("1");
            StartCoroutine(wait1());
            injectiondraw.GetComponent<TweenRotation>().PlayForward();
            MoveToTarget = true;
            injectiondraw.enabled = false;
        }
        
    }
    IEnumerator wait1()
    {
        yield return new WaitForSeconds(0.5f);
        Drag = true;
        injectionMove.PlayForward();
        InjectionCur.GetComponent<BoxCollider>().enabled = false;
        StartCoroutine(Wait5());
        
        
    }
    IEnumerator Wait5()
    {
        yield return new WaitForSeconds(3f);
        // MoveToTarget is cleared first, so only one Lerp steers the syringe.
        MoveToTarget = false;
        MoveToTarget2 = true;
        NextButton.enabled = true;
        InjectionDisable.SetActive(false);
        yield return new WaitForSeconds(1.5f);
        MoveInjectiontray.PlayReverse();
    }

    public void Next()
    {
        ThisUi.SetActive(false);
        NextUi.SetActive(true);
    }
}
