/*
 * Drives the blood bandage step. BandageMove turns on the drag cursor and slides the tray in, but
 * only on its first call, because it clears Check2. When the dragged object enters a collider
 * tagged WoundEmpty, the cursor stops and the bandage alpha tween plays. Four seconds later Check3
 * starts the SmallBandage lerp, and bladeGerm shows the blade and slides the tray back.
 */
using UnityEngine;
using System.Collections;

public class BloodBandage : MonoBehaviour
{
    public UICursor BandageCur;
    public TweenPosition twnTray;
    public UISprite SpBloodBan;
    public UISprite SmallBandage;
    public UISprite Blade;
    public TweenAlpha twnBloodbandage;
    bool Check2 = true, Check3;
    float i;
    public Transform targetFrom;
    public Transform targetTo;
    

    void Start()
    {
       
    }
    void Update()
    {
        if (Check3)
        {
            // i adds up the time since Check3, so the bandage goes from targetFrom to targetTo in one second.
            i += Time.deltaTime;
            // GameObject.Find looks the object up by name on every frame. Once i passes 1, Lerp
            // clamps and holds the bandage at targetTo.
            GameObject.Find("SmallBandage").transform.position = Vector3.Lerp(targetFrom.position, targetTo.position, i);
        }
    }
    public void BandageMove()
    {

        if (Check2)
        {
            BandageCur.enabled = true;
            twnTray.PlayForward();
            Check2 = false;
        }
    }
    void bladeGerm()
    {
        Blade.enabled = true;
        twnTray.PlayReverse();
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "WoundEmpty")
        {
            Debug.Log("Test");
            BandageCur.enabled = false;
            twnBloodbandage.PlayForward();
            StartCoroutine(Wait());
        }

    }
    IEnumerator Wait()
    {
        

        yield return new WaitForSeconds(4);
        Check3 = true;
        bladeGerm();
    }
}
