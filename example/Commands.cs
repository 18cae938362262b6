// The host's typed input: each command feeds the engine's input for a frame or more, or prints
// what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Commands either set Engine's input fields and step frames, or only print; Engine.Step clears
/// Down, Wheel and KeysDown, so those inputs last one frame.
/// </summary>
public static class Commands
{
	/// <summary>Runs one command line; false once the program should end (quit, or the game quit).</summary>
	public static bool Run(string line, TextWriter output)
	{
		// Splitting into at most two words keeps everything after the command name as one
		// argument, so "press" can take a caption with spaces.
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		string arg = words.Length > 1 ? words[1].Trim() : string.Empty;
		// Any argument other than "right", including none, picks button 0, the left.
		int button = arg == "right" ? 1 : 0;
		// Errors already recorded are counted, so that only those raised while this command ran
		// are printed afterwards.
		int errors = Engine.Errors.Count;
		switch (words[0])
		{
		case "quit": return false;
		// A missing or non-numeric count makes int.Parse throw out of Run.
		case "wait": Frames(int.Parse(arg)); break;
		case "mouse":
			string[] xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Engine.MousePosition = new Vector3(Number(xy[0]), Number(xy[1]), 0f);
			break;
		case "aim": Aim(arg, output); break;
		case "click": Click(button); break;
		// No frame runs here, so the press reaches the next frame that some later command steps;
		// Held stays true until release.
		case "hold": Engine.Held[button] = Engine.Down[button] = true; break;
		case "release": Engine.Held[button] = false; break;
		case "wheel": Engine.Wheel = Number(arg); Frames(1); break;
		case "key": Engine.KeysDown.Add(arg.ToLowerInvariant()); Frames(1); break;
		case "press": Press(arg, output); break;
		case "show": Show(output); break;
		case "objects": Objects(output); break;
		default: output.WriteLine("unknown command: " + words[0]); break;
		}
		for (int i = errors; i < Engine.Errors.Count; i++) output.WriteLine("error: " + Engine.Errors[i]);
		return !Engine.QuitRequested;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Frames(int n)
	{
		// Once a script asks to quit, the remaining frames of the count are not run.
		for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Step();
	}

	static void Click(int button)
	{
		// The earlier Held state comes back after the one frame, so clicking during a hold leaves
		// the button held.
		bool held = Engine.Held[button];
		Engine.Held[button] = Engine.Down[button] = true;
		Frames(1);
		Engine.Held[button] = held;
	}

	static void Aim(string name, TextWriter output)
	{
		GameObject cam = GameObject.Find("Main Camera");
		// Live objects come in creation order, so the first whose name begins with the argument is
		// picked.
		GameObject target = Engine.Live().Find(go => go.name.StartsWith(name, StringComparison.Ordinal));
		if (cam == null || target == null) { output.WriteLine("nothing to aim at: " + name); return; }
		Vector3 p = cam.camera.WorldToScreenPoint(target.transform.position);
		Engine.MousePosition = new Vector3(p.x, p.y, 0f);
	}

	static void Press(string text, TextWriter output)
	{
		// Where two buttons share a caption, the one drawn last, which lies on top, is clicked.
		int found = Engine.Buttons.FindLastIndex(b => b.Value == text);
		if (found >= 0)
		{
			Rect r = Engine.Buttons[found].Key;
			// Button rectangles use GUI coordinates with y running down, so the centre's y is
			// flipped: a 100-high button at y 200 gives mouse y 768 - 250 = 518.
			Engine.MousePosition = new Vector3(r.x + r.width / 2f, Screen.height - (r.y + r.height / 2f), 0f);
			Click(0);
			return;
		}
		output.WriteLine("no button: " + text);
	}

	/// <summary>Prints the scene, each label's text, each shown sprite, the buttons and the fade.</summary>
	public static void Show(TextWriter output)
	{
		output.WriteLine("scene: " + Engine.SceneName);
		foreach (GameObject go in Engine.Live())
		{
			UILabel label = go.GetComponent<UILabel>();
			// Line breaks become " / " so that each label prints on one line.
			if (label) output.WriteLine("label " + go.name + ": " + label.text.Replace("\n", " / "));
			UISprite sprite = go.GetComponent<UISprite>();
			if (sprite && sprite.enabled)
				output.WriteLine(string.Format(CultureInfo.InvariantCulture, "sprite {0}: {1} fill {2:F2}", go.name, sprite.spriteName, sprite.fillAmount));
			CameraFade fade = go.GetComponent<CameraFade>();
			if (fade) output.WriteLine(string.Format(CultureInfo.InvariantCulture, "fade: {0} alpha {1:F2}", fade.color, fade.alpha));
		}
		// Buttons holds only what the last frame's OnGUI pass drew, so a button is listed only
		// after a frame has run.
		foreach (KeyValuePair<Rect, string> b in Engine.Buttons) output.WriteLine("button: " + b.Value);
	}

	static void Objects(TextWriter output)
	{
		foreach (GameObject go in Engine.Live())
			output.WriteLine(go.name + " [" + go.tag + "] " + go.transform.position);
	}
}
