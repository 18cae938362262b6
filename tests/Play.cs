// Runs the game as the start does: a scene laid out by example/'s Scenes, driven by its typed
// commands. Each test starts as a new run of the program: the game's statics as at launch, an
// empty PlayerPrefs file and a log of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	static Dictionary<FieldInfo, object> launch;
	protected static readonly string Folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

	static IEnumerable<FieldInfo> Statics()
	{
		foreach (Type t in typeof(Player).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly && !t.IsGenericTypeDefinition) yield return f;
	}

	/// <summary>Lays out the scene as a new run of the program would, with the given saved prefs.</summary>
	protected static void Start(string scene, string prefs = "")
	{
		if (launch == null)
		{
			launch = new Dictionary<FieldInfo, object>();
			foreach (FieldInfo f in Statics()) launch[f] = f.GetValue(null);
		}
		foreach (KeyValuePair<FieldInfo, object> f in launch) f.Key.SetValue(null, f.Value);
		Directory.CreateDirectory(Folder);
		Engine.PrefsPath = Path.Combine(Folder, "PlayerPrefs.txt");
		Engine.LogPath = Path.Combine(Folder, "Player.log");
		File.WriteAllText(Engine.PrefsPath, prefs);
		Engine.MousePosition = Vector3.zero;
		Engine.Held[0] = Engine.Held[1] = false;
		Scenes.Start(scene);
	}

	/// <summary>Runs typed commands and returns what they printed.</summary>
	protected static string Do(params string[] commands)
	{
		var output = new StringWriter();
		foreach (string c in commands) Commands.Run(c, output);
		return output.ToString();
	}

	protected static string Show() { return Do("show"); }

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static int Count(string name) { return Engine.Live().FindAll(go => go.name.StartsWith(name)).Count; }

	/// <summary>Holds the left button and keeps the cursor on the named object until it is gone.</summary>
	protected static void ShootDown(string name, int frames = 3000)
	{
		GameObject target = Find(name);
		Do("hold");
		for (int i = 0; i < frames && target; i += 10) Do("aim " + name, "wait 10");
		Do("release");
		Assert.False(target, name + " still stands");
	}

	/// <summary>The player faces the cursor's point 5 units ahead of the camera's plane.</summary>
	protected static void AssertPlayerFacesTheCursor(float x, float y)
	{
		Transform player = Find("Player").transform;
		Vector3 cursor = Find("Main Camera").camera.ScreenToWorldPoint(new Vector3(x, y, 5f));
		cursor.z = 5f;
		Assert.Equal((cursor - player.position).normalized.ToString(), player.forward.ToString());
	}

	/// <summary>Clicks a dialogue on until it is over, up to the frame on which it ends.</summary>
	protected static void ClickThrough(Func<bool> talking)
	{
		for (int i = 0; i < 40 && talking(); i++)
		{
			Do("click");
			for (int f = 0; f < 60 && talking(); f++) Do("wait 1");
		}
		Assert.False(talking(), "the dialogue did not end");
	}

	public void Dispose()
	{
		Assert.Empty(Engine.Errors);
	}
}
