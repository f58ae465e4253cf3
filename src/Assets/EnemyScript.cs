using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One component drives all four enemy types. enemyType picks the starting HP and which coroutine
/// state machine runs.
/// </summary>
public class EnemyScript : MonoBehaviour
{
    //THINGS THAT ALL ENEMIES NEED:
    //PROGRAMMED STATE MACHINES
    //RANDOMIZED STATE MACHINE TRANSITIONS
     //RANDOM WALK FUNCTION FOR MOVEMENT
    //DIFFERING MOVEMENT SPEEDS
    //SEEKING THE PLAYER ONCE IN RANGE
    //SHOOTING FUNCTION
    //TAKE DAMAGE FUNCTION

    public int health;
    //hit points
    public GameObject playerObject;
    //the player object is put in here
    public bool isAIActive;
    public int AIState;
    public bool stateChosen = false;
    //checks whether or not the state is chosen
    public bool AIStateRunning = false;
    //checks whether the state is running
    public bool movementAngleChosen = false;
    //checks whether the angle is chosen
    public float movementAngle;
    //the angle of movement
    public bool behaviorRun;
    //whether or not the behavior is running
    public float movementSpeed;
    //the speed of the assigned enemy
    public GameObject EnemyBullet;
    public GameObject EnemyBulletLarge;
    public GameObject EnemyBulletSniper;
    //what the enemy bullets they fires are
    public GameObject GoldCoin;
    public GameObject SilverCoin;
    //these are the things that the enemy generates when it dies
    public bool isPlayerClose;
    public bool isPlayerVis;
    //are used in the players vision for the sniper and it 
    public float playerDistance;
    //used for the enemy type and viz for the sniper as the beam detection range
    public float checkDistance;
    //used with check distance

    public LineRenderer sniperSightRender;
    //used for the sniper type
    public Color startColor;
    public Color endColor;
    public float lineWidth;
    public float maxLineWidth;
    //used for Draw Line

    public enum EnemyType { basic = 1, tank = 2, sniper = 3, jumper = 4}
    //the different types of enemies

    public EnemyType enemyType;
    //these are the functions for the different types, which when one is running,
    //the other should not have anyway to execute it's individual behaviors

    public PlayerScript playerScript;

    public Rigidbody2D EnemyRigidbody;
    //the rigidbody component the enemy has

    public const int MOVEA = 1;
    public const int MOVEB = 2;
    public const int SHOOT = 3;
    //the different potential numbers for the basic states


    //HP UI Stuff
    public int HP;
    public int MAXHP;
    public int currentFloor;
    public TextMesh HPTEXT;
    public string HPSTRING;

    public void Start() //the different states are assigned depending on which type it is and the behavior is activated
    {
        AIState = 0;
        stateChosen = false;
        AIStateRunning = false;
        behaviorRun = true;
        // The coroutine runs up to its first yield right here, before playerObject is found. The
        // basic type's first step is movement only, and the others wait first.
        activateBehavior();
        playerObject = GameObject.Find("Player Mask");
        playerScript = playerObject.GetComponent<PlayerScript>();
        // HP scales with the floor. On floor 3 a basic has 9, a tank 30, a sniper 6 and a jumper
        // 12. On floor 0 HP is 0, so the enemy dies in its first Update.
        currentFloor = playerScript.currentFloor;
        
        
        if(enemyType == EnemyType.basic){
            HP = currentFloor * 3;
        }
        if(enemyType == EnemyType.tank){
            HP = currentFloor * 10;
        }
        if(enemyType == EnemyType.sniper){
            HP = currentFloor * 2;
        }
        if(enemyType == EnemyType.jumper){
            HP = currentFloor * 4;
        }
        //the hp of all enemies are changed depending on floor as to increase difficulty
        MAXHP = HP;
        health = HP;

      

        
    }

