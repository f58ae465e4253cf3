/*
 * Makes a pickup that heals the player, with the heal scaled to the player's current floor. Start
 * finds the player, rolls the heal and, for shop items, rolls and shows a price. Each frame,
 * Update checks contact, coins and the E key, then pays, heals and destroys the pickup.
 */
using UnityEngine;
using UnityEngine.UI;

public class HpPickupScript : MonoBehaviour {
	public int healAmount;

	public GameObject playerObject;
	PlayerScript playerScript;

	public bool isPlayerTouching;

	public Collider2D thisCollider;
	public Collider2D playerCollider;
	public int itemValue;
	public float compareItemValue;
	public float currentFloor;
	public TextMesh itemInfo;
	public bool shopItem;
	// Use this for initialization
	void Start () {
		
		playerObject = GameObject.Find("Player Mask");
		playerScript = playerObject.GetComponent<PlayerScript>();
		playerCollider = playerObject.GetComponent<Collider2D>();
		thisCollider = GetComponent<Collider2D>();
		currentFloor = playerScript.currentFloor;
		// An integer Range excludes its max: floor 3 gives Range(6, 15), a heal of 6 to 14.
		healAmount = Random.Range((int)(currentFloor *2),(int)(currentFloor*5));
		if(shopItem == true)
		{
		// For example, a heal of 6 costs 30 to 59.
		itemValue = Random.Range(healAmount*5,healAmount*10);
		itemInfo.text = "HEAL +" + healAmount + "\n" + "COST: " + itemValue;

		}
		
		if(shopItem == false)
		{
		itemInfo.text = "HEAL +" + healAmount;

		}
	}
	// Update is called once per frame
	public void Update () {
		compareItemValue = itemValue;

		
		if (thisCollider.IsTouching(playerCollider)) 
		{
			isPlayerTouching=true;
			
		}
		else
			{
			isPlayerTouching = false;
			
			}

		if(isPlayerTouching == true && Input.GetKeyDown(KeyCode.E) && playerScript.coinAmount >= compareItemValue)
		{
			playerScript.coinAmount = playerScript.coinAmount - compareItemValue;
			playerScript.RestoreHealth(healAmount);
			Debug.Log("The player has picked up " + healAmount + " health");
			Destroy(gameObject);
			
		}
	}
	
}
