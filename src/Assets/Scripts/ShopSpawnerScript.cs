/*
 * On start, spawns exactly one of four item prefabs at this object's position and rotation.
 * Random.Range(1,5) returns 1 to 4 with the upper bound excluded, so each prefab has an even
 * chance.
 */
using UnityEngine;

public class ShopSpawnerScript : MonoBehaviour
{
    public GameObject DMGUP;
    public GameObject HPUP;
    public GameObject SPDUP;
    public GameObject HEAL;
    // Start is called before the first frame update
    void Start()
    {
        int rand = Random.Range(1,5);

        if(rand == 1){
            Instantiate(DMGUP, transform.position, transform.rotation);
        }
        if(rand == 2){
            Instantiate(HPUP, transform.position, transform.rotation);
        }
        if(rand == 3){
            Instantiate(SPDUP, transform.position, transform.rotation);
        }
        if(rand == 4){
            Instantiate(HEAL, transform.position, transform.rotation);
        }
        
    }


}
