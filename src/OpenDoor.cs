using UnityEngine;

public class OpenDoor : MonoBehaviour
{



    public GameObject gate;

    // Use this for initialization
    void Start()
    {

	}

    // Update is called once per frame
    void Update()
    {

	}

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Cube"))
        {
            // The gate needs both an Animation and an Animator, or GetComponent returns null here.
            gate.GetComponent<Animation>().enabled = true;
            gate.GetComponent<Animator>().enabled = true;
            print("collide");

        }
    }
}
