using UnityEngine;

public class PlayerSpriteScript : MonoBehaviour
{
    public GameObject playerReticle, playerMask;


    void Update()
    {
        /// <summary>
        /// Rotates the sprite towards the mouse and moves it towards the player mask.
        /// </summary>
        Vector2 posDiff = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
        float angle = Mathf.Atan2(posDiff.y, posDiff.x) * Mathf.Rad2Deg;
        Quaternion target = Quaternion.Euler(0, 0, angle);

        // At 60 fps this closes about a third of the angle gap per frame.
        transform.rotation = Quaternion.Lerp(transform.rotation, target, Time.deltaTime * 20);
        // The fixed 0.5 halves the distance to the mask each frame, so the lag depends on frame
        // rate.
        transform.position = Vector3.Lerp(transform.position, playerMask.transform.position, .5f);
    }
}
