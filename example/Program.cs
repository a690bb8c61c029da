// The example: plays the engine's and the player's part for one script of src/, as
// `dotnet run --project example -- <script> [value…]`; the stand-in's lines show what it did.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each run builds one script with Scene.Build, which empties the player loop first, and then
/// drives it with fixed steps of Scene.gStep (0.02 s), so a second of game time is 50 steps.
/// </summary>
public static class Program {

	// The scripts it knows, with the values each needs.
	private static readonly Dictionary<string, string> gScripts = new Dictionary<string, string> {
		{ "CS_ClickLGA", "" }, { "CS_ClickandPop", "" }, { "CS_ClickTitle2number", "" },
		{ "CS_SpaceShipAction", "" }, { "CS_HelpResponder", "" },
		{ "CS_ItsAWhat", "<count> <imageId>" }, { "CS_howManyPlate", "<number 0-10>" },
		{ "CS_GlobalDorGame", "<value>" }, { "CS_GlobalMatchGame", "<value>" },
		{ "CS_Learn1", "" }, { "CS_Learn2", "" }, { "CS_Learn3", "" }, { "CS_Learn4", "" },
		{ "CS_Learn5", "" }, { "CS_Learn6", "" }, { "CS_Learn7", "" }, { "CS_Learn10", "" },
	};

	public static int Main (string[] args) {
		string needs = "";
		int[] values = new int[Math.Max(args.Length - 1, 0)];
		// Each argument after the script name is parsed into values; parsed is false if any of
		// them is not a whole number.
		bool parsed = args.Skip(1).Select((arg, i) => int.TryParse(arg, out values[i])).All(ok => ok);
		// Each '<' in a script's needs is one required value, so "<count> <imageId>" needs two and
		// "<number 0-10>" needs one; extra values are accepted and ignored.
		if (args.Length == 0 || !gScripts.TryGetValue(args[0], out needs) || !parsed || values.Length < needs.Count(c => c == '<')) {
			Console.WriteLine("usage: dotnet run --project example -- <script> [value…]");
			foreach (KeyValuePair<string, string> script in gScripts)
				Console.WriteLine("  " + script.Key + " " + script.Value);
			return 1;
		}
		// The type is looked up by name in the assembly that holds CS_learnGlobal, which is where
		// the scripts live.
		MonoBehaviour behaviour = Scene.Build(typeof(CS_learnGlobal).Assembly.GetType(args[0]));
		GameObject go = behaviour.gameObject;
		// A first step runs every Start, so messages sent below reach a script that has already
		// set itself up.
		PlayerLoop.Step(Scene.gStep);
		switch (args[0]) {
		case "CS_ClickLGA":
		case "CS_ClickandPop":
		case "CS_ClickTitle2number":
			go.SendMessage("OnMouseDown");
			Scene.Frames(2f);
			break;
		case "CS_SpaceShipAction":
			go.SendMessage("OnMouseDown");
			Scene.Frames(0.5f);
			go.SendMessage("OnMouseUp");
			Scene.Frames(0.5f);
			break;
		case "CS_HelpResponder":
			go.SendMessage("MatchVoiceHelp");
			PlayerLoop.Step(Scene.gStep);
			go.SendMessage("MemoryVoiceHelp");
			PlayerLoop.Step(Scene.gStep);
			break;
		case "CS_ItsAWhat":
			// Both indexes exist because the usage check asked for two values.
			CS_GlobalDorGame.gDotNumberCount = values[0];
			CS_GlobalDorGame.gDotImageId = values[1];
			PlayerLoop.Step(Scene.gStep);
			Console.WriteLine("caption: " + go.GetComponent<Text>().text);
			break;
		case "CS_howManyPlate":
			CS_GlobalMatchGame.gNumber = values[0];
			// Plate state 1 asks for the show and 3 for the retract; the line below prints where
			// the state ended.
			CS_GlobalMatchGame.gPlateState = 1;
			Scene.Frames(1f);
			CS_GlobalMatchGame.gPlateState = 3;
			Scene.Frames(1f);
			Console.WriteLine("sprite: " + go.GetComponent<SpriteRenderer>().sprite.name + ", gPlateState: " + CS_GlobalMatchGame.gPlateState);
			break;
		case "CS_GlobalDorGame":
		case "CS_GlobalMatchGame":
			// The public fields of both classes are set to the value, whichever of the two scripts
			// was built, so the print after one step shows which ones that script's Start cleared.
			FieldInfo[] statics = typeof(CS_GlobalDorGame).GetFields().Concat(typeof(CS_GlobalMatchGame).GetFields()).ToArray();
			foreach (FieldInfo field in statics)
				field.SetValue(null, values[0]);
			PlayerLoop.Step(Scene.gStep);
			foreach (FieldInfo field in statics)
				Console.WriteLine(field.DeclaringType.Name + "." + field.Name + " = " + field.GetValue(null));
			break;
		default:
			// Only the CS_Learn scripts reach here, so the rest of the name is the lesson number:
			// "CS_Learn10" gives 10.
			int lesson = int.Parse(args[0].Substring("CS_Learn".Length));
			Choose(lesson);
			PlayerLoop.Step(Scene.gStep);
			// The big number starts the count.
			CS_learnGlobal.gStartLnumber = 1;
			// One second per lesson, e.g. lesson 7 runs 350 steps.
			Scene.Frames(lesson);
			// Choosing another lesson (lesson 1 chooses 2) moves this screen away, which the
			// printed localPosition shows.
			Choose(lesson == 1 ? 2 : lesson - 1);
			PlayerLoop.Step(Scene.gStep);
			Console.WriteLine("localPosition: " + go.transform.localPosition);
			break;
		}
		return 0;
	}

	// Chooses a lesson as the lesson menu does.
	public static void Choose (int lesson) {
		CS_learnGlobal.gLearnId = lesson;
		// Clearing gClickGreeny lets the chosen screen start; while it is 1 a lesson screen does
		// nothing.
		CS_learnGlobal.gClickGreeny = 0;
	}
}
