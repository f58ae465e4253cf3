/*
 * Moves the player to the next floor when they stand on this exit and press E, and returns to the
 * start scene after the game ends. Start caches the player, its collider, its PlayerScript and the
 * fade animator, finding each by object name. Update polls contact and input every frame. The
 * LoadNext coroutine fades out, waits, raises the floor count and loads the scene that genStyle
 * selects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextLevelScript : MonoBehaviour
{
    public bool isPlayerTouching;
    public Collider2D thisCollider;
    public Collider2D playerCollider;
    public GameObject playerObject;
    public GameObject UICanvas;
    public PlayerScript playerScript;
    public Animator fadeAnimator;
    public GameObject fadeTransition;
    public bool canLoad;
    public string genStyle;
    public Vector2 startPosition;
    
    // Start is called before the first frame update
    void Start()
    {
        playerObject = GameObject.Find("Player Mask");
        UICanvas = GameObject.Find("UI Canvas");
        playerCollider = playerObject.GetComponent<Collider2D>();
        playerScript = playerObject.GetComponent<PlayerScript>();
        thisCollider = GetComponent<Collider2D>();
        fadeTransition = GameObject.Find("Fade Transition");
        fadeAnimator = fadeTransition.GetComponent<Animator>();
        canLoad = false;
        
        
        startPosition = new Vector2(0f,0f);
    }

    // Update is called once per frame
    void Update()
    {
        // Contact is polled with IsTouching rather than trigger events, so isPlayerTouching
        // reflects the current frame only.
        if (thisCollider.IsTouching(playerCollider))
        {
            isPlayerTouching = true;
        }

        if(!thisCollider.IsTouching(playerCollider))
            isPlayerTouching = false;

        if(isPlayerTouching == true && Input.GetKeyDown("e"))
        {
            // The player object is kept alive across the scene load so its stats and floor count
            // carry over.
            DontDestroyOnLoad(playerObject);
            StartCoroutine("LoadNext");
        }

        // After the game ends, pressing E reloads the start scene and destroys by name the player,
        // camera, UI, cubes, minimap camera and event system.
        if(playerScript.gameEnd == true && Input.GetKeyDown("e")){
            SceneManager.LoadScene("Style A Start");
            Destroy(GameObject.Find("Player Mask"));
            Destroy(GameObject.Find ("Player Sprite"));
            Destroy(GameObject.Find("Main Camera"));
            Destroy(GameObject.Find("UI Canvas"));
            Destroy(GameObject.Find ("Cube"));
            Destroy(GameObject.Find ("Cube (1)"));
            Destroy(GameObject.Find ("Cube (2)"));
            Destroy(GameObject.Find ("Cube (3)"));
            Destroy(GameObject.Find ("Cube (4)"));
            Destroy(GameObject.Find ("Cube (5)"));
            Destroy(GameObject.Find ("Cube (6)"));
            Destroy(GameObject.Find ("Cube (7)"));
            Destroy(GameObject.Find ("Cube (8)"));
            Destroy(GameObject.Find ("MiniMapCam"));
            Destroy(GameObject.Find ("EventSystem"));
        }
    }

    IEnumerator LoadNext()
        {
            fadeAnimator.Play("BlackFadeOUT");
            // The one-second wait lets the fade-out play before the scene changes.
            yield return new WaitForSeconds(1.0f);
            playerScript.currentFloor ++;
            canLoad = true;
            if(canLoad == true){
                // genStyle is compared as an exact string; any other value still raises the floor
                // but loads no scene.
                if(genStyle == "Style A")
                {
                    SceneManager.LoadScene("Style A Next");
                    Debug.Log("Generating Next Level STYLE: A");
                }
                if(genStyle == "Style B"){
                    SceneManager.LoadScene("Style B Next");
                    // Only style B puts the player back at the origin, the startPosition set in
                    // Start.
                    playerObject.transform.position = startPosition;
                    Debug.Log("Generating Next Level STYLE: B");
                }
                
            }
            
        }
    
}
