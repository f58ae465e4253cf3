/*
 * Makes its assigned Button replace all open scenes with "Style A Start" when clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuButtonScript : MonoBehaviour {


	// Use this for initialization
	public Button self;
	public void Start () 
	{
        self.onClick.AddListener(OnClick);
        
	


}
public void OnClick()
{
    SceneManager.LoadScene("Style A Start");
}
	

}
