using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The Unity player's part: loads the scenes the code asks for and turns the player's actions into
/// taps, holds, drags and waits. Buttons run the handlers their scene wires to them, as UI events
/// set in the inspector would.
/// </summary>
public static class Host
{
	public static string Level;
	public static bool Ended;
	static readonly Dictionary<GameObject, Action> taps = new Dictionary<GameObject, Action>();
	static readonly Dictionary<GameObject, Action> releases = new Dictionary<GameObject, Action>();
	/// <summary>The target each object last entered; a collider that stays inside a trigger does not enter it again.</summary>
	static readonly Dictionary<GameObject, GameObject> entered = new Dictionary<GameObject, GameObject>();

	/// <summary>Starts the game afresh on the character select scene; scene 3 will be LEVEL.</summary>
	public static void Open(string level)
	{
		Player.Reset();
		taps.Clear();
		releases.Clear();
		entered.Clear();
		Level = level;
		Ended = false;
		Player.LevelLoader = Load;
		Scenes.CharacterSelect();
		Player.Step();
	}

	static void Load(object level)
	{
		Console.WriteLine("LoadLevel " + level);
		if (level.Equals("LoadingScene"))
			Scenes.Loading();
		else if (level.Equals(3))
			Scenes.Levels[Level]();
		else
		{
			Console.WriteLine("scene " + level + " (the menu) is not in this code: the run ends");
			Ended = true;
		}
	}

	/// <summary>Wires a button's tap to its handler; every button also plays the button sound.</summary>
	public static void Button(GameObject button, Action handler)
	{
		taps[button] = () =>
		{
			if (BtnSoundManager.instance)
				BtnSoundManager.instance.PlayBtnSound();
			handler();
		};
	}

	/// <summary>Wires a button that acts while it is held.</summary>
	public static void Hold(GameObject button, Action press, Action release)
	{
		Button(button, press);
		releases[button] = release;
	}

	const string Actions = "actions: tap NAME, hold NAME SECONDS, drop NAME TARGET, wait SECONDS, show NAME";

	public static string Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return null;
		if (words[0] == "wait" && words.Length == 2 && Number(words[1], out float seconds))
		{
			Player.Run(seconds);
			return null;
		}
		if (words.Length < 2 || !new[] { "tap", "hold", "drop", "show" }.Contains(words[0]))
			return Actions;
		GameObject go = Named(words[1]);
		if (go == null)
			return "no object " + words[1];
		switch (words[0])
		{
			case "show":
				return Show(go);
			case "tap":
				if (Touchable(go))
				{
					go.SendMessage("OnMouseDown");
					if (taps.TryGetValue(go, out Action tap))
						tap();
				}
				return null;
			case "hold":
				if (words.Length != 3 || !Number(words[2], out float held))
					return Actions;
				if (Touchable(go) && releases.ContainsKey(go))
				{
					taps[go]();
					Player.Run(held);
					releases[go]();
				}
				return null;
			default:
				GameObject target = words.Length == 3 ? Named(words[2]) : null;
				if (target == null)
					return "no object " + (words.Length == 3 ? words[2] : "to drop on");
				if (Touchable(go))
				{
					Input.mousePosition = target.transform.position;
					go.SendMessage("OnMouseDrag");
				}
				if (entered.GetValueOrDefault(go) != target)
					entered[go] = Player.TriggerEnter(go, target) ? target : null;
				return null;
		}
	}

	/// <summary>The object of that name, a live one first; a name may leave out trailing spaces.</summary>
	static GameObject Named(string name) =>
		Player.All.Where(go => go.name.TrimEnd() == name).OrderByDescending(go => go.activeInHierarchy).FirstOrDefault();

	/// <summary>A pointer reaches an object only while it is active and its collider, if it has one, is on.</summary>
	static bool Touchable(GameObject go)
	{
		Collider collider = go.GetComponent<Collider>();
		return go.activeInHierarchy && (collider == null || collider.enabled);
	}

	static string Show(GameObject go)
	{
		List<string> parts = new List<string> { go.name.TrimEnd(), go.activeInHierarchy ? "active" : "inactive",
			"pos=" + go.transform.position, "scale=" + go.transform.localScale, "rot=" + go.transform.localEulerAngles };
		if (go.GetComponent<Collider>() is Collider collider)
			parts.Add("collider=" + OnOff(collider.enabled));
		if (go.GetComponent<SpriteRenderer>() is SpriteRenderer sprite)
		{
			parts.Add("sprite=" + OnOff(sprite.enabled));
			parts.Add("order=" + sprite.sortingOrder);
			if (sprite.color.a != 1f)
				parts.Add("alpha=" + sprite.color.a.ToString(CultureInfo.InvariantCulture));
		}
		if (go.GetComponent<ParticleSystem>() is ParticleSystem particles)
			parts.Add("particles=" + (particles.isPlaying ? "playing" : "stopped"));
		if (go.GetComponent<AudioSource>() is AudioSource audio)
			parts.Add("audio=" + (audio.played.Count == 0 ? "none" : string.Join(",", audio.played)));
		if (go.GetComponent<Animator>() is Animator animator)
			parts.Add("animator=" + OnOff(animator.enabled));
		return string.Join(" ", parts);
	}

	static string OnOff(bool on) => on ? "on" : "off";

	static bool Number(string word, out float value) => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
}
