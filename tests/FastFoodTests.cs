/*
 * Plays the fast-food level through the shared Play helpers. Each test opens the level with two
 * picked customers, drives it with drops, taps and waits, and checks objects by name. The tests
 * cover the order shown on entry and how orders wrap after the seventh, frying a patty or sausage,
 * and filling each plate until its piece counter returns to 0. They also cover serving two plates,
 * which brings the second customer and then the win. The waits are in game seconds and are placed
 * where the next asserts look, so changing one changes what those asserts see.
 */
using UnityEngine;
using Xunit;

public class FastFoodTests : Play
{
	[Fact]
	public void TheFirstOrderShowsItsItemClipAndCallout()
	{
		// Customers 4 then 2 are picked, so customer 4 walks in. Order 1, the order for item_num 0
		// as Play resets it, is shown and its clip plays once.
		Open("fastfood", 4, 2);
		Assert.True(Active("order1"));
		Assert.Single(Get<AudioSource>("order_sound1").played);
		// After 1.2 s the walk and the callout's scale-in have finished. After 3 s more the
		// callout is gone.
		Do("wait 1.2");
		At(1.69f, 0.89f, Obj("customer4").transform.localPosition);
		Assert.Equal(1f, Obj("callout1").transform.localScale.x);
		Do("wait 3");
		Assert.False(Active("callout1"));
	}

	[Fact]
	public void TheSeventhOrderWrapsToTheFirst()
	{
		// Setting the static before Open makes the level enter on order 6, that is item_num + 1.
		// One Generic_Method call then shows order 7 and sets item_num back to 0.
		FastFood_Character.item_num = 5;
		Open("fastfood");
		Assert.True(Active("order6"));
		Assert.False(Active("order5"));
		Get<FastFood_Character>("character").Generic_Method();
		Assert.True(Active("order7"));
		Assert.Equal(0, FastFood_Character.item_num);
		Do("wait 1.2");
		Assert.Equal(1f, Obj("callout7").transform.localScale.x);
		Do("wait 3");
		Get<FastFood_Character>("character").Generic_Method();
		Assert.True(Active("order1"));
		// Order 2 comes 4.2 s after order 1, and order 3 comes 5 s after order 2. The final check
		// falls 3.5 s into order 3, while its own callout is still up.
		Do("wait 4.2");
		Get<FastFood_Character>("character").Generic_Method();
		Do("wait 5");
		Get<FastFood_Character>("character").Generic_Method();
		Do("wait 3.5");
		// Order 2's callout went 4 s after it came and took nothing of order 3's with it.
		Assert.True(Active("callout3"));
	}

	[Fact]
	public void APattyOnThePanSteamsCooksAndOpensThePlates()
	{
		Open("fastfood");
		// A patty dropped on the pan snaps to it at once and loses its Drag. The pan's collider
		// and hint switch off, so nothing else can be fried meanwhile.
		Do("drop patty1 frying");
		At(2.88f, 0.3f, Obj("patty1").transform.localPosition);
		Assert.Null(Get<Drag>("patty1"));
		Assert.False(ColliderOn("frying"));
		Assert.False(Active("pan_hand"));
		// At 1.6 s the steam plays and the plates are still shut. By 3.1 s the patty is dimmed to
		// 0.7 alpha and is draggable again, and both plate triggers and the plate hint are on.
		Do("wait 1.6");
		Assert.True(Playing("Steam"));
		Assert.False(ColliderOn("beef_trigger"));
		Do("wait 1.5");
		Assert.Equal(0.7f, Get<SpriteRenderer>("patty1").color.a);
		Assert.NotNull(Get<Drag>("patty1"));
		Assert.True(Active("plate_hand"));
		Assert.True(ColliderOn("beef_trigger"));
		Assert.True(ColliderOn("hotdog_trigger"));
	}

	[Fact]
	public void APieceOnAPlateStillClosedIsIgnored()
	{
		Open("fastfood");
		// With no cooked patty the beef plate's trigger is still off, so the onion gets no parent
		// and the counter stays 0.
		Do("drop beefburgeronion beef_trigger");
		Assert.Null(Obj("beefburgeronion").transform.parent);
		Assert.Equal(0, beef_burger.value);
	}

