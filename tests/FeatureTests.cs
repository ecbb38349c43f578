// One test a feature of the game, each on a fresh example scene run through the engine
// stand-in's frames. GameManager and the scene are shared, so the tests run one at a time.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FeatureTests {
	/// <summary>
	/// Matches the colour Build gives the body, the colour expected when no paint is applied.
	/// </summary>
	static readonly Color Grey = new Color(0.5f, 0.5f, 0.5f);

	/// <summary>
	/// GameManager and the time scale outlive each test, so every field a test relies on is reset
	/// before the scene is rebuilt. The game is returned so a test can change a setting after Build
	/// but before the first frame.
	/// </summary>
	static GameManager Start (int mode, int bus = 0, int level = 1) {
		GameManager game = GameManager.Instance;
		game.i_GameMode = mode;
		game.bus_Number = bus;
		game.i_CurrentLevel = level;
		game.b_IsTimeEnable = game.b_IsGameOver = false;
		Time.timeScale = 1;
		Scene.Build();
		return game;
	}

	/// <summary>
	/// Throws a NullReferenceException if no object has that name.
	/// </summary>
	static T Find<T> (string name) => GameObject.Find(name).GetComponent<T>();

	static Color Body () => Find<MeshRenderer>("SUV_exterior001").materials[0].color;

	[Fact]
	public void FreeDrivePaintsTheBodyAndSetsTheCameras () {
		Color[] paints = { Color.red, Color.blue, new Color(1, 0.843f, 0), Color.white };
		for (int bus = 1; bus <= 4; bus++) {
			Start(2, bus);
			// The camera is switched off first, so the assertion proves the frame switched it back
			// on.
			Find<Camera>("Camera").enabled = false;
			Scene.Frames(1);
			Assert.Equal(paints[bus - 1], Body());
			Assert.True(Find<Camera>("Camera").enabled);
			Assert.False(Find<ArrowHandler>("SUV").enabled);
			Assert.False(Find<MeshRenderer>("MyArrow").enabled);
			Assert.Equal(10, Find<RCCCarCamera>("RCCMainCamera").distance);
			Assert.Equal(3, Find<RCCCarCamera>("RCCMainCamera").height);
		}
		// Bus 5, or a level's mode, leaves all but the arrow handler.
		foreach (int[] modeAndBus in new[] { new[] { 2, 5 }, new[] { 1, 1 } }) {
			// Built in mode 2 so that Freemode exists. The mode is then changed, so the first
			// frame sees mode 1, or bus 5 in mode 2.
			Start(2, modeAndBus[1]).i_GameMode = modeAndBus[0];
			Scene.Frames(1);
			Assert.Equal(Grey, Body());
			Assert.True(Find<MeshRenderer>("MyArrow").enabled);
			Assert.Equal(6, Find<RCCCarCamera>("RCCMainCamera").distance);
			Assert.False(Find<ArrowHandler>("SUV").enabled);
		}
	}

	[Fact]
	public void PauseSlidesTheDialogInAndRestoresTheTimeScale () {
		Start(2, 1);
		Scene.Frames(1);
		Time.timeScale = 0.5f;
		GameObject.Find("Freemode").SendMessage("PauseBtnUp");
		// Pausing turns the camera off inside the message itself, before any frame runs.
		Assert.False(Find<Camera>("Camera").enabled);
		// 0.3 s of game time at half speed.
		Scene.Frames(31);
		Assert.Equal(0, GameObject.Find("PauseDialog").transform.position.x);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ResumeSlidesTheDialogOutAndTurnsTheCameraOn () {
		Start(2, 1);
		Scene.Frames(1);
		GameObject.Find("PauseDialog").transform.position = new Vector3();
		Find<Camera>("Camera").enabled = false;
		GameObject.Find("Freemode").SendMessage("resume");
		Assert.True(Find<Camera>("Camera").enabled);
		Scene.Frames(16);
		Assert.Equal(8, GameObject.Find("PauseDialog").transform.position.x);
	}

	[Fact]
	public void MainMenuLoadsLevelZero () {
		Start(2, 1);
		GameObject.Find("Freemode").SendMessage("main_menu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Null(GameObject.Find("SUV"));
	}

	[Fact]
	public void ArrowTurnsTowardTheLevelObjective () {
		foreach (int level in new[] { 3, 9, 10 }) {
			Start(1, 0, level);
			Scene.Frames(1);
			// Matches the 30·level degrees at which Build places each level. For example, level 3
			// expects 90°, within three decimals.
			Assert.Equal(30 * level, Scene.Angle("Arrow"), 3);
		}
		// Another level, or another mode, leaves it.
		Start(1, 0, 11);
		Scene.Frames(1);
		Assert.Equal(Quaternion.identity, GameObject.Find("Arrow").transform.rotation);
		Start(1, 0, 3).i_GameMode = 2;
		Scene.Frames(1);
		Assert.Equal(Quaternion.identity, GameObject.Find("Arrow").transform.rotation);
	}

	[Fact]
	public void CKeyCyclesFollowOrbitNeither () {
		Start(1);
		// Set before the first frame; the orbit distance checked at the end must come from this
		// value.
		Find<CamManager>("Camera").dist = 12;
		SmoothFollow follow = Find<SmoothFollow>("Camera");
		MouseOrbit orbit = Find<MouseOrbit>("Camera");
		Scene.Frames(1);
		// Each row is the state after one more press of C: orbit only, then neither, then follow
		// again.
		foreach (bool[] followAndOrbit in new[] { new[] { false, true }, new[] { false, false }, new[] { true, false } }) {
			Application.RunFrame(Scene.FrameLength, KeyCode.C);
			Assert.Equal(followAndOrbit[0], follow.enabled);
			Assert.Equal(followAndOrbit[1], orbit.enabled);
		}
		Assert.Equal(4, follow.height);
		Assert.Equal(12, orbit.distance);
		Assert.Same(GameObject.Find("SUV").transform, follow.target);
	}

	[Fact]
	public void CountdownBorrowsShowsAndEndsTheGame () {
		GameManager game = Start(1);
		tk2dTextMesh text = Find<tk2dTextMesh>("Timer");
		game.b_IsTimeEnable = true;
		game.f_Munites = 1;
		game.f_Seconds = game.f_Miliseconds = 0;
		Scene.Frames(1);
		// The text reads minutes:seconds:hundredths. One 0.02 s frame from 1:00:00 borrows a
		// minute and a second, leaving 0:59:98.
		Assert.Equal("0:59:98", text.text);
		game.f_Seconds = 2;
		game.f_Miliseconds = 0;
		Scene.Frames(1);
		Assert.Equal("0:1:98", text.text);
		game.f_Seconds = 0;
		// 2.5 hundredths less one frame's 2 leaves 0.5. The last assertion expects that 0.5
		// unchanged through the two frames that must not count.
		game.f_Miliseconds = 2.5f;
		Scene.Frames(1);
		Assert.True(game.b_IsGameOver);
		Assert.False(game.b_IsTimeEnable);
		Assert.Equal("0:0:0", text.text);
		// No counting after game over, nor while disabled.
		game.b_IsTimeEnable = true;
		Scene.Frames(1);
		game.b_IsTimeEnable = game.b_IsGameOver = false;
		Scene.Frames(1);
		Assert.Equal(0.5f, game.f_Miliseconds, 3);
	}

	[Fact]
	public void AntiRollBarPushesTheGroundedWheelsApart () {
		Start(1);
		Rigidbody body = Find<Rigidbody>("SUV");
		// travelL 0.2, travelR 0.6: the lower left side up by 2000, the right down, each 1 from the centre.
		Scene.Frames(1);
		Assert.Equal(0, body.force.y, 2);
		// Left wheel at x −1 pushed up 2000 gives −1·2000 about z; right wheel at x 1 pushed down
		// gives 1·(−2000). The sum is −4000, while the vertical forces cancel.
		Assert.Equal(-4000, body.torque.z, 1);
		// The right wheel airborne: travelR 1, only the left gets a force.
		GameObject.Find("WheelR").transform.position = new Vector3(1, 2, 0);
		Scene.Frames(1);
		Assert.Equal(4000, body.force.y, 1);
	}

	[Fact]
	public void SpinnersTurnHalfACircleASecond () {
		Start(1);
		// 25 frames of 0.02 s is 0.5 s, which at half a circle a second is 90°.
		Scene.Frames(25);
		Assert.Equal(90, Scene.Angle("Sign"), 2);
		Assert.Equal(90, Scene.Angle("Tyre", true), 2);
	}

	[Fact]
	public void SavedFlagsReadBackWithDefaults () {
		// Saved flags persist for the whole test run. The IS_FIRST_TIME checks below hold only
		// while no test sets that key.
		PlayerPrefsX.SetBool(AppConstants.CHECK_LEVEL_2_LOCKED, true);
		Assert.True(PlayerPrefsX.GetBool(AppConstants.CHECK_LEVEL_2_LOCKED));
		PlayerPrefsX.SetBool(AppConstants.CHECK_LEVEL_2_LOCKED, false);
		Assert.False(PlayerPrefsX.GetBool(AppConstants.CHECK_LEVEL_2_LOCKED, true));
		Assert.False(PlayerPrefsX.GetBool(AppConstants.IS_FIRST_TIME));
		Assert.True(PlayerPrefsX.GetBool(AppConstants.IS_FIRST_TIME, true));
	}

	[Fact]
	public void DecalsMakeTheProjectsOwnRenderers () {
		GameObject decals = new GameObject("Decals");
		// The DS_ overrides decide the renderer type, so the base factory methods return the
		// project's own classes.
		Assert.IsType<DS_DecalsMeshRenderer>(decals.AddComponent<DS_Decals>().CreateDecalsMeshRenderer());
		Assert.IsType<DS_SkinnedDecalsMeshRenderer>(decals.AddComponent<DS_SkinnedDecals>().CreateSkinnedDecalsMeshRenderer());
	}
}
