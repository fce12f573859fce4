using UnityEngine;
using ChartboostSDK;
/// <summary>
/// Counts killed germs and moves to the bone joint screen at five or more.
/// </summary>
public class ControlGerms : MonoBehaviour {
    public int count;
    public GameObject BoneGermUi;
    public GameObject boneJointUi;
    public UICursor bloorcursor;

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void GermControl()
    {
        // Calls before five kills do nothing.
        if (count >= 5)
        {
            Debug.Log("Test");
            BoneGermUi.SetActive(false);
            boneJointUi.SetActive(true);
        }
    }

}
