/*
 * Plays the pizza level. The Mushroom helper drops the sauce, waits 7.6 s for it, then drops the
 * four toppings on the mushroom base. The tests check the order shown on entry and how orders wrap
 * after the third, which drops each base accepts and when, that the topping counts start again
 * when the level is reloaded, the oven bake and tray, and the two-pizza win.
 */
using UnityEngine;
using Xunit;

public class PizzaTests : Play
{
	static void Mushroom()
	{
		Do("drop mushroom_source mushroom_base", "wait 7.6", "drop mushroom_tommato mushroom_base", "drop mushroom_capsium mushroom_base",
			"drop mushrom_olive mushroom_base", "drop mushrom_mush mushroom_base");
	}

	[Fact]
	public void TheFirstOrderIsTheMushroomPizza()
	{
		// Customers 2 then 1. With item_num at 0 the mushroom order comes first, and its clip
		// plays once.
		Open("pizza", 2, 1);
		Assert.True(Active("order1"));
		Assert.False(Active("order2"));
		Assert.Single(Get<AudioSource>("mushroom_sound").played);
		Do("wait 1.2");
		At(1.69f, -0.73f, Obj("customer2").transform.localPosition);
		Assert.Equal(1f, Obj("callout1").transform.localScale.x);
		Do("wait 3");
		Assert.False(Active("callout1"));
	}

	[Fact]
	public void TheOrdersGoRoundAfterTheThird()
	{
		// With item_num at 2 the level opens on order 3, pepperoni. By 4.2 s item_num has wrapped
		// to 0, so the next Generic_Method call shows order 1.
		pizza_Character.item_num = 2;
		Open("pizza");
		Assert.True(Active("order3"));
		Assert.Single(Get<AudioSource>("pepperoni_sound").played);
		Do("wait 4.2");
		Assert.Equal(0, pizza_Character.item_num);
		Get<pizza_Character>("character").Generic_Method();
		Assert.True(Active("order1"));
		Assert.False(Active("order3"));
	}

	[Fact]
	public void TheSauceThenFourToppingsReadyTheMushroomDough()
	{
		Open("pizza");
		// Dropping the sauce starts its animation and hides the sauce hint, and the toppings open
		// only after 7.6 s. The dough's collider stays off through three toppings and turns on
		// with the fourth, together with the oven hint.
		Do("drop mushroom_source mushroom_base");
		Assert.True(Get<Animator>("mushroom_soucelayer").enabled);
		Assert.False(Active("sauce_hand"));
		Do("wait 7.6");
		Assert.True(ColliderOn("mushrom_mush"));
		Assert.True(Active("mushroom_topping_hand"));
		Do("drop mushroom_tommato mushroom_base", "drop mushroom_capsium mushroom_base", "drop mushrom_olive mushroom_base");
		Assert.Equal(Obj("mushroom_dough").transform, Obj("mushroom_tommato").transform.parent);
		Assert.False(ColliderOn("mushroom_dough"));
		Do("drop mushrom_mush mushroom_base");
		Assert.True(ColliderOn("mushroom_dough"));
		Assert.True(Active("oven_hand"));
		Assert.False(Active("mushroom_topping_hand"));
	}

	[Fact]
	public void ALevelStartedAgainCountsItsToppingsAfresh()
	{
		Open("pizza");
		Do("drop mushroom_source mushroom_base", "drop peproni_source peproni_base", "wait 7.6",
			"drop mushroom_tommato mushroom_base", "drop mushroom_capsium mushroom_base", "drop peproni_tommato peproni_base");
		// The level is reloaded with Application.LoadLevel(3) partway through both builds,
		// followed by a 0.02 s wait. The second build on its own is short of both doughs, so both
		// must stay shut.
		Application.LoadLevel(3);
		Do("wait 0.02", "drop mushroom_source mushroom_base", "drop peproni_source peproni_base", "wait 7.6",
			"drop mushroom_tommato mushroom_base", "drop peproni_tommato peproni_base");
		Assert.False(ColliderOn("mushroom_dough"));
		Assert.False(ColliderOn("peproni_dough"));
	}

