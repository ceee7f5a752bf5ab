// The engine's part: builds the scenes, moves the racers, sends Unity's messages, clicks.
using System;
using UnityEngine;

public static class Program {

	// Scene 1's race, started: ranks, racers at these speeds along z, the rival camera.
	public static GameObject[] Race(params float[] speeds) {
		GameObject[] scene = new GameObject[speeds.Length + 2];
		RankManager manager = (scene[0] = new GameObject("RankManager")).AddComponent<RankManager>();
		manager.racerRanks = new RacerRank[speeds.Length];
		for (int i = 0; i < speeds.Length; i++) {
			manager.racerRanks[i] = new RacerRank { racer = scene[i + 1] = new GameObject("racer" + speeds[i]) };
			scene[i + 1].AddComponent<Rigidbody>().velocity = new Vector3(0, 0, speeds[i]);
		}
		(scene[^1] = new GameObject("RivalCamera")).AddComponent<Camera>();
		scene[^1].AddComponent<rakipKamera>();
		Send(scene, "Awake", "Start");
		return scene;
	}

	// Scene 1's rate and privacy buttons, started.
	public static GameObject Buttons() {
		GameObject buttons = new GameObject("Buttons");
		buttons.AddComponent<RateButton>();
		buttons.AddComponent<PrivacyButton>();
		buttons.SendMessage("Start");
		return buttons;
	}

	// Each frame the racers move (as physics would), then the scripts run.
	public static void Play(GameObject[] scene, int frames = 1) {
		for (int frame = 0; frame < frames; frame++) {
			foreach (GameObject g in scene)
				if (g.GetComponent<Rigidbody>() is Rigidbody body) g.transform.position += body.velocity * Time.deltaTime;
			Send(scene, "Update", "LateUpdate", "OnGUI");
		}
	}

	static void Send(GameObject[] scene, params string[] messages) {
		foreach (string message in messages)
			foreach (GameObject g in scene) g.SendMessage(message);
	}

	static void Main() {
		// Scene 0 asks for scene 1.
		GameObject advert = new GameObject("reklam");
		advert.AddComponent<reklam1>();
		advert.SendMessage("OnGUI");

		// Scene 1: the player fastest, split screen, buttons.
		GameObject[] scene = [.. Race(20, 18, 15), Buttons()];
		scene[1].tag = "Player";
		PlayerCamera.splitKameraDurum = 1;
		rakipKamera rival = scene[4].GetComponent<rakipKamera>();
		for (int frame = 1; frame <= 100; frame++) {
			// Clicks the rate button, then the privacy button.
			Input.press = frame == 30 ? new Vector3(700, 50, 0) : frame == 60 ? new Vector3(50, 550, 0) : null;
			Play(scene);
			if (frame % 25 == 0)
				Console.WriteLine($"{rival.target.gameObject.name} at {rival.target.position}, camera at {rival.transform.position}, {rival.GetComponent<Camera>().rect}");
		}
	}
}
