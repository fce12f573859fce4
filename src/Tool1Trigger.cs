/*
 * Counts "BigTukra" pieces the tool touches. Each piece is told to go down, and its BoxCollider is
 * turned off so it counts only once. At the sixth piece, the tool's parent is taken off the cursor
 * and drifts down 0.01 units per frame. Update starts easing Crasher toward Target, and the
 * Tool2Button tween on KneeSurgery plays.
 */
using UnityEngine;

public class Tool1Trigger : MonoBehaviour {

    int count;
    bool GoDown;
    public UISprite Crasher;
    public Transform Target;
    bool check;

    void Start()
    {

    }

    void Update()
    {
        if (GoDown)
        {
            transform.parent.position = new Vector3(transform.parent.position.x, transform.parent.position.y - 0.01f, transform.parent.position.z);
        }
        if(check)
        {
            Crasher.transform.position = Vector3.Lerp(Crasher.transform.position, Target.position, Time.deltaTime);

        }
    }

    void OnTriggerEnter(Collider collide)
    {
        if (collide.tag == "BigTukra")
        {
            count++;
            collide.GetComponent<BigTukraScript>().GoDown = true;
            collide.GetComponent<BoxCollider>().enabled = false;
            // The count rises only when a new piece enters, so this branch runs once, on the sixth
            // piece.
            if (count == 6)
            {
               FindObjectOfType<KneeSurgery>().Tool2Button.PlayForward();
                GoDown = true;
                check = true;
                transform.parent.GetComponent<UICursor>().enabled = false;
            }
        }
    }
}
