/*
 * Handles the four tube wounds. When this object enters a trigger tagged Wound1 to Wound4, that
 * wound's collider is turned off, its TubeOut sprite starts filling by 0.05 a frame, and count
 * goes up by one. At count 4 the cursor is disabled, the object eases toward endMarker, and check
 * starts wait. After two seconds wait lowers the alpha of the four FadeOut panels. Two seconds
 * later it shows the cotton and the hand hint if all four panels are at 0, and five seconds after
 * that it clears check.
 */
using UnityEngine;
using System.Collections;

public class TubeOut : MonoBehaviour {

    public GameObject TubeOut1, TubeOut2, TubeOut3, TubeOut4;
    public GameObject FadeOut1, FadeOut2, FadeOut3, FadeOut4;
    public UISprite Cotton;
    public GameObject HandIndicaton;
    public Transform endMarker;
    bool Fill1, Fill2, Fill3, Fill4,check,check2;
    int count;

	// Use this for initialization
	void Start () {
        Fill1 = Fill2 = Fill3 = Fill4 = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (Fill1 == true)
        {
            // At 0.05 a frame, an empty fill becomes full in 20 frames.
            TubeOut1.GetComponent<UISprite>().fillAmount += 0.05f;
        }
        if (Fill2 == true)
        {
            TubeOut2.GetComponent<UISprite>().fillAmount += 0.05f;
        }
        if (Fill3 == true)
        {
            TubeOut3.GetComponent<UISprite>().fillAmount += 0.05f;
        }
        if (Fill4 == true)
        {
            TubeOut4.GetComponent<UISprite>().fillAmount += 0.05f;
        }
        if (check == true)
        {
            StartCoroutine(wait());
            
        }
        if (count == 4)
        {
            GetComponent<UICursor>().enabled = false;
            // With Time.deltaTime as t, each frame covers that fraction of the remaining gap; at
            // 60 frames per second that is about 1/60 of the gap, so the object slows as it nears
            // endMarker.
            transform.position = Vector3.Lerp(transform.position, endMarker.position, Time.deltaTime);
            check = true;
        }
	}
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        FadeOut1.GetComponent<UIPanel>().alpha -= 0.005f;
        FadeOut2.GetComponent<UIPanel>().alpha -= 0.005f;
        FadeOut3.GetComponent<UIPanel>().alpha -= 0.005f;
        FadeOut4.GetComponent<UIPanel>().alpha -= 0.005f;

        yield return new WaitForSeconds(2f);
        if (FadeOut1.GetComponent<UIPanel>().alpha == 0 && FadeOut2.GetComponent<UIPanel>().alpha == 0 && FadeOut3.GetComponent<UIPanel>().alpha == 0 && FadeOut4.GetComponent<UIPanel>().alpha == 0)
        {
            Cotton.enabled = true;
            HandIndicaton.GetComponent<UISprite>().enabled = true;
        }
        yield return new WaitForSeconds(5f);
        check = false;
    }

    void OnTriggerEnter(Collider collide)
    {
        if (collide.gameObject.tag == "Wound1")
        {
            Debug.Log("test");
            Fill1 = true;
            count++;
            // Turning off the wound's collider means each wound adds to count only once.
            collide.gameObject.GetComponent<BoxCollider>().enabled = false;
            
        }
        if (collide.gameObject.tag == "Wound2")
        {
            Fill2 = true;
            count++;
            collide.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        if (collide.gameObject.tag == "Wound3")
        {
            Fill3 = true;
            count++;
            collide.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        if (collide.gameObject.tag == "Wound4")
        {
            Fill4 = true;
            count++;
            collide.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
