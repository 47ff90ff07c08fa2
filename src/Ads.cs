using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the ad session shared by every scene; it survives scene loads so other scripts can reach
/// it through the static field.
/// </summary>
public class Ads : MonoBehaviour
{
    static readonly Dictionary<string, string> appIds = new Dictionary<string, string>
    {
        {"Android", "YOUR_ANDROID_APP_ID"}, //AndroidID 
        {"IOS", "YOUR_IOS_APP_ID"} //IOSID 

    };
    public static RevMob revmob;

    // Use this for initialization
    void Awake()
    {
        Debug.Log("Creating RevMob Session");
        // Started in Awake so the session exists before any Start that calls ShowFullscreen on it.
        revmob = RevMob.Start(appIds);
        DontDestroyOnLoad(transform.gameObject);
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
