using UnityEngine;

public class reklam1 : MonoBehaviour {
	
	
	int reklam;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Loads scene index 1 on the first GUI pass, so this scene only hands over to the next one.
	/// </summary>
	void OnGUI(){
		
		if(reklam==0)
		{
			
			reklam=1;
			
		}
		
		
		
		Application.LoadLevel(1);
		
	}
	
	
	
}
