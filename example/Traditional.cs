using UnityEngine;

public static partial class Scenes
{
	/// <summary>What the three traditional scenes share: the order board, the GameManager, the roti station and the thali.</summary>
	class Kitchen
	{
		public Shared shared;
		public GameObject complete, pot_hand, serve_hand, roti_hand;
	}

	static Kitchen TraditionalKitchen()
	{
		Kitchen kitchen = new Kitchen
		{
			shared = Level(8f),
			complete = Obj("complete").Sprite().Hidden(),
			pot_hand = Obj("pot_hand", -0.4f, 1f).Sprite(),
			serve_hand = Obj("serve_hand", 3.2f, 2f).Sprite().Hidden(),
			roti_hand = Obj("roti_hand", -3.5f, 0f).Sprite().Hidden(),
		};
		Shared shared = kitchen.shared;
		Obj("GameManager").With<GameManager>();
		GameObject thali = Obj("thali", 3.3f, -0.39f).Sprite().Box();
		Tradionional_character character = Obj("character").AddComponent<Tradionional_character>();
		character._Characters = shared.customers;
		character.item = Row("order", 4, go => go.Hidden());
		character.callout = Row("callout", 4, Shrunk);
		character.thali = thali;
		character.hand = new[] { kitchen.pot_hand, kitchen.roti_hand, kitchen.serve_hand };
		character.clip = Row("order_sound", 4, go => go.With<AudioSource>());

		GameObject tawa_hand = Obj("tawa_hand", 0.7f, -0.3f).Sprite().Hidden();
		GameObject thali_hand = Obj("thali_hand", 3.3f, 0f).Sprite().Hidden();
		chakna board = Obj("board", -3.5f, -1f).Sprite().Box().AddComponent<chakna>();
		board.hand1 = tawa_hand;
		board.indian_hand = kitchen.roti_hand;
		board.hit = shared.hit;
		Piece("belna", -2.5f, -2f).Off<Animator>();
		Obj("roti", -3.5f, -1f).Sprite().Off<Animator>();
		Piece("compl", -3.5f, -1f).GetComponent<SpriteRenderer>().enabled = false;
		Tawa tawa = Obj("tawa", 0.7f, -1f).Sprite().Box().AddComponent<Tawa>();
		tawa.hand1 = tawa_hand;
		tawa.hand2 = thali_hand;
		tawa.hit = shared.hit;
		Particles("steam3");
		Piece("rotifinal", 0.7f, -1f, false).GetComponent<SpriteRenderer>().enabled = false;

		indian_thal plate = thali.AddComponent<indian_thal>();
		plate._Characters = shared.customers;
		plate.hand2 = thali_hand;
		plate.hand1 = kitchen.pot_hand;
		plate.health1 = shared.health1;
		plate.health2 = shared.health2;
		plate.complete = kitchen.complete;
		plate.hit = shared.hit;
		Row("salan", 5, go => go);
		return kitchen;
	}

	/// <summary>The pot's bowls: each is draggable, open or closed until the pot opens it; each has its particles.</summary>
	static GameObject Bowls(string row, float x, params (string bowl, string particles, bool open)[] bowls)
	{
		GameObject parent = Obj(row, x, 0f);
		for (int i = 0; i < bowls.Length; i++)
		{
			Piece(bowls[i].bowl, -2.6f - 0.4f * i, 0.7f - 0.7f * i, bowls[i].open, parent);
			Particles(bowls[i].particles);
		}
		return parent;
	}

	/// <summary>The pot's tray, where the cooked dish is served and its sides come.</summary>
	static GameObject ServingTray(params string[] sides)
	{
		GameObject tray = Obj("tray", 3.21f, 1.627f).Sprite().Box();
		foreach (string side in sides)
			Obj(side, -5f, 0f, tray).Sprite();
		return tray;
	}

	static GameObject Layer(string name, GameObject pot) => Obj(name, 0f, 0f, pot).Sprite().Hidden();

	static void Biryani()
	{
		Kitchen kitchen = TraditionalKitchen();
		Bowls("common_bool", 0f, ("bol_onion", "onion_part", true), ("bol_tomato", "tomato_part", false), ("bol_capsium", "capsium_part", false));
		Bowls("biryani_layer", 8f, ("bol_rice", "rice_part", true), ("chicken_masalrice", "ricemasala_part", false));
		GameObject handi = Piece("handi", -0.376f, 0f, false);
		Obj("handi-cap", 6.15f, -0.101f, handi).Sprite();
		Particles("steam1");
		Open_Handi pot = Obj("handi_trigger", -0.376f, 0.2f).Box().AddComponent<Open_Handi>();
		pot.hit = kitchen.shared.hit;
		pot.onion = Layer("onion_layer", handi);
		pot.tomato = Layer("tomato_layer", handi);
		pot.capsium = Layer("capsium_layer", handi);
		pot.rice = Layer("rice_layer", handi);
		pot.rice_masala = Layer("rice_masala_layer", handi);
		pot.biryani_rice = Layer("biryani_rice", handi);
		pot.hand1 = kitchen.pot_hand;
		pot.hand2 = kitchen.serve_hand;

		Tray tray = ServingTray("raita", "salid", "chicken_piece", "kabab_piece").AddComponent<Tray>();
		tray.hit = kitchen.shared.hit;
		tray._Characters = kitchen.shared.customers;
		tray.hand1 = kitchen.roti_hand;
		tray.hand2 = kitchen.serve_hand;
		tray.complete = kitchen.complete;
		tray.health1 = kitchen.shared.health1;
		tray.health2 = kitchen.shared.health2;
	}

