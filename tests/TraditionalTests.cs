/*
 * Plays the biryani, spaghetti and sushi levels, which share the pot on handi_trigger and the roti
 * round. The vegetables array drops bol_onion, bol_tomato and bol_capsium with the waits each bowl
 * needs, and CookBiryani then adds the rice and masala. Roti rolls the dough, toasts it and puts
 * it on the thali. The tests cover the order shown on entry and how orders wrap after the fourth,
 * bowls dropped out of order, how GameManager.Instance.deal_success counts served dishes, the
 * thali completing the round, the spaghetti, and the three sushi pieces.
 */
using UnityEngine;
using Xunit;

public class TraditionalTests : Play
{
	static readonly string[] vegetables = { "drop bol_onion handi_trigger", "wait 6", "drop bol_tomato handi_trigger", "wait 6", "drop bol_capsium handi_trigger", "wait 11" };

	static void CookBiryani()
	{
		Do(vegetables);
		Do("drop bol_rice handi_trigger", "wait 6", "drop chicken_masalrice handi_trigger", "wait 12.6");
	}

	static void Roti()
	{
		Do("drop belna board", "wait 3.1", "drop compl tawa", "wait 3.1", "drop rotifinal thali");
	}

	[Fact]
	public void TheSceneStartShowsTheNextOrder()
	{
		// With item_num at 1 the scene opens on order 2, and customer 5, the first pick, walks in.
		Tradionional_character.item_num = 1;
		Open("biryani", 5, 1);
		Assert.True(Active("order2"));
		Assert.False(Active("order1"));
		Assert.Single(Get<AudioSource>("order_sound2").played);
		Assert.True(Active("pot_hand"));
		Do("wait 1.2");
		At(0.97f, 1.53f, Obj("customer5").transform.localPosition);
		Assert.Equal(1f, Obj("callout2").transform.localScale.x);
	}

	[Fact]
	public void TheOrdersGoRoundAfterTheFourth()
	{
		// With item_num at 3 the level shows order 4, and item_num is already back to 0. The test
		// raises it to 1 before calling Generic_Method, after which order 1 shows.
		Tradionional_character.item_num = 3;
		Open("biryani");
		Assert.True(Active("order4"));
		Assert.Equal(0, Tradionional_character.item_num);
		Do("wait 4.2");
		Assert.False(Active("callout4"));
		Tradionional_character.item_num++;
		Get<Tradionional_character>("character").Generic_Method();
		Assert.True(Active("order1"));
	}

	[Fact]
	public void TheBiryaniBowlsGoInOrderAndTheLidCooksIt()
	{
		Open("biryani");
		// The onion bowl's particles play at 1.1 s and its layer shows by 4.1 s. Only at 6.1 s
		// does the tomato bowl open and the particles stop.
		Do("drop bol_onion handi_trigger", "wait 1.1");
		Assert.True(Playing("onion_part"));
		Do("wait 3");
		Assert.True(Active("onion_layer"));
		Assert.False(ColliderOn("bol_tomato"));
		Do("wait 2");
		Assert.True(ColliderOn("bol_tomato"));
		Assert.False(Playing("onion_part"));
		// The 11 s wait after the capsium ends with biryani_layer at world x = 0. The rice, the
		// masala and 12.6 s then bring the cooked rice, hide the onion layer, start the steam and
		// open the pot for serving, while handi_trigger closes.
		Do("drop bol_tomato handi_trigger", "wait 6", "drop bol_capsium handi_trigger", "wait 11");
		Assert.Equal(0f, Obj("biryani_layer").transform.position.x);
		Do("drop bol_rice handi_trigger", "wait 6", "drop chicken_masalrice handi_trigger", "wait 12.6");
		Assert.True(Active("biryani_rice"));
		Assert.False(Active("onion_layer"));
		Assert.True(Playing("steam1"));
		Assert.True(ColliderOn("handi"));
		Assert.False(ColliderOn("handi_trigger"));
		Assert.True(Active("serve_hand"));
	}

	[Fact]
	public void ABowlOutOfOrderIsIgnoredAndTheCookedPotTakesNoMore()
	{
		Open("biryani");
		// Tomato before onion and masala before rice are ignored, and the tomato bowl stays
		// draggable. Once cooked, the pot no longer takes the onion.
		Do("drop bol_tomato handi_trigger", "drop chicken_masalrice handi_trigger", "wait 6");
		Assert.False(Active("tomato_layer"));
		Assert.NotNull(Get<Drag>("bol_tomato"));
		CookBiryani();
		Do("drop bol_onion handi_trigger", "wait 4.1");
		Assert.False(Active("onion_layer"));
	}

	[Fact]
	public void ServingTheBiryaniCountsTheDishAndBringsTheSecondCustomer()
	{
		// Customers 3 then 2. The served pot is locked and its steam stops. 9.7 s later the dish
		// has been counted, istrue is false, and customer 2 has come with order 2 and the roti
		// hint. The fireworks play 0.2 s after that, but the round does not complete.
		Open("biryani", 3, 2);
		CookBiryani();
		Do("drop handi tray");
		Assert.False(Playing("steam1"));
		Assert.Null(Get<Drag>("handi"));
		Do("wait 5.9");
		At(0.34f, 0.34f, Obj("chicken_piece").transform.localPosition);
		Do("wait 3.8");
		Assert.Equal(1, GameManager.Instance.deal_success);
		Assert.False(GameManager.Instance.istrue);
		Assert.False(Active("customer3"));
		Assert.True(Active("customer2"));
		Assert.True(Active("order2"));
		Assert.True(Active("roti_hand"));
		Do("wait 0.2");
		Assert.True(Playing("firworks"));
		Do("wait 5.2");
		Assert.False(Active("complete"));
	}

