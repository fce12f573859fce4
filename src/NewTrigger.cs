/*
 * Collects four pins, tagged Kanta1 to Kanta4, onto this object. Entering a pin's trigger hides
 * the hand hint and stores the pin's transform. It also retags the pin Player, so a later contact
 * no longer matches its case; only the Kanta1 case also turns off forcesDisable's box collider.
 * Each Update then snaps every stored pin to this object's position while that pin's
 * ForceTryTrigger.count flag is true. When the public check field equals 4, wait runs: after two
 * seconds it hides forcesDisable and plays both plate tweens. MoveTube shows the four circle
 * sprites, enables the tube cursor and rotates the tube.
 */
using UnityEngine;
using System.Collections;

public class NewTrigger : MonoBehaviour
{
    private bool Kanta1, Kanta2, Kanta3, Kanta4;
    private Transform Kanta1Pos, Kanta2Pos, Kanta3Pos, Kanta4Pos;
    public UISprite Circal1, Circal2, Circal4,circal3;
    public TweenPosition MovePlate,MovePlate2;
    public int check;
    public GameObject HandIndication;
    public UICursor Tube;

    public GameObject forcesDisable;
    int count;

    /// <summary>
    /// Only Kanta1 is reset on enable; the other three flags keep their values.
    /// </summary>
    void OnEnable()
    {
        Kanta1 = false;    
    }
    void Update()
    {
        if (Kanta1 == true)
        {
            // Kanta1Pos is assigned in the same OnTriggerEnter branch that sets Kanta1, so it is
            // set before this read.
            if (Kanta1Pos.GetComponent<ForceTryTrigger>().count == true)
            {
                Kanta1Pos.position = transform.position;
            }
        }
        if (Kanta2 == true)
        {
            if (Kanta2Pos.GetComponent<ForceTryTrigger>().count == true)
            {
                Kanta2Pos.position = transform.position;
            }
        }
        if (Kanta3 == true)
        {
            if (Kanta3Pos.GetComponent<ForceTryTrigger>().count == true)
            {
                Kanta3Pos.position = transform.position;
            }
        }
        if (Kanta4 == true)
        {
            if (Kanta4Pos.GetComponent<ForceTryTrigger>().count == true)
            {                
                Kanta4Pos.position = transform.position;
            }
        }
        // check is public and nothing in this class changes it, so its value comes from outside.
        if (check == 4)
        {
            StartCoroutine(wait());

        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        forcesDisable.SetActive(false);
        // The UICursor is switched off as well, so it stays off if forcesDisable is activated
        // again.
        forcesDisable.GetComponent<UICursor>().enabled = false;
        MovePlate.PlayReverse();
        MovePlate2.PlayForward();
    }
    void OnTriggerEnter(Collider collide)
    {
        if (collide.gameObject.tag == "Kanta1")
        {
            Kanta1 = true;
            HandIndication.GetComponent<UISprite>().enabled = false;
            forcesDisable.GetComponent<BoxCollider>().enabled = false;
            Kanta1Pos = collide.transform;
            collide.gameObject.tag = "Player";
        }
        if (collide.gameObject.tag == "Kanta2")
        {
            HandIndication.GetComponent<UISprite>().enabled = false;
            Kanta2 = true;
            Kanta2Pos = collide.transform;
            collide.gameObject.tag = "Player";
        }
        if (collide.gameObject.tag == "Kanta3")
        {
            HandIndication.GetComponent<UISprite>().enabled = false;
            Kanta3 = true;
            Kanta3Pos = collide.transform;
            collide.gameObject.tag = "Player";
        }
        if (collide.gameObject.tag == "Kanta4")
        {
            HandIndication.GetComponent<UISprite>().enabled = false;
            Kanta4 = true;
            Kanta4Pos = collide.transform;
            collide.gameObject.tag = "Player";
        }
    }
    public void MoveTube()
    {
        Circal1.enabled = true;
        Circal2.enabled = true;
        circal3.enabled = true;
        Circal4.enabled = true;
        Tube.enabled = true;
        Tube.GetComponent<TweenRotation>().PlayForward();
    }

}