    public void Update() //this is what updates everything, a lot of this shit can be removed
    {
        // health is what damage changes; HP only mirrors it for the label.
        HP = health;
        HPSTRING = "HP: " + HP + " / " +  MAXHP;
        HPTEXT.text = HPSTRING;
        playerDistance = Vector3.Distance(playerObject.transform.position, transform.position);
        //caluculates distance
        
         //basic processes for AI rotation towards the player
         Vector2 direction;
         float angle;
         Quaternion rotation;
         direction = playerObject.transform.position - transform.position;
         angle = Mathf.Atan2(direction.y,direction.x) * Mathf.Rad2Deg ;
         rotation = Quaternion.Euler(0,0,angle);
         transform.rotation = Quaternion.Slerp(transform.rotation,rotation, Time.deltaTime * 10);


        // checkDistance gates shooting for the basic and tank types and the rush for jumpers.
        // Snipers use line of sight instead.
        if(playerDistance < checkDistance){
            Debug.Log("Player is within distance"); 
            isPlayerClose = true;
        }
        //if the player is within check distance, it returns true

        else{
            isPlayerClose = false;
        }
        //otherwise it returns false

        int layerMask = LayerMask.GetMask("Environment");

        // Only the Environment layer blocks the line. No hit means a clear line of sight.
        if(Physics2D.Linecast(transform.position, playerObject.transform.position, layerMask) == false){
            Debug.Log("linecast has hit");
            isPlayerVis = true;
        }
        //linecast integration, if it's not colliding with anything, the player is visible
        else{
            isPlayerVis = false;
        }

        // Integer Random.Range excludes the max, so rand is 1 or 2, an even chance of gold or
        // silver.
        if(health <= 0){
            //when this enemy dies it generates a gold or silver coin
            int rand = Random.Range(1,3);
            //pseudo random number generation
            if(rand == 1){
                Instantiate(GoldCoin, transform.position, transform.rotation);
                //spawns coin
            }
            if(rand == 2){
                Instantiate(SilverCoin, transform.position, transform.rotation);
            }
            // Destroy takes effect at the end of the frame, so the rest of this Update still runs.
            Destroy(gameObject);
            //kills itself if hp is less than or 0, should never be less than though unless you code fluctuating health for some reason
        }

        DrawLine();

        // The sight line thickens by 0.0005 per frame up to maxLineWidth, about 0.03 per second at
        // 60 fps. SniperShoot resets it, so the line swells as a warning before each shot.
        if(lineWidth < maxLineWidth){
            lineWidth += 0.0005f;
        }
        //used for sniper telegraphing
    }
    public void TakeDamage(int damage){
        health -= damage;
        //reduces enemy health by damage
    }
    public void activateBehavior() //used to start the coroutine and activate the behavior, mainly implemented to make sure 
                                    //there is not repeated boss particle systems and stuff
    {
        // isAIActive stops a second call from starting another coroutine for the same enemy.
        if(isAIActive == false){

            if(enemyType ==  EnemyType.basic){
                
            
            StartCoroutine(BasicBehavior());

            isAIActive = true;
            //makes it so the basic enemy is active
            }

            if(enemyType == EnemyType.tank){

            StartCoroutine(TankBehavior());

            isAIActive = true;
             //makes it so the tank enemy is active
            }

            if(enemyType == EnemyType.sniper){

            StartCoroutine(SniperBehavior());

             isAIActive = true;
             //makes it so the sniper enemy is active

            }

            if(enemyType == EnemyType.jumper){

            StartCoroutine(JumperBehavior());

            isAIActive = true;
            //makes it so the jumper enemy is active
            }
        }
    }
    IEnumerator BasicBehavior() //the behavior for the normal enemy, this is the state machine, runs as long as the enemy is alive
    {
        // One loop is: move A, pause, stop and shoot, pause, move B, pause, stop and shoot. Each
        // pause is 0.3 to 0.7 seconds. AIState wraps to 1 once it reaches 4.
        while(behaviorRun == true){
           //states are read, then the corresponding behavior happens
            if(AIState >= 4){
                AIState = 1;
            }
            
            AIStateRunning = true;
            movementAngleChosen = false;

            ActionMovementA();
            //the movement actions for the basic enemy are assigned to a random angle

            yield return new WaitForSeconds(Random.Range(0.3f,0.7f));
            // The enemy halts before firing, so it stands still for the pause after each shot.
            EnemyRigidbody.velocity = Vector3.zero;
            // It fires only while the player is within checkDistance; otherwise the shot and its
            // state step are skipped.
            ActionShoot();
            //a brief pause, then the enemy tries to shoot towards the player

            yield return new WaitForSeconds(Random.Range(0.3f,0.7f));
            AIStateRunning = true;
            movementAngleChosen = false;

            ActionMovementB();
            //a different movement angle is chosen

            yield return new WaitForSeconds(Random.Range(0.3f,0.7f));
            EnemyRigidbody.velocity = Vector3.zero;
            ActionShoot();
            //then it tries to shoot at the player again
        }
    }

