/*
 * Runs the player character: keyboard movement and dodge rolls in the physics step, health, coins,
 * a small item inventory and the interaction prompts. FixedUpdate reads WASD and Space and calls
 * one move method and one roll method for each held key, plus a diagonal pair when two keys
 * combine. Each roll starts the StopRoll coroutine, whose isRolling and canRoll flags gate both
 * further rolls and TakeDamage. Update clamps health, switches the prompts, ends the game at zero
 * health and tracks the nearest tagged bullet for knockbackAngle. Picked-up items fill the first
 * empty slot, and DiscardItem subtracts their bonuses and clears the matching weapon flags on
 * weaponScript.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerScript : MonoBehaviour
{

    //Create the rigid body object
    public Rigidbody2D PlayerRigidbody;
    //Set the player position and velocity.
    public Vector2 PlayerPositionV2;
    /// <summary>
    /// These are copied from the rigidbody at the start of every FixedUpdate, before this step's
    /// movement, so they hold the velocity left by the previous physics step.
    /// </summary>
    public float PlayerVelocityX, PlayerVelocityY;
    //Set the players health
    public float PlayerHealth;
    //set base bools.
    public bool isInteractable, isInteractableShop, isInteractableItem; 
    //Set the E prompts
    public TextMesh eText, eText2;
    //init coin amount
    public float coinAmount;
    //init bool for inv. space
    public bool isOpenSlot;
    //items
    public Text upgradeStats;
    public string slot0Stats;
    public string slot1Stats;
    public string slot2Stats;
    public string slot3Stats;
    public string slot4Stats;
    public string slot5Stats;

    public int slot0Type;
    public int slot0Amount;
    /// <summary>
    /// Holds three slots, each null when empty. PickupItem fills the first null slot and
    /// DiscardItem clears one by index. InventorySpaceCheck also accepts arrays of four or five
    /// slots.
    /// </summary>
    public Upgrade[] inventoryArray = new Upgrade[3] { null, null, null };



    //stats value 
    public float MaxPlayerHealth;
    /// <summary>
    /// Measured in world units per second along each axis, since movement multiplies it by
    /// Time.fixedDeltaTime. With 5 and a 0.02 s step, a held key moves 0.1 units per physics step.
    /// PlayerRollMulti scales it during a roll, so 3 gives 0.3 units.
    /// </summary>
    public float PlayerMoveSpeed;
    public float PlayerRollMulti;
    /// <summary>
    /// Start resets bulletDamage to 1 and bulletSpeed to 20, replacing any inspector values, and
    /// DiscardItem subtracts upgrade amounts from them.
    /// </summary>
    public int bulletDamage;
    public int bulletSpeed;
    public int currentFloor;

    //wep script
    public WeaponScript weaponScript;
    public Camera MainView;
    public Camera MiniMapView;
    public CameraShakeScript camShakeScript;
    /// <summary>
    /// isRolling is true during the 0.5 s roll window and makes TakeDamage ignore hits; while
    /// canRoll is false, no new roll can start.
    /// </summary>
    public bool isRolling, canRoll;
    public bool isMoving;
    public Animator playerAnim;
    public GameObject closestBullet;
    /// <summary>
    /// Holds the rotation toward the nearest bullet. Update refreshes it while a bullet exists, and
    /// it keeps its last value when none is found.
    /// </summary>
    public Quaternion knockbackAngle;

    //game end stuff
    public bool gameEnd;
    public bool movementEnabled;
    public TextMesh gameEndText;
    public void Awake()
    {
        // Keeps the player object alive across scene loads, so inventory, coins and stats carry
        // over.
        DontDestroyOnLoad(gameObject);
        // A value of 0 counts as unset and becomes floor 1; any nonzero inspector value is kept.
        if (currentFloor == 0)
        {
            currentFloor = 1;
        }
        movementEnabled = true;

    }
    public void Start()
    {
        //Get the components in the objects
        PlayerRigidbody = GetComponent<Rigidbody2D>();
        // Health starts full, so MaxPlayerHealth must be set before play; with 0, the death check
        // in Update ends the game on the first frame.
        PlayerHealth = MaxPlayerHealth;
        inventoryArray[0] = null;
        inventoryArray[1] = null;
        inventoryArray[2] = null;
        Debug.Log("///////////////////");
        Debug.Log(inventoryArray[0]);
        Debug.Log(inventoryArray[1]);
        Debug.Log(inventoryArray[2]);
        bulletDamage = 1;
        bulletSpeed = 20;
        // GameObject.Find returns null when no object has this exact name, and the GetComponent
        // call would then throw.
        camShakeScript = GameObject.Find("Main Camera").GetComponent<CameraShakeScript>();
        isRolling = false;
        canRoll = true;


    }

    //Physics Update
    public void FixedUpdate()
    {
        //Update The Player Velocity
        PlayerVelocityX = PlayerRigidbody.velocity.x;
        PlayerVelocityY = PlayerRigidbody.velocity.y;

        //Check and control the movment.

        if(movementEnabled)
        { 
        // Each held key calls its own move and roll, and the combined checks below run as well.
        // With W and D held, moveUp, moveRight and moveUpRight all run in the same step. Nothing
        // moves while movementEnabled is false, as after death.
        if(Input.GetKey(KeyCode.W))
        {
            moveUp();
                rollUp();
                isMoving = true;
        }
        if(Input.GetKey(KeyCode.S))
        {
            moveDown();
                rollDown();
                isMoving = true;
        }
        if(Input.GetKey(KeyCode.D))
        {
            moveRight();
                rollRight();
                isMoving = true;
        }
        if(Input.GetKey(KeyCode.A))
        {
            moveLeft();
                rollLeft();
                isMoving = true;
        }
        if(Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D))
        {
            moveUpRight();
                rollUpRight();
                isMoving = true;
        }
        if(Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A))
        {
            moveUpLeft();
                rollUpLeft();
                isMoving = true;
        }
        if(Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D))
        {
            moveDownRight();
                rollDownRight();
                isMoving = true;
        }
        if(Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A))
        {
            moveDownLeft();
                rollDownLeft();
                isMoving = true;
        }
        }
    }

    
        //Movement code
        public void moveRight()
    { 
       PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(1, 0) * Time.fixedDeltaTime * PlayerMoveSpeed);
    }
    public void moveLeft()
    { 
       PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(-1, 0) * Time.fixedDeltaTime * PlayerMoveSpeed);
    }
    public void moveUp()
    { 
        PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(0, 1) * Time.fixedDeltaTime * PlayerMoveSpeed);
        
    }
    public void moveUpRight()
    {
       // The diagonal vector is not normalised, so this step is about 1.41 times a single-axis
       // step: 0.1 becomes roughly 0.14 units at speed 5.
       PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(1, 1) * Time.fixedDeltaTime * PlayerMoveSpeed);
        
    }
    public void moveUpLeft()
    {
       PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(-1, 1) * Time.fixedDeltaTime * PlayerMoveSpeed);
        
    }
    public void moveDown()
    { 
        PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(0, -1) * Time.fixedDeltaTime * PlayerMoveSpeed);
        
    }
    public void moveDownRight()
    {
       PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(1, -1) * Time.fixedDeltaTime * PlayerMoveSpeed);
        
    }
    public void moveDownLeft()
    {
       PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(-1, -1) * Time.fixedDeltaTime * PlayerMoveSpeed);
        
    }

    //Roll code!
    public void rollUp()
        {
        // Each roll method acts only while Space is held and canRoll is true. It adds a step of
        // PlayerMoveSpeed * PlayerRollMulti in its direction on top of the normal move and starts
        // StopRoll.
        if (Input.GetKey(KeyCode.Space)&& canRoll == true)
        { 
        PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(0, 1) * Time.fixedDeltaTime * (PlayerMoveSpeed * PlayerRollMulti));
                StartCoroutine(StopRoll());
        }
    }
    public void rollUpRight()
        {
        if(Input.GetKey(KeyCode.Space) && canRoll == true)
        {
                PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(1, 1) * Time.fixedDeltaTime * (PlayerMoveSpeed * PlayerRollMulti));
                StartCoroutine(StopRoll());
        }
        
    }
    public void rollUpLeft()
        {
        if(Input.GetKey(KeyCode.Space) && canRoll == true)
        {
                PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(-1, 1) * Time.fixedDeltaTime * (PlayerMoveSpeed * PlayerRollMulti));
                StartCoroutine(StopRoll());
        }
        
    }
    public void rollDown()
        {
       if (Input.GetKey(KeyCode.Space) && canRoll == true)
        {
                PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(0, -1) * Time.fixedDeltaTime * (PlayerMoveSpeed * PlayerRollMulti));
                StartCoroutine(StopRoll());
        }
        
    }
    public void rollDownRight()
        {
        if (Input.GetKey(KeyCode.Space) && canRoll == true)
        {
                PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(1, -1) * Time.fixedDeltaTime * (PlayerMoveSpeed * PlayerRollMulti));
                StartCoroutine(StopRoll());
        }
        
    }
    public void rollDownLeft()
        {
        if (Input.GetKey(KeyCode.Space) && canRoll == true)
        {
                PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(-1, -1) * Time.fixedDeltaTime * (PlayerMoveSpeed * PlayerRollMulti));
                StartCoroutine(StopRoll());
        }
        
    }
    public void rollLeft()
        {
        if (Input.GetKey(KeyCode.Space) && canRoll == true)
        {
                PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(-1, 0) * Time.fixedDeltaTime * (PlayerMoveSpeed * PlayerRollMulti));
                StartCoroutine(StopRoll());
        }
        
    }
    public void rollRight()
        {
        if (Input.GetKey(KeyCode.Space) && canRoll == true)
        {
                PlayerRigidbody.MovePosition(PlayerRigidbody.position + new Vector2(1, 0) * Time.fixedDeltaTime * (PlayerMoveSpeed * PlayerRollMulti));
                StartCoroutine(StopRoll());
          }
        
    }

    /// <summary>
    /// From a roll's start, the animation plays and isRolling stays true for 0.5 s. Then isRolling
    /// clears, canRoll drops and movement is re-enabled. After two more 0.5 s waits canRoll
    /// returns, so the next roll can begin 1.5 s after the first. Because canRoll stays true during
    /// the first 0.5 s, holding Space starts one coroutine per physics step.
    /// </summary>
    IEnumerator StopRoll()
    {
        playerAnim.Play("playerRoll");
        isRolling = true;
        yield return new WaitForSeconds(.5f);
        isRolling = false;
        canRoll = false;
        movementEnabled = true;
        yield return new WaitForSeconds(.5f);
        yield return new WaitForSeconds(.5f);
        canRoll = true;


    }

    //Every Update...
    public void Update()
    {
        if(Input.GetKeyDown(KeyCode.I))
        {
            DebugInventory();
        }

        // Health is clamped once per frame, so RestoreHealth can overshoot until the next Update:
        // 8 + 5 with a max of 10 becomes 10. The same clamp applies after DiscardItem lowers
        // MaxPlayerHealth.
        if(PlayerHealth > MaxPlayerHealth)
        {
            PlayerHealth = MaxPlayerHealth;
        }


        //These control the interact feature, used for floor teleports & Shops
        if (isInteractableShop == true)
        {
            isInteractable = true;
        }
        else
        {
            isInteractable = false;
        }
        // isInteractable is overwritten every frame to match isInteractableShop, so setting it
        // elsewhere has no lasting effect. It shows eText2, and isInteractableItem shows eText.
        eText.GetComponent<Renderer>().enabled = isInteractableItem;
        eText2.GetComponent<Renderer>().enabled = isInteractable;

        //Die
        if (PlayerHealth <= 0)
        {
            // Death is checked every frame and only sets these flags and shows gameEndText;
            // nothing here clears them again.
            gameEnd = true;
            movementEnabled = false;

            gameEndText.GetComponent<Renderer>().enabled = true;
        }
        //knockback direction
        FindClosestBullet();
        if (closestBullet != null)
        {
            GetKnockbackAngle();
            Debug.DrawLine(transform.position, closestBullet.transform.position);
        }
    }

    //General functions for the player

    //Take Damage
    public void TakeDamage( float damage)
    {
        // Hits during the roll window are ignored entirely, not reduced.
        if (isRolling == false)
        {
            PlayerHealth -= damage;
        }
    }
    //Coin Gain
    public void CoinGain(float value)
    {
        coinAmount += value;
    }

    //checks for open slots.
    public void InventorySpaceCheck()
    {
        // Only lengths 3, 4 and 5 are handled; for any other length isOpenSlot keeps its previous
        // value.
        if(inventoryArray.Length == 3)
        {
            if(inventoryArray[0] == null || inventoryArray[1] == null ||inventoryArray[2] == null)
            {
                isOpenSlot = true;
            }
            else
            {
                isOpenSlot = false;
            }
        }
        if (inventoryArray.Length == 4)
        {
            if (inventoryArray[0] == null || inventoryArray[1] == null || inventoryArray[2] == null || inventoryArray[3] == null)
            {
                isOpenSlot = true;
            }
            else
            {
                isOpenSlot = false;
            }
        }
        if (inventoryArray.Length == 5)
        {
            if (inventoryArray[0] == null || inventoryArray[1] == null || inventoryArray[2] == null || inventoryArray[3] == null || inventoryArray[4] == null)
            {
                isOpenSlot = true;
            }
            else
            {
                isOpenSlot = false;
            }
        }
    }

    //picks up item and puts it in inv
    public void PickupItem(Upgrade type)
    {
        int inventoryLength = inventoryArray.Length; 
        // The loop stops at the first empty slot, so one pickup fills one slot. With every slot
        // full, the item is not stored and nothing reports it.
        for(int i = 0; i <= inventoryLength - 1; i++)
        {
            if(inventoryArray[i] == null)
            {
                inventoryArray[i] = type;
                break;
            }
        }


    }
    

    //debug, prints inv to console
    public void DebugInventory()
    {
        // Only indices 0 to 2 are logged, whatever the array length.
        Debug.Log("///////////////////");
        Debug.Log(inventoryArray[0]);
        Debug.Log(inventoryArray[1]);
        Debug.Log(inventoryArray[2]);
    }

    public void PickupExpansion()
    {

    }

    //decription says it all.
    public void DiscardItem(int slot)
    {
        // The item's bonus is reversed before the slot is emptied. Damage items subtract from
        // bulletDamage, health items from MaxPlayerHealth and speed items from bulletSpeed. Gun
        // items clear the matching flag on weaponScript, and type and gun are checked separately.
        // An index outside the array throws IndexOutOfRangeException.
        if (inventoryArray[slot] != null)
        {
            if (inventoryArray[slot].type == Upgrade.UpgradeType.Damage ||inventoryArray[slot].type == Upgrade.UpgradeType.DamageFree)
            {
                bulletDamage -= inventoryArray[slot].amount;
            }
            if (inventoryArray[slot].type == Upgrade.UpgradeType.Health || inventoryArray[slot].type == Upgrade.UpgradeType.HealthFree)
            {
                MaxPlayerHealth -= inventoryArray[slot].amount;
            }
            if (inventoryArray[slot].type == Upgrade.UpgradeType.Speed || inventoryArray[slot].type == Upgrade.UpgradeType.SpeedFree)
            {
                bulletSpeed -= inventoryArray[slot].amount;
            }
            if (inventoryArray[slot].gun == Upgrade.UpgradeGun.Shotgun)
            {
                Debug.Log("Remove Shotgun");
                weaponScript.Shotgun = false;
            }
            if (inventoryArray[slot].gun == Upgrade.UpgradeGun.Dual)
            {
                Debug.Log("Remove Dual");
                weaponScript.Dual = false;
            }
            if (inventoryArray[slot].gun == Upgrade.UpgradeGun.Bouncing)
            {
                Debug.Log("Remove Bouncing");
                weaponScript.Bouncing = false;
            }
            if (inventoryArray[slot].gun == Upgrade.UpgradeGun.FastFire)
            {
                Debug.Log("Remove FastFire");
                weaponScript.FastFire = false;
            }
            

            inventoryArray[slot] = null;


        }
    }

    //used for item healths
    public void RestoreHealth( float amount)
    {
        PlayerHealth +=  amount;
    }

    public void OptionCheckSlot(int slot, GameObject specificWeapon)
    {
        // Each SpecificWeaponScript calls this every frame for its own slot. An empty slot clears
        // Shotgun and Missile. A filled slot only sets the flag for its gun and never clears the
        // other, so flags reset only once the slot empties.
        if(inventoryArray[slot] == null)
        {
            specificWeapon.GetComponent<SpecificWeaponScript>().Shotgun = false;
            specificWeapon.GetComponent<SpecificWeaponScript>().Missile = false;

        }


        if (inventoryArray[slot] != null)
        {
            if (inventoryArray[slot].gun == Upgrade.UpgradeGun.Shotgun)
            {
                specificWeapon.GetComponent<SpecificWeaponScript>().Shotgun = true;
            }

            if (inventoryArray[slot].gun == Upgrade.UpgradeGun.Missile)
            {
                specificWeapon.GetComponent<SpecificWeaponScript>().Missile = true;
            }
        }
    }
    public GameObject FindClosestBullet()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Bullet");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos)
        {
            Vector3 diff = go.transform.position - position;
            // Squared distances order bullets the same way as real distances without a square
            // root: offsets (3,4) and (1,1) give 25 and 2, so the second wins. With no tagged
            // bullets, closest stays null.
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;
            }
        }
        closestBullet = closest;
        return closest;

    }
    public void GetKnockbackAngle()
    {

        Vector2 posDiff = closestBullet.transform.position - transform.position;
        // Atan2 gives the bullet's direction in degrees, so a bullet straight above yields 90.
        float angle = Mathf.Atan2(posDiff.y, posDiff.x) * Mathf.Rad2Deg;
        // The angle is negated, so a bullet at 90 degrees gives a target of -90 about z.
        Quaternion target = Quaternion.Euler(0, 0, angle * -1);

        // The blend starts from the player's current rotation, not the previous knockbackAngle, by
        // deltaTime * 20 (about 0.33 at 60 frames per second), so each frame gives a partial turn
        // toward the target.
        knockbackAngle = Quaternion.Lerp(transform.rotation,target,Time.deltaTime*20);
    }
}
