/*
 * Makes the shopkeeper turn to face the player and lets the player toggle a speech bubble with E
 * when within two units. The bubble fades in or out. Each frame Update writes the proximity result
 * to PlayerScript.isInteractableShop. It applies bubbleColor to the bubble sprite before changing
 * it, so the sprite shows the previous frame's color.
 */
using UnityEngine;

public class ShopKeeperScript : MonoBehaviour
{
    public GameObject playerObject;
    public bool canTalk;
    public GameObject speechBubble;
    public SpriteRenderer sprite;
    public bool isBubbleShowing;
    public Color bubbleColor;
    public float changeSpeed;
    public Sprite bubble1;
    public Sprite bubble2;
    public Sprite bubble3;
    public Sprite bubble4;
    
    // Start is called before the first frame update
    void Start()
    {   
        
        playerObject = GameObject.Find("Player Mask");
        sprite = speechBubble.GetComponent<SpriteRenderer>();
        isBubbleShowing = false;
        changeSpeed = 0.05f;
    }

    // Update is called once per frame
    void Update()
    {
        sprite.color = bubbleColor;
        
        

        Vector2 direction = playerObject.transform.position - transform.position;

        float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;

        Quaternion target = Quaternion.Euler(0, 0, angle);
        // Slerp by deltaTime*10 eases the rotation toward the player instead of snapping.
        transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 10f);
        



        // The two distance checks are exact complements at 2 units, so exactly one of them runs
        // each frame.
        if(Vector2.Distance(playerObject.transform.position, transform.position) < 2f)
        {
            canTalk = true;
            playerObject.GetComponent<PlayerScript>().isInteractableShop = true;
            
        }

        if(Vector2.Distance(playerObject.transform.position, transform.position) >= 2f) 
        {
            canTalk = false;
            playerObject.GetComponent<PlayerScript>().isInteractableShop = false;
            
        }
        
        if(canTalk == true && Input.GetKeyDown("e"))
        {
            isBubbleShowing = !isBubbleShowing;
        }

        // Each channel moves by changeSpeed per frame; at 0.05, a full fade from 0 to 1 takes
        // about twenty frames.
        if(isBubbleShowing == true && bubbleColor.a <1)
        {
            bubbleColor.a = bubbleColor.a + changeSpeed;
            bubbleColor.b = bubbleColor.b + changeSpeed;
            bubbleColor.g = bubbleColor.g + changeSpeed;
            bubbleColor.r = bubbleColor.r + changeSpeed;
        }

        if(isBubbleShowing == false && bubbleColor.a > 0)
        {
            bubbleColor.a = bubbleColor.a - changeSpeed;
            bubbleColor.b = bubbleColor.b - changeSpeed;
            bubbleColor.g = bubbleColor.g - changeSpeed;
            bubbleColor.r = bubbleColor.r - changeSpeed;
        }

        // Picking happens while the bubble is still mostly transparent, so the same E press that
        // opens it also chooses its sprite. This check does not require canTalk.
        if(bubbleColor.a < 0.5 && Input.GetKeyDown("e"))
        {
            // The int overload excludes the upper bound, so randNum is 1 to 4, one value per
            // bubble sprite.
            int randNum = Random.Range(1,5);

            if(randNum == 1)
            {
                sprite.sprite = bubble1;
            }

            if(randNum == 2)
            {
                sprite.sprite = bubble2;
            }

            if(randNum == 3)
            {
                sprite.sprite = bubble3;
            }

            if(randNum == 4)
            {
                sprite.sprite = bubble4;
            }

        }
    }
}
