using UnityEngine;

public class CoinScript : MonoBehaviour
{
   public float CoinValue;
   //value of the coin, given by the script attached to enemy which spawns it
   public LayerMask whatIsSolid;
   //solid object layer not sure if i use it
   public GameObject playerObject;
   //player object found

    void Start()
    {
        playerObject = GameObject.Find("Player Mask");
    }
    //moves towards the player
    void FixedUpdate () {
        // timeCount is reset every step, so it is always 0.04. The coin closes 4% of the remaining
        // gap to the player per physics step.
        float timeCount = 0.02f;
        timeCount += 0.02f;
        transform.position = Vector2.Lerp(transform.position, playerObject.transform.position, timeCount);
        
        
    }
    public void OnTriggerEnter2D(Collider2D hitInfo)
    {
        if(hitInfo.tag != null){
        if (hitInfo.CompareTag("Player"))
         {
            Debug.Log("Coin Picked Up");
            // This expects the Player-tagged collider to carry a PlayerScript.
            hitInfo.GetComponent<PlayerScript>().CoinGain(CoinValue);
            //refers to player script for the coin gain number
            
            Destroy();
            
         }
        }
    }

    void Destroy()
    {
        //destroys itself
        Destroy(gameObject);
    }
}
