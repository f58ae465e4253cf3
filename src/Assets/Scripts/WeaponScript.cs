/*
 * Aims the player's main gun and chooses its bullet prefab from the item flags. FixedUpdate turns
 * shotStart toward the mouse in world space, except while the active scene is the one named Main
 * Menu. It also resets UseBullet to the plain bullet while isBasicBullet holds. Fire spawns
 * bullets according to Shotgun, Dual, Bouncing and BigBullets, and turns isBasicShot and
 * isBasicBullet off once those items apply.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WeaponScript : MonoBehaviour
{

    public GameObject PlayerBullet, PlayerBulletBounce, PlayerBulletLarge, PlayerBulletBounceLarge, UseBullet;
    public GameObject optionOne, optionTwo;
    public Transform shotStart;
    public float offset;

    public Scene mainMenu, activeScene;

    //items
    public bool Shotgun;
    public bool Dual;
    public bool Bouncing;
    public bool FastFire;
    public bool BigBullets;

    public bool isBasicShot;
    public bool isBasicBullet;

    public float waitTime;
    public float fireTime;


    void Start()
    {
        isBasicShot = true;
        isBasicBullet = true;
        mainMenu = SceneManager.GetSceneByName("Main Menu");
    }
    void FixedUpdate()
    {
        activeScene = SceneManager.GetActiveScene();
        if (activeScene != mainMenu)
        {
            // The mouse position is converted to world space and the Atan2 angle is taken from
            // this object's position, so a cursor straight to the right gives 0 degrees.
            Vector2 posDiff = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
            float angle = Mathf.Atan2(posDiff.y, posDiff.x) * Mathf.Rad2Deg;
            shotStart.rotation = Quaternion.Euler(0, 0, angle);
        }
        if(isBasicBullet)
        {
            UseBullet = PlayerBullet;
        }
    }



    void Fire()
    {
        // After Shotgun has fired, isBasicShot stays false, so later calls skip the single plain
        // shot.
        if (isBasicShot == true)
        {
            BasicFire();
        }
        if(Shotgun == true)
        {
            isBasicShot = false;
            Instantiate(UseBullet, shotStart.position, shotStart.transform.rotation * Quaternion.Euler(0,0,Random.Range(-10f, 10f)));
            Instantiate(UseBullet, shotStart.position, shotStart.transform.rotation * Quaternion.Euler(0, 0, Random.Range(10f,40f)));
            Instantiate(UseBullet, shotStart.position, shotStart.transform.rotation * Quaternion.Euler(0, 0, Random.Range(-10f,-40f)));
        }
        // The prefab chosen here applies from the next shot, since this call's bullets were
        // already spawned above. Bouncing with BigBullets gives PlayerBulletBounceLarge; either
        // one alone gives its own prefab.
        if(Bouncing == true)
        {
            isBasicBullet = false;
            if (BigBullets == false)
            {
                UseBullet = PlayerBulletBounce;
            }
        }
        if(BigBullets == true)
        {
            isBasicBullet=false;
            UseBullet = PlayerBulletLarge;
            if(Bouncing == true)
            {
                UseBullet = PlayerBulletBounceLarge;

            }
        }
        // Dual adds three plain bullets at 0 and at plus or minus 20 degrees, but only together
        // with Shotgun.
        if(Dual == true && Shotgun == true)
        {
            Instantiate(PlayerBullet, shotStart.position, shotStart.transform.rotation);
            Instantiate(PlayerBullet, shotStart.position, shotStart.transform.rotation * Quaternion.Euler(0,0,20f));
            Instantiate(PlayerBullet, shotStart.position, shotStart.transform.rotation * Quaternion.Euler(0, 0, -20f));
            isBasicShot = false;

        }

    }

    void BasicFire()
    {
        Instantiate(UseBullet, shotStart.position, shotStart.transform.rotation);


    }

}
