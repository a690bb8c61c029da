// A test for each thing the scripts of src/ do: each script built and wired by the example's
// Scene, frames stepped through the stand-in's player loop, and what it did read from the
// stand-in's printed lines.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Scene.Build clears the player loop, so each test starts at game time 0 with an empty scene, but
/// the scripts' static fields carry over and each test sets the ones it reads.
/// </summary>
public class ScriptTests {

	// The lines printed while action runs.
	private static string[] Run (Action action) {
		// Output is captured by swapping Console.Out; the finally restores it even when the action
		// fails an assertion.
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	// A printed line without its game time.
	private static string What (string line) {
		// A line such as "0.04s CS_ClickLGA: AudioSource 0 Play" loses everything up to its first
		// space, which always follows the time.
		return line.Substring(line.IndexOf(' ') + 1);
	}

	private static float TimeOf (string line) {
		// The time is the text before the first 's', parsed with the invariant culture that Print
		// formats it with.
		return float.Parse(line.Substring(0, line.IndexOf('s')), CultureInfo.InvariantCulture);
	}

	private static void Frame () {
		PlayerLoop.Step(Scene.gStep);
	}

	private static Vector3 At (string name) {
		return GameObject.Find(name).transform.position;
	}

	[Fact]
	public void ClickLGA_TapPlaysItsSound () {
		GameObject button = Scene.Build(typeof(CS_ClickLGA)).gameObject;
		// One step first, so Start has run before the tap.
		Frame();
		Assert.Equal(new[] { "CS_ClickLGA: AudioSource 0 Play" }, Run(() => button.SendMessage("OnMouseDown")).Select(What));
	}

	[Fact]
	public void ClickTitle2number_TapPopsOutBothAliens () {
		GameObject title = Scene.Build(typeof(CS_ClickTitle2number)).gameObject;
		// The aliens take their spawn point's x and y but the title's own z, which Build set to
		// -1.
		float z = title.transform.position.z;
		Frame();
		string[] tap = Run(() => title.SendMessage("OnMouseDown"));
		Assert.Equal(new[] {
			"CS_ClickTitle2number: AudioSource 0 Play",
			"CS_ClickTitle2number: AudioSource 1 Play",
			"alien1(Clone): Instantiate at " + new Vector3(At("Alien1sp").x, At("Alien1sp").y, z),
		}, tap.Select(What));
		// Fourteen steps (0.28 s) print nothing and the next five print the second alien, so it
		// comes 0.28 to 0.38 s after the tap.
		Assert.Empty(Run(() => Scene.Frames(0.28f)));
		Assert.Equal(new[] {
			"CS_ClickTitle2number: AudioSource 1 Play",
			"alien2(Clone): Instantiate at " + new Vector3(At("Alien2sp").x, At("Alien2sp").y, z),
		}, Run(() => Scene.Frames(0.1f)).Select(What));
	}

	[Fact]
	public void ClickandPop_TapPopsTheObjectIntoItsEffect () {
		GameObject pop = Scene.Build(typeof(CS_ClickandPop)).gameObject;
		Frame();
		Assert.Equal(new[] {
			"CS_ClickandPop: AudioSource 0 Play",
			"effect(Clone): Instantiate at " + pop.transform.position,
		}, Run(() => pop.SendMessage("OnMouseDown")).Select(What));
		// Nine steps keep the object and two more remove it, so it is destroyed 0.18 to 0.22 s
		// after the tap; its effect goes 0.98 to 1.02 s after the tap.
		Scene.Frames(0.18f);
		Assert.NotNull(GameObject.Find("CS_ClickandPop"));
		Scene.Frames(0.04f);
		Assert.Null(GameObject.Find("CS_ClickandPop"));
		Scene.Frames(0.76f);
		Assert.NotNull(GameObject.Find("effect(Clone)"));
		Scene.Frames(0.04f);
		Assert.Null(GameObject.Find("effect(Clone)"));
	}

	[Fact]
	public void GlobalDorGame_StartClearsTheDotAndMatchGameStates () {
		// Every field starts at 5, so a 0 afterwards can only come from Start.
		CS_GlobalDorGame.gDotNumberCount = CS_GlobalDorGame.gDotImageId = 5;
		CS_GlobalMatchGame.gBuggyState = CS_GlobalMatchGame.gHelpPlateState = CS_GlobalMatchGame.gGameState = 5;
		Scene.Build(typeof(CS_GlobalDorGame));
		Frame();
		Assert.Equal(new[] { 0, 0, 0, 0, 0 }, new[] {
			CS_GlobalDorGame.gDotNumberCount, CS_GlobalDorGame.gDotImageId,
			CS_GlobalMatchGame.gBuggyState, CS_GlobalMatchGame.gHelpPlateState, CS_GlobalMatchGame.gGameState,
		});
	}

	[Fact]
	public void GlobalMatchGame_StartClearsEveryStateButTheNumber () {
		FieldInfo[] states = typeof(CS_GlobalMatchGame).GetFields();
		foreach (FieldInfo state in states)
			state.SetValue(null, 5);
		Scene.Build(typeof(CS_GlobalMatchGame));
		Frame();
		foreach (FieldInfo state in states)
			Assert.Equal(state.Name == "gNumber" ? 5 : 0, state.GetValue(null));
	}

	[Fact]
	public void HelpResponder_BothHelpButtonsPlayTheVoice () {
		GameObject help = Scene.Build(typeof(CS_HelpResponder)).gameObject;
		Frame();
		Assert.Equal(new[] { "CS_HelpResponder: AudioSource 0 Play" }, Run(() => help.SendMessage("MatchVoiceHelp")).Select(What));
		Assert.Equal(new[] { "CS_HelpResponder: AudioSource 0 Play" }, Run(() => help.SendMessage("MemoryVoiceHelp")).Select(What));
	}

	[Fact]
	public void ItsAWhat_CaptionsTheFinishedPicture () {
		string[] captions = { "Wow, it's a whale", "Look! A funny Fish", "It's a Seahorse", "Hooray, a turtle!", "A friendly Dolphin" };
		Text caption = Scene.Build(typeof(CS_ItsAWhat)).GetComponent<Text>();
		// A count of 100 captions ids 1 to 5; id 6, or a count of 99, leaves the text as it was.
		CS_GlobalDorGame.gDotNumberCount = 100;
		for (int id = 1; id <= 5; id++) {
			CS_GlobalDorGame.gDotImageId = id;
			Frame();
			Assert.Equal(captions[id - 1], caption.text);
		}
		caption.text = "dots";
		CS_GlobalDorGame.gDotImageId = 6;
		Frame();
		Assert.Equal("dots", caption.text);
		CS_GlobalDorGame.gDotNumberCount = 99;
		CS_GlobalDorGame.gDotImageId = 1;
		Frame();
		Assert.Equal("dots", caption.text);
	}

	[Theory]
	[InlineData(typeof(CS_Learn1), 1, 2)]
	[InlineData(typeof(CS_Learn2), 2, 3)]
	[InlineData(typeof(CS_Learn3), 3, 4)]
	[InlineData(typeof(CS_Learn4), 4, 3)]
	[InlineData(typeof(CS_Learn5), 5, 6)]
	[InlineData(typeof(CS_Learn6), 6, 5)]
	[InlineData(typeof(CS_Learn7), 7, 8)]
	[InlineData(typeof(CS_Learn10), 10, 9)]
	public void Learn_CountsItsDotsOneASecond (Type lesson, int n, int neighbour) {
		Transform screen = Scene.Build(lesson).transform;
		// The count stays off while the lesson is chosen, so only the choosing shows in chosen.
		CS_learnGlobal.gStartLnumber = 0;
		Frame();
		string[] chosen = Run(() => { Program.Choose(n); Frame(); });
		Assert.Equal(Vector3.zero, screen.localPosition);
		Assert.Equal(new[] {
			lesson.Name + ": AudioSource 0 Play",
			lesson.Name + ": AudioSource 1 Play",
			"BigGreenNumber(Clone): Instantiate at " + At("bigGsp"),
		}, chosen.Select(What));
		// The screen sets gClickGreeny back to 1 once it has started.
		Assert.Equal(1, CS_learnGlobal.gClickGreeny);

		CS_learnGlobal.gStartLnumber = 1;
		// n + 1 seconds give n dots, one a second, with a second to spare.
		string[] counted = Run(() => Scene.Frames(n + 1));
		Assert.Equal(Enumerable.Range(1, n).SelectMany(i => new[] {
			lesson.Name + ": AudioSource 0 Play",
			"Dl" + i + "(Clone): Instantiate at " + At("L" + i + "sp"),
		}), counted.Select(What));
		// The odd-indexed lines are the Instantiate lines; each must come 1 to 1.06 s after the
		// one before. Lesson 1 has only two lines, so the loop doesn't run for it.
		for (int i = 3; i < counted.Length; i += 2)
			Assert.InRange(TimeOf(counted[i]) - TimeOf(counted[i - 2]), 1f, 1f + 3 * Scene.gStep);

		Program.Choose(neighbour);
		Frame();
		// Choosing the neighbour moves this screen to x 20.
		Assert.Equal(20f, screen.localPosition.x);
		Assert.Contains(lesson.Name + ": AudioSource 1 Play", Run(() => { Program.Choose(n); Frame(); }).Select(What));
	}

	[Fact]
	public void Learn_WaitsWhileAnotherScreenHasStarted () {
		Transform screen = Scene.Build(typeof(CS_Learn5)).transform;
		CS_learnGlobal.gClickGreeny = 1;
		CS_learnGlobal.gLearnId = 5;
		// With gClickGreeny already 1, fifty steps print nothing and the screen stays where Build
		// put it.
		Assert.Empty(Run(() => Scene.Frames(1f)));
		Assert.Equal(-1f, screen.localPosition.x);
	}

	[Fact]
	public void SpaceShipAction_ShakesWhilePressed () {
		GameObject ship = Scene.Build(typeof(CS_SpaceShipAction)).gameObject;
		Frame();
		Assert.Equal(new[] { "CS_SpaceShipAction: AudioSource 0 Play", "CS_SpaceShipAction: SetTrigger trigger_shake" }, Run(() => ship.SendMessage("OnMouseDown")).Select(What));
		Assert.Equal(new[] { "CS_SpaceShipAction: AudioSource 0 Play", "CS_SpaceShipAction: SetTrigger trigger_idle" }, Run(() => ship.SendMessage("OnMouseUp")).Select(What));
	}

	[Fact]
	public void howManyPlate_ShowsAndRetractsTheNumber () {
		GameObject plate = Scene.Build(typeof(CS_howManyPlate)).gameObject;
		CS_GlobalMatchGame.gNumber = 4;
		CS_GlobalMatchGame.gPlateState = 0;
		Frame();
		// Scene gives the sprites the names "0" to "10", so the sprite name is the index that
		// gNumber picked.
		Assert.Equal("4", plate.GetComponent<SpriteRenderer>().sprite.name);
		CS_GlobalMatchGame.gNumber = 6;
		CS_GlobalMatchGame.gPlateState = 1;
		// State 1 shows the plate within five steps and moves it on to 2.
		Assert.Equal(new[] { "CS_howManyPlate: SetTrigger trigger_show", "CS_howManyPlate: AudioSource 0 Play" }, Run(() => Scene.Frames(0.1f)).Select(What));
		Assert.Equal("6", plate.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(2, CS_GlobalMatchGame.gPlateState);
		CS_GlobalMatchGame.gPlateState = 3;
		// State 3 retracts it in one frame and goes back to 0.
		Assert.Equal(new[] { "CS_howManyPlate: SetTrigger trigger_retract", "CS_howManyPlate: AudioSource 1 Play" }, Run(Frame).Select(What));
		Assert.Equal(0, CS_GlobalMatchGame.gPlateState);
	}
}
