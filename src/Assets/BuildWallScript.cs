using UnityEngine;

public class BuildWallScript : MonoBehaviour
{
    //renderer for this script
    public Renderer rend;
    //used in rendering, kinda useless
    public bool ShouldRender;
    //used for z axis offset, probably not used for much
    public Vector3 newZ;
    // Start is called before the first frame update
    void Start()
    {
        //renderer component and all the rendering stuff
        ShouldRender = true;
        rend = GetComponent<Renderer>();
        rend.enabled = ShouldRender;
        // Moves the wall 29 units along negative z, once at start; it is not reapplied later.
        newZ = new Vector3(0,0,-29);
        transform.position = transform.position + newZ;
        //why i used an offset is unknown but this is all doing it
    }
}
