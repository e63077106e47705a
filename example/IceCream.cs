/*
 * Builds the ice cream level. Customers enter from x = -8. There are nine flavour buttons, and
 * each one's tap runs Buton_Click with its 1-based flavour number. Each of the two cones carries a
 * hidden scope sprite per flavour. cone_Collision, Generic_fun and Deliver share the hands,
 * buttons and shared objects through their fields. A home button and a tap effect on the table
 * complete the scene.
 */
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	static void IceCream()
	{
		Shared shared = Level(-8f);
		Obj("character").AddComponent<Get_Character>()._Characters = shared.customers;
		Obj("icecream_sound").With<AudioSource>();
		Obj("cone_stand", 0f, -1.3f, null, "plate").Sprite();
		Obj("cone_shelf", 3.5f, -2.5f, null, "scope").Box().With<Animator>();
		GameObject hand = Obj("hand", 3f, -1.5f).Sprite();
		GameObject vanila_hand = Obj("vanila_hand").Sprite().Hidden();
		GameObject deliver_hand = Obj("deliver_hand", -1.8f, 0.8f).Sprite().Hidden();
		string[] flavours = { "strabry", "blueberry", "choclate", "banana", "mango", "vanila", "cocont", "orane", "tutifruti" };
		// Buttons are tagged btn and spaced 0.6 apart: i = 0 sits at x = -2.4 and i = 8 at x =
		// 2.4.
		GameObject[] buttons = flavours.Select((flavour, i) => Obj(flavour, 0.6f * i - 2.4f, -3f, null, "btn").Sprite().Box()).ToArray();
		// The names carry "(Clone)" as Unity's copies of prefabs do. type1 sits at x = 3 and type5
		// at x = 4.
		foreach (string cone in new[] { "type1(Clone)", "type5(Clone)" })
		{
			GameObject parent = Piece(cone, cone == "type1(Clone)" ? 3f : 4f, -2f, true, null, "cone");
			foreach (string flavour in flavours)
				Obj(flavour + "_scope", 0f, 0.4f, parent, "vanilaflayour").Sprite(false);
		}

		// A collider only, with no sprite.
		GameObject point = Obj("cone_point", 0f, -1f).Box();
		cone_Collision collision = point.AddComponent<cone_Collision>();
		collision.hit = shared.hit;
		// Index 5 of flavours is "vanila".
		collision.vanila = buttons[5];
		collision.vanila_hand = vanila_hand;
		collision.hand = hand;
		collision.point = point;
		collision.collider_array = Row("collider", 6, go => go.Box());

		GameObject spoon = Obj("spoon", 4f, 2f).Sprite().Off<Animator>();
		Generic_fun fun = Obj("flavours").AddComponent<Generic_fun>();
		fun.hit = shared.hit;
		fun.butonarray = buttons;
		// butonarray and pointarray hold the same array.
		fun.pointarray = buttons;
		fun.flayourarray = flavours.Select(flavour => Obj(flavour + "_flavour", 0f, 0f, spoon).Sprite().Hidden()).ToArray();
		fun.spoon = spoon;
		// Nine copies of one end position, one per flavour.
		fun.end_pos = Enumerable.Repeat(new Vector3(0f, -0.5f, 0f), 9).ToArray();
		fun.end_pos1 = spoon.transform.position;
		fun.hand = vanila_hand;
		fun.points = Row("point", 6, go => go.Box());
		fun.deliver_hand = deliver_hand;
		fun.contan = Obj("contan");
		// n is copied into flavour so that each handler keeps its own number. A lambda capturing
		// the loop variable itself would see its final value, 10.
		for (int n = 1; n <= 9; n++)
		{
			int flavour = n;
			Host.Button(buttons[n - 1], () => fun.Buton_Click(flavour));
		}

		GameObject deliver = Obj("deliver", -1.8f, 0.43f).Box(false);
		Deliver counter = deliver.AddComponent<Deliver>();
		counter.deliver_hand = deliver_hand;
		counter._Characters = shared.customers;
		counter.game_success = shared.game_success;
		counter.health1 = shared.health1;
		counter.health2 = shared.health2;
		counter.deliver = deliver;
		counter.hit = shared.hit;
		counter.callout = Obj("callout", 10f, 1.09f).Sprite();
		// A tap on home sends the "home" message to the deliver object's scripts.
		Host.Button(Obj("home", 4f, 3f).Sprite().Box(), () => deliver.SendMessage("home"));

		GameObject table = Obj("table", 0f, -2f).Sprite().Box();
		Mouse_Down tapEffect = table.AddComponent<Mouse_Down>();
		tapEffect.obj = table;
		tapEffect.hit = shared.hit;
	}
}
