/*
 * Tests build scenes with Program's Race, Buttons and Play, then check positions, ranks, viewports
 * and the console, which the constructor sends into a fresh StringWriter for each test.
 * Input.held, Input.press and PlayerCamera.splitKameraDurum are static, so these tests leave them
 * at their defaults when they finish.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, as the engine's state is static; example/ joins and runs the scenes.
public class GameTests {

	readonly StringWriter console = new StringWriter();

	public GameTests() {
		Console.SetOut(console);
	}

	// After 10 s, the camera is z ahead of the racer and 1.5 above.
	static Transform Settled(float speed, float z) {
		GameObject[] scene = Program.Race(speed);
		Program.Play(scene, 500);
		// scene[1] is the only racer and scene[2] the camera, because Race puts the manager first
		// and the camera last.
		Assert.InRange((scene[2].transform.position + scene[1].transform.position * -1 + new Vector3(0, -1.5f, -z)).magnitude, 0, 0.01);
		return scene[2].transform;
	}

	[Fact]
	public void AdvertAsksForSceneOne() {
		GameObject advert = new GameObject("reklam");
		advert.AddComponent<reklam1>();
		Program.Play([advert]);
		Assert.Equal("LoadLevel 1", console.ToString().Trim());
	}

	[Fact]
	public void ControlModeNumbersFromOne() {
		Assert.Equal(2, (int)ControlMode.touch);
		Assert.False(Enum.IsDefined((ControlMode)0));
	}

	[Fact]
	public void SplitScreenModesSetTheViewport() {
		GameObject camera = Program.Race(10)[^1];
		foreach ((int mode, float x, float height) in new[] { (1, 0f, 0.5f), (2, 0.5f, 1f), (0, 0.5f, 1f) }) {
			PlayerCamera.splitKameraDurum = mode;
			camera.SendMessage("Update");
			Assert.Equal(new Rect(x, 0, 1, height), camera.GetComponent<Camera>().rect);
		}
	}

	[Fact]
	public void RivalCameraSettlesBehindOrInFront() {
		// A pitch of 11.31 is atan(1.5 / 7.5) in degrees, looking down from 1.5 above at a racer
		// 7.5 ahead.
		Assert.Equal(11.31, Settled(20, -7.5f).eulerAngles.x, 0.01);
		Settled(-2, 7.05f);
		// With C held, the camera settles 7.5 ahead instead of behind.
		Input.held.Add(KeyCode.C);
		Settled(20, 7.5f);
		Input.held.Clear();
	}

	[Fact]
	public void RivalCameraFollowsTheLeadingRivalAsRacersOvertake() {
		GameObject[] scene = Program.Race(20, 15, 10);
		scene[1].tag = "Player";
		rakipKamera camera = scene[^1].GetComponent<rakipKamera>();
		// racer20 is tagged Player, so the target is the leading rival. After 1 s racer15 has 15
		// against racer10's 10.
		Program.Play(scene, 50);
		Assert.Equal("racer15", camera.target.gameObject.name);
		scene[3].GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 40);
		// At 40, racer10 reaches 10 + 40 = 50 by 2 s, against 40 and 30, so it ranks first
		// overall.
		Program.Play(scene, 50);
		Assert.Equal("racer10", RankManager.instance.racerRanks[0].racer.name);
		Assert.Equal("racer10", camera.target.gameObject.name);
	}

	[Fact]
	public void ButtonsOpenTheirPagesWhenClicked() {
		GameObject buttons = Program.Buttons();
		foreach ((float x, float y) in new[] { (750f, 50f), (50f, 550f), (400f, 300f) }) {
			Input.press = new Vector3(x, y, 0);
			Program.Play([buttons]);
		}
		Input.press = null;
		// The press at (400, 300) hits neither button, so only two lines may appear.
		Assert.Matches(@"^OpenURL \S+play\S+\nOpenURL \S+privacy\S+\n$", console.ToString());
	}
}
