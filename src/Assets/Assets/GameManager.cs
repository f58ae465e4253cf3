using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class GameManager : MonoBehaviour
{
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
    public string genStyle;

    private bool SlotN1Loaded;
    private bool SlotN2Loaded;

    private bool SlotS1Loaded;
    private bool SlotS2Loaded;

    private bool SlotE1Loaded;
    private bool SlotE2Loaded;

    private bool SlotW1Loaded;
    private bool SlotW2Loaded;

    private bool SlotStep1Loaded;
    private bool SlotStep2Loaded;
    private bool SlotStep3Loaded;

    private bool SlotR1R1Loaded;
    private bool SlotR1R2Loaded;
    private bool SlotR1R3Loaded;
    private bool SlotR1R4Loaded;

    private bool SlotR1Loaded;
    private bool SlotR2Loaded;
    private bool SlotR3Loaded;
    private bool SlotR4Loaded;
    private bool SlotRELoaded;

    // Use this for initialization
    public void Awake()
    {
        Application.targetFrameRate = 60;
        QualitySettings.vSyncCount = 1; 
    }

    public void Start()
    {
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
        if (Application.targetFrameRate != 60)
        {
            Application.targetFrameRate = 60;
        }
    }

    private void loadSceneWithName(string sceneName)
    {
        SceneManager.LoadScene(sceneName, LoadSceneMode.Additive);
    }

    public void LoadChunksStyleA()
    {
        if(!SlotN1Loaded)
        {
            switch (UnityEngine.Random.Range(1, 4))
            {
                case 1:
                    loadSceneWithName("PartNA");
                    SlotN1Loaded = true;
                    break;
                case 2:
                    loadSceneWithName("PartNB");
                    SlotN1Loaded = true;
                    break;
                case 3:
                    loadSceneWithName("PartNC");
                    SlotN1Loaded = true;
                    break;
            }
        }

        if (!SlotS1Loaded)
        {
            switch (UnityEngine.Random.Range(1, 4))
            {
                case 1:
                    loadSceneWithName("PartSA");
                    SlotS1Loaded = true;
                    break;
                case 2:
                    loadSceneWithName("PartSB");
                    SlotS1Loaded = true;
                    break;
                case 3:
                    loadSceneWithName("PartSC");
                    SlotS1Loaded = true;
                    break;
            }
        }

        if (!SlotE1Loaded)
        {
            switch (UnityEngine.Random.Range(1, 4))
            {
                case 1:
                    loadSceneWithName("PartEA");
                    SlotE1Loaded = true;
                    break;
                case 2:
                    loadSceneWithName("PartEB");
                    SlotE1Loaded = true;
                    break;
                case 3:
                    loadSceneWithName("PartEC");
                    SlotE1Loaded = true;
                    break;
            }
        }

        if (!SlotW1Loaded)
        {
            switch (UnityEngine.Random.Range(1, 4))
            {
                case 1:
                    loadSceneWithName("PartWA");
                    SlotW1Loaded = true;
                    break;
                case 2:
                    loadSceneWithName("PartWB");
                    SlotW1Loaded = true;
                    break;
                case 3:
                    loadSceneWithName("PartWC");
                    SlotW1Loaded = true;
                    break;
            }
        }

        if (!SlotN2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case 1:
                    loadSceneWithName("PartNC1");
                    break;
                case 2:
                    loadSceneWithName("PartNC2");
                    break;
                case 3:
                    loadSceneWithName("PartNC3");
                    break;
                case 4:
                    loadSceneWithName("PartNT");
                    break;
                case 5:
                    loadSceneWithName("PartNShop");
                    break;
            }
            SlotN2Loaded = true;
        }

        if (!SlotS2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case 1:
                    loadSceneWithName("PartSC1");
                    break;
                case 2:
                    loadSceneWithName("PartSC2");
                    break;
                case 3:
                    loadSceneWithName("PartSC3");
                    break;
                case 4:
                    loadSceneWithName("PartST");
                    break;
                case 5:
                    loadSceneWithName("PartSShop");
                    break;
            }
            SlotS2Loaded = true;
        }

        if (!SlotE2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case 1:
                    loadSceneWithName("PartEC1");
                    break;
                case 2:
                    loadSceneWithName("PartEC2");
                    break;
                case 3:
                    loadSceneWithName("PartEC3");
                    break;
                case 4:
                    loadSceneWithName("PartET");
                    break;
                case 5:
                    loadSceneWithName("PartEShop");
                    break;
            }
            SlotE2Loaded = true;
        }

        if (!SlotW2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case 1:
                    loadSceneWithName("PartWC1");
                    break;
                case 2:
                    loadSceneWithName("PartWC2");
                    break;
                case 3:
                    loadSceneWithName("PartWC3");
                    break;
                case 4:
                    loadSceneWithName("PartWT");
                    break;
                case 5:
                    loadSceneWithName("PartWShop");
                    break;
            }
            SlotW2Loaded = true;
        }
    }

    public void LoadChunksStyleB()
    {
        if (!SlotStep1Loaded)
        {
            switch (UnityEngine.Random.Range(1, 10))
            {
                case 1:
                    loadSceneWithName("N1A");
                    SlotStep1Loaded = true;
                    break;
                case 2:
                    loadSceneWithName("N1B");
                    SlotStep1Loaded = true;
                    break;
                case 3:
                    loadSceneWithName("N1C");
                    SlotStep1Loaded = true;
                    break;
                case 4:
                    loadSceneWithName("N2A");
                    SlotStep1Loaded = true;
                    break;
                case 5:
                    loadSceneWithName("N2B");
                    SlotStep1Loaded = true;
                    break;
                case 6:
                    loadSceneWithName("N2C");
                    SlotStep1Loaded = true;
                    break;
                case 7:
                    loadSceneWithName("N3A");
                    SlotStep1Loaded = true;
                    break;
                case 8:
                    loadSceneWithName("N3B");
                    SlotStep1Loaded = true;
                    break;
                case 9:
                    loadSceneWithName("N3C");
                    SlotStep1Loaded = true;
                    break;
            }
        }
        if (!SlotStep2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 10))
            {
                case 1:
                    loadSceneWithName("Z1A");
                    SlotStep2Loaded = true;
                    break;
                case 2:
                    loadSceneWithName("Z1B");
                    SlotStep2Loaded = true;
                    break;
                case 3:
                    loadSceneWithName("Z1C");
                    SlotStep2Loaded = true;
                    break;
                case 4:
                    loadSceneWithName("Z2A");
                    SlotStep2Loaded = true;
                    break;
                case 5:
                    loadSceneWithName("Z2B");
                    SlotStep2Loaded = true;
                    break;
                case 6:
                    loadSceneWithName("Z2C");
                    SlotStep2Loaded = true;
                    break;
                case 7:
                    loadSceneWithName("Z3A");
                    SlotStep2Loaded = true;
                    break;
                case 8:
                    loadSceneWithName("Z3B");
                    SlotStep2Loaded = true;
                    break;
                case 9:
                    loadSceneWithName("Z3C");
                    SlotStep2Loaded = true;
                    break;
            }
        }
        if (!SlotStep3Loaded)
        {
            switch (UnityEngine.Random.Range(1, 10))
            {
                case 1:
                    loadSceneWithName("X1A");
                    SlotStep3Loaded = true;
                    break;
                case 2:
                    loadSceneWithName("X1B");
                    SlotStep3Loaded = true;
                    break;
                case 3:
                    loadSceneWithName("X1C");
                    SlotStep3Loaded = true;
                    break;
                case 4:
                    loadSceneWithName("X2A");
                    SlotStep3Loaded = true;
                    break;
                case 5:
                    loadSceneWithName("X2B");
                    SlotStep3Loaded = true;
                    break;
                case 6:
                    loadSceneWithName("X2C");
                    SlotStep3Loaded = true;
                    break;
                case 7:
                    loadSceneWithName("X3A");
                    SlotStep3Loaded = true;
                    break;
                case 8:
                    loadSceneWithName("X3B");
                    SlotStep3Loaded = true;
                    break;
                case 9:
                    loadSceneWithName("X3C");
                    SlotStep3Loaded = true;
                    break;
            }
        }

        if (!SlotR1Loaded)
        {
            switch (UnityEngine.Random.Range(1, 12))
            {
                case 1:
                    loadSceneWithName("LCA1");
                    SlotR1Loaded = true;
                    break;
                case 2:
                    loadSceneWithName("LCA2");
                    SlotR1Loaded = true;
                    break;
                case 3:
                    loadSceneWithName("LCA3");
                    SlotR1Loaded = true;
                    break;
                case 4:
                    loadSceneWithName("LCA3");
                    SlotR1Loaded = true;
                    break;
                case 5:
                    loadSceneWithName("LCA4");
                    SlotR1Loaded = true;
                    break;
                case 6:
                    loadSceneWithName("LCA5");
                    SlotR1Loaded = true;
                    break;
                case 7:
                    loadSceneWithName("LCA6");
                    SlotR1Loaded = true;
                    break;
                case 8:
                    loadSceneWithName("LCA7");
                    SlotR1Loaded = true;
                    break;
                case 9:
                    loadSceneWithName("LCA8");
                    SlotR1Loaded = true;
                    break;
                case 10:
                    loadSceneWithName("LSA1");
                    SlotR1Loaded = true;
                    break;
                case 11:
                    loadSceneWithName("LTA1");
                    SlotR1Loaded = true;
                    break;
            }
        }
        if (!SlotR2Loaded)
        {
            switch (UnityEngine.Random.Range(1, 12))
            {
                case 1:
                    loadSceneWithName("LCB1");
                    SlotR2Loaded = true;
                    break;
                case 2:
                    loadSceneWithName("LCB2");
                    SlotR2Loaded = true;
                    break;
                case 3:
                    loadSceneWithName("LCB3");
                    SlotR2Loaded = true;
                    break;
                case 4:
                    loadSceneWithName("LCB3");
                    SlotR2Loaded = true;
                    break;
                case 5:
                    loadSceneWithName("LCB4");
                    SlotR2Loaded = true;
                    break;
                case 6:
                    loadSceneWithName("LCB5");
                    SlotR2Loaded = true;
                    break;
                case 7:
                    loadSceneWithName("LCB6");
                    SlotR2Loaded = true;
                    break;
                case 8:
                    loadSceneWithName("LCB7");
                    SlotR2Loaded = true;
                    break;
                case 9:
                    loadSceneWithName("LCB8");
                    SlotR2Loaded = true;
                    break;
                case 10:
                    loadSceneWithName("LSB1");
                    SlotR2Loaded = true;
                    break;
                case 11:
                    loadSceneWithName("LTB1");
                    SlotR2Loaded = true;
                    break;
            }
        }
        if (!SlotR3Loaded)
        {
            switch (UnityEngine.Random.Range(1, 12))
            {
                case 1:
                    loadSceneWithName("LCC1");
                    SlotR3Loaded = true;
                    break;
                case 2:
                    loadSceneWithName("LCC2");
                    SlotR3Loaded = true;
                    break;
                case 3:
                    loadSceneWithName("LCC3");
                    SlotR3Loaded = true;
                    break;
                case 4:
                    loadSceneWithName("LCC3");
                    SlotR3Loaded = true;
                    break;
                case 5:
                    loadSceneWithName("LCC4");
                    SlotR3Loaded = true;
                    break;
                case 6:
                    loadSceneWithName("LCC5");
                    SlotR3Loaded = true;
                    break;
                case 7:
                    loadSceneWithName("LCC6");
                    SlotR3Loaded = true;
                    break;
                case 8:
                    loadSceneWithName("LCC7");
                    SlotR3Loaded = true;
                    break;
                case 9:
                    loadSceneWithName("LCC8");
                    SlotR3Loaded = true;
                    break;
                case 10:
                    loadSceneWithName("LCCS1");
                    SlotR3Loaded = true;
                    break;
                case 11:
                    loadSceneWithName("LCCT1");
                    SlotR3Loaded = true;
                    break;
            }
        }
        if (!SlotRELoaded)
        {
            loadSceneWithName("Style B Exit");
        }
    }

    public void LoadFourRowLarge()
    {
        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row1Large1");
                SlotR1R1Loaded = true;
                break;
            case 2:
                loadSceneWithName("Row1Small1");
                SlotR1R1Loaded = true;
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row1Large2");
                break;
            case 2:
                loadSceneWithName("Row1Small2");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row1Large3");
                break;
            case 2:
                loadSceneWithName("Row1Small3");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row1Large4");
                SlotR1R4Loaded = true;
                break;
            case 2:
                loadSceneWithName("Row1Small4");
                SlotR1R4Loaded = true;
                break;
        }


        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row2Large1");
                break;
            case 2:
                loadSceneWithName("Row2Small1");
                SlotR1R1Loaded = true;
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row2Large2");
                break;
            case 2:
                loadSceneWithName("Row2Small2");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row2Large3");
                break;
            case 2:
                loadSceneWithName("Row2Small3");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row2Large4");
                SlotR1R4Loaded = true;
                break;
            case 2:
                loadSceneWithName("Row2Small4");
                SlotR1R4Loaded = true;
                break;
        }


        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row3Large1");
                break;
            case 2:
                loadSceneWithName("Row3Small1");
                SlotR1R1Loaded = true;
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row3Large2");
                break;
            case 2:
                loadSceneWithName("Row3Small2");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row3Large3");
                break;
            case 2:
                loadSceneWithName("Row3Small3");
                break;
        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case 1:
                loadSceneWithName("Row3Large4");
                SlotR1R4Loaded = true;
                break;
            case 2:
                loadSceneWithName("Row3Small4");
                SlotR1R4Loaded = true;
                break;
        }

        loadSceneWithName("Row1Hallway1");
        loadSceneWithName("Row1Hallway2");
        loadSceneWithName("Row1Hallway3");
        int Row1FirstHallway = UnityEngine.Random.Range(1, 5);
        int Row1SecondChance = UnityEngine.Random.Range(1, 2);
        int Row1ThirdChance = UnityEngine.Random.Range(1, 11);
        int Row1FourthChance = UnityEngine.Random.Range(1, 11);
        if (Row1FirstHallway == 1)
        {
            loadSceneWithName("R1VH1A");
            if (Row1SecondChance == 1)
            {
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

        loadSceneWithName("Row3Hallway1");
        loadSceneWithName("Row3Hallway2");
        loadSceneWithName("Row3Hallway3");
        int Row4Exit = UnityEngine.Random.Range(1, 5);
        switch (Row4Exit)
        {
            case 1:
                loadSceneWithName("Row4Exit1");
                loadSceneWithName("Row4Block2");
                loadSceneWithName("Row4Block3");
                loadSceneWithName("Row4Block4");
                break;
            case 2:
                loadSceneWithName("Row4Exit2");
                loadSceneWithName("Row4Block1");
                loadSceneWithName("Row4Block3");
                loadSceneWithName("Row4Block4");
                break;
            case 3:
                loadSceneWithName("Row4Exit3");
                loadSceneWithName("Row4Block1");
                loadSceneWithName("Row4Block2");
                loadSceneWithName("Row4Block4");
                break;
            case 4:
                loadSceneWithName("Row4Exit4");
                loadSceneWithName("Row4Block1");
                loadSceneWithName("Row4Block2");
                loadSceneWithName("Row4Block3");
                break;
        }
    }
    
}
