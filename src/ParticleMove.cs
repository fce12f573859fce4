/*
 * Makes a germ fall: each frame it drops by a random FallSpeed between 0.003 and 0.009 units.
 * Touching a ParCollider trigger puts it back at its start position with a new speed, so it keeps
 * looping. killGerm vibrates the device, destroys the germ and adds one to the scene's
 * ControlGerms count.
 */
using UnityEngine;

public class ParticleMove : MonoBehaviour {
    public Transform Point1, Point2;
    private Vector3 RandomPosition;
    float FallSpeed;
    private ControlGerms Control;
    Vector3 pos;
    int count;

    void Start()
    {
        Control = FindObjectOfType<ControlGerms>();
        pos = transform.position;
        FallSpeed = Random.Range(0.003f, 0.009f);

    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(transform.position.x,
        transform.position.y - FallSpeed,
        transform.position.z);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "ParCollider")
        {
            transform.position = pos;
            FallSpeed = Random.Range(0.003f, 0.009f);

        }
    }
    public void killGerm()
    {
        Handheld.Vibrate();
        Destroy(gameObject);
        // Destroy only takes effect at the end of the frame, so this increment still runs.
        Control.count++;
    }
    public void NextButton()
    {

    }

}
