/*
 * Counts objects tagged "SmallPieces" entering this trigger and, once 135 have arrived, releases
 * the blade sprite from cursor control, eases it toward target, then hides it and plays the Try
 * tween. Cover1Func and Cover2Func are called separately. Each plays its cover tween and swaps the
 * small cover sprite for its big one; Cover2Func later enables the Machine animator.
 */
using UnityEngine;
using System.Collections;

public class BladeTriggerEnter : MonoBehaviour {

	int count = 0;
	public Transform target;
	public UISprite Balde;

	bool check;

	public TweenPosition Try,Cover1,Cover2;
	public UISprite BigCover1,BigCover2;

	public Animator Machine;

	void OnEnable()
	{

	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(check == true)
		{
			// Each frame closes a Time.deltaTime share of the remaining gap, about 1/60 at 60 fps,
			// so the blade slows as it nears target rather than landing exactly.
			Balde.transform.position = Vector3.Lerp(Balde.transform.position,target.position, Time.deltaTime);
		}
	}

	void OnTriggerEnter(Collider collide)
	{
		if(collide.gameObject.tag == "SmallPieces")
		{
			count++;
			Debug.Log(count);
			// Letting the piece fall and disabling its box collider keeps it from entering this
			// trigger again.
			collide.GetComponent<Rigidbody>().useGravity = true;
			collide.GetComponent<BoxCollider>().enabled = false;
			if(count >= 135)
			{
				Debug.Log("Hello");

				Balde.GetComponent<UICursor>().enabled = false;
				check = true;
				StartCoroutine(wait3());
			}
		}
	}

	IEnumerator wait3()
	{
		yield return new WaitForSeconds(2);
		Balde.enabled = false;
		Try.PlayForward();
	}

	public void Cover1Func()
	{
		Cover1.PlayForward();
		StartCoroutine(Wait1());
	}
	IEnumerator Wait1()
	{
		yield return new WaitForSeconds(0.3f);
		Cover1.GetComponent<UISprite>().enabled = false;
		BigCover1.enabled = true;
	}

	public void Cover2Func()
	{
		Cover2.PlayForward();
		StartCoroutine(Wait2());
	}
	IEnumerator Wait2()
	{
		yield return new WaitForSeconds(0.3f);
		Cover2.GetComponent<UISprite>().enabled = false;
		BigCover2.enabled = true;
		yield return new WaitForSeconds(2);
		Machine.enabled = true;
	}

}
