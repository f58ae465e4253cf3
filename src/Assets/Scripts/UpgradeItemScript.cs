/*
 * Runs one purchasable item. Start rolls its stat bonus from the current floor, prices it, and
 * fills its Upgrade object and floating label. Update lets the player buy it with E while touching
 * it, given enough coins and a free slot. Buying hands the Upgrade to PlayerScript.PickupItem,
 * adds the bonus to the player's stats through ApplyUpgrades, and destroys the item. The collision
 * handlers only set the player's isInteractableItem flag.
 */
using System;
using UnityEngine;

public class UpgradeItemScript : MonoBehaviour
{

    public Upgrade.UpgradeType upgradeType;
    public Upgrade.UpgradeGun upgradeGun; //enum

    public int upgradeAmount;

    public GameObject playerObject;
    PlayerScript playerScript;
    WeaponScript weaponScript;
    public bool isPlayerTouching;
    public Collider2D thisCollider;
    public Collider2D playerCollider;
    /// <summary>
    /// Each item owns one Upgrade; Start fills it, and this same object is passed to the player's
    /// inventory on purchase.
    /// </summary>
    private Upgrade upgrade = new Upgrade();

    public float itemValue;

    public float compareItemValue;

    public float currentFloor;

    public string upgradeText;
    public string gunText;

    public TextMesh itemInfo;

    public GameObject itemValues;
    public ItemValues itemValuesScript;

    [SerializeField] public int showUpgradeNum;

    public void Start()
    {
        playerObject = GameObject.Find("Player Mask");
        playerScript = playerObject.GetComponent<PlayerScript>();
        weaponScript = GameObject.Find("Weapon").GetComponent<WeaponScript>();
        playerCollider = playerObject.GetComponent<Collider2D>();
        thisCollider = GetComponent<Collider2D>();

        // The floor is read once at Start, so the bonus reflects the floor the item appeared on.
        currentFloor = playerScript.currentFloor;



        
        upgrade.type = upgradeType;
        upgrade.gun = upgradeGun;
        // Holds the enum's numeric value, for example 1 for Damage and 2 for DamageFree.
        showUpgradeNum = (int)upgradeType;
            

        


        if(upgradeType == Upgrade.UpgradeType.Damage)
        {   

            // The float Range includes both ends and the cast truncates. On floor 3 the roll lies
            // in 6 to 12, so 8.7 gives +8 and a price of 80 coins; on floor 0 both bounds are 0.
            int rand = (int)UnityEngine.Random.Range(currentFloor * 2, currentFloor * 4);
            itemValue = rand * 10;
            upgradeText = "DMG +" + rand + "\nCost: " + itemValue;
            upgradeAmount = rand;
        }

        if(upgradeType == Upgrade.UpgradeType.DamageFree)
        {
            int rand = (int)UnityEngine.Random.Range(currentFloor * 2, currentFloor * 4);
            // Free variants roll the same bonus but cost nothing and show no price.
            itemValue = 0;
            upgradeText = "DMG +" + rand;
            upgradeAmount = rand;
        }

        if(upgradeType == Upgrade.UpgradeType.Health)
        {
            int rand = (int)UnityEngine.Random.Range(currentFloor * 2, currentFloor * 4);
            itemValue = rand * 10;
            upgradeText = "HP MAX +" + rand + "\nCost: " + itemValue;
            upgradeAmount = rand;
        }

        if(upgradeType == Upgrade.UpgradeType.HealthFree)
        {
            int rand = (int)UnityEngine.Random.Range(currentFloor * 2, currentFloor * 4);
            itemValue = 0;
            upgradeText = "HP MAX +" + rand;
            upgradeAmount = rand;
        }

        if(upgradeType == Upgrade.UpgradeType.Speed)
        {
            int rand = (int)UnityEngine.Random.Range(currentFloor * 2, currentFloor * 4);
            itemValue = rand * 10;
            upgradeText = "BULLET SPD +" + rand + "\nCost: " + itemValue;
            upgradeAmount = rand;
        } 

        if(upgradeType == Upgrade.UpgradeType.SpeedFree)
        {
            int rand = (int)UnityEngine.Random.Range(currentFloor * 2, currentFloor * 4);
            itemValue = 0;
            upgradeText = "BULLET SPD +" + rand;
            upgradeAmount = rand;
        } 


        
        // Set after the type branches so the Upgrade carries the rolled amount; an Empty type
        // leaves upgradeAmount at its inspector value.
        upgrade.amount = upgradeAmount;


        //GUN TYPE CHECK

        if(upgradeGun == Upgrade.UpgradeGun.Shotgun)
        {
            gunText = "Shotgun";
        }

        if(upgradeGun == Upgrade.UpgradeGun.Dual)
        {
            gunText = "Dual";
        }

        if(upgradeGun == Upgrade.UpgradeGun.Bouncing)
        {
            gunText = "Bouncing";
        }

        if(upgradeGun == Upgrade.UpgradeGun.FastFire)
        {
            gunText = "Fast Fire";
        }

        if(upgradeGun == Upgrade.UpgradeGun.BigBullets)
        {
            gunText = "Big Bullets";
        }


        // Missile and Empty get no label above, so gunText keeps whatever value it already had.
        itemInfo.text = gunText + " " + upgradeText;
    }

