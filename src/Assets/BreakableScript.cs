using UnityEngine;

public class BreakableScript : MonoBehaviour
{
    //hp for the breakable wall
    public int HP;
    //debris object for when it is destroyed
    public GameObject debris;
    //these are the positions and rotation that are used in generating the debris, and setting it as the source of the particle effect
    public Vector3 currentPos;
    public Quaternion debrisRotation;
    //renderer
    public SpriteRenderer spriteRenderer;
    //whether or not it should break when a projectile hits it
    public bool instaBreak = false;

    public float radius = 5.0F;
    public float power = 10.0F;

    //updates visually, and destroys if need be
    private void Update()
    {
        // Walls with instaBreak skip HP entirely and break only through the trigger below.
        if(instaBreak == false){
        currentPos = transform.position;

        // The tint darkens as HP falls: 0.9 grey at 3 or more, 0.7 at 2, 0.6 at 1.
        if (HP >= 3){
            spriteRenderer.color = new Color(0.9f, 0.9f, 0.9f);
            //this is actually poor practice, should be using unity effect render systems
        }

        if (HP == 2){
            spriteRenderer.color = new Color(0.7f, 0.7f, 0.7f);
        }

        if (HP == 1){
            spriteRenderer.color = new Color(0.6f, 0.6f, 0.6f);
        }

        // Below 1 HP the wall is replaced by four debris pieces, all at the same position and
        // rotation.
        if(HP < 1){
        Instantiate (debris, currentPos, debrisRotation);
        Instantiate (debris, currentPos, debrisRotation);
        Instantiate (debris, currentPos, debrisRotation);
        Instantiate (debris, currentPos, debrisRotation);
        Destroy(gameObject);
        }
        //destroys below 1, and has 4 debris generated on its position
        }
        
    }
    /// <summary>
    /// Damage is not clamped, so HP can go negative; Update still destroys the wall because it
    /// checks below 1.
    /// </summary>
    public void TakeDamage(int damage){
        HP = HP - damage;
    }
    public void OnTriggerEnter2D(Collider2D hitInfo)
    {
        if(instaBreak == true){
            // Any collider entering the trigger breaks an instaBreak wall, whatever its tag.
            if(hitInfo.tag != null){
         
                currentPos = transform.position;
            Instantiate (debris, currentPos, debrisRotation);
            Instantiate (debris, currentPos, debrisRotation);
            Instantiate (debris, currentPos, debrisRotation);
            Instantiate (debris, currentPos, debrisRotation);
            Destroy(gameObject);
            }
        }
    }
}
