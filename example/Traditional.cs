/*
 * Builds the biryani, spaghetti and sushi levels on one kitchen. TraditionalKitchen makes the
 * shared level, the order board, the GameManager, the roti board and tawa, and the thali. Each
 * scene then adds the vegetable bowls and its own bowls. Pot wires the pot trigger to the pot's
 * layers. ServingTray adds the serving tray, which Serves wires to the customers, health bars, hit
 * effect and round-end object. Several scripts share the hand objects in Kitchen.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>What the three traditional scenes share: the order board, the GameManager, the roti station and the thali.</summary>
	class Kitchen
	{
		/// <summary>
		/// Objects that the scene builders pass on to the pot, tray and thali scripts after
		/// TraditionalKitchen returns.
		/// </summary>
		public Shared shared;
		public GameObject complete, pot_hand, serve_hand, roti_hand;
	}

	static Kitchen TraditionalKitchen()
	{
		// Level runs first, so the customers, health bars and hit effect exist before anything
		// that refers to them.
		Kitchen kitchen = new Kitchen
		{
			shared = Level(8f),
			complete = Obj("complete").Sprite().Hidden(),
			pot_hand = Obj("pot_hand", -0.4f, 1f).Sprite(),
			serve_hand = Obj("serve_hand", 3.2f, 2f).Sprite().Hidden(),
			roti_hand = Obj("roti_hand", -3.5f, 0f).Sprite().Hidden(),
		};
		Shared shared = kitchen.shared;
		// Its Awake runs during AddComponent and sets GameManager.Instance, so each new scene's
		// manager replaces the last.
		Obj("GameManager").With<GameManager>();
		GameObject thali = Obj("thali", 3.3f, -0.39f).Sprite().Box();
		Tradionional_character character = Obj("character").AddComponent<Tradionional_character>();
		// Four orders with callouts, matched by order_sound1 to order_sound4 below.
		Orders(character, shared, 4);
		character.thali = thali;
		// The hands go in this order: pot, roti, serve.
		character.hand = new[] { kitchen.pot_hand, kitchen.roti_hand, kitchen.serve_hand };
		character.clip = Row("order_sound", 4, go => go.With<AudioSource>());

		GameObject tawa_hand = Obj("tawa_hand", 0.7f, -0.3f).Sprite().Hidden();
		GameObject thali_hand = Obj("thali_hand", 3.3f, 0f).Sprite().Hidden();
		chakna board = Obj("board", -3.5f, -1f).Sprite().Box().AddComponent<chakna>();
		board.hand1 = tawa_hand;
		board.indian_hand = kitchen.roti_hand;
		board.hit = shared.hit;
		// belna is draggable, and its Animator starts disabled.
		Piece("belna", -2.5f, -2f).Off<Animator>();
		Obj("roti", -3.5f, -1f).Sprite().Off<Animator>();
		// The statement keeps no reference; it only turns the renderer of the draggable compl off.
		Piece("compl", -3.5f, -1f).GetComponent<SpriteRenderer>().enabled = false;
		Tawa tawa = Obj("tawa", 0.7f, -1f).Sprite().Box().AddComponent<Tawa>();
		tawa.hand1 = tawa_hand;
		tawa.hand2 = thali_hand;
		tawa.hit = shared.hit;
		Particles("steam3");
		// rotifinal starts with its collider and its renderer off.
		Piece("rotifinal", 0.7f, -1f, false).GetComponent<SpriteRenderer>().enabled = false;

		// The thali carries both a collider and indian_thal. Serves sets its hand2 to thali_hand,
		// unlike the trays, which get serve_hand.
		indian_thal plate = thali.AddComponent<indian_thal>();
		Serves(plate, kitchen, thali_hand);
		plate.hand1 = kitchen.pot_hand;
		// Five plain sprites, salan1 to salan5, with no other component.
		Row("salan", 5, go => go);
		return kitchen;
	}

	/// <summary>The pot's bowls: each is draggable, open or closed until the pot opens it; each has its particles.</summary>
	static void Bowls(string row, float x, params (string bowl, string particles, bool open)[] bowls)
	{
		// Bowls are children of the row object, so their x adds to the row's. In Biryani, with x =
		// 8, bol_rice sits at world x 5.4.
		GameObject parent = Obj(row, x, 0f);
		for (int i = 0; i < bowls.Length; i++)
		{
			// Each bowl steps 0.4 left and 0.7 down: i = 0 is at (-2.6, 0.7), i = 1 at (-3, 0), i
			// = 2 at (-3.4, -0.7).
			Piece(bowls[i].bowl, -2.6f - 0.4f * i, 0.7f - 0.7f * i, bowls[i].open, parent);
			// The particle objects sit at the origin with no parent.
			Particles(bowls[i].particles);
		}
	}

	static void Vegetables(string row)
	{
		// Only the onion bowl starts open.
		Bowls(row, 0f, ("bol_onion", "onion_part", true), ("bol_tomato", "tomato_part", false), ("bol_capsium", "capsium_part", false));
	}

	/// <summary>
	/// Each layer is a hidden sprite at the pot's own position.
	/// </summary>
	static GameObject Layer(string name, GameObject pot) => Obj(name, 0f, 0f, pot).Sprite().Hidden();

	/// <summary>
	/// The pot's trigger with its script T, which pours the first three bowls into the pot's onion,
	/// tomato and capsium layers; the scene adds the layers of its own bowls.
	/// </summary>
	static dynamic Pot<T>(Kitchen kitchen, GameObject pot) where T : MonoBehaviour, new()
	{
		// The lid is a child of the pot, 6.15 to its right.
		Obj("handi-cap", 6.15f, -0.101f, pot).Sprite();
		// The trigger has no parent, and its collider is on.
		dynamic script = Obj("handi_trigger", -0.376f, 0.2f).Box().AddComponent<T>();
		script.onion = Layer("onion_layer", pot);
		script.tomato = Layer("tomato_layer", pot);
		script.capsium = Layer("capsium_layer", pot);
		script.hand1 = kitchen.pot_hand;
		script.hand2 = kitchen.serve_hand;
		script.hit = kitchen.shared.hit;
		return script;
	}

	/// <summary>The pot's tray with its script T, where the cooked dish is served and its sides come.</summary>
	static dynamic ServingTray<T>(Kitchen kitchen, params string[] sides) where T : MonoBehaviour, new()
	{
		// The sides are created before the script is added, so they already exist when its Awake
		// runs.
		GameObject tray = Obj("tray", 3.21f, 1.627f).Sprite().Box();
		foreach (string side in sides)
			Obj(side, -5f, 0f, tray).Sprite();
		dynamic script = tray.AddComponent<T>();
		// The trays use serve_hand as hand2.
		Serves(script, kitchen, kitchen.serve_hand);
		return script;
	}

	/// <summary>What every serving script has: the customers, the health bars, the hit effect and the round's end.</summary>
	static void Serves(dynamic script, Kitchen kitchen, GameObject hand2)
	{
		// Assigned through dynamic, so every serving script must have each of these fields.
		script._Characters = kitchen.shared.customers;
		script.hand2 = hand2;
		script.complete = kitchen.complete;
		script.health1 = kitchen.shared.health1;
		script.health2 = kitchen.shared.health2;
		script.hit = kitchen.shared.hit;
	}

	static void Biryani()
	{
		Kitchen kitchen = TraditionalKitchen();
		Vegetables("common_bool");
		Bowls("biryani_layer", 8f, ("bol_rice", "rice_part", true), ("chicken_masalrice", "ricemasala_part", false));
		// The biryani pot is a draggable piece whose collider starts closed.
		GameObject handi = Piece("handi", -0.376f, 0f, false);
		Particles("steam1");
		dynamic pot = Pot<Open_Handi>(kitchen, handi);
		pot.rice = Layer("rice_layer", handi);
		pot.rice_masala = Layer("rice_masala_layer", handi);
		pot.biryani_rice = Layer("biryani_rice", handi);
		// ServingTray returns the tray script; its hand1 is the roti hand.
		ServingTray<Tray>(kitchen, "raita", "salid", "chicken_piece", "kabab_piece").hand1 = kitchen.roti_hand;
	}

	static void Spaghetti()
	{
		Kitchen kitchen = TraditionalKitchen();
		Vegetables("common_spegti");
		Bowls("spegitti_special", 8f, ("spegtti_masala", "spegti_masalapart", true), ("spegtti_fish", "fish_part", false), ("spegtti_nodels", "nodels_part", false));
		// The name ends with a space; Host's lookup lets an action name leave it out.
		GameObject handi = Piece("speghetti_handi ", -0.376f, 0f, false);
		Particles("Steam");
		dynamic pot = Pot<Spigtti_HAndi>(kitchen, handi);
		pot.masala = Layer("masala_layer", handi);
		pot.fish_masala = Layer("fish_masala_layer", handi);
		pot.nodels = Layer("nodels_layer", handi);
		pot.nodels_done = Layer("nodels_done", handi);
		ServingTray<Spegitti_tray>(kitchen, "spegiti_salid", "spegiti_raita").hand1 = kitchen.roti_hand;
	}

	static void Sushi()
	{
		Kitchen kitchen = TraditionalKitchen();
		Vegetables("common_sushi");
		Bowls("sushi_special", 8f, ("sushi_rice", "sushi_risepart", true));
		// Unlike the other two pots, the sushi pot has no collider and no Drag.
		GameObject handi = Obj("handi", -0.376f, 0f).Sprite();
		Particles("steam2");
		GameObject sushi_final = Piece("sushi_final", -0.376f, -0.5f, false);
		dynamic pot = Pot<sushi_handi>(kitchen, handi);
		pot.rice = Layer("rice_layer", handi);
		pot.rice_done = Layer("rice_done", handi);

		// The dynamic result is converted to Sushi_Tray here, so a wrong script type fails at this
		// line.
		Sushi_Tray tray = ServingTray<Sushi_Tray>(kitchen, "sushi_leaf", "sushi_cucam", "sushi_tomato", "sushi_onion");
		// Its three pieces are children of this hidden object, so they stay inactive until it is
		// shown.
		tray.sushiouter = Obj("sushi_outer", 0f, 0f, tray.gameObject).Hidden();
		for (int n = 1; n <= 3; n++)
			Piece("sushi" + n, 0.3f * n, -0.5f, true, tray.sushiouter);
		tray.rice = sushi_final;
		tray.indian_hand = kitchen.roti_hand;
		tray.hand3 = Obj("pieces_hand", 3.2f, 1f).Sprite().Hidden();
	}
}
