// Plays the engine's part for the settings, level-select and race-result screens: makes the
// objects each scene would hold, sets the inspector fields, runs frames and feeds taps, touches
// and an axis, then prints what the scripts made of them.
using System;
using UnityEngine;

// Settings: the menu starts Checking; the buttons slide in, then taps.
Msettings settings = Scenes.Settings();
Engine.Frame(0.02f);
foreach (GUITexture button in new[] { settings.back, settings.sett, settings.content, settings.off, settings.moref, settings.fb })
{
	Console.WriteLine("settings: " + button.gameObject.name + " fitted to " + button.pixelInset.width + "x" + button.pixelInset.height);
}
settings.StartCoroutine("Checking");
Engine.Run(1.5f);
Console.WriteLine("settings after 1.5 s: off y " + settings.off.transform.position.y + ", moref y " + settings.moref.transform.position.y + ", fb y " + settings.fb.transform.position.y + ", back y " + settings.back.transform.position.y);
foreach (string name in new[] { "off", "off", "moref", "fb", "back" })
{
	Scenes.Tap(name);
	Console.WriteLine("settings: tap on " + name + ": sound " + (settings.test ? "on" : "off") + ", texture " + settings.off.texture.name);
}
Engine.Run(1);
Console.WriteLine("settings after back: lsettings x " + settings.lsettings.transform.position.x + ", mtitle y " + settings.mtitle.transform.position.y + ", menu holder x " + settings.mholder.transform.position.x);
Input.Tap(1, 1);
Engine.Frame(0.02f);
Console.WriteLine("settings: tap on empty screen: sound " + (settings.test ? "on" : "off") + ", texture " + settings.off.texture.name);

// Level select: taps on levels, a drag, the axis, a drag past the end, then LFalse from the menu.
LevelSelect levels = Scenes.Levels();
Engine.Frame(0.02f);
foreach (string name in new[] { "L3", "L7" })
{
	Scenes.Tap(name);
	Console.WriteLine("levels: tap on " + name + ": levelselected " + BikeSelection.levelselected + ", asked for " + Application.levelAsked);
}
Input.Drag(40, 0);
Engine.Frame(0.02f);
Console.WriteLine("levels: drag of 40 px: strip x " + levels.swipecontrol.transform.position.x);
Input.SetAxis("Vertical", 1);
Engine.Frame(0.02f);
Input.SetAxis("Vertical", 0);
Console.WriteLine("levels: Vertical axis 1: strip x " + levels.swipecontrol.transform.position.x);
Input.Drag(-400, 0);
Engine.Frame(0.02f);
Console.WriteLine("levels: drag past the end: strip x " + levels.swipecontrol.transform.position.x);
levels.gameObject.SendMessage("LFalse");
Scenes.Tap("L5");
Input.Drag(40, 0);
Engine.Frame(0.02f);
Console.WriteLine("levels after LFalse: tap on L5: levelselected " + BikeSelection.levelselected + "; drag: strip x " + levels.swipecontrol.transform.position.x);

// Race won: the race sends Rank2; the panel comes after 3 s, then taps.
Inlevelrank race = Scenes.Race(4);
Engine.Frame(0.02f);
race.gameObject.SendMessage("Rank2");
Console.WriteLine("race won: saved currentLevel " + PlayerPrefs.GetInt("currentLevel", 0) + ", LevelNum " + mynewmeu.LevelNum + ", levelstoopen " + mynewmeu.levelstoopen + ", levelselected " + BikeSelection.levelselected);
Engine.Run(4);
Console.WriteLine("race won after 4 s: score " + race.lscore.text + ", time " + race.ltime.text + ", font size " + race.lscore.fontSize);
Engine.Run(1);
foreach (string name in new[] { "Fb", "Screenpage", "Next" })
{
	Scenes.Tap(name);
	Console.WriteLine("race won: tap on " + name + ": numbers " + mynewmeu.numbers + ", asked for " + Application.levelAsked);
}

// Race lost, on a fresh scene: the race sends Rank5.
race = Scenes.Race(4);
Application.loadedLevel = 6;
Engine.Frame(0.02f);
race.gameObject.SendMessage("Rank5");
Console.WriteLine("race lost: fstar texture " + GameObject.Find("fstar").guiTexture.texture.name);
Engine.Run(5);
Console.WriteLine("race lost after 5 s: score " + race.fscore.text + ", time " + race.ftime.text);
foreach (string name in new[] { "fretry", "fscreenpage" })
{
	Scenes.Tap(name);
	Console.WriteLine("race lost: tap on " + name + ": asked for " + Application.levelAsked);
}

