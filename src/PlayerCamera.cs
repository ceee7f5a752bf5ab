using UnityEngine;

public class PlayerCamera : MonoBehaviour {

	// 0 one full view; 1 and 2 the two split screens that rakipKamera sets.
	public static int splitKameraDurum;
}
