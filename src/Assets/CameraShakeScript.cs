using UnityEngine;

public class CameraShakeScript : MonoBehaviour
{
    //shake offset
    public Vector3 camTransform;
    //determines the shake amount
    public float shakeAmount = 0.1f;
    //determines the shake duration
    public float shakeDuration;
    //determines in tandem with shake amount how long the shake will go
    public float decreaseFactor = 1f;
    //references the camera script
    public CameraScript camScript;
    //private vecctor that is used to reposition the position of the shake
    private Vector3 originalPos;

    public void Awake(){
        camScript = GameObject.Find("Main Camera").GetComponent<CameraScript>();
    }
    //this is on enable to make sure its after the camera script hasn't been activated
    public void OnEnable (){
            // The rest offset is captured once on enable. The shake jitters around it and returns
            // to it.
            originalPos = camTransform;
    }

    public void Update() //shake over time for the camera based on original positon
    {
        camScript = GameObject.Find("Main Camera").GetComponent<CameraScript>(); 
        if (shakeDuration > 0){
        // A new random point within a sphere of radius shakeAmount is picked every frame while
        // duration remains.
        camTransform = originalPos + Random.insideUnitSphere * shakeAmount;
        shakeDuration -= Time.deltaTime * decreaseFactor;
        }
        
        else{
        shakeDuration = 0f;
        camTransform = originalPos;
        //this places the screen shake objecjt back to its original point, so as to provide extra offsets in the cam script
        }

        // Caps the queued shake at 0.25. With decreaseFactor 1 that is a quarter second, so
        // repeated hits cannot stack a long shake.
        if(shakeDuration >= 0.25f){
            shakeDuration = 0.25f;
        }
        //resets shake duration to a max
    }
}
