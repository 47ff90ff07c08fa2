using UnityEngine;

/// <summary>
/// The body is empty, so this script adds no behaviour to its object.
/// </summary>
public class Ball : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
