// The example: it plays Unity's part for the scripts. It loads a scene, gives its script the
// objects that the public fields name, calls Start, then runs Update one frame for each typed command.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// One host is one running game. The input, the data path and the scene request live in the stub's
/// static fields, so two hosts share them.
/// </summary>
public class Host
{
	// the scenes of shared/JOBS.md and the script each one holds
	private static Dictionary<string, Type> scenes = new Dictionary<string, Type>
	{
		{ "RunQuiz", typeof(QuizMainScreen) },
		{ "BuildQuiz", typeof(BuildMainScreen) },
		{ "CreateQuiz", typeof(QuestionBuilder) },
		{ "PlayQuiz", typeof(RunQuiz) }
	};

	public string scene;
	private MonoBehaviour script;

	public Host(string dataPath)
	{
		Directory.CreateDirectory(dataPath);
		Application.persistentDataPath = dataPath;
		Application.isPlaying = true;
		loadScene("RunQuiz");
	}

	private void loadScene(string name)
	{
		scene = name;
		// This is cleared before Start, so only a LoadScene call made from here on is loaded, and
		// that happens after the next frame.
		SceneManager.requestedScene = null;
		// A name that is not in scenes throws KeyNotFoundException.
		script = (MonoBehaviour)Activator.CreateInstance(scenes[name]);

		foreach (FieldInfo field in script.GetType().GetFields())
		{
			// Each public field gets a new object of its own type. Every such type therefore needs
			// a public parameterless constructor.
			object value = Activator.CreateInstance(field.FieldType);
			if (value is Sprite)
			{ ((Sprite)value).name = field.Name; } // placeholder art named after its field
			field.SetValue(script, value);
		}
		call("Start");
	}

	// runs one typed command as a frame; false where it is not a command
	public bool command(string line)
	{
		// With at most three parts the last one keeps its spaces: "type Question Who painted it"
		// sets Question to "Who painted it".
		string[] words = line.Split(' ', 3);
		int x, y;
		KeyCode key;

		if (words[0] == "click" && words.Length == 3 && int.TryParse(words[1], out x) && int.TryParse(words[2], out y))
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.mouseButtonDown = 0;
		}
		else if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out key))
		{
			Input.keyDown = key;
		}
		else if (words[0] == "type" && words.Length > 1 && field(words[1]) is InputField)
		{
			((InputField)field(words[1])).text = words.Length == 3 ? words[2] : string.Empty;
		}
		else
		{
			return false;
		}

		call("Update");
		// The input is cleared after the frame so that the next frame does not see the same click
		// or key again.
		Input.keyDown = KeyCode.None;
		Input.mouseButtonDown = -1;

		// The new scene's script is created and started before the screen is printed.
		if (SceneManager.requestedScene != null)
		{
			loadScene(SceneManager.requestedScene);
		}
		return true;
	}

	// what a UI field shows: the text of a Text or an InputField, the sprite's name of a SpriteRenderer
	public string read(string name)
	{
		object value = field(name);
		if (value is Text)
		{ return ((Text)value).text; }
		if (value is InputField)
		{ return ((InputField)value).text; }
		if (value is SpriteRenderer)
		{
			Sprite sprite = ((SpriteRenderer)value).sprite;
			return sprite == null ? string.Empty : sprite.name;
		}
		return null;
	}

	// the scene's name, then a line for each UI field of its script
	public string screen()
	{
		string text = scene + "\n";
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			// Fields that read gives null for, which are not Text, InputField or SpriteRenderer,
			// are left off the screen.
			if (read(field.Name) != null)
			{ text += field.Name + ": " + read(field.Name) + "\n"; }
		}
		return text;
	}

	private object field(string name)
	{
		FieldInfo field = script.GetType().GetField(name);
		return field == null ? null : field.GetValue(script);
	}

	private void call(string method)
	{
		// NonPublic is included because scripts may declare Start and Update private. Each script
		// has to declare both.
		script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(script, null);
	}

	// the game: typed commands in, each screen out, until the input ends or the game quits
	public static void Main()
	{
		Host host = new Host(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Quizzle"));
		Console.Write(host.screen());

		string line;
		// Escape makes the script call Application.Quit. The loop stops after that frame's screen
		// is printed.
		while (Application.isPlaying && (line = Console.ReadLine()) != null)
		{
			if (host.command(line))
			{ Console.Write(host.screen()); }
			else
			{ Console.WriteLine("commands: click X Y, key NAME, type FIELD TEXT"); }
		}
	}
}