	[Fact]
	public void AToppingBeforeTheSauceIsIgnored()
	{
		Open("pizza");
		// Before the sauce the base ignores a topping: mushroom.value stays 0 and the topping gets
		// no parent.
		Do("drop mushroom_tommato mushroom_base");
		Assert.Equal(0, mushroom.value);
		Assert.Null(Obj("mushroom_tommato").transform.parent);
	}

	[Fact]
	public void TheSauceThenThreeToppingsReadyThePepperoniDough()
	{
		Open("pizza");
		// The pepperoni dough opens with its third topping, and peproni_piza.value returns to 0.
		Do("drop peproni_source peproni_base", "wait 7.6", "drop peproni_tommato peproni_base", "drop peproni_capsium peproni_base");
		Assert.False(ColliderOn("peproni_dough"));
		Do("drop peproni_leaf peproni_base");
		Assert.True(ColliderOn("peproni_dough"));
		Assert.Equal(0, peproni_piza.value);
	}

	[Fact]
	public void TheDoughCannotGoInTheOvenBeforeTheLastTopping()
	{
		Open("pizza");
		// Before the last topping, dropping the dough on the oven does nothing, so no pizza shows
		// even 6 s later.
		Do("drop mushroom_dough mushroom_oven", "wait 6");
		Assert.False(Active("mushroom_pizza"));
	}

	[Fact]
	public void TheOvenBakesTheDoughIntoThePizzaAndBringsTheTray()
	{
		Open("pizza");
		Mushroom();
		// In the oven the dough shrinks to 0.85 and the oven hint goes. At 3.1 s steam plays and
		// the lid is in place. 2.8 s later the tray has come, the dough and its toppings are
		// hidden, and the baked pizza shows.
		Do("drop mushroom_dough mushroom_oven");
		Assert.Equal(0.85f, Obj("mushroom_dough").transform.localScale.x);
		Assert.False(Active("oven_hand"));
		Do("wait 3.1");
		Assert.True(Playing("Steam"));
		At(-1.601f, 0.071f, Obj("dhakkan").transform.localPosition);
		Do("wait 2.8");
		At(1.888644f, 0.4884109f, Obj("pizza-tray").transform.localPosition);
		Assert.False(Active("mushroom_dough"));
		Assert.False(Active("mushroom_tommato"));
		Assert.True(Active("mushroom_pizza"));
		Assert.True(Active("tray_hand"));
	}

	[Fact]
	public void TwoServedPizzasBringTheSecondCustomerThenWinTheLevel()
	{
		Open("pizza", 1, 4);
		Mushroom();
		// Serving puts the pizza at (2.38, 0.53) and stops the steam. 2.1 s later customer 4 has
		// replaced customer 1 with the margherita order and its clip, the tray is back at x =
		// 5.65, and the sauce hint shows.
		Do("drop mushroom_dough mushroom_oven", "wait 6", "drop mushroom_pizza pizza-tray");
		At(2.38f, 0.53f, Obj("mushroom_pizza").transform.localPosition);
		Assert.False(Playing("Steam"));
		Do("wait 2.1");
		Assert.True(Active("customer4"));
		Assert.False(Active("customer1"));
		Assert.True(Active("order2"));
		Assert.Single(Get<AudioSource>("margherita_sound").played);
		Assert.Equal(5.65f, Obj("pizza-tray").transform.localPosition.x);
		Assert.True(Active("sauce_hand"));

		// The second order is built on the pepperoni base. Serving it plays the fireworks within
		// 2.1 s, and the success panel shows 5 s later.
		Do("drop peproni_source peproni_base", "wait 7.6", "drop peproni_tommato peproni_base", "drop peproni_capsium peproni_base",
			"drop peproni_leaf peproni_base", "drop peproni_dough peproni_oven", "wait 6", "drop peproni_pizza pizza-tray", "wait 2.1");
		Assert.True(Playing("firworks"));
		Do("wait 5");
		Assert.True(Active("game_success"));
	}
}
