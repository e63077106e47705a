using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes, built in code as Unity would load them: named objects with the components the
/// scripts look up, the game's scripts added and their public fields wired as the inspector would.
/// </summary>
public static partial class Scenes
{
	public static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action>
	{
		["icecream"] = IceCream, ["fastfood"] = FastFood, ["pizza"] = Pizza,
		["biryani"] = Biryani, ["spaghetti"] = Spaghetti, ["sushi"] = Sushi,
	};

	public static void CharacterSelect()
	{
		GameObject cam = Obj("cam");
		Camera(cam);
		Obj("BtnSoundManager").With<AudioSource>().AddComponent<BtnSoundManager>()._BtnSound =
			new[] { new AudioClip { name = "btn_sound1" }, new AudioClip { name = "btn_sound2" } };
		Obj("sound_character").With<AudioSource>();
		character_select select = Obj("character_select").AddComponent<character_select>();
		select.callout = Obj("callout", 10f, 1.14f).Sprite();
		select.cam = cam;
		select.character = Row("character", 5, character => character.Box().With<Animator>());
		for (int n = 1; n <= 5; n++)
		{
			int a = n;
			select.character[n - 1].transform.localPosition = new Vector3(2.3f * n - 2.3f, -1f, 0f);
			Host.Button(select.character[n - 1], () => select.charct_fun(a));
		}
		Host.Hold(Obj("left_arrow", -4f, 0f, cam).Sprite().Box(), select.left_down, select.left_up);
		Host.Hold(Obj("right_arrow", 4f, 0f, cam).Sprite().Box(), select.right_down, select.right_up);
	}

	public static void Loading()
	{
		Obj("LoadingScene").With<LoadingScene>();
		Obj("spinner").Sprite().With<RotationZ>();
	}

	/// <summary>What every level shares: the two customers' five figures, who walk in from customerX.</summary>
	class Shared
	{
		public GameObject[] customers;
		public GameObject health1, health2, game_success;
		public ParticleSystem hit;
	}

	/// <summary>The camera, customers, health bars with their timers, game over, hit effect and fireworks.</summary>
	static Shared Level(float customerX)
	{
		Camera(null);
		Shared shared = new Shared
		{
			customers = Row("customer", 5, customer => customer.Hidden()),
			health1 = Obj("health1", -3f, 3f).Sprite(),
			health2 = Obj("health2", -3f, 3f).Sprite().Hidden(),
			game_success = Obj("game_success").Sprite().Hidden(),
			hit = Obj("hit").AddComponent<ParticleSystem>(),
		};
		foreach (GameObject customer in shared.customers)
			customer.transform.localPosition = new Vector3(customerX, 0f, 0f);
		GameObject gameover = Obj("Gameover").Sprite().Hidden();
		foreach (GameObject bar in new[] { shared.health1, shared.health2 })
		{
			TimeManage timer = bar.AddComponent<TimeManage>();
			timer.health = bar;
			timer.Gameover = gameover;
		}
		Obj("firworks").With<ParticleSystem>();
		return shared;
	}

	/// <summary>The customer's script and its order board: count items, shown one at a time, each with a callout that grows in.</summary>
	static void Orders(dynamic character, Shared shared, int count)
	{
		character._Characters = shared.customers;
		character.item = Row("order", count, go => go.Hidden());
		character.callout = Row("callout", count, Shrunk);
	}

	static void Camera(GameObject parent)
	{
		Obj("tk2dCamera", 0f, 0f, parent, "MainCamera").With<tk2dCamera>().With<Camera>();
	}

	static GameObject Obj(string name, float x = 0f, float y = 0f, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject(name) { tag = tag };
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	/// <summary>prefix1 to prefixN, each a sprite, dressed as the scene needs.</summary>
	static GameObject[] Row(string prefix, int count, Func<GameObject, GameObject> dress) =>
		Enumerable.Range(1, count).Select(n => dress(Obj(prefix + n).Sprite())).ToArray();

	static GameObject With<T>(this GameObject go) where T : Component, new()
	{
		go.AddComponent<T>();
		return go;
	}

	static GameObject Sprite(this GameObject go, bool on = true)
	{
		go.AddComponent<SpriteRenderer>().enabled = on;
		return go;
	}

	static GameObject Box(this GameObject go, bool on = true)
	{
		go.AddComponent<BoxCollider>().enabled = on;
		return go;
	}

	/// <summary>A draggable piece whose collider is on, or off until a script opens it.</summary>
	static GameObject Piece(string name, float x, float y, bool open = true, GameObject parent = null, string tag = "Untagged") =>
		Obj(name, x, y, parent, tag).Sprite().Box(open).With<Drag>();

	static GameObject Hidden(this GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	static GameObject Shrunk(this GameObject go)
	{
		go.transform.localScale = new Vector3(0f, 0f, 0f);
		return go;
	}

	static GameObject Off<T>(this GameObject go) where T : Behaviour, new()
	{
		go.AddComponent<T>().enabled = false;
		return go;
	}

	static void Particles(params string[] names)
	{
		foreach (string name in names)
			Obj(name).With<ParticleSystem>();
	}
}