	static void Spaghetti()
	{
		Kitchen kitchen = TraditionalKitchen();
		Bowls("common_spegti", 0f, ("bol_onion", "onion_part", true), ("bol_tomato", "tomato_part", false), ("bol_capsium", "capsium_part", false));
		Bowls("spegitti_special", 8f, ("spegtti_masala", "spegti_masalapart", true), ("spegtti_fish", "fish_part", false), ("spegtti_nodels", "nodels_part", false));
		GameObject handi = Piece("speghetti_handi ", -0.376f, 0f, false);
		Obj("handi-cap", 6.15f, -0.101f, handi).Sprite();
		Particles("Steam");
		Spigtti_HAndi pot = Obj("handi_trigger", -0.376f, 0.2f).Box().AddComponent<Spigtti_HAndi>();
		pot.onion = Layer("onion_layer", handi);
		pot.tomato = Layer("tomato_layer", handi);
		pot.capsium = Layer("capsium_layer", handi);
		pot.masala = Layer("masala_layer", handi);
		pot.fish_masala = Layer("fish_masala_layer", handi);
		pot.nodels = Layer("nodels_layer", handi);
		pot.nodels_done = Layer("nodels_done", handi);
		pot.hand1 = kitchen.pot_hand;
		pot.hand2 = kitchen.serve_hand;
		pot.hit = kitchen.shared.hit;

		Spegitti_tray tray = ServingTray("spegiti_salid", "spegiti_raita").AddComponent<Spegitti_tray>();
		tray._Characters = kitchen.shared.customers;
		tray.hand2 = kitchen.serve_hand;
		tray.hand1 = kitchen.roti_hand;
		tray.complete = kitchen.complete;
		tray.health1 = kitchen.shared.health1;
		tray.health2 = kitchen.shared.health2;
		tray.hit = kitchen.shared.hit;
	}

	static void Sushi()
	{
		Kitchen kitchen = TraditionalKitchen();
		Bowls("common_sushi", 0f, ("bol_onion", "onion_part", true), ("bol_tomato", "tomato_part", false), ("bol_capsium", "capsium_part", false));
		Bowls("sushi_special", 8f, ("sushi_rice", "sushi_risepart", true));
		GameObject handi = Obj("handi", -0.376f, 0f).Sprite();
		Obj("handi-cap", 6.15f, -0.101f, handi).Sprite();
		Particles("steam2");
		GameObject sushi_final = Piece("sushi_final", -0.376f, -0.5f, false);
		sushi_handi pot = Obj("handi_trigger", -0.376f, 0.2f).Box().AddComponent<sushi_handi>();
		pot.onion = Layer("onion_layer", handi);
		pot.tomato = Layer("tomato_layer", handi);
		pot.capsium = Layer("capsium_layer", handi);
		pot.rice = Layer("rice_layer", handi);
		pot.rice_done = Layer("rice_done", handi);
		pot.hand1 = kitchen.pot_hand;
		pot.hand2 = kitchen.serve_hand;
		pot.hit = kitchen.shared.hit;

		GameObject table = ServingTray("sushi_leaf", "sushi_cucam", "sushi_tomato", "sushi_onion");
		GameObject sushiouter = Obj("sushi_outer", 0f, 0f, table).Hidden();
		for (int n = 1; n <= 3; n++)
			Piece("sushi" + n, 0.3f * n, -0.5f, true, sushiouter);
		Sushi_Tray tray = table.AddComponent<Sushi_Tray>();
		tray.sushiouter = sushiouter;
		tray.rice = sushi_final;
		tray._Characters = kitchen.shared.customers;
		tray.hand2 = kitchen.serve_hand;
		tray.indian_hand = kitchen.roti_hand;
		tray.complete = kitchen.complete;
		tray.health1 = kitchen.shared.health1;
		tray.health2 = kitchen.shared.health2;
		tray.hit = kitchen.shared.hit;
		tray.hand3 = Obj("pieces_hand", 3.2f, 1f).Sprite().Hidden();
	}
}
