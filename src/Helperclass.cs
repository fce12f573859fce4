using UnityEngine;

public class Helperclass : MonoBehaviour {


	/// <summary>
	/// Static, so the value is shared by every instance and kept across scene loads.
	/// </summary>
	public static int CharacterSelected;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
