using UnityEngine;

/// <summary>
/// LifeTime is an int passed to Invoke, so bullets live for whole seconds.
/// </summary>
public class EnemyBulletScript : MonoBehaviour
{
   //when the bullet is created, it finds the player and moves forward along its facing
   public GameObject playerObject;

   public float BulletSpeed;
   //speed of projectile

   public float Distance;
   //distance to tell if in wall

   public LayerMask whatIsSolid;
   //layer of solid object

    public int damage;
    //player damage

    public int LifeTime;
    //how long until projectile destruction

    public float angle;
    //the angle that the bullet is calculated at

    public CameraShakeScript camShakeScript;
    public bool isLarge = false;
    //screen shake

    public Vector2 upRayL;
    public Vector2 downRayL;
    //used for destroying bullets on boundary

    void Start()
    {
        playerObject = GameObject.Find("Player Mask");
        //player object is found

        
        Invoke("DestroyProjectile", LifeTime);
        //substitute for apparently a script error if destroyed after bullet is deleted without using invoke

        camShakeScript = GameObject.Find("Main Camera").GetComponent<CameraShakeScript>();
        //camera shake called for when hit on player
    }
       
    void Update () {
        angle = transform.eulerAngles.z;
        //continuously updates angle, not too sure how this works but it does so that's cool

        RaycastHit2D upRay = Physics2D.Raycast(transform.position, transform.right, Distance, whatIsSolid);
        RaycastHit2D downRay = Physics2D.Raycast(transform.position, -transform.right, Distance, whatIsSolid);
        RaycastHit2D upRayW = Physics2D.Raycast(upRayL, transform.up, Distance, whatIsSolid);
        RaycastHit2D downRayW = Physics2D.Raycast(downRayL, -transform.up, Distance, whatIsSolid);
        Debug.DrawRay(transform.position, transform.right, Color.red);
        //using raycasts to detect if enemy bullet is in wall, these were patch fixes
        upRayL = transform.position;
        downRayL = transform.position;

        // The bullet moves along its local right, the facing it spawned with, at BulletSpeed units
        // per second.
        transform.Translate(Vector2.right * BulletSpeed * Time.deltaTime);
        //projectile moves, this is what's actually meaningful in term's of the projectiles function
    }
    public void OnTriggerEnter2D(Collider2D hitInfo)
    {
        // Player, Wall and Breakable Wall hits destroy the bullet; any other tag lets it pass
        // through.
        if(hitInfo.tag != null){
        if (hitInfo.CompareTag("Player"))
         {
            Debug.Log("Player has been hit");
            // Damage goes to the hit collider's PlayerScript. The shake below adds 0.075, capped
            // at 0.25, so four quick hits reach the cap.
            hitInfo.GetComponent<PlayerScript>().TakeDamage(damage);
            //calls object to player script
            camShakeScript = GameObject.Find("Main Camera").GetComponent<CameraShakeScript>();
            //also calls camera's screen shake script
            camShakeScript.shakeDuration = camShakeScript.shakeDuration + 0.075f;
            //invokes camera shake overtime, meaning it slowly gets smaller from not being repeated

            DestroyProjectile();
         }
         if (hitInfo.CompareTag("Wall"))
         {
             Debug.Log("wall has been collided with a bullet");
             DestroyProjectile();
             //destroys if hits wall
         }
         // Breakable walls only stop enemy bullets here; no damage is dealt to them.
         if (hitInfo.CompareTag("Breakable Wall"))
         {
             Debug.Log("wall has been collided with a bullet");
             DestroyProjectile();
             //also destroys if hits breakable wall
         }
        }
    }
    void DestroyProjectile()
    {
        //basic child destroy called
        Destroy(gameObject);
    }
}
