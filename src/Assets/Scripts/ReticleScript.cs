using UnityEngine;

public class ReticleScript : MonoBehaviour
{
    Vector3 mousePosition;
    public float moveSpeed =1;

    // Update is called once per frame
    void Update()
    {
        mousePosition = Input.mousePosition; //Get the raw X & Y locations of mouse 
        mousePosition = Camera.main.ScreenToWorldPoint(mousePosition); //Convert them to world coords

        // Lerp clamps t to 0..1. The default of 1 snaps straight to the mouse; smaller values lag
        // behind.
        transform.position = Vector2.Lerp(transform.position,mousePosition, moveSpeed ); //Move the reticle to said coords, slightly lagging behind. (Necessary for framerate scaling)
    }
}
