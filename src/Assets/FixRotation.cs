using UnityEngine;

public class FixRotation : MonoBehaviour
{
    //rotation quaternion that is used to determine the rotation and 
    private Quaternion rotation;
    void Awake()
    {
        // The starting rotation is captured once. Update reapplies it every frame, overriding any
        // turn, including one inherited from a parent.
        rotation = transform.rotation;
    }
    //constantly adjust code to make sure the rotation always faces that of the quaternio
    void Update()
    {
        transform.rotation = rotation;
    }
}
