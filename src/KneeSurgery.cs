/*
 * Drives a knee surgery screen's tool tweens and drag controls, and shows an interstitial ad when
 * the screen starts.
 */
using UnityEngine;

public class KneeSurgery : MonoBehaviour {

	public TweenPosition Tool1, Tool1Button, Tool2, Tool2Button;
	public UICursor ParentTool;

	bool Tool1DragOnce;
	// Use this for initialization
	void OnEnable () {

	}

	void Start () 
	{
		AdmobAddsCalling.showInterstitail ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Tool1ButtonPress()
	{
		Tool1.PlayForward();
		Tool1Button.PlayForward();
	}

	public void Tool1Drag()
	{
		// The flag limits this to the first drag, so the UICursor is enabled only once.
		if(Tool1DragOnce == false)
		{
			Tool1.GetComponent<UICursor>().enabled = true;
			Tool1DragOnce = true;
		}

	}

	public void Tool2ButtonPress()
	{
		Tool2.PlayForward();
		// Tool2Button plays in reverse, while Tool1Button plays forward.
		Tool2Button.PlayReverse();
	}

	public void Tool2Drag()
	{
		ParentTool.GetComponent<UICursor>().enabled = true;
	}
}
