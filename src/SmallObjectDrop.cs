/*
 * Makes a sprite fall and grow once it is shown. On the first frame the sprite is enabled, its
 * TweenScale plays forward over four seconds, and on every enabled frame it moves down 0.01 units.
 * ResetPosition puts it back at the position saved in OnEnable and shrinks it back in 0.1 s. Half
 * a second later, Wait clears Toggle, so the next visible frame starts the grow tween again.
 */
using UnityEngine;

public class SmallObjectDrop : MonoBehaviour {

    Vector3 StartPos;
    bool Toggle;

    void OnEnable()
    {
        StartPos = transform.position;
    }

    void Update()
    {
        if (GetComponent<UISprite>().enabled)
        {
            if (!Toggle)
            {
                Debug.Log("Incomming");
                Toggle = true;
                GetComponent<TweenScale>().duration = 4;
                GetComponent<TweenScale>().PlayForward();
            }
            // The drop is per frame, not per second, so the fall speed depends on the frame rate.
            transform.position = new Vector3(transform.position.x, transform.position.y - 0.01f, transform.position.z);
        }
    }

    public void ResetPosition()
    {
        // Toggle stays set for 0.5 s, so a sprite that is still enabled does not restart its grow
        // tween while it shrinks back.
        Invoke("Wait", 0.5f);
        transform.position = StartPos;
        GetComponent<TweenScale>().duration = 0.1f;
        GetComponent<TweenScale>().PlayReverse();

    }

    void Wait()
    {
        Toggle = false;
    }
        
}
