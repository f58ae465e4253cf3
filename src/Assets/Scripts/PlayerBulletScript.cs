/*
 * Drives one player bullet from spawn to removal. Start reads damage and speed from PlayerScript,
 * caps the speed, adds to the camera shake, schedules removal after LifeTime and spawns two
 * shells. Update moves the bullet along its own right axis, steers missiles toward the mouse and
 * counts down shotgun lifetime. OnTriggerEnter2D damages enemies and breakable walls and removes
 * the bullet.
 */
using UnityEngine;

public class PlayerBulletScript : MonoBehaviour
{
    public GameObject playerObject;
    public PlayerScript playerScript;
    public float BulletSpeed;
    public float LifeTime;
    public float maxBulletSpeed;
    public Vector3 direction;
    public float Distance;
    public LayerMask whatIsSolid;

    public int damage;

    public CameraShakeScript camShakeScript;

    public WeaponScript weaponScript;

    public float camShake;

    public bool isBounce;
    public bool isMissile;

    int bulletHP;

    public GameObject bulletShell;
    public Quaternion stockQuaternion;
    
    public Vector2 pointDir;

    // Start is called before the first frame update
    void Start()
    {
        camShakeScript = GameObject.Find("Main Camera").GetComponent<CameraShakeScript>();
        camShakeScript.shakeDuration += camShake;
        weaponScript = GameObject.Find("Weapon").GetComponent<WeaponScript>();

        playerObject = GameObject.Find("Player Mask");
        playerScript = playerObject.GetComponent<PlayerScript>();

        maxBulletSpeed = 30;

        damage = playerScript.bulletDamage;

        BulletSpeed = playerScript.bulletSpeed;

        // Speed is capped at 30, so a player bulletSpeed of 42 still moves the bullet at 30 units
        // per second.
        if(BulletSpeed > maxBulletSpeed)
            {
                BulletSpeed = maxBulletSpeed;
            }

        // This timer uses LifeTime as it is at Start; the shotgun countdown in Update can end the
        // bullet earlier.
        Invoke("DestroyProjectile", LifeTime);

        direction = Vector2.right;

        bulletHP = 2;

        Instantiate(bulletShell, transform.position, stockQuaternion);
        Instantiate(bulletShell, transform.position, stockQuaternion);

    }

    // Update is called once per frame
    void Update()
    {
        // Shotgun bullets lose 0.05 of LifeTime per frame, not per second, so a LifeTime of 0.5
        // ends them after ten frames whatever the frame rate.
        if(weaponScript.Shotgun == true){
            LifeTime = LifeTime - .05f;
        }

        if(LifeTime <= 0)
        {
            DestroyProjectile();
        }

        pointDir = transform.forward;

        RaycastHit2D hitInfo = Physics2D.Raycast(transform.position,transform.right,Distance,whatIsSolid);
        Debug.DrawRay(transform.position,transform.right,Color.red);

        if(isMissile == true)
        {
            // This local direction hides the field; it points from the bullet to the mouse in
            // world space and only sets the turn target.
            Vector2 direction = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;

            float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;

            Quaternion target = Quaternion.Euler(0, 0, angle);
            // Lerp by deltaTime*20 turns the bullet part of the way each frame, so missiles curve
            // toward the cursor instead of snapping.
            transform.rotation = Quaternion.Lerp(transform.rotation, target, Time.deltaTime * 20f);
        }

        
         // Translate works in local space, so moving along Vector2.right follows the bullet's
         // current rotation; this is how missile steering bends its path.
         transform.Translate(direction * BulletSpeed * Time.deltaTime);

        if(bulletHP <= 0){
            Destroy(this.gameObject);
        }

        
        
    }


    public void OnTriggerEnter2D (Collider2D hitInfo)
    {
        if(hitInfo.tag != null)
        {
        
        // Enemy hits use the damage copied from the player at spawn, so upgrades taken later do
        // not change bullets already in flight.
        if(hitInfo.CompareTag("Enemy"))
            {
                EnemyScript enemyHit = hitInfo.GetComponent<EnemyScript>();

                enemyHit.TakeDamage(damage);

                    DestroyProjectile();
            }

        // With isBounce set, walls do not remove the bullet.
        if(hitInfo.CompareTag("Wall") && !isBounce)
            {
                DestroyProjectile();
                
            }

        if(hitInfo.CompareTag("Breakable Wall"))
            {
            BreakableScript breakHit = hitInfo.GetComponent<BreakableScript>();

                breakHit.TakeDamage(damage);

                    DestroyProjectile();
            }
        
        }
    }

    private void BounceBullet()
    {
    }

    private void DestroyProjectile()
    {      
            Destroy(this.gameObject);
    }

}