/// <summary>Makes the objects each screen's scene would hold; the tests use it too.</summary>
public static class Scenes
{
	public static Texture Blank(string name)
	{
		return new Texture { name = name };
	}

	/// <summary>An object with a GUITexture at (x, y) in screen fractions and a 100x50 inset.</summary>
	public static GUITexture Gui(string name, float x, float y)
	{
		GameObject holder = new GameObject(name);
		holder.transform.position = new Vector3(x, y, 0);
		GUITexture texture = holder.AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0, 0, 100, 50);
		return texture;
	}

	/// <summary>Taps the middle of the named GUITexture for one frame.</summary>
	public static void Tap(string name)
	{
		Rect rect = GameObject.Find(name).guiTexture.GetScreenRect();
		Input.Tap(rect.x + rect.width / 2, rect.y + rect.height / 2);
		Engine.Frame(0.02f);
	}

	// Adds the script while its object is inactive and sets the inspector's fields before Awake, as loading a scene does.
	private static T Script<T>(string name, Action<T> inspector) where T : MonoBehaviour, new()
	{
		GameObject holder = new GameObject(name);
		holder.SetActive(false);
		T script = holder.AddComponent<T>();
		inspector(script);
		holder.SetActive(true);
		return script;
	}

	private static GUIText Text(string name)
	{
		return new GameObject(name).AddComponent<GUIText>();
	}

	public static Msettings Settings()
	{
		Engine.NewScene();
		string[] buttons = { "back", "sett", "content", "off", "moref", "fb" };
		for (int i = 0; i < buttons.Length; i++)
		{
			Gui(buttons[i], 0.1f + 0.15f * i, 0.3f);
		}
		GameObject holder = new GameObject("mholder");
		holder.transform.position = new Vector3(1.5f, 0, 0);
		mynewmeu menu = Script<mynewmeu>("Menu", m => m.mholder = holder);
		return Script<Msettings>("Settings", s =>
		{
			s.Menu = menu.gameObject;
			s.mholder = holder;
			s.lsettings = new GameObject("lsettings");
			s.mtitle = new GameObject("mtitle");
			s.on = Blank("on");
			s.off1 = Blank("off1");
		});
	}

	public static LevelSelect Levels()
	{
		Engine.NewScene();
		Gui("lbox", 0, 0);
		for (int i = 1; i <= 10; i++)
		{
			Gui("L" + i, 0.1f * i - 0.05f, 0.5f);
		}
		return Script<LevelSelect>("LevelSelect", l =>
		{
			l.swipecontrol = new GameObject("swipecontrol");
			l.speed = 0.5f;
		});
	}

	/// <summary>A race's end, with the score and time the race leaves.</summary>
	public static Inlevelrank Race(int nextno)
	{
		Engine.NewScene();
		MotorControl.score = 1250;
		RaceUIMobileSample.time = "01:23";
		Gui("SPEED", 0.5f, 0.5f);
		new GameObject("_RaceManager");
		GameObject player = new GameObject("player");
		player.tag = "Player";
		player.AddComponent<MotorGUI>();
		player.AddComponent<MotorControl>();
		string[] complete = { "Bg", "Fb", "Levelstatus", "lc-back", "complete", "Next", "Replay", "Screenpage", "Star", "Timebar" };
		string[] failed = { "failedbg", "ftimebar", "Failed", "fscreenpage", "fretry", "fstar" };
		for (int i = 0; i < complete.Length; i++)
		{
			Gui(complete[i], 0.09f * i, 0.6f);
		}
		for (int i = 0; i < failed.Length; i++)
		{
			Gui(failed[i], 0.09f * i, 0.6f);
		}
		return Script<Inlevelrank>("Inlevelrank", r =>
		{
			r.player = player;
			r.nextno = nextno;
			r.Levelcomp = new GameObject("Levelcomp");
			r.Levelfail = new GameObject("Levelfail");
			r.lscore = Text("lscore");
			r.ltime = Text("ltime");
			r.fscore = Text("fscore");
			r.ftime = Text("ftime");
			r.four = Blank("four");
			r.five = Blank("five");
		});
	}
}
