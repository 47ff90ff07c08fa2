using UnityEngine;

public class CoinsManager : MonoBehaviour
{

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

        // The check uses the object name "Ball", not its tag.
        if (other.collider.name == "Ball")
        {

            CameraMovement.score += 25;
            // Each coin is disabled rather than destroyed, so it scores 25 once.
            this.gameObject.active = false;
        }
    }

}
