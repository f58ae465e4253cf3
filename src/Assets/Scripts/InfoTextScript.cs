/*
 * Fades a TextMesh in when the player is within 7 units and out otherwise. It steps all four
 * colour channels by changeSpeed each frame and writes the colour back every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoTextScript : MonoBehaviour {

	// Use this for initialization
	public GameObject playerObject;
	public bool canShow;
	public Color bubbleColor;
	public float changeSpeed;
	public TextMesh infoRend;
	void Start () {
        
       
		playerObject = GameObject.Find("Player Mask");
		
		changeSpeed = 0.05f;

		
	}
	
	// Update is called once per frame
	void Update () {
		if(Vector2.Distance(playerObject.transform.position, transform.position)<7)
		{
			canShow = true;
		}
		else
		{
			canShow = false;
		}
		
		 // At 0.05 per frame, a full fade from 0 to 1 takes about 20 frames.
		 if(canShow == true && bubbleColor.a < 1) 
        {
            bubbleColor.a += changeSpeed;
            bubbleColor.b += changeSpeed;
            bubbleColor.g += changeSpeed;
            bubbleColor.r += changeSpeed;
        }

        if (!canShow && bubbleColor.a > 0)
        {
            bubbleColor.a -= changeSpeed;
            bubbleColor.b -= changeSpeed;
            bubbleColor.g -= changeSpeed;
            bubbleColor.r -= changeSpeed;
        }
		infoRend.color = bubbleColor;
	}
}
