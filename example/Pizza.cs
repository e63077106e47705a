/*
 * Builds the pizza level. Customers enter from x = 8, there are three orders, and the tray script
 * serves and checks them. PizzaStation builds the mushroom and pepperoni stations at two heights.
 * Each station has a base with topping script T and an oven with baking script F. Both stations
 * share sauce_hand, oven_hand and tray_hand, and the tray script and the two scripts of each
 * station all use the same shared hit effect.
 */
using UnityEngine;

public static partial class Scenes
{
	static void Pizza()
	{
		Shared shared = Level(8f);
		pizza_Character character = Obj("character").AddComponent<pizza_Character>();
		// Three orders: order1 to order3, each with a callout that starts at zero scale.
		Orders(character, shared, 3);
		// Three sound objects that no field refers to.
		foreach (string sound in new[] { "mushroom_sound", "margherita_sound", "pepperoni_sound" })
			Obj(sound).With<AudioSource>();
		Particles("Steam");
		Obj("dhakkan", -2.57f, 0.18f).Sprite();
		GameObject sauce_hand = Obj("sauce_hand", -0.9f, 0f).Sprite();
		// Both stations use oven_hand and tray_hand, which start inactive.
		GameObject oven_hand = Obj("oven_hand", -1.6f, 0.5f).Sprite().Hidden();
		GameObject tray_hand = Obj("tray_hand", 1.9f, 1f).Sprite().Hidden();

		// The tray holds the shared customers, health bars, success screen and hit effect, plus
		// sauce_hand and tray_hand.
		Tray_pizza tray = Obj("pizza-tray", 5.65f, 0.4884109f).Sprite().Box().AddComponent<Tray_pizza>();
		tray._Characters = shared.customers;
		tray.hand1 = sauce_hand;
		tray.hand4 = tray_hand;
		tray.game_success = shared.game_success;
		tray.health1 = shared.health1;
		tray.health2 = shared.health2;
		tray.hit = shared.hit;

		// Mushroom station at y = -1. Base and dough sit at (-0.9, -1.75) and the sauce layer at y
		// = -1.5. The four toppings sit at y = -3 with x from 0.5 to 2, their colliders closed.
		// The oven is at (-1.648, -1).
		PizzaStation<mushroom, mushroom_fry>("mushroom", -1f, sauce_hand, oven_hand, tray_hand, shared.hit, "mushroom_capsium", "mushroom_tommato", "mushrom_olive", "mushrom_mush");
		// Pepperoni station at y = 1: its three toppings sit at y = -1, x 0.5 to 1.5.
		PizzaStation<peproni_piza, peproni_fry>("peproni", 1f, sauce_hand, oven_hand, tray_hand, shared.hit, "peproni_tommato", "peproni_capsium", "peproni_leaf");
	}

	/// <summary>
	/// A pizza station: the base takes the sauce and the toppings (script T), the oven bakes the
	/// dough (script F) and shows the finished pizza (tag scope).
	/// </summary>
	static void PizzaStation<T, F>(string name, float y, GameObject sauce_hand, GameObject oven_hand, GameObject tray_hand, ParticleSystem hit, params string[] toppings)
		where T : MonoBehaviour, new() where F : MonoBehaviour, new()
	{
		GameObject dough = Piece(name + "_dough", -0.9f, y - 0.75f, false, null, "chicken");
		dynamic pizza = Obj(name + "_base", -0.9f, y - 0.75f).Box().AddComponent<T>();
		pizza.souce_layer = Obj(name + "_soucelayer", -0.9f, y - 0.5f).Sprite().Off<Animator>();
		pizza.dough = dough;
		pizza.hand1 = sauce_hand;
		pizza.hand2 = Obj(name + "_topping_hand", 0f, y).Sprite().Hidden();
		pizza.hand3 = oven_hand;
		pizza.hit = hit;
		Piece(name + "_source", -3f, y);
		Obj(name + "_play", 0f, 0f, dough).Sprite().Shrunk();
		for (int i = 0; i < toppings.Length; i++)
			Piece(toppings[i], 0.5f * i + 0.5f, y - 2f, false);
		Obj(name + "bowly", 0.5f, y - 2f).Sprite();

		dynamic oven = Obj(name + "_oven", -1.648f, y).Box().AddComponent<F>();
		oven.dough = dough;
		oven.margreta_pizza = Piece(name + "_pizza", -1.648f, y, true, null, "scope").Hidden();
		oven.hand3 = oven_hand;
		oven.hand4 = tray_hand;
		oven.hit = hit;
	}
}
