/*
 * Keeps the minimap camera trailing the player. Start records the camera's starting x/y offset
 * from the player. Each frame the camera moves to a point near the player, plus that offset, at a
 * fixed depth.
 */
using UnityEngine;

public class MiniMapCamScript : MonoBehaviour
{
    public GameObject playerObject;
    public GameObject reticleObject;
    Vector2 Offset;
    Vector3 lerpPosition;
    Vector3 finalPosition;
    // Start is called before the first frame update
    void Start()
    {
        playerObject = GameObject.Find("Player Mask");
        reticleObject = GameObject.Find("Reticle");
        Offset = transform.position - playerObject.transform.position;
        finalPosition.z = -37;
    }

    // Update is called once per frame
    void Update()
    {
        playerObject = GameObject.Find("Player Mask");
        reticleObject = GameObject.Find("Reticle");
        // Lerp at 0.05 gives a point 95% of the way toward the player and 5% toward the camera's
        // current spot, and the Vector2 drops z.
        lerpPosition = Vector2.Lerp(playerObject.transform.position, transform.position, 0.05f)+Offset;
        // Only finalPosition supplies z, so the camera always sits at -37.
        transform.position = finalPosition + lerpPosition;
    }
}
