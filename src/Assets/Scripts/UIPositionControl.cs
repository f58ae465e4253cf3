using UnityEngine;

public class UIPositionControl : MonoBehaviour
{
    public bool isOnScreen;
    public Animation UIMOVEIN;
    public Animation UIMOVEOUT;
    public Animator UICONTROLLER;
    // Start is called before the first frame update
    void Start()
    {
        isOnScreen = true;
        

    }

    // Update is called once per frame
    void Update()
    {
 
            if(Input.GetKeyDown(KeyCode.I))
            {
                if(isOnScreen == true)
                {
                    UICONTROLLER.Play("UIMOVEOUT");
                    isOnScreen = !isOnScreen;
                }

                else if(isOnScreen == false)
                {
                    UICONTROLLER.Play("UIMOVEIN");
                    isOnScreen = !isOnScreen;
                }
            }
       
    }
}