    public void ActionMovementA() //sub-behaviors to the basic behavior
    {
       // Callers reset movementAngleChosen and this method leaves it false, so a new angle is
       // always picked.
       if(movementAngleChosen == false){
           // Euler z rotates up counter-clockwise. 0 to 180 degrees sends the enemy up, left or
           // down, never right; for example, 90 gives straight left.
           movementAngle = Random.Range(0f,180f);
           //the enemy will essentially move in one direction, a random angle
            Quaternion rotation = Quaternion.Euler(0,0,movementAngle);
            //this quaternion is calculated randomly in order to determine angle above
            EnemyRigidbody.velocity = rotation * (Vector3.up * movementSpeed);
            //the rigidbody is assigned a velocity
            AIState++;
            //state is incremented
            AIStateRunning = false;
            movementAngleChosen = false;
       }

       //this allows for half of a wheel
    }
    public void ActionMovementB()
    {
        if(movementAngleChosen == false){
           // 180 to 360 degrees covers the right-hand half, so A and B together cover the full
           // circle.
           movementAngle = Random.Range(180f,360f);
           //opposite angle is chosen
            Quaternion rotation = Quaternion.Euler(0,0,movementAngle);
            EnemyRigidbody.velocity = rotation * (Vector3.up * movementSpeed);
            AIState++;
            AIStateRunning = false;
            movementAngleChosen = false;
       }
    }
    public void ActionShoot() 
    {
        if(isPlayerClose == true){
            AIState++; //state is incremented

            Instantiate(EnemyBullet, transform.position, transform.rotation);
            //instantiation of a basic level bullet

            AIStateRunning = false;

        }
    }
    IEnumerator TankBehavior() 
    {
        while(behaviorRun == true){
            // The tank wraps state above 2. Its cycle is 0.5 s, a random move, 1 s, then a shot if
            // close.
            if(AIState > 2){
                AIState = 1;
            }
            //much simpler but the waitforseconds works pretty well
            yield return new WaitForSeconds(.5f);
            TankMoveA();
            yield return new WaitForSeconds(1);

            // Velocity is never zeroed here, so the tank keeps sliding while it fires.
            TankShoot();
        }
    }
    public void TankMoveA() 
    {
        movementAngle = Random.Range(0f,360f);
            //angle is random
            Quaternion rotation = Quaternion.Euler(0,0,movementAngle);
            EnemyRigidbody.velocity = rotation * (Vector3.up * movementSpeed);
            //velocity is calculated
            AIState++;

    }
    public void TankShoot()
    {
        if(isPlayerClose == true){
            AIState++;

            Instantiate(EnemyBulletLarge, transform.position, transform.rotation);
            //shoots bullet

            AIStateRunning = false;
        }
    }
    IEnumerator SniperBehavior() //the behavior for the sniper enemy, this is the state machine, runs as long as the enemy is alive
    {
        while(behaviorRun == true){
            if(AIState > 2){
                AIState = 1;
            }
            yield return new WaitForSeconds(Random.Range(0.5f,0.7f));
            SniperMove();

            yield return new WaitForSeconds(Random.Range(0.5f,0.7f));

            SniperShoot();
        }
    }
    //mostly the same as the basic type
    public void SniperMove() //sub-behaviors to the sniper behavior
    {
            movementAngle = Random.Range(0f,360f);
            Quaternion rotation = Quaternion.Euler(0,0,movementAngle);
            EnemyRigidbody.velocity = rotation * (Vector3.up * movementSpeed);
            AIState++;
    }
    public void SniperShoot() 
    {
        // The sniper fires on line of sight alone, at any distance.
        if(isPlayerVis == true){
            AIState++;
            Instantiate(EnemyBulletSniper, transform.position, transform.rotation);
            //instantiates sniper beam

            AIStateRunning = false;

            // Resetting the width restarts the sight-line warning for the next shot.
            lineWidth = 0;
        }
        //not exactly sure why im using this same if statement but whatever
    }

