/*
 * Builds a level at startup by stacking randomly chosen scenes onto the scene already open. Start
 * reads genStyle and runs one of three generators. Each generator rolls UnityEngine.Random.Range
 * for every slot and passes the chosen scene name to loadSceneWithName, which loads it additively
 * so all earlier pieces stay. The Style A and Style B generators set a private flag per slot and
 * skip any slot whose flag is already set; the four-row generator loads its pieces without such
 * checks. Awake and Update keep the target frame rate at 60.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Case labels for the generators' switches, numbered 1 to 11. Random.Range with int arguments
    /// excludes its upper bound, so Range(1, n + 1) yields exactly 1 to n, and a switch that lists
    /// the first n constants has a case for every roll.
    /// </summary>
    public const int PARTA = 1;
    public const int PARTB = 2;
    public const int PARTC = 3;
    public const int PARTD = 4;
    public const int PARTE = 5;
    public const int PARTF = 6;
    public const int PARTG = 7;
    public const int PARTH = 8;
    public const int PARTI = 9;
    public const int PARTJ = 10;
    public const int PARTK = 11;

    public bool levelLoaded;
    /// <summary>
    /// Start picks the generator by an exact, case-sensitive match against "Style A", "Style B" or
    /// "Four Row"; any other value adds no scenes. The field is public, so it can be set in the
    /// Inspector.
    /// </summary>
    public string genStyle;

    /// <summary>
    /// Slot guards for LoadChunksStyleA: the 1 flags cover the inner north, south, east and west
    /// slots, and the 2 flags cover the outer ones. All start false, so the first call fills every
    /// slot.
    /// </summary>
    private bool SlotN1Loaded;
    private bool SlotN2Loaded;

    private bool SlotS1Loaded;
    private bool SlotS2Loaded;

    private bool SlotE1Loaded;
    private bool SlotE2Loaded;

    private bool SlotW1Loaded;
    private bool SlotW2Loaded;

    /// <summary>
    /// Guards for the three nine-way step slots of LoadChunksStyleB.
    /// </summary>
    private bool SlotStep1Loaded;
    private bool SlotStep2Loaded;
    private bool SlotStep3Loaded;

    private bool SlotR1R1Loaded;
    private bool SlotR1R2Loaded;
    private bool SlotR1R3Loaded;
    private bool SlotR1R4Loaded;

    /// <summary>
    /// R1 to R3 guard the three eleven-way slots of LoadChunksStyleB; SlotRELoaded gates its exit
    /// scene.
    /// </summary>
    private bool SlotR1Loaded;
    private bool SlotR2Loaded;
    private bool SlotR3Loaded;
    private bool SlotR4Loaded;
    private bool SlotRELoaded;

    // Use this for initialization
    public void Awake()
    {
        // Awake runs before Start, so the frame cap is in place before Start requests the level
        // scenes.
        Application.targetFrameRate = 60;
        // A vsync count of 1 waits for one display refresh per presented frame.
        QualitySettings.vSyncCount = 1; 
    }

    /// <summary>
    /// Unity calls this once before this object's first Update. Nothing else in this class calls
    /// the generators, so each enabled instance builds one level here unless the public Load
    /// methods are called again from elsewhere.
    /// </summary>
    public void Start()
    {
        // These are separate ifs rather than else-if; the three strings differ, so at most one
        // branch runs.
        if (genStyle == "Style A")
        {
            LoadChunksStyleA();
        }

        if (genStyle == "Style B")
        {
            LoadChunksStyleB();
        }

        if (genStyle == "Four Row")
        {
            LoadFourRowLarge();
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Restores the cap of 60 on any frame where something has changed
        // Application.targetFrameRate since Awake.
        if (Application.targetFrameRate != 60)
        {
            Application.targetFrameRate = 60;
        }
    }

    private void loadSceneWithName(string sceneName)
    {
        // Additive mode keeps the open scene and every piece loaded before it, which lets the
        // generators assemble one level from many scenes. The load completes on a later frame
        // rather than inside this call, and the name must match a scene included in the build.
        SceneManager.LoadScene(sceneName, LoadSceneMode.Additive);
    }

    /// <summary>
    /// Fills eight slots in order: inner north, south, east and west with one of three scenes each,
    /// then the outer slot in the same four directions with one of five.
    /// </summary>
    public void LoadChunksStyleA()
    {
        // Range(1, 4) yields 1, 2 or 3, exactly PARTA to PARTC. Each north variant has a chance of
        // 1 in 3, and every roll loads a scene and sets the flag.
        if(!SlotN1Loaded)
        {
            switch (UnityEngine.Random.Range(1, 4))
            {
                case PARTA:
                    loadSceneWithName("PartNA");
                    SlotN1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("PartNB");
                    SlotN1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("PartNC");
                    SlotN1Loaded = true;
                    break;
            }
        }

        // The south, east and west inner slots repeat this pick with independent rolls and their
        // own scene names.
        if (!SlotS1Loaded)
        {
            switch (UnityEngine.Random.Range(1, 4))
            {
                case PARTA:
                    loadSceneWithName("PartSA");
                    SlotS1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("PartSB");
                    SlotS1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("PartSC");
                    SlotS1Loaded = true;
                    break;
            }
        }

        if (!SlotE1Loaded)
        {
            switch (UnityEngine.Random.Range(1, 4))
            {
                case PARTA:
                    loadSceneWithName("PartEA");
                    SlotE1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("PartEB");
                    SlotE1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("PartEC");
                    SlotE1Loaded = true;
                    break;
            }
        }

        if (!SlotW1Loaded)
        {
            switch (UnityEngine.Random.Range(1, 4))
            {
                case PARTA:
                    loadSceneWithName("PartWA");
                    SlotW1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("PartWB");
                    SlotW1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("PartWC");
                    SlotW1Loaded = true;
                    break;
            }
        }

        // Range(1, 6) yields 1 to 5: the first three load numbered variants, 4 loads "PartNT" and
        // 5 loads "PartNShop". A roll of 4, for example, matches PARTD and loads "PartNT".
        if (!SlotN2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case PARTA:
                    loadSceneWithName("PartNC1");
                    break;
                case PARTB:
                    loadSceneWithName("PartNC2");
                    break;
                case PARTC:
                    loadSceneWithName("PartNC3");
                    break;
                case PARTD:
                    loadSceneWithName("PartNT");
                    break;
                case PARTE:
                    loadSceneWithName("PartNShop");
                    break;
            }
            // The flag is set once, after the switch; all five outcomes have a case, so a scene
            // has always been requested by this point.
            SlotN2Loaded = true;
        }

        // The south, east and west outer slots roll independently of the north one. A level may
        // therefore get a Shop scene in none, one or several of the four outer slots; it gets none
        // with a chance of (4/5)^4, about 41 percent.
        if (!SlotS2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case PARTA:
                    loadSceneWithName("PartSC1");
                    break;
                case PARTB:
                    loadSceneWithName("PartSC2");
                    break;
                case PARTC:
                    loadSceneWithName("PartSC3");
                    break;
                case PARTD:
                    loadSceneWithName("PartST");
                    break;
                case PARTE:
                    loadSceneWithName("PartSShop");
                    break;
            }
            SlotS2Loaded = true;
        }

        if (!SlotE2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case PARTA:
                    loadSceneWithName("PartEC1");
                    break;
                case PARTB:
                    loadSceneWithName("PartEC2");
                    break;
                case PARTC:
                    loadSceneWithName("PartEC3");
                    break;
                case PARTD:
                    loadSceneWithName("PartET");
                    break;
                case PARTE:
                    loadSceneWithName("PartEShop");
                    break;
            }
            SlotE2Loaded = true;
        }

        if (!SlotW2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case PARTA:
                    loadSceneWithName("PartWC1");
                    break;
                case PARTB:
                    loadSceneWithName("PartWC2");
                    break;
                case PARTC:
                    loadSceneWithName("PartWC3");
                    break;
                case PARTD:
                    loadSceneWithName("PartWT");
                    break;
                case PARTE:
                    loadSceneWithName("PartWShop");
                    break;
            }
            SlotW2Loaded = true;
        }
    }

    /// <summary>
    /// Fills three nine-way step slots, then three eleven-way slots, then adds the exit scene. Each
    /// slot is skipped if its flag is already set.
    /// </summary>
    public void LoadChunksStyleB()
    {
        if (!SlotStep1Loaded)
        {
            // Range(1, 10) yields 1 to 9, matching PARTA to PARTI. Each of the nine N scenes has a
            // chance of 1 in 9, and any roll sets SlotStep1Loaded.
            switch (UnityEngine.Random.Range(1, 10))
            {
                case PARTA:
                    loadSceneWithName("N1A");
                    SlotStep1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("N1B");
                    SlotStep1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("N1C");
                    SlotStep1Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("N2A");
                    SlotStep1Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("N2B");
                    SlotStep1Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("N2C");
                    SlotStep1Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("N3A");
                    SlotStep1Loaded = true;
                    break;
                case PARTH:
                    loadSceneWithName("N3B");
                    SlotStep1Loaded = true;
                    break;
                case PARTI:
                    loadSceneWithName("N3C");
                    SlotStep1Loaded = true;
                    break;
            }
        }
        // The second and third step slots use the same nine-way pick over the Z and X scene sets,
        // each with its own roll.
        if (!SlotStep2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 10))
            {
                case PARTA:
                    loadSceneWithName("Z1A");
                    SlotStep2Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("Z1B");
                    SlotStep2Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("Z1C");
                    SlotStep2Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("Z2A");
                    SlotStep2Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("Z2B");
                    SlotStep2Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("Z2C");
                    SlotStep2Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("Z3A");
                    SlotStep2Loaded = true;
                    break;
                case PARTH:
                    loadSceneWithName("Z3B");
                    SlotStep2Loaded = true;
                    break;
                case PARTI:
                    loadSceneWithName("Z3C");
                    SlotStep2Loaded = true;
                    break;
            }
        }
        if (!SlotStep3Loaded)
        {
            switch (UnityEngine.Random.Range(1, 10))
            {
                case PARTA:
                    loadSceneWithName("X1A");
                    SlotStep3Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("X1B");
                    SlotStep3Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("X1C");
                    SlotStep3Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("X2A");
                    SlotStep3Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("X2B");
                    SlotStep3Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("X2C");
                    SlotStep3Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("X3A");
                    SlotStep3Loaded = true;
                    break;
                case PARTH:
                    loadSceneWithName("X3B");
                    SlotStep3Loaded = true;
                    break;
                case PARTI:
                    loadSceneWithName("X3C");
                    SlotStep3Loaded = true;
                    break;
            }
        }

        if (!SlotR1Loaded)
        {
            // Range(1, 12) yields 1 to 11, so PARTJ and PARTK are reachable only in these three
            // slots. Each case has a chance of 1 in 11, and every roll sets the flag.
            switch (UnityEngine.Random.Range(1, 12))
            {
                case PARTA:
                    loadSceneWithName("LCA1");
                    SlotR1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("LCA2");
                    SlotR1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("LCA3");
                    SlotR1Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("LCA3");
                    SlotR1Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("LCA4");
                    SlotR1Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("LCA5");
                    SlotR1Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("LCA6");
                    SlotR1Loaded = true;
                    break;
                case PARTH:
                    loadSceneWithName("LCA7");
                    SlotR1Loaded = true;
                    break;
                case PARTI:
                    loadSceneWithName("LCA8");
                    SlotR1Loaded = true;
                    break;
                case PARTJ:
                    loadSceneWithName("LSA1");
                    SlotR1Loaded = true;
                    break;
                case PARTK:
                    loadSceneWithName("LTA1");
                    SlotR1Loaded = true;
                    break;
            }
        }
        // The second slot uses the same eleven-way pick over the LCB scenes.
        if (!SlotR2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 12))
            {
                case PARTA:
                    loadSceneWithName("LCB1");
                    SlotR2Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("LCB2");
                    SlotR2Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("LCB3");
                    SlotR2Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("LCB3");
                    SlotR2Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("LCB4");
                    SlotR2Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("LCB5");
                    SlotR2Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("LCB6");
                    SlotR2Loaded = true;
                    break;
                case PARTH:
                    loadSceneWithName("LCB7");
                    SlotR2Loaded = true;
                    break;
                case PARTI:
                    loadSceneWithName("LCB8");
                    SlotR2Loaded = true;
                    break;
                case PARTJ:
                    loadSceneWithName("LSB1");
                    SlotR2Loaded = true;
                    break;
                case PARTK:
                    loadSceneWithName("LTB1");
                    SlotR2Loaded = true;
                    break;
            }
        }
        // The third slot uses the same eleven-way pick over the LCC scenes.
        if (!SlotR3Loaded)
        {
            switch (UnityEngine.Random.Range(1, 12))
            {
                case PARTA:
                    loadSceneWithName("LCC1");
                    SlotR3Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("LCC2");
                    SlotR3Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("LCC3");
                    SlotR3Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("LCC3");
                    SlotR3Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("LCC4");
                    SlotR3Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("LCC5");
                    SlotR3Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("LCC6");
                    SlotR3Loaded = true;
                    break;
                case PARTH:
                    loadSceneWithName("LCC7");
                    SlotR3Loaded = true;
                    break;
                case PARTI:
                    loadSceneWithName("LCC8");
                    SlotR3Loaded = true;
                    break;
                case PARTJ:
                    loadSceneWithName("LCCS1");
                    SlotR3Loaded = true;
                    break;
                case PARTK:
                    loadSceneWithName("LCCT1");
                    SlotR3Loaded = true;
                    break;
            }
        }
        // The exit goes in last, after every other Style B piece has been requested.
        if (!SlotRELoaded)
        {
            loadSceneWithName("Style B Exit");
        }
    }

    /// <summary>
    /// Lays out three rows of four rooms, then hallways for rows 1 to 3, then a fourth row with one
    /// exit among four columns. Nothing here checks a flag first, so each call adds a full new set
    /// of scenes on top of any already loaded.
    /// </summary>
    public void LoadFourRowLarge()
    {
        // Range(1, 3) yields 1 or 2, so each room is Large or Small with even odds, rolled
        // independently of its neighbours. Twelve such rolls give 2^12 = 4096 possible room
        // layouts.
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row1Large1");
                SlotR1R1Loaded = true;
                break;
            case PARTB:
                loadSceneWithName("Row1Small1");
                SlotR1R1Loaded = true;
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row1Large2");
                break;
            case PARTB:
                loadSceneWithName("Row1Small2");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row1Large3");
                break;
            case PARTB:
                loadSceneWithName("Row1Small3");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row1Large4");
                SlotR1R4Loaded = true;
                break;
            case PARTB:
                loadSceneWithName("Row1Small4");
                SlotR1R4Loaded = true;
                break;
        }


        // Row 2 repeats the four large-or-small picks with fresh rolls.
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row2Large1");
                break;
            case PARTB:
                loadSceneWithName("Row2Small1");
                SlotR1R1Loaded = true;
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row2Large2");
                break;
            case PARTB:
                loadSceneWithName("Row2Small2");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row2Large3");
                break;
            case PARTB:
                loadSceneWithName("Row2Small3");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row2Large4");
                SlotR1R4Loaded = true;
                break;
            case PARTB:
                loadSceneWithName("Row2Small4");
                SlotR1R4Loaded = true;
                break;
        }


        // Row 3 repeats the same four picks.
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row3Large1");
                break;
            case PARTB:
                loadSceneWithName("Row3Small1");
                SlotR1R1Loaded = true;
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row3Large2");
                break;
            case PARTB:
                loadSceneWithName("Row3Small2");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row3Large3");
                break;
            case PARTB:
                loadSceneWithName("Row3Small3");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row3Large4");
                SlotR1R4Loaded = true;
                break;
            case PARTB:
                loadSceneWithName("Row3Small4");
                SlotR1R4Loaded = true;
                break;
        }

        // Rows 1 and 2 each get three fixed hallway scenes, then vertical hallway scenes at four
        // numbered positions chosen from the rolls below.
        loadSceneWithName("Row1Hallway1");
        loadSceneWithName("Row1Hallway2");
        loadSceneWithName("Row1Hallway3");
        // Range(1, 5) yields 1 to 4: the position whose A scene is loaded first.
        int Row1FirstHallway = UnityEngine.Random.Range(1, 5);
        int Row1SecondChance = UnityEngine.Random.Range(1, 2);
        // Range(1, 11) yields 1 to 10, and only 10 selects an A scene. Each of the two positions
        // filled from these rolls therefore gets A with a chance of 1 in 10 and B otherwise. The
        // rolls are made once here and read by whichever branch runs.
        int Row1ThirdChance = UnityEngine.Random.Range(1, 11);
        int Row1FourthChance = UnityEngine.Random.Range(1, 11);
        // Position 1 goes first; a second roll of 1, 2 or 3 forces position 2, 3 or 4 to A, and
        // the remaining two use the 1-in-10 rolls. For example, first 1 and second 2 loads R1VH1A
        // and R1VH3A, then R1VH2A or R1VH2B, and R1VH4A or R1VH4B.
        if (Row1FirstHallway == 1)
        {
            loadSceneWithName("R1VH1A");
            if (Row1SecondChance == 1)
            {
                // Range(1, 4) yields 1 to 3, one value per remaining position.
                int Row1SecondHallway = UnityEngine.Random.Range(1, 4);
                if (Row1SecondHallway == 1)
                {
                    loadSceneWithName("R1VH2A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH3A"); }
                    else { loadSceneWithName("R1VH3B"); }
                    if (Row1FourthChance == 10) { loadSceneWithName("R1VH4A"); }
                    else { loadSceneWithName("R1VH4B"); }
                }
                if (Row1SecondHallway == 2)
                {
                    loadSceneWithName("R1VH3A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH2A"); }
                    else { loadSceneWithName("R1VH2B"); }
                    if (Row1FourthChance == 10) { loadSceneWithName("R1VH4A"); }
                    else { loadSceneWithName("R1VH4B"); }
                }
                if (Row1SecondHallway == 3)
                {
                    loadSceneWithName("R1VH4A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH3A"); }
                    else { loadSceneWithName("R1VH3B"); }
                    if (Row1FourthChance == 10) { loadSceneWithName("R1VH2A"); }
                    else { loadSceneWithName("R1VH2B"); }
                }
            }
        }

        // Position 2 goes first; a second roll of 1, 2 or 3 forces position 1, 3 or 4 to A, and
        // the other two use the 1-in-10 rolls.
        if (Row1FirstHallway == 2)
        {
            loadSceneWithName("R1VH2A");
            if (Row1SecondChance == 1)
            {
                int Row1SecondHallway = UnityEngine.Random.Range(1, 4);
                if (Row1SecondHallway == 1)
                {
                    loadSceneWithName("R1VH1A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH3A"); }
                    else { loadSceneWithName("R1VH3B"); }
                    if (Row1FourthChance == 10) { loadSceneWithName("R1VH4A"); }
                    else { loadSceneWithName("R1VH4B"); }
                }
                if (Row1SecondHallway == 2)
                {
                    loadSceneWithName("R1VH3A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH1A"); }
                    else { loadSceneWithName("R1VH1B"); }
                    if (Row1FourthChance == 10) { loadSceneWithName("R1VH4A"); }
                    else { loadSceneWithName("R1VH4B"); }
                }
                if (Row1SecondHallway == 3)
                {
                    loadSceneWithName("R1VH4A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH3A"); }
                    else { loadSceneWithName("R1VH3B"); }
                    if (Row1FourthChance == 10) { loadSceneWithName("R1VH1A"); }
                    else { loadSceneWithName("R1VH1B"); }
                }
            }
        }

        // Position 3 goes first; a second roll of 1, 2 or 3 forces position 2, 1 or 4 to A.
        if (Row1FirstHallway == 3)
        {
            loadSceneWithName("R1VH3A");
            if (Row1SecondChance == 1)
            {
                int Row1SecondHallway = UnityEngine.Random.Range(1, 4);
                if (Row1SecondHallway == 1)
                {
                    loadSceneWithName("R1VH2A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH1A"); }
                    else { loadSceneWithName("R1VH1B"); }
                    if (Row1FourthChance == 10) { loadSceneWithName("R1VH4A"); }
                    else { loadSceneWithName("R1VH4B"); }
                }
                if (Row1SecondHallway == 2)
                {
                    loadSceneWithName("R1VH1A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH2A"); }
                    else { loadSceneWithName("R1VH2B"); }
                    if (Row1FourthChance == 10) { loadSceneWithName("R1VH4A"); }
                    else { loadSceneWithName("R1VH4B"); }
                }
                if (Row1SecondHallway == 3)
                {
                    loadSceneWithName("R1VH4A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH1A"); }
                    else { loadSceneWithName("R1VH1B"); }
                    if (Row1FourthChance == 10) { loadSceneWithName("R1VH2A"); }
                    else { loadSceneWithName("R1VH2B"); }
                }
            }
        }

        // Position 4 is loaded as its A scene first, then the second roll picks one of three
        // branches.
        if (Row1FirstHallway == 4)
        {
            loadSceneWithName("R1VH4A");
            if (Row1SecondChance == 1)
            {
                int Row1SecondHallway = UnityEngine.Random.Range(1, 4);
                if (Row1SecondHallway == 1)
                {
                    loadSceneWithName("R1VH2A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH3A"); }
                    else { loadSceneWithName("R1VH3B"); }
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH1A"); }
                    else { loadSceneWithName("R1VH1B"); }
                }
                if (Row1SecondHallway == 2)
                {
                    loadSceneWithName("R1VH3A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH2A"); }
                    else { loadSceneWithName("R1VH2B"); }
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH1A"); }
                    else { loadSceneWithName("R1VH1B"); }
                }
                if (Row1SecondHallway == 3)
                {
                    loadSceneWithName("R1VH2A");
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH3A"); }
                    else { loadSceneWithName("R1VH3B"); }
                    if (Row1ThirdChance == 10) { loadSceneWithName("R1VH1A"); }
                    else { loadSceneWithName("R1VH1B"); }
                }
            }
        }
        // Row 2 repeats the row-1 hallway procedure with R2 scene names and its own rolls,
        // independent of row 1's.
        loadSceneWithName("Row2Hallway1");
        loadSceneWithName("Row2Hallway2");
        loadSceneWithName("Row2Hallway3");
        int Row2FirstHallway = UnityEngine.Random.Range(1, 5);
        int Row2SecondChance = UnityEngine.Random.Range(1, 2);
        int Row2ThirdChance = UnityEngine.Random.Range(1, 11);
        int Row2FourthChance = UnityEngine.Random.Range(1, 11);
        if (Row2FirstHallway == 1)
        {
            loadSceneWithName("R2VH1A");
            if (Row2SecondChance == 1)
            {
                int Row2SecondHallway = UnityEngine.Random.Range(1, 4);
                if (Row2SecondHallway == 1)
                {
                    loadSceneWithName("R2VH2A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH3A"); }
                    else { loadSceneWithName("R2VH3B"); }
                    if (Row2FourthChance == 10) { loadSceneWithName("R2VH4A"); }
                    else { loadSceneWithName("R2VH4B"); }
                }
                if (Row2SecondHallway == 2)
                {
                    loadSceneWithName("R2VH3A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH2A"); }
                    else { loadSceneWithName("R2VH2B"); }
                    if (Row2FourthChance == 10) { loadSceneWithName("R2VH4A"); }
                    else { loadSceneWithName("R2VH4B"); }
                }
                if (Row2SecondHallway == 3)
                {
                    loadSceneWithName("R2VH4A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH3A"); }
                    else { loadSceneWithName("R2VH3B"); }
                    if (Row2FourthChance == 10) { loadSceneWithName("R2VH2A"); }
                    else { loadSceneWithName("R2VH2B"); }
                }
            }
        }

        if (Row2FirstHallway == 2)
        {
            loadSceneWithName("R2VH2A");
            if (Row2SecondChance == 1)
            {
                int Row2SecondHallway = UnityEngine.Random.Range(1, 4);
                if (Row2SecondHallway == 1)
                {
                    loadSceneWithName("R2VH1A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH3A"); }
                    else { loadSceneWithName("R2VH3B"); }
                    if (Row2FourthChance == 10) { loadSceneWithName("R2VH4A"); }
                    else { loadSceneWithName("R2VH4B"); }
                }
                if (Row2SecondHallway == 2)
                {
                    loadSceneWithName("R2VH3A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH1A"); }
                    else { loadSceneWithName("R2VH1B"); }
                    if (Row2FourthChance == 10) { loadSceneWithName("R2VH4A"); }
                    else { loadSceneWithName("R2VH4B"); }
                }
                if (Row2SecondHallway == 3)
                {
                    loadSceneWithName("R2VH4A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH3A"); }
                    else { loadSceneWithName("R2VH3B"); }
                    if (Row2FourthChance == 10) { loadSceneWithName("R2VH1A"); }
                    else { loadSceneWithName("R2VH1B"); }
                }
            }
        }

        if (Row2FirstHallway == 3)
        {
            loadSceneWithName("R2VH3A");
            if (Row2SecondChance == 1)
            {
                int Row2SecondHallway = UnityEngine.Random.Range(1, 4);
                if (Row2SecondHallway == 1)
                {
                    loadSceneWithName("R2VH2A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH1A"); }
                    else { loadSceneWithName("R2VH1B"); }
                    if (Row2FourthChance == 10) { loadSceneWithName("R2VH4A"); }
                    else { loadSceneWithName("R2VH4B"); }
                }
                if (Row2SecondHallway == 2)
                {
                    loadSceneWithName("R2VH1A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH2A"); }
                    else { loadSceneWithName("R2VH2B"); }
                    if (Row2FourthChance == 10) { loadSceneWithName("R2VH4A"); }
                    else { loadSceneWithName("R2VH4B"); }
                }
                if (Row2SecondHallway == 3)
                {
                    loadSceneWithName("R2VH4A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH1A"); }
                    else { loadSceneWithName("R2VH1B"); }
                    if (Row2FourthChance == 10) { loadSceneWithName("R2VH2A"); }
                    else { loadSceneWithName("R2VH2B"); }
                }
            }
        }

        if (Row2FirstHallway == 4)
        {
            loadSceneWithName("R2VH4A");
            if (Row2SecondChance == 1)
            {
                int Row2SecondHallway = UnityEngine.Random.Range(1, 4);
                if (Row2SecondHallway == 1)
                {
                    loadSceneWithName("R2VH2A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH3A"); }
                    else { loadSceneWithName("R2VH3B"); }
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH1A"); }
                    else { loadSceneWithName("R2VH1B"); }
                }
                if (Row2SecondHallway == 2)
                {
                    loadSceneWithName("R2VH3A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH2A"); }
                    else { loadSceneWithName("R2VH2B"); }
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH1A"); }
                    else { loadSceneWithName("R2VH1B"); }
                }
                if (Row2SecondHallway == 3)
                {
                    loadSceneWithName("R2VH2A");
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH3A"); }
                    else { loadSceneWithName("R2VH3B"); }
                    if (Row2ThirdChance == 10) { loadSceneWithName("R2VH1A"); }
                    else { loadSceneWithName("R2VH1B"); }
                }
            }
        }

        // Row 3 gets its three fixed hallway scenes.
        loadSceneWithName("Row3Hallway1");
        loadSceneWithName("Row3Hallway2");
        loadSceneWithName("Row3Hallway3");
        // Range(1, 5) yields 1 to 4. That column gets its exit scene and the other three get block
        // scenes, so exactly one Row4Exit scene loads. A roll of 3, for example, loads Row4Exit3
        // with Row4Block1, Row4Block2 and Row4Block4.
        int Row4Exit = UnityEngine.Random.Range(1, 5);
        switch (Row4Exit)
        {
            case PARTA:
                loadSceneWithName("Row4Exit1");
                loadSceneWithName("Row4Block2");
                loadSceneWithName("Row4Block3");
                loadSceneWithName("Row4Block4");
                break;
            case PARTB:
                loadSceneWithName("Row4Exit2");
                loadSceneWithName("Row4Block1");
                loadSceneWithName("Row4Block3");
                loadSceneWithName("Row4Block4");
                break;
            case PARTC:
                loadSceneWithName("Row4Exit3");
                loadSceneWithName("Row4Block1");
                loadSceneWithName("Row4Block2");
                loadSceneWithName("Row4Block4");
                break;
            case PARTD:
                loadSceneWithName("Row4Exit4");
                loadSceneWithName("Row4Block1");
                loadSceneWithName("Row4Block2");
                loadSceneWithName("Row4Block3");
                break;
        }
    }
    
}