    public void ApplyUpgrades()
    {
        // Adds the rolled amount to the matching player stat; each paid type and its free twin
        // have the same effect.
        if(upgradeType == Upgrade.UpgradeType.Damage || upgradeType == Upgrade.UpgradeType.DamageFree)
        {
            playerScript.bulletDamage += upgradeAmount;
        }

        if(upgradeType == Upgrade.UpgradeType.Health || upgradeType == Upgrade.UpgradeType.HealthFree)
        {
            playerScript.MaxPlayerHealth += upgradeAmount;
        }

        if(upgradeType == Upgrade.UpgradeType.Speed || upgradeType == Upgrade.UpgradeType.SpeedFree)
        {
            playerScript.bulletSpeed += upgradeAmount;
        }
    }

   

    public void Update()
    {

        // compareItemValue mirrors itemValue every frame, so the purchase check uses the current
        // price.
        compareItemValue = itemValue;
        
        if(GetComponent<Collider2D>().IsTouching(playerCollider))
        {
            isPlayerTouching = true;
        }


        if(GetComponent<Collider2D>().IsTouching(playerCollider) == false)
        {
            isPlayerTouching = false;
        }

        // All three conditions must hold in the same frame; with too few coins the press does
        // nothing and nothing is logged.
        if(isPlayerTouching == true && Input.GetKeyDown("e")  && playerScript.coinAmount >= compareItemValue)
        {
            // isOpenSlot is read right after InventorySpaceCheck is called, so the check has to
            // run first.
            playerScript.InventorySpaceCheck();

            if(playerScript.isOpenSlot == true){

            // Coins are taken only once a slot is free; with a full inventory the item stays and
            // the player keeps their coins.
            playerScript.coinAmount = playerScript.coinAmount - compareItemValue;

            playerScript.PickupItem(upgrade);

            ApplyUpgrades();

            Debug.Log("The player has picked up a +" + upgradeAmount + " " + upgradeType + " Upgrade");
            // Destroying the item stops its Update, so one press cannot buy it twice.
            Destroy(this.gameObject);
            }

            else{
                Debug.Log("The player's inventory is full!");
            }

            
        }
    }

    /// <summary>
    /// Only collisions with the Player tag set the flag.
    /// </summary>
    public void OnCollisionEnter2D(Collision2D collision)
        {
            if (collision.gameObject.CompareTag("Player"))
            { 
                playerObject.GetComponent<PlayerScript>().isInteractableItem = true;
            }
        }
    public void OnCollisionExit2D(Collision2D collision)
        {
            // Unlike entry, exit clears the flag for any colliding object, not just the player.
            playerObject.GetComponent<PlayerScript>().isInteractableItem = false;
        }
}
