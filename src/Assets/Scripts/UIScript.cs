/*
 * Keeps the HUD in step with PlayerScript. Every frame it rewrites the coin, floor and HP text,
 * colors and fills the health bar by the health ratio, and redraws the three inventory slots from
 * inventoryArray. Start finds the player and health bar by object name. It also wires the three
 * discard buttons to DiscardItem with fixed slot indices 0, 1 and 2, and DiscardItem forwards to
 * PlayerScript.DiscardItem.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIScript : MonoBehaviour
{
    public Text coinTextDisplay;
    public float coinTextFloat;
    public Text floorNumberDisplay;
    public Text healthBarText;
    public GameObject upgradesDisplay;
    public GameObject playerObject;
    public PlayerScript playerScript;
    public float healthBarMax;
    public float playerHealth;
    public float barDisplay;
    public Vector2 pos = new Vector2(50, 60);
    public Vector2 size = new Vector2(200, 50);
    public GameObject hpBar;
    public Color lerpedColor;
    public Image hpBarImage;
    public GameObject hpBarReal;

    public GameObject SLOT1UI;
    public GameObject SLOT2UI;
    public GameObject SLOT3UI;

    public Image SLOT1IMG;
    public Image SLOT2IMG;
    public Image SLOT3IMG;

    public Text SLOT1TEXT;
    public Text SLOT2TEXT;
    public Text SLOT3TEXT;

    public Button DISCARD0;
    public Button DISCARD1;
    public Button DISCARD2;

    public Color HPMaxColor;
    public Color HPMinColor;

    public void Start()
    {
        playerObject = GameObject.Find("Player Mask");
        playerScript = playerObject.GetComponent<PlayerScript>();
        hpBar = GameObject.Find("HPPAR");
        hpBarReal = GameObject.Find("Colored Healthbar");
        hpBarImage = hpBarReal.GetComponent<Image>();

        pos.x = 150;
        pos.y = 70;
        
        size.x = 360;
        size.y = 110;

        SLOT1IMG = SLOT1UI.GetComponent<Image>();
        SLOT2IMG = SLOT2UI.GetComponent<Image>();
        SLOT3IMG = SLOT3UI.GetComponent<Image>();

        // Each listener captures a constant index, so a given button always discards the same
        // slot, whatever that slot holds.
        DISCARD0.onClick.AddListener(delegate {DiscardItem(0); });
        DISCARD1.onClick.AddListener(delegate {DiscardItem(1); });
        DISCARD2.onClick.AddListener(delegate {DiscardItem(2); });
    }

    public void Update()
    {
        
        coinTextFloat = playerScript.coinAmount;
        coinTextDisplay.text = "Coins Collected: " + coinTextFloat.ToString();
        floorNumberDisplay.text = "Floor " + playerScript.currentFloor;
        // This text is built before playerHealth and healthBarMax are refreshed below, so it shows
        // the previous frame's values.
        healthBarText.text = ("HP: " + playerHealth + " / " + healthBarMax);

        playerHealth = playerScript.PlayerHealth;
        healthBarMax = playerScript.MaxPlayerHealth;

        // The ratio drives both color and fill: 30 of 60 HP gives 0.5, a color halfway between
        // HPMinColor and HPMaxColor, and a half-filled bar.
        barDisplay = playerHealth / healthBarMax;

        // Color.Lerp clamps its factor to 0..1, so health above the maximum still shows
        // HPMaxColor.
        lerpedColor = Color.Lerp(HPMinColor, HPMaxColor, barDisplay);

        hpBarImage.color = lerpedColor;
        hpBarImage.fillAmount = playerHealth / healthBarMax;

        AssignUI(0, SLOT1IMG, SLOT1TEXT);
        AssignUI(1, SLOT2IMG, SLOT2TEXT);
        AssignUI(2, SLOT3IMG, SLOT3TEXT);
    }

    public void DiscardItem(int type)
    {
        playerScript.DiscardItem(type);
    }

    /// <summary>
    /// Colors and labels one slot from inventoryArray[index]; paid and free variants of a type look
    /// the same. The index must lie within the array's bounds.
    /// </summary>
    public void AssignUI(int index, Image UISQUARE, Text UITEXT)
    {
        if(playerScript.inventoryArray[index] != null)
        {
            if(playerScript.inventoryArray[index].type == Upgrade.UpgradeType.Damage || playerScript.inventoryArray[index].type == Upgrade.UpgradeType.DamageFree)
            {
                UISQUARE.color = new Color32(255,0,0,255);
                UITEXT.text = "DMG +" + playerScript.inventoryArray[index].amount;
            }

            if(playerScript.inventoryArray[index].type == Upgrade.UpgradeType.Health || playerScript.inventoryArray[index].type == Upgrade.UpgradeType.HealthFree)
            {
                UISQUARE.color = new Color32(0,255,0,255);
                UITEXT.text = "HPMAX +" + playerScript.inventoryArray[index].amount;
            }

            if(playerScript.inventoryArray[index].type == Upgrade.UpgradeType.Speed || playerScript.inventoryArray[index].type == Upgrade.UpgradeType.SpeedFree)
            {
                UISQUARE.color = new Color32(0,255,255,255);
                UITEXT.text = "SPD +" + playerScript.inventoryArray[index].amount;
            }
        }

        // An empty slot shows white with the label EMPTY. A non-null item whose type is none of
        // the three pairs keeps the slot's previous color and text.
        if(playerScript.inventoryArray[index] == null)
        {
            UISQUARE.color = new Color32(255,255,255,255);
            UITEXT.text = "EMPTY";
        }
    }
}
