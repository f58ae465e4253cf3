using UnityEngine;

public class CameraScript : MonoBehaviour
{
    //player gameobject
    public GameObject playerObject;
    //reticle gameobject
    public GameObject reticleObject;
    //offset vector for camera, used to position the camera 
    Vector2 Offset;
    //lerp position vector
    Vector3 lerpPosition;
    //final vector position that is added to everything in the calculation
    Vector3 finalPosition;
    //publically available position which the hp and coin UI uses to find its position sandwiched with the camera
    public Vector3 pubPosition;
    //additional offset position that the screen shake modifies and adds on
    public Vector3 shakePosition;
    //camera shake propery found
    public CameraShakeScript camShakeScript;

    void Start()
    {
        playerObject = GameObject.Find("Player Mask");
        //player is assigned
        reticleObject = GameObject.Find("Reticle");
        //reticle is assigned
        Offset = transform.position - playerObject.transform.position;
        //an offset is assigned for the camera based on its initial position rel to the player
        finalPosition.z = -10;
        
    }
    //the camera is always called after the player and reticle are called, it moves around between the reticle and player with a slight offset
    //always slighlty in front of player, but not in front meaning its never backwards, only to the front in slight offsets and to the sides
    //and spinning on the reticle as the pointer aimed.  should hope for the user to never recognize the camera stutters
    void Update()
    {
        // Looked up every frame, so the shake offset always comes from the CameraShakeScript on
        // Main Camera.
        camShakeScript = GameObject.Find("Main Camera").GetComponent<CameraShakeScript>();
        shakePosition = camShakeScript.camTransform;

        playerObject = GameObject.Find("Player Mask");
        reticleObject = GameObject.Find("Reticle");
        // The camera sits 15% of the way from player to reticle. A player at (0,0) and a reticle
        // at (10,0) give (1.5,0) before Offset. Offset is a Vector2, so its z is dropped.
        lerpPosition = Vector2.Lerp (playerObject.transform.position, reticleObject.transform.position, 0.15f) + Offset; 

        // finalPosition's x and y stay zero and it only supplies z = -10. The shake offset is
        // added last, on top of the follow position.
        transform.position = finalPosition + lerpPosition + shakePosition;
        //position is calculated based on the above vectors and offests
        
        pubPosition = transform.position;

    }
}
