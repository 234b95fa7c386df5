using UnityEngine;

public class collisionn : MonoBehaviour
{
    public GameObject camee;
    public GameObject SOLIDER, firstbullet, secondbullet, last;

    // Use this for initialization
    void Start()
    {
        SOLIDER = GameObject.Find("SoldierBadNPCColliders");
        // Bullets are released at 0.5s, 0.8s and 0.9s. Each loses its constraints and parent so it
        // moves freely.
        Invoke("dd", .5f);
        Invoke("oncemore", .8f);
        Invoke("ac", .9f);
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
            // A hit object's parent must carry CharacterDamage.
            col.transform.parent.GetComponent<CharacterDamage>().ragdollActive = true;
            gamemanag.killstatus = 1;
            // Destroy takes effect at the end of the frame, so the next line still runs.
            Destroy(gameObject);
            gamemanag.levelcomplete = 1;
        }


    }
    private void dd()
    {


        firstbullet.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        firstbullet.transform.parent = null;



    }
    private void oncemore()
    {

        secondbullet.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        secondbullet.transform.parent = null;


    }
    private void ac()
    {
        last.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        last.transform.parent = null;


    }
}
