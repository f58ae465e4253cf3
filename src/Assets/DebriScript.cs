using UnityEngine;

public class DebriScript : MonoBehaviour
{
    //force value
    public Vector2 direction;
    public float force;
    //collider and rigidbody components of particle effect, used for manipulation and making it add a force, alsoo to find the player
    public Rigidbody2D rb2D;
    public Collider2D col2D;
    //rotation added
    public float rotation;
    public float rotationSpeed;
    public float rotationSpeedR;

    // Start is called before the first frame update
    void Start()
    {
        direction.x = Random.Range (-1f, 1f);
        direction.y = Random.Range (-1f, 1f);
        // x and y are picked independently in -1..1, so the push ranges from near zero up to about
        // 1.41 × force × 10.
        rb2D.AddForce (direction * force * 10);
        //rigidbody direction is generatede
        transform.rotation = Quaternion.Euler(0, 0, Random.Range(0f, 360f));
        //rotation is set during the start call
        rotationSpeedR = Random.Range(rotationSpeed, -rotationSpeed);
        //rotations set forward or backward, if the numbers are about one it will multiply by other randomly generated number
        transform.position = new Vector3(transform.position.x, transform.position.y, 3.15f);
        //position moved up

        if(rotationSpeedR < 1f && rotationSpeedR > -1f){
            // A spin below 1 in magnitude is scaled by |rotationSpeed|. For example, 0.5 with
            // rotationSpeed 4 becomes 2.
            rotationSpeedR = rotationSpeedR * Mathf.Abs(rotationSpeed);
        }
    }

    public void Update()
    {
        	
		if(rotationSpeedR > 0){
            // Each frame the spin moves 0.01 toward zero, so the debris slows to a stop.
            rotationSpeedR -= 0.01f;
			rotation += rotationSpeedR;
        // Resetting past ±360 keeps the value small; Euler treats 360 and 0 alike.
        if (rotation > 360){ 
            rotation = 0; }
		}
        //if's act as a rotation speed dampener
		if(rotationSpeedR < 0){
            rotationSpeedR += 0.01f;
			rotation += rotationSpeedR;
        if (rotation < -360){ 
            rotation = 0; }
		}

		transform.rotation = Quaternion.Euler(0,0,rotation);

        // Reapplied every frame through a name lookup. It needs an object named Player Mask with a
        // Collider2D.
        Physics2D.IgnoreCollision(GameObject.Find("Player Mask").GetComponent<Collider2D>(), col2D);
        //makes it so the player collider doesnt collide with debris because i cant set the collider masks
    }
}
