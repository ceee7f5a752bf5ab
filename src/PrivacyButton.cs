/*
 * Shows a borderless image button in the lower-left corner that opens the privacy policy page in
 * the browser when pressed.
 */
using UnityEngine;

public class PrivacyButton : MonoBehaviour {

	Texture t2;
	
	void Start () {
	
		t2 = (Texture)Resources.Load("privacy1");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		
		
		GUIStyle sty2= new GUIStyle();
			
			
			if(GUI.Button(new Rect(10,Screen.height-110,100,100),t2,sty2)){
				
				
						Application.OpenURL("https://www.freeprivacypolicy.com/privacy/view/example-policy");
						
				
			}
				
		
		
		
	}
	
	
}
