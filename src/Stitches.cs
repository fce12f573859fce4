/*
 * Runs the stitching step through a chain of trigger colliders. buttonPress swaps the tool buttons
 * for the stitch sprite and enables the drag cursor. Each CollideN tag moves 0.13 of fill from
 * Wound to StitchesFill and enables the box collider on the next EmptySprite, which opens the next
 * stitch point. The first hit also hides the bone, plate and nail sprites. Collider7 shows the
 * next button, and Collider8 ends dragging and starts the StitchTool lerp. NextButtomPress swaps
 * the stitching UI for the last UI.
 */
using UnityEngine;

public class Stitches : MonoBehaviour {

    public UISprite Wound, StitchesFill, Bone1, Bone2, Plate1, Plate2, Nail1, Nail2, Nail3, Nail4,Button,ToolButton,ToolStitch;
    public UICursor ToolCur;
    public GameObject StitchingUI;
    public GameObject LastUI;
    public UISprite nextButton;
    public Transform targetFrom;
    public Transform targetTo;
    bool Check;
    float i; 
    
    void OnEnable()
    {

    }
    void Start()
    {
        
    }
    void Update()
    {
        if (Check)
        {
            i += Time.deltaTime;
            // i adds up seconds since Collider8, so StitchTool moves from targetFrom to targetTo
            // over one second and then stays there, because Lerp clamps.
            GameObject.Find("StitchTool").transform.position = Vector3.Lerp(targetFrom.position, targetTo.position, i);
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Collider1")
        {
            
            // Worked example: seven hits at 0.13 and one at 0.09 take 7 × 0.13 + 0.09 = 1.0 off
            // Wound in total, while StitchesFill gains 8 × 0.13 = 1.04.
            Wound.fillAmount = Wound.fillAmount - 0.13f ;
            StitchesFill.fillAmount = StitchesFill.fillAmount + 0.13f;
            // Enabling EmptySprite2's collider opens the next stitch point; each later case does
            // the same for the following sprite.
            GameObject.Find("EmptySprite2").GetComponent<BoxCollider>().enabled = true;
            Bone1.enabled = false;
            Bone2.enabled = false;
            Plate1.enabled = false;
            Plate2.enabled = false;
            Nail1.enabled = false;
            Nail2.enabled = false;
            Nail3.enabled = false;
            Nail4.enabled = false;
        }
        if (other.gameObject.tag == "Collider2")
        {
           
            Wound.fillAmount = Wound.fillAmount - 0.13f ;
            StitchesFill.fillAmount = StitchesFill.fillAmount + 0.13f;
            GameObject.Find("EmptySprite3").GetComponent<BoxCollider>().enabled = true;

        }
        if (other.gameObject.tag == "Collider3")
        {

            Wound.fillAmount = Wound.fillAmount - 0.13f ;
            StitchesFill.fillAmount = StitchesFill.fillAmount + 0.13f;
            GameObject.Find("EmptySprite4").GetComponent<BoxCollider>().enabled = true;

        }
        if (other.gameObject.tag == "Collider4")
        {

            Wound.fillAmount = Wound.fillAmount - 0.13f ;
            StitchesFill.fillAmount = StitchesFill.fillAmount + 0.13f;
            GameObject.Find("EmptySprite5").GetComponent<BoxCollider>().enabled = true;

        }
        if (other.gameObject.tag == "Collider5")
        {

            Wound.fillAmount = Wound.fillAmount -0.13f ;
            StitchesFill.fillAmount = StitchesFill.fillAmount + 0.13f;
            GameObject.Find("EmptySprite6").GetComponent<BoxCollider>().enabled = true;

        }
        if (other.gameObject.tag == "Collider6")
        {

            Wound.fillAmount = Wound.fillAmount - 0.13f ;
            StitchesFill.fillAmount = StitchesFill.fillAmount + 0.13f;
            GameObject.Find("EmptySprite7").GetComponent<BoxCollider>().enabled = true;
        }
        if (other.gameObject.tag == "Collider7")
        {

            Wound.fillAmount = Wound.fillAmount - 0.13f ;
            StitchesFill.fillAmount = StitchesFill.fillAmount + 0.13f;
            GameObject.Find("EmptySprite8").GetComponent<BoxCollider>().enabled = true;
            nextButton.enabled = true;
        }
        if (other.gameObject.tag == "Collider8")
        {

            Wound.fillAmount = Wound.fillAmount - 0.09f;
            StitchesFill.fillAmount = StitchesFill.fillAmount + 0.13f;
            // With the cursor off, only the Update lerp moves the tool from here on.
            ToolCur.enabled = false;
            Check = true;
        }
    }

    public void buttonPress()
    {
        ToolButton.enabled = false;
        Button.enabled = false;
        ToolStitch.enabled = true;
        ToolCur.enabled = true;

    }

    public void NextButtomPress()
    {
        StitchingUI.SetActive(false);
        LastUI.SetActive(true);
    }
   
}
