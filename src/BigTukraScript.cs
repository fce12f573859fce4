using UnityEngine;

public class BigTukraScript : MonoBehaviour {

	[HideInInspector]public bool GoDown;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(GoDown)
		{
			// Steps 0.01 units each frame, so the speed depends on frame rate.
			transform.position = new Vector3(transform.position.x,transform.position.y -0.01f,transform.position.z);
		}
	}

	public void waitToStop()
	{
		GoDown = false;
	}
}
