/*
 * Holds an upgrade's type name and amount; it has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemValues : MonoBehaviour {


    public string upgradeType;
    public int upgradeAmount;

}