	[Fact]
	public void SevenPiecesMakeTheBeefBurgerReadyToServe()
	{
		Open("fastfood");
		// The 3.1 s wait is just past the frying time checked above, after which the patty is
		// parented to the plate.
		Do("drop patty1 frying", "wait 3.1", "drop patty1 beef_trigger");
		Assert.Equal(Obj("beefburgerplate").transform, Obj("patty1").transform.parent);
		Assert.True(Active("beef_hand"));
		// The patty and these five pieces make six, which beef_burger.value counts. The seventh
		// piece, ketchup, sets the counter back to 0 and locks the plate while the ketchup layer
		// animates. 3.1 s later the plate can be dragged again.
		Do("drop beefburgeronion beef_trigger", "drop beefburgerchese beef_trigger", "drop beefburgercucam beef_trigger",
			"drop beefburgertomato beef_trigger", "drop beefburgerleaf beef_trigger");
		Assert.Equal(6, beef_burger.value);
		Do("drop beefburgerketchup beef_trigger");
		Assert.Equal(0, beef_burger.value);
		Assert.False(Active("beef_hand"));
		Assert.True(Get<Animator>("beefburgerketchuplayer").enabled);
		Assert.Null(Get<Drag>("beefburgerplate"));
		Do("wait 3.1");
		Assert.True(Active("beef_ketchup"));
		Assert.False(Get<SpriteRenderer>("beefburgerketchuplayer").enabled);
		Assert.NotNull(Get<Drag>("beefburgerplate"));
		// 2 s later the top bun has landed and the serve hint shows.
		Do("wait 2");
		At(-0.041f, 0.429f, Obj("beef_topbun").transform.localPosition);
		Assert.True(Get<SpriteRenderer>("deliver_hand").enabled);
	}

	[Fact]
	public void FivePiecesMakeTheFishBurgerReadyToServe()
	{
		Open("fastfood");
		// The fish plate takes the patty and four more pieces, and after the last one
		// Fishburger.value is 0 again.
		Do("drop patty2 frying", "wait 3.1", "drop patty2 fish_trigger", "drop fishburgercapsuim fish_trigger",
			"drop fishburgeronion fish_trigger", "drop fishburgerolive fish_trigger", "drop fishburgerketchup fish_trigger");
		Assert.Equal(0, Fishburger.value);
		Assert.False(Active("fish_hand"));
		Do("wait 5.1");
		At(-0.041f, 0.35f, Obj("fish_topbun").transform.localPosition);
		Assert.NotNull(Get<Drag>("fishburgerplate"));
		Assert.True(Get<SpriteRenderer>("deliver_hand").enabled);
	}

	[Fact]
	public void TheFriedSausageAndKetchupMakeTheHotDog()
	{
		Open("fastfood");
		// The sausage fries like a patty and goes to the hot-dog plate; the bun is its second and
		// last piece.
		Do("drop sausagketchup frying", "wait 3.1", "drop sausagketchup hotdog_trigger");
		Assert.Equal(Obj("sausageketchupplate").transform, Obj("sausagketchup").transform.parent);
		Do("drop sausageketchuphotdogs hotdog_trigger", "wait 5.1");
		Assert.Equal(0, hotdog_ketchup.value);
		At(-0.024f, 0.019f, Obj("hotdog_topbun").transform.localPosition);
		Assert.NotNull(Get<Drag>("sausageketchupplate"));
	}

	[Fact]
	public void TwoServedPlatesBringTheSecondCustomerThenWinTheLevel()
	{
		// Customers 1 then 3. Serving the hot dog on the counter locks the plate, plays the hit
		// effect and hides the serve hint. 3.9 s later customer 3 has replaced customer 1 with
		// order 2, the pan is open again, health2 shows, and the plate has been moved off to x =
		// 7.
		Open("fastfood", 1, 3);
		Do("drop sausagketchup frying", "wait 3.1", "drop sausagketchup hotdog_trigger", "drop sausageketchuphotdogs hotdog_trigger",
			"wait 5.1", "drop sausageketchupplate counter");
		Assert.Null(Get<Drag>("sausageketchupplate"));
		Assert.True(Playing("hit"));
		Assert.False(Get<SpriteRenderer>("deliver_hand").enabled);
		Do("wait 3.9");
		Assert.False(Active("customer1"));
		Assert.True(Active("customer3"));
		Assert.True(Active("order2"));
		Assert.False(Active("order1"));
		Assert.True(ColliderOn("frying"));
		Assert.True(Active("health2"));
		Assert.Equal(7f, Obj("sausageketchupplate").transform.localPosition.x, 0.01f);

		// patty1 was not used in the first order and is fried for this one. Serving the fish plate
		// plays the fireworks within 2.1 s, and the success panel shows 5 s after that.
		Do("drop patty1 frying", "wait 3.1", "drop patty1 fish_trigger", "drop fishburgercapsuim fish_trigger",
			"drop fishburgeronion fish_trigger", "drop fishburgerolive fish_trigger", "drop fishburgerketchup fish_trigger",
			"wait 5.1", "drop fishburgerplate counter", "wait 2.1");
		Assert.True(Playing("firworks"));
		Do("wait 5");
		Assert.True(Active("game_success"));
	}
}
