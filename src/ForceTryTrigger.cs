/*
 * After entering a collider tagged "ForcepTry", this object adds one to NewTrigger's check counter
 * and from then on moves each frame toward the object named "ForcepTry".
 */
using UnityEngine;

public class ForceTryTrigger : MonoBehaviour {

	public bool count;
	NewTrigger newTrigger;
	// Use this for initialization
	void Start () {

		count = true;
		newTrigger = FindObjectOfType<NewTrigger> ();
	}
	
	// Update is called once per frame
	void Update () {

		if (!count) {
			
			
			
			// MoveTowards moves at most Time.deltaTime units per frame, about one unit per second,
			// and stops on the target without overshooting. The target is looked up by name on
			// every frame.
			transform.position = Vector3.MoveTowards (transform.position, GameObject.Find ("ForcepTry").transform.position, Time.deltaTime);

		}
	}

	void OnTriggerEnter(Collider collide)
	{
		if (collide.gameObject.tag == "ForcepTry") {
			
			
			
			newTrigger.check ++;
			count = false;
		}
	}
}
