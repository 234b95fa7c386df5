/*
 * Releases three bullet objects at staggered times. When this trigger touches something tagged
 * "abc", it stops the camera mover and ragdolls the hit character. It also flags a kill and level
 * completion in gamemanag.
 */
using UnityEngine;

public class collisionn : MonoBehaviour
{
    public GameObject camee;
    public GameObject SOLIDER, firstbullet, secondbullet, last;

    // Use this for initialization
    void Start()
    {
        // Looked up by name here, overwriting any Inspector value.
        SOLIDER = GameObject.Find("SoldierBadNPCColliders");
        // Delays of 0.5, 0.8 and 0.9 seconds release the bullets in that order.
        Invoke("releasefirstbullet", .5f);
        Invoke("releasesecondbullet", .8f);
        Invoke("releaselastbullet", .9f);
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "abc")
        {
            print("sahi hai");

            camee.gameObject.GetComponent<ActionCamMover>().enabled = false;
            // Expects the hit collider's parent to carry CharacterDamage.
            col.transform.parent.GetComponent<CharacterDamage>().ragdollActive = true;
            gamemanag.killstatus = 1;
            // Destroy takes effect at frame end, so the next line still runs.
            Destroy(gameObject);
            gamemanag.levelcomplete = 1;
        }


    }
    private void releasefirstbullet()
    {


        // Clearing constraints and detaching lets physics move the bullet on its own.
        firstbullet.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        firstbullet.transform.parent = null;



    }
    private void releasesecondbullet()
    {

        secondbullet.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        secondbullet.transform.parent = null;


    }
    private void releaselastbullet()
    {
        last.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        last.transform.parent = null;


    }
}
