/*
 * Draws an icon in the top-right corner, with an invisible button over the same rectangle that
 * opens the game's store page. It also steps a counter through 0 to 6 and back to 0.
 */
using UnityEngine;

public class RateButton : MonoBehaviour {
	
	
	Texture t1,t2,t3;
	
	int count;
	float time1;
	
	// Use this for initialization
	void Start () {
		
		t1 = (Texture)Resources.Load("link3");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		
		// An empty GUIStyle draws nothing, so only the icon shows through the button.
		GUIStyle sty2= new GUIStyle();
		
		
		GUI.DrawTexture(new Rect(Screen.width-120,20,100,100),t1);
			
			
		if(GUI.Button(new Rect(Screen.width-120,20,100,100),string.Empty,sty2)){
				
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racinggame");
			
				
			}
			
			
			
			// The counter moves only after time1 has built up to 0.5 seconds, and then time1
			// starts again from 0.
			if(time1>=0.5f){
				
				
				if(count<6)
					count++;
				else
					count=0;
				
				time1=0;
			}else{
				time1+=Time.deltaTime;
			}
			
		
	}
}
