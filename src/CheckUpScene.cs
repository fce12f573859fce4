/*
 * Runs a timed chain of sprite animations that advances as each handler is called in turn. On
 * enable, Mask eases toward Target every frame until MaskMove stops it and turns "OnButton" back
 * on. OnButtonFunc plays tweens and then brings in "StethoScope", which eases toward Target2 until
 * StethoMove. That step shows "Heart", fades and hides it, then shows HandIndication for
 * ForceTrayMove. The Check flags link these handlers to Update, and a separate blink loop runs
 * from Start.
 */
using UnityEngine;
using System.Collections;

public class CheckUpScene : MonoBehaviour {

	public UISprite CloseEyes;
	public UISprite Mask;
	public Transform Target;
	public Transform Target2;
	public TweenHeight Pamp;

	/// <summary>
	/// Check and Check2 each switch on the per-frame easing of one sprite.
	/// </summary>
	bool Check = false;
	bool Check2 = false;
	bool Check3 = false;
	public TweenPosition TryForceps;
	public UICursor ForcepCursor;
	public GameObject Partical;
	public GameObject HandIndication;
	public UISprite BlackHair;
	void OnEnable(){

		// A value of 2 shows BlackHair and 1 hides it; any other value leaves it as it was.
		if (Helperclass.CharacterSelected==2) {
			BlackHair.enabled = true;
				}
		else if (Helperclass.CharacterSelected==1) {
			BlackHair.enabled = false;
				}
		AdmobAddsCalling.showInterstitail ();
		Check = true;
		StartCoroutine(wait2());
		GameObject.Find ("OnButton").GetComponent<UIButton> ().isEnabled = false;
		GameObject.Find ("OnButton").GetComponent<TweenScale> ().enabled = false;
	}
	IEnumerator wait2()
	{
		yield return new WaitForSeconds (1);
		Mask.enabled = true;
	}
	void Start () {
		StartCoroutine(wait());
	}
	void Update () {
		if (Check == true) {
			// Lerp by Time.deltaTime covers about 1/60 of the remaining gap per frame at 60 fps,
			// so the sprite slows as it nears Target and never quite lands on it.
			Mask.transform.position = Vector3.Lerp (Mask.transform.position, Target.position, Time.deltaTime);
		
		}
		if (Check2 == true) {
			GameObject.Find ("StethoScope").transform.position = Vector3.Lerp (GameObject.Find ("StethoScope").transform.position, Target2.position, Time.deltaTime);
		}
	}
	IEnumerator wait()
	{
		while(true)
		{
			// Started once from Start, this loop waits a random 1 to 3 seconds, shows CloseEyes
			// for half a second, then repeats.
			yield return new WaitForSeconds(Random.Range(1f, 3f));
			CloseEyes.enabled = true;
			yield return new WaitForSeconds(0.5f);
			CloseEyes.enabled = false;
		}
	}
	public void MaskMove()
	{
		// Clearing Check first keeps Update from fighting the position tween over Mask.
		Check = false;
		Mask.GetComponent<TweenPosition> ().PlayForward ();
		GameObject.Find ("OnButton").GetComponent<UIButton> ().isEnabled = true;
		GameObject.Find ("OnButton").GetComponent<TweenScale> ().enabled = true;
		StartCoroutine (wait3 ());
	}
	IEnumerator wait3()
	{
		yield return new WaitForSeconds (3);
		Check = false;
	}

	public void OnButtonFunc()
	{
		Pamp.GetComponent<TweenHeight> ().PlayForward ();
		GameObject.Find ("Maks").GetComponent<TweenScale> ().PlayForward ();
		GameObject.Find ("OnButton").GetComponent<UIButton> ().isEnabled = false;
		GameObject.Find ("OnButton").GetComponent<TweenScale> ().enabled = false;
		StartCoroutine (MachineBackWait());
	}

	IEnumerator MachineBackWait()
	{
		// The machine tween starts 5 s after the press, and the stethoscope appears and begins
		// easing 0.8 s later.
		yield return new WaitForSeconds (5);
		GameObject.Find ("HeartMachine").GetComponent<TweenPosition>().PlayForward();
		GameObject.Find ("Maks").GetComponent<UISprite> ().enabled = false;
		yield return new WaitForSeconds (0.8f);
		GameObject.Find ("StethoScope").GetComponent<UISprite> ().enabled = true;
		Check2 = true;
	
	}
	public void StethoMove()
	{
		// Clearing Check2 stops the easing so the position tween alone moves the stethoscope.
		Check2 = false;
		GameObject.Find ("StethoScope").GetComponent<TweenPosition>().PlayForward();
		GameObject.Find ("Heart").GetComponent<UISprite> ().enabled = true;
		StartCoroutine (waitFunc ());

	}
	IEnumerator waitFunc()
	{
		// The fade starts 1 s after StethoMove, and 3 s later both sprites are hidden and the hand
		// cue appears.
		yield return new WaitForSeconds (1);
		GameObject.Find ("StethoScope").GetComponent<TweenAlpha>().PlayForward();
		yield return new WaitForSeconds (3);
		GameObject.Find ("Heart").GetComponent<UISprite> ().enabled = false;
		GameObject.Find ("StethoScope").GetComponent<UISprite> ().enabled = false;
		HandIndication.GetComponent<UISprite> ().enabled = true;

	}
	public void ForceTrayMove()
	{
		TryForceps.PlayForward();
		StartCoroutine (wait4 ());
		HandIndication.GetComponent<UISprite> ().enabled = false;
	}
	IEnumerator wait4()
	{
		// The cursor rotation starts 1.5 s after the tray tween.
		yield return new WaitForSeconds (1.5f);
		ForcepCursor.GetComponent<TweenRotation> ().PlayForward ();
		ForcepCursor.enabled = true;
	}


	public void ForceFunc()
	{
		TryForceps.GetComponent<UICursor>().enabled = true;
	}
}
