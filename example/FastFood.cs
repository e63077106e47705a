/*
 * Builds the fast food level in code and wires the objects into the scripts' public fields, as the
 * inspector would. Level(8f) supplies the customers, health bars, success screen and hit effect,
 * and these are passed on to the order script, the pan and the counter. Burger builds each of the
 * three stations. Several scripts share the same hand objects: pan_hand goes to both the pan and
 * the counter, and plate_hand goes to the pan and to every station.
 */
using UnityEngine;

public static partial class Scenes
{
	static void FastFood()
	{
		Shared shared = Level(8f);
		FastFood_Character character = Obj("character").AddComponent<FastFood_Character>();
		// Seven orders: order1 to order7 start hidden, and callout1 to callout7 start at zero
		// scale.
		Orders(character, shared, 7);
		// One sound per order, order_sound1 to order_sound7, each with its own AudioSource.
		character.clip = Row("order_sound", 7, go => go.With<AudioSource>());
		Particles("Steam");
		// Its renderer starts off, and no field keeps a reference to it.
		Obj("deliver_hand", 1.69f, 0.5f).Sprite(false);
		GameObject pan_hand = Obj("pan_hand", 2.88f, 1f).Sprite();
		GameObject plate_hand = Obj("plate_hand", -2f, 0f).Sprite().Hidden();

		GameObject frying = Obj("frying", 2.88f, 0.3f).Sprite().Box();
		burn pan = frying.AddComponent<burn>();
		pan.hand = pan_hand;
		pan.hand1 = plate_hand;
		pan.hit = shared.hit;
		// The three fried pieces are tagged chicken and start draggable with their colliders on.
		Piece("patty1", 3.5f, -2.5f, true, null, "chicken");
		Piece("patty2", 4f, -2.5f, true, null, "chicken");
		Piece("sausagketchup", 4.5f, -2.5f, true, null, "chicken");

		Deliver_fastfood counter = Obj("counter", 1.69f, -0.5f).Sprite().Box().AddComponent<Deliver_fastfood>();
		counter._Characters = shared.customers;
		counter.frying = frying;
		counter.hand1 = pan_hand;
		counter.game_success = shared.game_success;
		counter.health1 = shared.health1;
		counter.health2 = shared.health2;
		counter.hit = shared.hit;

		// Beef station at x = -3: the six pieces sit at x = -3 + 0.4i - 1, that is -4, -3.6 up to
		// -2, and the last piece gives the layer "beefburgerketchuplayer".
		Burger<beef_burger>("beef", "beefburger", -3f, plate_hand, shared.hit, "onion", "chese", "cucam", "tomato", "leaf", "ketchup");
		Burger<Fishburger>("fish", "fishburger", -1.5f, plate_hand, shared.hit, "capsuim", "onion", "olive", "ketchup");
		// With a single piece, the hotdog's one piece sits at x = -1 and its layer is
		// "sausageketchuphotdogslayer".
		Burger<hotdog_ketchup>("hotdog", "sausageketchup", 0f, plate_hand, shared.hit, "hotdogs");
	}

	/// <summary>
	/// A burger station: its trigger (tag plate, closed until a patty is fried) carries the plate
	/// script T; the plate it builds on is served (tag cone); the pieces are named prefix + piece.
	/// </summary>
	static void Burger<T>(string station, string prefix, float x, GameObject plate_hand, ParticleSystem hit, params string[] pieces) where T : MonoBehaviour, new()
	{
		GameObject plate = Obj(prefix + "plate", x, -1f, null, "cone").Sprite().Box();
		// Fields are set through dynamic, so each name is bound at run time. A T that lacks one of
		// these fields throws at that assignment. The trigger's collider starts off.
		dynamic script = Obj(station + "_trigger", x, -1f, null, "plate").Box(false).AddComponent<T>();
		script.plate = plate;
		script.hand1 = plate_hand;
		script.hand2 = Obj(station + "_hand", x, 0f).Sprite().Hidden();
		// The ketchup and the top bun are children of the plate, so their positions are relative
		// to it.
		script.ketchuplayer = Obj(station + "_ketchup", 0f, 0.3f, plate).Sprite().Hidden();
		script.topburger = Obj(station + "_topbun", 0f, 1.5f, plate).Sprite();
		script.hit = hit;
		// pieces needs at least one entry, because the last one names this layer; its Animator
		// starts disabled.
		Obj(prefix + pieces[pieces.Length - 1] + "layer", x, 0.5f).Sprite().Off<Animator>();
		// Pieces are spaced 0.4 apart, starting 1 to the left of the station.
		for (int i = 0; i < pieces.Length; i++)
			Piece(prefix + pieces[i], x + 0.4f * i - 1f, -3f);
	}
}