    public void DrawLine(){
        if(enemyType == EnemyType.sniper){
            if(isPlayerVis == true){
                sniperSightRender.SetPosition(0, transform.position);
                sniperSightRender.SetPosition(1, playerObject.transform.position);
                sniperSightRender.startWidth = lineWidth;
                sniperSightRender.endWidth = lineWidth;
            }

            else{
                // Both ends collapse onto the enemy, which hides the line without disabling the
                // renderer.
                sniperSightRender.SetPosition(0, transform.position);
                sniperSightRender.SetPosition(1, transform.position);
            }
        }
    }

    IEnumerator JumperBehavior() //the behavior for the jumper enemy, this is the state machine, runs as long as the enemy is alive
    {
        while(behaviorRun == true){
            if(AIState > 2){
                AIState = 1;
            }
            yield return new WaitForSeconds(Random.Range(0.5f,0.7f));
            JumperMove();

            yield return new WaitForSeconds(Random.Range(0.5f,0.7f));
            JumperAttack();
        }
    }
    //almost the same as the basic
    public void JumperMove() //sub-behaviors to the jumper behavior
    {
            movementAngle = Random.Range(0f,360f);
            Quaternion rotation = Quaternion.Euler(0,0,movementAngle);
            EnemyRigidbody.velocity = rotation * (Vector3.up * movementSpeed);
            AIState++;
    }
    public void JumperAttack() 
    {
        if(isPlayerClose == true){
            Debug.Log("jumper is attacking");
            Vector2 direction;
            float angle;
            Quaternion rotation;
            direction = playerObject.transform.position - transform.position;
            angle = Mathf.Atan2(direction.y,direction.x) * Mathf.Rad2Deg ;
            rotation = Quaternion.Euler(0,0,angle);
            // A single Slerp call turns only part of the way. The rush follows the current, partly
            // turned facing rather than aiming exactly at the player.
            transform.rotation = Quaternion.Slerp(transform.rotation,rotation, Time.deltaTime * 10);

            //these turn the enemy towards the player
        
            EnemyRigidbody.velocity = transform.rotation * (Vector3.right * movementSpeed);
            //the enemy will rush after the player

            AIState++;
        }
    }
    public void OnTriggerEnter2D(Collider2D hitInfo)
    {
        if(enemyType == EnemyType.jumper){
        
        if(hitInfo.tag != null){
        if (hitInfo.CompareTag("Player"))
         {
            // Contact deals a fixed 5 through the cached playerScript. Destroying here skips the
            // coin drop, which only happens when health runs out.
            playerScript.TakeDamage(5);
            Destroy(gameObject);
         }
        }
        //upon a collision with the player it will destroy itself and hit player
        }
    }
}
