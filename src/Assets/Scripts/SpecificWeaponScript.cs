/*
 * Fires one option weapon that is tied to an inventory slot. Start finds the player's PlayerScript
 * through the object named Player Mask. Update has that script sync this object's Shotgun and
 * Missile flags from slot checkSlot. FixedUpdate counts physics steps, fires while the left mouse
 * button is held once waitTime is reached, and recomputes hasUpgrade from the flags.
 */
using UnityEngine;

public class SpecificWeaponScript : MonoBehaviour
{


    public Upgrade.UpgradeType upgradeType;
    public Upgrade.UpgradeGun upgradeGun;
    public int upgradeAmount;


    public GameObject playerObject;
    public PlayerScript playerScript;
    public WeaponScript weaponScript;

    public int checkSlot;
    public string optionName;

    public int fireTime;
    public int waitTime;
    public bool canFire;
    public GameObject UseBullet;
    public GameObject PlayerBullet;
    public GameObject PlayerMissile;
    public Transform shotStart;
    public GameObject self;
    public bool hasUpgrade;

    public bool Shotgun;
    public bool Dual;
    public bool Bouncing;
    public bool FastFire;
    public bool BigBullets;
    public bool Missile;


    public void Start()
    {
        playerScript = GameObject.Find("Player Mask").GetComponent<PlayerScript>();
        
    }


    public void Update()
    {
        /// <summary>
        /// Check of the gun has an upgrade. Necessary for specific weapon code to run.
        /// </summary>
        playerScript.OptionCheckSlot(checkSlot, self);
        
    }

    void FixedUpdate()
    {
        /// <summary>
        /// Basic fire.
        /// </summary>
        fireTime++;
        // fireTime counts physics steps, so waitTime is a step count: with 10 and a 0.02 s fixed
        // step, a held button fires every 0.2 s. The counter keeps rising while the button is up,
        // so the first click after a pause fires at once.
        if(fireTime >= waitTime)
        {
            canFire = true;
            if(Input.GetMouseButton(0) && canFire == true)
            {
                Debug.Log("Fired");
                fireTime = 0;
                canFire = false;
                Fire();

            }

        }
        // hasUpgrade is updated after Fire in the same step, so Fire sees the previous step's
        // value.
        if(Shotgun == true || Dual == true || Bouncing == true || FastFire == true || BigBullets == true || Missile == true)
        {
            hasUpgrade = true;
        }
        else
        {
            hasUpgrade = false;
        }
    }

    void Fire()
    {
        /// <summary>
        /// Shoots bullets depending on the upgrades.
        /// </summary>
        if (optionName == "center" && hasUpgrade == false)
        {
            // Only the option named center fires a plain bullet, and only when it has no upgrade;
            // a missile and a shotgun burst can both fire in one call.
            Instantiate(UseBullet, shotStart.position, shotStart.transform.rotation);
        }
        if(Missile == true)
        {
            Instantiate(PlayerMissile, shotStart.position, shotStart.transform.rotation);
        }
        if(Shotgun == true)
        {
            // The burst is three bullets: one within 10 degrees of the aim and one rotated 10 to
            // 40 degrees to each side.
            Instantiate(PlayerBullet, shotStart.position, shotStart.transform.rotation * Quaternion.Euler(0,0,Random.Range(-10f, 10f)));
            Instantiate(PlayerBullet, shotStart.position, shotStart.transform.rotation * Quaternion.Euler(0, 0, Random.Range(10f,40f)));
            Instantiate(PlayerBullet, shotStart.position, shotStart.transform.rotation * Quaternion.Euler(0, 0, Random.Range(-10f,-40f)));
            Debug.Log("hotty shotty");

        }
    }
}
