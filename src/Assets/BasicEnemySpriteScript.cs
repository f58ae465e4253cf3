/*
 * Each physics step, turns this object toward the object named "Player Mask", easing into that
 * heading rather than snapping to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class BasicEnemySpriteScript : MonoBehaviour
{
    public GameObject playerObject;
    //player object that's referenced

    void Start () {
        playerObject = GameObject.Find("Player Mask");
    }

    void FixedUpdate () {
        Vector2 direction;
        float angle;
        Quaternion rotation;
        direction = playerObject.transform.position - transform.position;
        angle = Mathf.Atan2(direction.y,direction.x) * Mathf.Rad2Deg ;
        rotation = Quaternion.Euler(0,0,angle);
        // In FixedUpdate, deltaTime is the fixed step, so a 0.02 s step covers 0.2 of the
        // remaining turn.
        transform.rotation = Quaternion.Slerp(transform.rotation,rotation, Time.deltaTime * 10);
    }
}
