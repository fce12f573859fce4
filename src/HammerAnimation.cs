/*
 * Steps a keel through sprite frames. Each public SpriteChange method hides one named scene sprite
 * and shows the next, and they are meant to be called in numeric order. The seventh step shows
 * keelSprite8 and the eighth shows keelSprite7. The last step also starts gliding this object
 * toward Target, stops the hammer animator, and after two seconds swaps thisui for NextUI.
 */
using UnityEngine;
using System.Collections;

public class HammerAnimation : MonoBehaviour {

	public GameObject thisui,NextUI;
	public Transform Target;
	bool check = false;
	public Animator hammer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(check == true)
		{
			transform.position = Vector3.Lerp(transform.position, Target.position, Time.deltaTime);
		}
	}

	public void SpriteChange1()
	{
		// GameObject.Find only returns active objects, so each named sprite must be active in the
		// scene when its step runs, or the lookup gives null and this line throws.
		GameObject.Find("keelRight").GetComponent<UISprite>().enabled = false;
		GameObject.Find("keelSprite1").GetComponent<UISprite>().enabled = true;
	}
	public void SpriteChange2()
	{
		
		GameObject.Find("keelSprite1").GetComponent<UISprite>().enabled = false;
		GameObject.Find("keelSprite2").GetComponent<UISprite>().enabled = true;
	}
	public void SpriteChange3()
	{
	
		GameObject.Find("keelSprite2").GetComponent<UISprite>().enabled = false;
		GameObject.Find("keelSprite3").GetComponent<UISprite>().enabled = true;
	}
	public void SpriteChange4()
	{
		
		GameObject.Find("keelSprite3").GetComponent<UISprite>().enabled = false;
		GameObject.Find("keelSprite4").GetComponent<UISprite>().enabled = true;
	}
	public void SpriteChange5()
	{
		
		// Step five starts from keelLeft, not from keelSprite4, which step four leaves visible.
		GameObject.Find("keelLeft").GetComponent<UISprite>().enabled = false;
		GameObject.Find("keelSprite5").GetComponent<UISprite>().enabled = true;
	}
	public void SpriteChange6()
	{
		
		GameObject.Find("keelSprite5").GetComponent<UISprite>().enabled = false;
		GameObject.Find("keelSprite6").GetComponent<UISprite>().enabled = true;
	}
	public void SpriteChange7()
	{
		
		GameObject.Find("keelSprite6").GetComponent<UISprite>().enabled = false;
		GameObject.Find("keelSprite8").GetComponent<UISprite>().enabled = true;
	}
		public void SpriteChange8()
	{
		
		GameObject.Find("keelSprite8").GetComponent<UISprite>().enabled = false;
		GameObject.Find("keelSprite7").GetComponent<UISprite>().enabled = true;
		// Setting check makes Update move this object a deltaTime fraction closer to Target every
		// frame from now on.
		check = true;
		hammer.enabled = false;
		StartCoroutine(wait());
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(2);
		thisui.SetActive(false);
		NextUI.SetActive(true);
	}
}
