/*
 * Holds a material and a box collider; its 3D collision handler does nothing.
 */
using UnityEngine;

public class MiniMapCoverScript : MonoBehaviour
{
    public Material white;
    public BoxCollider box;

    public void OnCollisionEnter (Collision collision)
    {
    }
}
