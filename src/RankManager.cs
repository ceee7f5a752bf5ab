using UnityEngine;

[System.Serializable]
public class RacerRank {
	public GameObject racer;
	public float distance;
}

public class RankManager : MonoBehaviour {

	public static RankManager instance;

	// Filled in the scene; index 0 leads.
	public RacerRank[] racerRanks;

	void Awake () {
		instance = this;
	}

	// Adds the distance each racer covered this frame and ranks the farthest first.
	void Update () {
		foreach (RacerRank rank in racerRanks)
			rank.distance += rank.racer.GetComponent<Rigidbody>().velocity.magnitude * Time.deltaTime;
		System.Array.Sort(racerRanks, (a, b) => b.distance.CompareTo(a.distance));
	}
}
