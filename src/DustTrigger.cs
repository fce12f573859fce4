/*
 * Handles the cleaning step. While a collider tagged "Dust" stays inside this trigger, the hand
 * hint is hidden and the dust fade tween plays. CottonCursor lets the cotton follow the pointer,
 * TubeTrayDisappear hides and fades it and activates the injection, and InjctionDrag then puts the
 * injection on the cursor.
 */
using UnityEngine;

public class DustTrigger : MonoBehaviour {

    public TweenAlpha Dust;
    public UISprite CottonSp;
    bool Drag;
    bool Drag2;
    public GameObject injection;
    public GameObject HandIndicaton;
	void Start () {
	
	}

    void Update()
    {
    }

    void OnTriggerStay(Collider collide)
    {
        // OnTriggerStay fires on every physics step while the colliders overlap, so SetActive and
        // PlayForward are called again and again, not just once.
        if(collide.gameObject.tag == "Dust")
        {
            HandIndicaton.SetActive(false);
            Dust.PlayForward();
        }
       
    }

    public void TubeTrayDisappear()
    {
        CottonSp.enabled = false;
        CottonSp.GetComponent<UICursor>().enabled = false;
        CottonSp.GetComponent<TweenAlpha>().PlayForward();
        injection.SetActive(true);
    }

    public void CottonCursor()
    {
        CottonSp.GetComponent<UICursor>().enabled = true;
        HandIndicaton.GetComponent<UISprite>().enabled = false;
    }

    public void InjctionDrag()
    {
        injection.GetComponent<UICursor>().enabled = true;
    }
}
