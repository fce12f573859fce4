/*
 * Counts cut bone pieces for the cutter. Each entering collider tagged "BonPiece1" to "BonPiece8"
 * gets gravity, is counted and is retagged "Player", so touching the same piece again adds
 * nothing. When eight have been counted, the cutter is taken off the cursor and Update starts
 * easing it toward Target. The wait coroutine then shows the mini-game sprite after two seconds
 * and swaps ThisUi for NextUi three seconds later.
 */
using UnityEngine;
using System.Collections;

public class CutterTrigger : MonoBehaviour {

    bool check;
    int count;
    public UISprite Cutter;
    public Transform Target;
    public UISprite MiniGame;
    public GameObject partical;
    public GameObject ThisUi;
    public GameObject NextUi;
    void Start () {
	
	}

    void Update()
    {
        if(check)
        {
            Cutter.transform.position = Vector3.Lerp(Cutter.transform.position, Target.position, Time.deltaTime);
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        // These are separate ifs, but each matching branch retags the piece to "Player", so no
        // later branch in the same call matches it.
        if (collider.gameObject.tag == "BonPiece1")
        {
            collider.GetComponent<Rigidbody>().useGravity = true;
            count++;
            collider.gameObject.tag = "Player";

        }
        if (collider.gameObject.tag == "BonPiece2")
        {
            collider.GetComponent<Rigidbody>().useGravity = true;
            count++;
            collider.gameObject.tag = "Player";
        }
        if (collider.gameObject.tag == "BonPiece3")
        {
            collider.GetComponent<Rigidbody>().useGravity = true;
            count++;
            collider.gameObject.tag = "Player";
        }
        if (collider.gameObject.tag == "BonPiece4")
        {
            collider.GetComponent<Rigidbody>().useGravity = true;
            count++;
            collider.gameObject.tag = "Player";
        }
        if (collider.gameObject.tag == "BonPiece5")
        {
            collider.GetComponent<Rigidbody>().useGravity = true;
            count++;
            collider.gameObject.tag = "Player";
        }
        if (collider.gameObject.tag == "BonPiece6")
        {
            collider.GetComponent<Rigidbody>().useGravity = true;
            count++;
            collider.gameObject.tag = "Player";
        }
        if (collider.gameObject.tag == "BonPiece7")
        {
            collider.GetComponent<Rigidbody>().useGravity = true;
            count++;
            collider.gameObject.tag = "Player";
        }
        if (collider.gameObject.tag == "BonPiece8")
        {
            collider.GetComponent<Rigidbody>().useGravity = true;
            count++;
            collider.gameObject.tag = "Player";
        }
        // The count can reach 8 only after every one of the eight tags has been seen once, since a
        // retagged piece matches no branch. For example, with seven pieces cut the count stays at
        // 7 and the cutter still follows the cursor.
        if (count == 8 && !check)
        {
            // check is set here, so a later trigger that enters does not start this coroutine again.
            Cutter.GetComponent<UICursor>().enabled = false;
            check = true;
            StartCoroutine(wait());
        }
    }

    /// <summary>
    /// Five seconds pass in all between the eighth piece and the screen change.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2);
        MiniGame.enabled = true;
        yield return new WaitForSeconds(3);
        ThisUi.SetActive(false);
        NextUi.SetActive(true);
    }

    public void Next()
    {
       
    }
}
