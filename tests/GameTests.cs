/*
 * Tests that play text scripts through Program.Run, one line at a time, on the example's scenes,
 * then compare what the run writes to the console with the expected lines. Play swaps the
 * process-wide console writer for a fresh StringWriter, so tests must not overlap; the assembly
 * attribute turns parallel runs off. xUnit builds a new GameTests object for each test, and its
 * constructor calls Engine.Reset, so no scene or state is carried from one test into the next.
 * Each script line is a command: load a scene, click a method, get or set a member, read or write
 * a pref, wait, press a key, or send touches.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays a script through the example's own command runner, on its scenes, and reads what it prints.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Loads scene 1 and starts play. It ends with a newline so that a raw string literal placed
	/// after it begins on a line of its own.
	/// </summary>
	const string Play1 = "load 1\nclick GameManager GameManager.StartGameIsPlay\n";

	/// <summary>
	/// xUnit runs this constructor once per test, so each test starts from a reset engine.
	/// </summary>
	public GameTests() => Engine.Reset();

	/// <summary>
	/// Redirects the console, runs each line of the script, and returns the printed lines. Empty
	/// lines are dropped from the result, so a trailing newline adds no entry.
	/// </summary>
	static string[] Play(string script)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		foreach (string line in script.Split('\n'))
			Program.Run(line);
		return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>
	/// The first printed line is always the load message, so each expected list starts with "loaded
	/// scene N".
	/// </summary>
	static void Expect(string script, params string[] printed) => Assert.Equal(printed, Play(script));

	/// <summary>
	/// Two syringes lift the starting blood from 5000 to 6000 ml, and the syringes pref drops to 0
	/// once they are used. A best time of 125 s prints as 02:05. The timer stays at 00:00 after two
	/// seconds because StartGameIsPlay was never clicked.
	/// </summary>
	[Fact]
	public void LevelStartShowsBloodDrainTimeAndRecord() => Expect("""
		pref syringes 2
		pref levelCurrent 1
		pref lvlTimeBest1 125
		load 1
		get bloodLevelText Text.text
		pref syringes
		get bloodLevelDeltaText Text.text
		get RecordText Text.text
		wait 2
		get gameTimeText Text.text
		""", "loaded scene 1", "6000 ml", "0", "-1 ml/sec", "Best Time: 02:05", "Time: 00:00");

	[Fact]
	public void BoughtItemsAreSpawned() => Expect("""
		pref takenitem_id=0 1
		pref randomweapon 0
		load 1
		get syringe GameObject.activeSelf
		get syringe Transform.position
		get clamp(Clone) Transform.position
		pref randomweapon
		""", "loaded scene 1", "True", "(-5.0, -5.0, 0.0)", "(5.0, -5.0, 0.0)", "200");

	/// <summary>
	/// At -1 ml/sec, 3.1 s of play takes 3 ml from 5000, giving 4997. During play the text has no
	/// space before "ml".
	/// </summary>
	[Fact]
	public void PlayRunsTheTimerAndDrainsBlood() => Expect(Play1 + """
		wait 3.1
		get gameTimeText Text.text
		get bloodLevelText Text.text
		""", "loaded scene 1", "Time: 00:03", "4997ml");

	/// <summary>
	/// Adding 6000 to the drain rate empties the 5000 ml within the 1.1 s wait. The lose panel then
	/// replaces the game panel, the death sound plays and the ambient sound objects are switched
	/// off.
	/// </summary>
	[Fact]
	public void EmptyBloodLoses() => Expect(Play1 + """
		click GameManager GameManager.ChangeBloodLevelDelta 6000
		wait 1.1
		get panelLose GameObject.activeSelf
		get panelGame GameObject.activeSelf
		get sndDeath AudioSource.isPlaying
		get ambient_hospital GameObject.activeSelf
		get breath GameObject.activeSelf
		get monster_near GameObject.activeSelf
		""", "loaded scene 1", "True", "False", "True", "False", "False", "False");

	/// <summary>
	/// Star 2 is preset to -1 to show that winning level 1 leaves other levels untouched. Star 2
	/// reads back as 0, not -1. Winning at full blood gives three stars and 250 money, and the 2 s
	/// run is stored as the best time.
	/// </summary>
	[Fact]
	public void WinShowsStarsAndStoresProgress() => Expect("pref levelCurrent 1\npref lvlStar_id=2 -1\n" + Play1 + """
		wait 2.1
		key Y
		get panelWin GameObject.activeSelf
		get star3 GameObject.activeSelf
		pref money
		pref lvlStar_id=1
		pref lvlStar_id=2
		pref lvlTimeBest1
		get WinTimeText Text.text
		""", "loaded scene 1", "win!", "True", "True", "250", "3", "0", "2", "Time: 00:02");

	/// <summary>
	/// The rate becomes -2.5 ml/sec, which the text shows as -2. Over 2 s that drains 5, giving
	/// 4995.
	/// </summary>
	[Fact]
	public void DrainRateChanges() => Expect(Play1 + """
		click GameManager GameManager.ChangeBloodLevelDelta 1.5
		get bloodLevelDeltaText Text.text
		wait 2.1
		get bloodLevelText Text.text
		""", "loaded scene 1", "-2 ml/sec", "4995ml");

	/// <summary>
	/// One zoom-in takes 10 from the field of view and moves the camera 0.5 closer. It also tilts
	/// the camera 5° about x, since sin(2.5°) ≈ 0.0436. One zoom-out undoes all three changes.
	/// </summary>
	[Fact]
	public void ZoomStepsTheCamera() => Expect("""
		load 1
		click GameManager GameManager.ZoomIn
		get camera Camera.fieldOfView
		get camera Transform.position
		get camera Transform.rotation.x
		click GameManager GameManager.ZoomOut
		get camera Camera.fieldOfView
		get camera Transform.position
		get camera Transform.rotation.x
		""", "loaded scene 1", "50", "(0.0, 0.0, -9.5)", "0.043619387", "60", "(0.0, 0.0, -10.0)", "0");

	/// <summary>
	/// While paused the timer holds at 00:00. After unpausing, 1.1 s shows as 00:01. Each SetPause
	/// call prints "pause change".
	/// </summary>
	[Fact]
	public void PauseStopsTheTimer() => Expect(Play1 + """
		click GameManager GameManager.SetPause true
		wait 2
		get gameTimeText Text.text
		click GameManager GameManager.SetPause false
		wait 1.1
		get gameTimeText Text.text
		""", "loaded scene 1", "pause change", "Time: 00:00", "pause change", "Time: 00:01");

	/// <summary>
	/// Restart reloads scene 1 and shows the best time just won. NextLevel raises levelCurrent to 2
	/// and reloads scene 1. LoadMenu loads scene 0. LoadShop also loads scene 0 and sets showshop
	/// to 1.
	/// </summary>
	[Fact]
	public void LeavingTheLevelLoadsTheNextScene() => Expect("pref levelCurrent 1\n" + Play1 + """
		wait 2.1
		key Y
		click GameManager GameManager.Restart
		wait 0.02
		get RecordText Text.text
		click GameManager GameManager.NextLevel
		pref levelCurrent
		click GameManager GameManager.LoadMenu
		load 1
		click GameManager GameManager.LoadShop
		pref showshop
		""", "loaded scene 1", "win!", "loaded scene 1", "Best Time: 00:02", "loaded scene 1", "2", "loaded scene 0",
		"loaded scene 1", "loaded scene 0", "1");

	/// <summary>
	/// The first splat appears at (1, 2, 0) at t=0.1. The second call at t=0.6 falls inside the 2 s
	/// gap and makes nothing. At t=5.3 the first splat is 5.2 s old and gone. A second splat would
	/// be only 4.7 s old and would still show.
	/// </summary>
	[Fact]
	public void BloodSplatsAtMostEveryTwoSecondsForFiveSeconds() => Expect(Play1 + """
		wait 0.1
		click GameManager GameManager.MakeTheBlood 1 2 0
		get BloodSplat(Clone) Transform.position
		wait 0.5
		click GameManager GameManager.MakeTheBlood 3 3 0
		wait 4.7
		get BloodSplat(Clone) Transform.position
		""", "loaded scene 1", "(1.0, 2.0, 0.0)", "no BloodSplat(Clone)");

	/// <summary>
	/// Touch coordinates are screen pixels. A finger that begins on the heart joins it to spring0,
	/// shows line0 and the vertical plane, then drags and turns it. Ending or cancelling a touch
	/// frees the spring. Three stationary frames on one spot turn the body under it.
	/// </summary>
	[Fact]
	public void FingerDragsAndTurnsABody() => Expect(Play1 + """
		touch 0 began 586 727
		get spring0 ConfigurableJoint.connectedBody.name
		get line0 LineRenderer.enabled
		get VerticalPlane MeshRenderer.enabled
		touch 0 moved 680 540
		wait 0.02
		get heart Transform.position
		get heart Transform.rotation
		touch 0 ended 680 540
		get spring0 ConfigurableJoint.connectedBody
		get line0 LineRenderer.enabled
		touch 0 began 1147 727
		touch 0 canceled 1147 727
		get spring0 ConfigurableJoint.connectedBody
		get cross Transform.position
		touch 0 began 960 727
		touch 0 stationary 960 727
		touch 0 stationary 960 727
		touch 0 stationary 960 727
		get history Transform.rotation
		""", "loaded scene 1", "heart", "True", "True", "(-3.2, 0.0, 0.6)", "(0.0, 0.1, 0.0, 1.0)", "null", "False", "null",
		"(0.0, 0.0, 0.6)", "(0.0, 0.5, -0.1, 0.9)");

	/// <summary>
	/// A tap on empty space moves both the cross and the vertical plane to the tapped point.
	/// </summary>
	[Fact]
	public void TapMovesTheCross() => Expect("""
		load 1
		touch 0 began 1054 540
		touch 0 ended 1054 540
		get cross Transform.position
		get VerticalPlane Transform.position
		""", "loaded scene 1", "(1.1, 0.0, 0.6)", "(1.1, 0.0, 0.6)");

	/// <summary>
	/// Letting the heart go at (-4, -2) snaps it into place and makes it kinematic. Letting it go
	/// further away leaves it dynamic. The raw string does not end with a newline, so one is added
	/// before the second Play1.
	/// </summary>
	[Fact]
	public void HeartLetGoNearItsPlaceIsPlaced() => Expect(Play1 + """
		touch 0 began 586 727
		touch 0 moved 586 353
		touch 0 ended 586 353
		get heart Rigidbody.isKinematic
		get heart Transform.position
		""" + "\n" + Play1 + """
		touch 0 began 586 727
		touch 0 moved 680 540
		touch 0 ended 680 540
		get heart Rigidbody.isKinematic
		""", "loaded scene 1", "True", "(-4.0, -2.0, 0.6)", "loaded scene 1", "False");

	/// <summary>
	/// (0, 1, 0, 0) is a half turn about y.
	/// </summary>
	[Fact]
	public void CrossFacesTheCamera() => Expect("load 1\nget cross Transform.rotation", "loaded scene 1", "(0.0, 1.0, 0.0, 0.0)");

	/// <summary>
	/// At half a turn a second, 0.5 s gives a quarter turn about z: (0, 0, 0.707, 0.707).
	/// </summary>
	[Fact]
	public void SawTurnsHalfATurnASecond() => Expect(Play1 + "wait 0.5\nget saw Transform.rotation", "loaded scene 1", "(0.0, 0.0, 0.7, 0.7)");

	/// <summary>
	/// The explosion reaches a scale of 1.5 by 0.1 s and is destroyed by 0.22 s.
	/// </summary>
	[Fact]
	public void ExplosionGrowsThenGoes() => Expect(Play1 + """
		wait 0.1
		get explosion Transform.localScale
		wait 0.12
		get explosion Transform.localScale
		""", "loaded scene 1", "(1.5, 1.5, 1.5)", "no explosion");

	/// <summary>
	/// The smoke object lives somewhere between 0.9 s and 1.1 s.
	/// </summary>
	[Fact]
	public void SmokeGoesAfterItsLife() => Expect(Play1 + """
		wait 0.9
		get smoke GameObject.name
		wait 0.2
		get smoke GameObject.name
		""", "loaded scene 1", "smoke", "no smoke");

	/// <summary>
	/// Switching the grid off clears its color at once. Switching it on fades the color back over
	/// time rather than restoring it in one step.
	/// </summary>
	[Fact]
	public void GridHidesAndFadesBack() => Expect(Play1 + """
		click grid GridColorizator.BTN_gridIsOff
		wait 0.02
		get grid MeshRenderer.material.color
		click grid GridColorizator.BTN_gridIsOn
		wait 1
		get grid MeshRenderer.material.color
		""", "loaded scene 1", "RGBA(0.000, 0.000, 0.000, 0.000)", "RGBA(0.095, 0.095, 0.095, 0.095)");

	/// <summary>
	/// hair0 has no Rigidbody, so reading it prints an error line instead of a value. After the
	/// skull comes loose, hair1 stops being kinematic and the watching component disables itself.
	/// </summary>
	[Fact]
	public void LooseSkullDropsKinematicHair() => Expect("""
		load 1
		set skull Rigidbody.isKinematic false
		wait 0.02
		get hair0 Rigidbody.isKinematic
		get hair1 Rigidbody.isKinematic
		get skull HairIsNotKinematicAnymore.enabled
		""", "loaded scene 1", "no Rigidbody on hair0", "False", "False");

	/// <summary>
	/// A -1 change cancels the drain, so the 50 ml lost comes only from the instrument dragged
	/// across the head: 5000 to 4950. The eyes close briefly after the rate changes, then reopen.
	/// They close again some time after blood is set low and then back to 5000.
	/// </summary>
	[Fact]
	public void HeadBlinksClosesAndBleedsFromInstruments() => Expect(Play1 + """
		click GameManager GameManager.ChangeBloodLevelDelta -1
		wait 0.02
		get head MeshRenderer.material.mainTexture.name
		wait 1
		get head MeshRenderer.material.mainTexture.name
		touch 0 began 1147 727
		touch 0 moved 1334 727
		wait 0.3
		get GameManager GameManager.bloodLevel
		set GameManager GameManager.bloodLevel 1000
		wait 0.02
		set GameManager GameManager.bloodLevel 5000
		wait 13
		get head MeshRenderer.material.mainTexture.name
		""", "loaded scene 1", "EyesClose", "EyesOpen", "4950", "EyesClose");

	/// <summary>
	/// With drain cancelled, the health pack adds 1000 (6000) and is then spent: untagged and
	/// blackened. The mini pack adds 500 (6500) and is deactivated. The bomb takes 3000 (3500).
	/// Holding over the person for 0.1 s still changes blood only once.
	/// </summary>
	[Fact]
	public void HealsAndBombsChangeBloodOnce() => Expect(Play1 + """
		click GameManager GameManager.ChangeBloodLevelDelta -1
		touch 0 began 399 259.5
		touch 0 moved 960 259.5
		wait 0.1
		touch 0 ended 960 259.5
		get GameManager GameManager.bloodLevel
		get healthPack GameObject.tag
		get healthPack MeshRenderer.material.color
		touch 0 began 399 446.5
		touch 0 moved 960 259.5
		touch 0 ended 960 259.5
		get GameManager GameManager.bloodLevel
		get healthMini GameObject.activeSelf
		touch 0 began 1521 259.5
		touch 0 moved 960 259.5
		wait 0.1
		touch 0 ended 960 259.5
		get GameManager GameManager.bloodLevel
		""", "loaded scene 1", "6000", "Untagged", "RGBA(0.000, 0.000, 0.000, 1.000)", "6500", "False", "3500");

	/// <summary>
	/// An instrument dropped on the person settles at z 0.6 above it.
	/// </summary>
	[Fact]
	public void InstrumentOnThePersonRisesOnTop() => Expect(Play1 + """
		touch 0 began 1147 727
		touch 0 moved 960 259.5
		touch 0 ended 960 259.5
		wait 0.2
		get scalpel Transform.position
		""", "loaded scene 1", "(0.0, -2.0, 0.6)");

	[Fact]
	public void IntestineTurnsRed() => Expect(Play1 + "wait 1\nget intestine MeshRenderer.material.color",
		"loaded scene 1", "RGBA(1.000, 0.364, 0.364, 1.000)");

	/// <summary>
	/// Freeing rope1 makes the intestine dynamic and disables its rope component.
	/// </summary>
	[Fact]
	public void LooseRopeFreesTheIntestine() => Expect("""
		load 1
		set rope1 Rigidbody.isKinematic false
		wait 0.02
		get intestine Rigidbody.isKinematic
		get intestine IntestineRopeKinematic.enabled
		""", "loaded scene 1", "False", "False");

	/// <summary>
	/// On level 1 the mask must be put on by hand. Dropping it near the face fixes it at (4, 3.5,
	/// 0) as kinematic and closes the eyes. On level 2 it starts there already.
	/// </summary>
	[Fact]
	public void MaskGoesOnWhereRequired() => Expect("pref levelCurrent 1\n" + Play1 + """
		wait 0.1
		get mission1 gMission.MaskIsOn
		touch 0 began 1521 727
		touch 0 moved 1334 867
		touch 0 ended 1334 867
		wait 0.1
		get mission1 gMission.MaskIsOn
		get mask Transform.position
		get mask Rigidbody.isKinematic
		get head MeshRenderer.material.mainTexture.name
		pref levelCurrent 2
		load 1
		get mask Transform.position
		get mask Rigidbody.isKinematic
		""", "loaded scene 1", "False", "True", "(4.0, 3.5, 0.0)", "True", "EyesClose", "loaded scene 1", "(4.0, 3.5, 0.0)", "True");

	/// <summary>
	/// On level 2 the current mission is mission2, and the copy's emission shows red.
	/// </summary>
	[Fact]
	public void CopyFollowsTheMissionOrgansEmission() => Expect("""
		pref levelCurrent 2
		load 1
		get missionController MissionController.currentMission.name
		get heartCopy MeshRenderer.material.GetColor _EmissionColor
		""", "loaded scene 1", "mission2", "RGBA(1.000, 0.000, 0.000, 1.000)");

	[Fact]
	public void HeadZoneLiftsTheDraggedInstrument()
	{
		// Scene 2 uses its own dragger. Velocity is set on purpose to show that the head zone
		// holds the instrument at a set height and zeroes its speed.
		string[] printed = Play("""
			load 2
			touch 0 began 1147 540
			touch 0 moved 1054 550
			set brainScalpel Rigidbody.velocity 1 1 1
			wait 1
			get brainScalpel Transform.position.y
			get brainScalpel Rigidbody.velocity
			touch 0 ended 1054 550
			get dragger DragRigidbodyBrainScene.touchObj
			touch 0 began 773 540
			touch 0 moved 866 550
			wait 1
			get mashinka Transform.position.y
			touch 0 canceled 866 550
			get dragger DragRigidbodyBrainScene.touchObj
			""");
		// printed[0] is the load line. The settled height is a float, so it is checked within a
		// range rather than as exact text.
		Assert.InRange(float.Parse(printed[1]), 4.15f, 4.25f);
		Assert.Equal("(0.0, 0.0, 0.0)", printed[2]);
		Assert.Equal("null", printed[3]);
		Assert.InRange(float.Parse(printed[4]), 4.25f, 4.5f);
		Assert.Equal("null", printed[5]);
	}

	/// <summary>
	/// Level 1 pays 250 at full blood. On level 2, 3000 ml gives two stars and 190, 1000 ml gives
	/// one star and 75, and 0 ml gives no star and no money. Money is reset to 0 before each run so
	/// each payout reads alone.
	/// </summary>
	[Fact]
	public void StarBandsPayTheirReward() => Expect("""
		pref levelCurrent 1
		load 1
		key Y
		pref money
		pref levelCurrent 2
		pref money 0
		load 1
		set GameManager GameManager.bloodLevel 3000
		key Y
		get star3 GameObject.activeSelf
		get star2 GameObject.activeSelf
		pref money
		pref money 0
		load 1
		set GameManager GameManager.bloodLevel 1000
		key Y
		get star2 GameObject.activeSelf
		get star1 GameObject.activeSelf
		pref money
		pref money 0
		load 1
		set GameManager GameManager.bloodLevel 0
		key Y
		get star1 GameObject.activeSelf
		pref money
		""", "loaded scene 1", "win!", "250", "loaded scene 1", "win!", "False", "True", "190", "loaded scene 1", "win!",
		"False", "True", "75", "loaded scene 1", "win!", "False", "0");

	/// <summary>
	/// With no record yet, the text shows N/A. A later 3 s win leaves the stored 2 s best in place.
	/// </summary>
	[Fact]
	public void BestTimeIsKeptOnlyWhenLower() => Expect("pref levelCurrent 1\n" + Play1 + """
		get RecordText Text.text
		wait 2.1
		key Y
		""" + "\n" + Play1 + """
		wait 3.1
		key Y
		pref lvlTimeBest1
		""", "loaded scene 1", "Best Time: N/A", "win!", "loaded scene 1", "win!", "2");

	/// <summary>
	/// At level 10, CloseLvl 0 leaves item 4 locked and CloseLvl 1 unlocks it. Levels 20 and 30
	/// unlock items 8 and 12 the same way.
	/// </summary>
	[Fact]
	public void Levels10To30UnlockItems() => Expect("""
		load 1
		pref levelCurrent 10
		click GameManager GameManager.CloseLvl 0
		pref haveitem_id=4
		click GameManager GameManager.CloseLvl 1
		pref haveitem_id=4
		pref levelCurrent 20
		click GameManager GameManager.CloseLvl 2
		pref haveitem_id=8
		pref levelCurrent 30
		click GameManager GameManager.CloseLvl 3
		pref haveitem_id=12
		""", "loaded scene 1", "0", "1", "1", "1");

	/// <summary>
	/// Level 10 is the last one: NextLevel loads the menu and keeps levelCurrent at 10.
	/// </summary>
	[Fact]
	public void NextLevelAfterLevel10GoesToTheMenu() => Expect("pref levelCurrent 10\nload 1\nclick GameManager GameManager.NextLevel\npref levelCurrent",
		"loaded scene 1", "loaded scene 0", "10");

	/// <summary>
	/// Four steps each way stop at 30 and 60. Only three steps take effect, so the camera z stops
	/// at -8.5.
	/// </summary>
	[Fact]
	public void ZoomStaysBetween30And60() => Expect("""
		load 1
		click GameManager GameManager.ZoomIn
		click GameManager GameManager.ZoomIn
		click GameManager GameManager.ZoomIn
		click GameManager GameManager.ZoomIn
		get camera Camera.fieldOfView
		get camera Transform.position
		click GameManager GameManager.ZoomOut
		click GameManager GameManager.ZoomOut
		click GameManager GameManager.ZoomOut
		click GameManager GameManager.ZoomOut
		get camera Camera.fieldOfView
		get camera Transform.position
		""", "loaded scene 1", "30", "(0.0, 0.0, -8.5)", "60", "(0.0, 0.0, -10.0)");

	/// <summary>
	/// One touch line can carry several fingers. Finger 1 cannot take the heart that finger 0
	/// holds, and finger 2 cannot take a kinematic body.
	/// </summary>
	[Fact]
	public void NoFingerTakesAHeldOrKinematicBody() => Expect("""
		load 1
		touch 0 began 586 727
		touch 0 stationary 586 727 1 began 586 727
		get spring1 ConfigurableJoint.connectedBody
		touch 2 began 1334 727
		get spring2 ConfigurableJoint.connectedBody
		""", "loaded scene 1", "null", "null");

	/// <summary>
	/// While a button is held down, a tap leaves the cross alone. A tap at x 100, in the side
	/// strip, is ignored too. A later tap in the middle moves the cross.
	/// </summary>
	[Fact]
	public void TapOverAButtonOrASideStripLeavesTheCross() => Expect("""
		load 1
		click controls Controls_Multitouch_new.AnyButtonDown
		touch 0 began 1054 540
		touch 0 ended 1054 540
		get cross Transform.position
		click controls Controls_Multitouch_new.AnyButtonUp
		touch 0 began 100 540
		touch 0 ended 100 540
		get cross Transform.position
		touch 0 began 1054 540
		touch 0 ended 1054 540
		get cross Transform.position
		""", "loaded scene 1", "(0.0, 0.0, 0.6)", "(0.0, 0.0, 0.6)", "(1.1, 0.0, 0.6)");

	/// <summary>
	/// The second load adds no syringe blood, because the syringes were used up by the first.
	/// </summary>
	[Fact]
	public void SyringesAreSpentOnce() => Expect("pref syringes 2\nload 1\nload 1\nget bloodLevelText Text.text",
		"loaded scene 1", "loaded scene 1", "5000 ml");
}
