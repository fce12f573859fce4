using UnityEngine;

/// <summary>
/// Count lives in a static field so it survives scene reloads.
/// </summary>
public class HelperClass : MonoBehaviour
{

    public static int Count;

   // Use this for initialization
    void Start()
    {
    }
   
   // Update is called once per frame
   void Update()
   {
	
   }
}
