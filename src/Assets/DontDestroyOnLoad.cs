using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour
{
    void Start()
    {
    // Keeps this object alive when a new scene loads.
    DontDestroyOnLoad(this.gameObject);
    //might be redundant but whatever
    //this should NOT be done on the player script
    //if it is, you will have to restart the game instead of load the next scene upon death
    }
}
