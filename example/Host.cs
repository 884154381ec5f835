// Turns the host's input lines into engine input: click, press, drag, release, key, axis, type, wait,
// show, pos (where an object stands) and quit. A file of such lines replays a play-through.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Starts the game's server stand-in on this machine, points the game at it and creates the game's
	/// root object.
	/// </summary>
	public static void Start()
	{
		// The server is started first, so Constants.HttpUrl already holds its address when Main is
		// added. AppConfig's host paths read that field each time they are asked.
		Constants.HttpUrl = GameServer.GameServer.Start(Path.Combine(UnityEngine.Application.persistentDataPath, "server"));
		// AddComponent runs Main's Awake at once, and that Awake builds the whole menu before the
		// frame below.
		new GameObject("Main").AddComponent<global::Main>();
		Engine.Frame();
	}

	/// <summary>
	/// Plays one input line, then runs a frame; false when the line is quit.
	/// </summary>
	public static bool Run(string line, TextWriter output)
	{
		// The line splits into at most three pieces: the command, its argument and the untouched
		// rest. "type Chat hello there" types "hello there" with its space, and "click Btn 10 20"
		// keeps "10 20" together for Point.
		string[] parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # are skipped without running a frame, so a replay
		// file can hold comments.
		if (parts.Length == 0 || parts[0].StartsWith("#"))
		{
			return true;
		}
		try
		{
			return Play(parts, output);
		}
		catch (FormatException)
		{
			output.WriteLine("not a number in: " + line);
			return true;
		}
	}

	static bool Play(string[] parts, TextWriter output)
	{
		string arg = parts.Length > 1 ? parts[1] : "";
		// Commands that only report, wait or load return on their own. Input commands break out of
		// the switch and get one frame below.
		switch (parts[0])
		{
			case "quit":
				return false;
			case "wait":
				Engine.Run(Number(arg));
				return true;
			case "show":
				Show(output, arg);
				return true;
			case "scene":
				UnityEngine.SceneManagement.SceneManager.LoadScene(arg);
				return true;
			case "pos":
				// pos joins the pieces back with spaces, so a name with a space, such as "pos Big
				// Tree", is looked up whole.
				arg = string.Join(" ", parts, 1, parts.Length - 1);
				GameObject placed = Find(arg, output);
				if (placed != null)
				{
					Vector3 p = placed.transform.position;
					// The invariant culture keeps a dot as the decimal mark on any machine, for
					// example "Player (1.50, 0.00, -3.25)".
					output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.00}, {2:0.00}, {3:0.00})", arg, p.x, p.y, p.z));
				}
				return true;
			case "key":
				KeyCode key;
				// The key name is matched ignoring case, so "key space down" presses
				// KeyCode.Space. Any third word other than "down" releases it.
				if (!Enum.TryParse(arg, true, out key))
				{
					output.WriteLine("unknown key: " + arg);
					return true;
				}
				Input.SetKey(key, parts.Length > 2 && parts[2] == "down");
				break;
			case "axis":
				Input.SetAxis(arg, Number(parts.Length > 2 ? parts[2] : ""));
				break;
			case "type":
				InputField field = Find(arg, output)?.GetComponent<InputField>();
				if (field != null)
				{
					field.text = parts.Length > 2 ? parts[2] : "";
				}
				break;
			case "click":
			case "press":
			case "drag":
			case "release":
				// With no coordinates the pointer sits at 0 0. A lone x such as "5" gives y 0 in
				// Point.
				Point(parts[0], Find(arg, output), parts.Length > 2 ? parts[2] : "0 0");
				break;
			default:
				output.WriteLine("unknown command: " + parts[0]);
				return true;
		}
		Engine.Frame();
		return true;
	}

	static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static GameObject Find(string path, TextWriter output)
	{
		GameObject obj = GameObject.Find(path);
		if (obj == null)
		{
			output.WriteLine("not found: " + path);
		}
		return obj;
	}

	static void Point(string action, GameObject obj, string xy)
	{
		if (obj == null)
		{
			return;
		}
		string[] p = xy.Split(' ');
		PointerEventData data = new PointerEventData();
		data.position = new Vector2(Number(p[0]), p.Length > 1 ? Number(p[1]) : 0f);
		Input.mousePosition = data.position;
		// Every handler on the object gets the action. One that throws is logged and the others
		// still run.
		foreach (IEventSystemHandler handler in obj.GetComponents<IEventSystemHandler>())
		{
			try
			{
				Send(action, handler, data);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
	}

	static void Send(string action, IEventSystemHandler handler, PointerEventData data)
	{
		if (action == "click" && handler is IPointerClickHandler click)
		{
			click.OnPointerClick(data);
		}
		else if (action == "press" && handler is IPointerDownHandler down)
		{
			down.OnPointerDown(data);
		}
		else if (action == "drag" && handler is IDragHandler drag)
		{
			drag.OnDrag(data);
		}
		else if (action == "release" && handler is IPointerUpHandler up)
		{
			up.OnPointerUp(data);
		}
	}

	static void Show(TextWriter output, string path)
	{
		if (path != "")
		{
			GameObject obj = Find(path, output);
			if (obj != null)
			{
				Show(output, obj.transform, 0);
			}
			return;
		}
		foreach (GameObject root in Engine.Roots())
		{
			if (root.activeSelf)
			{
				Show(output, root.transform, 0);
			}
		}
	}

	static void Show(TextWriter output, Transform t, int depth)
	{
		// Each line has two spaces per depth, then the name, any non-empty Text in quotes, [off]
		// for a disabled Graphic, and an input field's text in brackets, for example '  Title
		// "Start"'.
		string line = new string(' ', depth * 2) + t.name;
		Text text = t.GetComponent<Text>();
		if (text != null && text.text != "")
		{
			line += " \"" + text.text + "\"";
		}
		Graphic graphic = t.GetComponent<Graphic>();
		if (graphic != null && !graphic.enabled)
		{
			line += " [off]";
		}
		InputField field = t.GetComponent<InputField>();
		if (field != null)
		{
			line += " [" + field.text + "]";
		}
		output.WriteLine(line);
		foreach (Transform child in t)
		{
			// Inactive children and their whole subtrees are left out of the listing.
			if (child.gameObject.activeSelf)
			{
				Show(output, child, depth + 1);
			}
		}
	}
}