	[Fact]
	public void TheRollingPinMakesTheDoughAndTheGriddleToastsIt()
	{
		Open("biryani");
		// The rolling pin on the board animates the roti. At 3.1 s the flat dough shows, the board
		// closes and the griddle hint appears. On the griddle the dough is at scale 0.7 with
		// steam, and 3.1 s later the finished roti shows with its collider on.
		Do("drop belna board");
		Assert.True(Get<Animator>("roti").enabled);
		Do("wait 3.1");
		Assert.False(Active("roti"));
		Assert.True(Get<SpriteRenderer>("compl").enabled);
		Assert.False(ColliderOn("board"));
		Assert.True(Active("tawa_hand"));
		Do("drop compl tawa");
		Assert.True(Playing("steam3"));
		Assert.Equal(0.7f, Obj("compl").transform.localScale.x);
		Assert.False(ColliderOn("rotifinal"));
		Do("wait 3.1");
		Assert.False(Get<SpriteRenderer>("compl").enabled);
		Assert.True(ColliderOn("rotifinal"));
		Assert.True(Get<SpriteRenderer>("rotifinal").enabled);
		Assert.True(Active("thali_hand"));
	}

	[Fact]
	public void TheThaliAfterTheBiryaniCompletesTheRound()
	{
		Open("biryani");
		CookBiryani();
		// The second customer's roti is made 17 s after the biryani is served. Serving it on the
		// thali makes deal_success 2 and stops the steam. The round completes 16.8 s later and
		// sets deal_success back to 0.
		Do("drop handi tray", "wait 17");
		Roti();
		Assert.Equal(2, GameManager.Instance.deal_success);
		Assert.False(Playing("steam3"));
		Do("wait 9.6");
		At(0.024f, -0.024f, Obj("salan5").transform.localPosition);
		Assert.False(Active("complete"));
		Do("wait 7.2");
		Assert.True(Active("complete"));
		Assert.Equal(0, GameManager.Instance.deal_success);
	}

	[Fact]
	public void TheSpaghettiTakesSixBowlsAndIsServedOnItsTray()
	{
		// spegtti_fish is dropped both before and after the masala. 11.6 s after the noodles the
		// pot is done and the steam plays. The pot's collider object is named with a trailing
		// space, and Obj matches names exactly.
		Open("spaghetti");
		Do(vegetables);
		Do("drop spegtti_fish handi_trigger", "drop spegtti_masala handi_trigger", "wait 5.1", "drop spegtti_fish handi_trigger", "wait 5.1",
			"drop spegtti_nodels handi_trigger", "wait 11.6");
		Assert.True(Active("nodels_done"));
		Assert.True(ColliderOn("speghetti_handi "));
		Assert.True(Playing("Steam"));
		Do("drop speghetti_handi tray", "wait 5.9");
		At(-0.7294652f, -0.1803492f, Obj("spegiti_raita").transform.localPosition);
		Assert.Equal(1, GameManager.Instance.deal_success);
		Assert.True(Active("customer2"));
	}

	static void SushiOnTheTray(bool thaliFirst = false)
	{
		// Opens the sushi level and, if asked, serves the roti first and waits 17 s. It then cooks
		// the rice and moves the roll onto the tray, ending 7.7 s after that drop.
		Open("sushi");
		if (thaliFirst)
		{
			Roti();
			Do("wait 17");
		}
		Do(vegetables);
		Do("drop sushi_rice handi_trigger", "wait 12.6");
		Assert.True(Active("rice_done"));
		Assert.True(Playing("steam2"));
		Do("drop sushi_final tray", "wait 7.7");
	}

	[Fact]
	public void TheSushiTrayCountsTheDishOnlyAtTheThirdPiece()
	{
		// The roll has been cut: sushi_final is hidden and sushi_outer shows. Two pieces do not
		// count the dish; the third does, which brings customer 2 and the roti hint.
		SushiOnTheTray();
		At(-0.423f, -0.278f, Obj("sushi_onion").transform.localPosition);
		Assert.False(Active("sushi_final"));
		Assert.True(Active("sushi_outer"));
		Do("drop sushi1 tray", "drop sushi2 tray", "wait 2.1");
		Assert.Equal(0, GameManager.Instance.deal_success);
		Assert.True(Active("customer1"));
		Do("drop sushi3 tray", "wait 2.1");
		Assert.Equal(1, GameManager.Instance.deal_success);
		Assert.True(Active("customer2"));
		Assert.False(Active("pieces_hand"));
		Assert.True(Active("roti_hand"));
	}

	[Fact]
	public void APieceDroppedTwiceOnTheTrayIsCountedOnce()
	{
		SushiOnTheTray();
		// The same piece dropped twice counts once, so after sushi2 customer 2 has still not come;
		// sushi3 brings them.
		Do("drop sushi1 tray", "drop sushi1 tray", "wait 3", "drop sushi2 tray", "wait 3");
		Assert.False(Active("customer2"));
		Do("drop sushi3 tray", "wait 3");
		Assert.Equal(1, GameManager.Instance.deal_success);
		Assert.True(Active("customer2"));
	}

	[Fact]
	public void SushiPiecesPlacedTogetherAfterTheThaliCompleteTheRound()
	{
		// After the thali, the three pieces dropped together complete the round within 7.3 s.
		SushiOnTheTray(true);
		Do("drop sushi1 tray", "drop sushi2 tray", "drop sushi3 tray", "wait 7.3");
		Assert.True(Active("complete"));
	}
}
