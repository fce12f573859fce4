/*
 * Runs the germ-scraping step with a blade. bladeDrag enables the drag cursor and resets the Blade
 * rotation. Touching Germ1 or Germ2 hides that germ, starts its particle falling by FallSpeed a
 * frame and enables the next germ's collider, so the germs are reached in order. Germ3 hides the
 * last germ, starts its particle and disables the cursor. Check4 then lerps the blade from
 * targetFrom to targetTo, and Wait1 swaps the blood bandage UI for the bandage UI after three
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class bladeMove : MonoBehaviour {
    public UICursor BladeCur;
    public UISprite Germ1,Germ2,Germ3;
    bool Check1, Check2, Check3,Check4;
    float FallSpeed, i;
    public Transform targetFrom;
    public Transform targetTo;
    public GameObject BloodBandageUI;
    public GameObject BandageUI;

	// Use this for initialization
    void Start()
    {
        // One random speed between 0.003 and 0.009 is drawn once and shared by all three
        // particles.
        FallSpeed = Random.Range(0.003f, 0.009f);
       
	}
	
	// Update is called once per frame
	void Update () {
        if (Check1)
        {
            GameObject.Find("Particle1").transform.position = new Vector3(GameObject.Find("Particle1").transform.position.x,
            GameObject.Find("Particle1").transform.position.y - FallSpeed,
            GameObject.Find("Particle1").transform.position.z);
        }
        if (Check2)
        {
            GameObject.Find("Particle2").transform.position = new Vector3(GameObject.Find("Particle2").transform.position.x,
            GameObject.Find("Particle2").transform.position.y - FallSpeed,
            GameObject.Find("Particle2").transform.position.z);
        }
        if (Check3)
        {
            GameObject.Find("Particle3").transform.position = new Vector3(GameObject.Find("Particle3").transform.position.x,
            GameObject.Find("Particle3").transform.position.y - FallSpeed,
            GameObject.Find("Particle3").transform.position.z);
            BladeCur.enabled = false;
            Check4 = true;
           
        }
        if (Check4)
        {
            // i adds up the time, so the blade goes from targetFrom to targetTo in one second.
            i += Time.deltaTime;
            transform.position = Vector3.Lerp(targetFrom.position, targetTo.position, i);
            StartCoroutine(Wait1());
        }
	}
    public void bladeDrag()
    {
        BladeCur.enabled = true;
        // Quaternion.Euler(0, 0, 0) sets the blade to zero rotation before dragging.
        GameObject.Find("Blade").transform.rotation = Quaternion.Euler(0, 0, 0);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Germ1")
        {
            Germ1.enabled = false;
            Check1 = true;
            GameObject.Find("Germs2").GetComponent<BoxCollider>().enabled = true;
        }
        if (other.gameObject.tag == "Germ2")
        {
            Germ2.enabled = false;
            Check2 = true;
            GameObject.Find("Germs3").GetComponent<BoxCollider>().enabled = true;

        }
        if (other.gameObject.tag == "Germ3")
        {
            Germ3.enabled = false;
            Check3 = true;

        }
    }
    IEnumerator Wait1()
    {
        // This line runs before the first yield, inside the StartCoroutine call, so Check4 is
        // already false when that Update call returns.
        Check4 = false;
        yield return new WaitForSeconds(3f);
        BloodBandageUI.SetActive(false);
        BandageUI.SetActive(true);
    }
    
}
