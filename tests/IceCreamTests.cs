/*
 * Plays the ice-cream level. A cone is dropped on the cone point, a flavour button is tapped, and
 * the cone is delivered to the customer. The cone is named typeN(Clone), where N is the number of
 * the customer being served (type1 for customer 1, type5 for customer 5). The tests check the
 * walk-in and the callout, which buttons and hints open at each step, that drops made out of order
 * change nothing, the two-customer win, and the home button's route through the loading scene.
 */
using UnityEngine;
using Xunit;

public class IceCreamTests : Play
{
	const string cone = "type1(Clone)";

	[Fact]
	public void TheCustomerWalksInAndTheOrderCalloutBouncesInAndOut()
	{
		// Customer 3 is picked first. After 2 s it has walked to its spot and the callout is in.
		// 1.6 s later the callout has gone off to x = 10.
		Open("icecream", 3, 1);
		Do("wait 2");
		At(-1.69f, 0.36f, Obj("customer3").transform.localPosition);
		At(-0.24f, 1.09f, Obj("callout").transform.localPosition);
		Assert.Single(Get<AudioSource>("icecream_sound").played);
		Do("wait 1.6");
		Assert.Equal(10f, Obj("callout").transform.localPosition.x, 0.01f);
	}

	[Fact]
	public void APlacedConeIsPinnedToThePointAndOnlyVanillaOpens()
	{
		Open("icecream");
		// The cone is pinned at world (0, -1) without its Drag. Of the flavour buttons only
		// vanila's collider is on, and the shelf's collider is off.
		Do("drop " + cone + " cone_point");
		At(0f, -1f, Obj(cone).transform.position);
		Assert.Null(Get<Drag>(cone));
		Assert.True(Playing("hit"));
		Assert.True(ColliderOn("vanila"));
		Assert.False(ColliderOn("strabry"));
		Assert.False(ColliderOn("collider6"));
		Assert.False(ColliderOn("cone_shelf"));
		Assert.True(Active("vanila_hand"));
		Assert.False(Active("hand"));
	}

	[Fact]
	public void SomethingNotTaggedConeOnThePointIsIgnored()
	{
		Open("icecream");
		Do("drop table cone_point");
		Assert.True(ColliderOn("strabry"));
		Assert.False(Active("vanila_hand"));
	}

	[Fact]
	public void AVanillaTapScoopsOntoTheConeAndOpensTheDelivery()
	{
		Open("icecream");
		// After the tap the spoon animates and the vanila flavour shows while delivery is still
		// shut. By 6.3 s the scoop is parented to the cone, delivery opens and the button's
		// sorting order is -10.
		Do("drop " + cone + " cone_point", "tap vanila", "wait 3");
		Assert.True(Get<Animator>("spoon").enabled);
		Assert.False(ColliderOn("point1"));
		Assert.True(Active("vanila_flavour"));
		Assert.False(ColliderOn("deliver"));
		Do("wait 3.3");
		GameObject scoop = GameObject.Find("vanila_scope");
		Assert.Equal(Obj(cone).transform, scoop.transform.parent);
		Assert.True(scoop.GetComponent<SpriteRenderer>().enabled);
		Assert.False(Active("vanila_flavour"));
		Assert.True(Active("deliver_hand"));
		Assert.True(ColliderOn("deliver"));
		Assert.Equal(-10, Get<SpriteRenderer>("vanila").sortingOrder);
	}

	[Fact]
	public void AFlavourTapWhileTheButtonsAreLockedDoesNothing()
	{
		Open("icecream");
		// Strawberry is still locked here, so even 7 s later no delivery hint appears and the
		// button keeps scale 1.
		Do("drop " + cone + " cone_point", "tap strabry", "wait 7");
		Assert.False(Active("deliver_hand"));
		Assert.Equal(1f, Obj("strabry").transform.localScale.x);
	}

	[Fact]
	public void ADropOnDeliverBeforeTheScoopIsIgnored()
	{
		Open("icecream");
		// Delivery's collider stays off until the scoop is on, so the cone is not parented.
		Do("drop " + cone + " cone_point", "drop " + cone + " deliver", "wait 2");
		Assert.Null(Obj(cone).transform.parent);
	}

	[Fact]
	public void TwoDeliveredConesBringTheSecondCustomerThenWinTheLevel()
	{
		Open("icecream", 1, 5);
		// The 6.3 s wait matches the scoop time above. The delivered cone is parented to the
		// customer, who walks out to about x = -6.51 by 2.1 s. Half a second later customer 5 has
		// replaced them, health1 has been swapped for health2, and strawberry is open.
		Do("drop " + cone + " cone_point", "tap vanila", "wait 6.3", "drop " + cone + " deliver");
		Assert.Equal(Obj("customer1").transform, Obj(cone).transform.parent);
		Assert.False(Active("deliver_hand"));
		Do("wait 2.1");
		Assert.Equal(-6.51f, Obj("customer1").transform.localPosition.x, 0.01f);
		Do("wait 0.5");
		Assert.False(Active("customer1"));
		Assert.True(Active("customer5"));
		Assert.False(Active("health1"));
		Assert.True(Active("health2"));
		Assert.True(ColliderOn("strabry"));
		Do("wait 1");
		At(-2.5f, 1.53f, Obj("customer5").transform.localPosition);

		// After the second delivery the fireworks play first, and the success panel waits a
		// further 5 s.
		Do("drop type5(Clone) cone_point", "tap vanila", "wait 6.3", "drop type5(Clone) deliver", "wait 1");
		Assert.True(Playing("firworks"));
		Assert.False(Active("game_success"));
		Do("wait 5");
		Assert.True(Active("game_success"));
	}

	[Fact]
	public void HomeLoadsTheLoadingSceneWhichAsksForTheMenu()
	{
		Open("icecream");
		// The home tap loads only after about a second. Nothing has ended at 0.9 s, and by 1.1 s
		// LoadingScene.SceneNumber is 0. 1.1 s later the loading scene has asked for level 0 and
		// the host has ended.
		Do("tap home", "wait 0.9");
		Assert.False(Host.Ended);
		Do("wait 0.2");
		Assert.Equal(0, LoadingScene.SceneNumber);
		Do("wait 1.1");
		Assert.Contains("LoadLevel 0", output.ToString());
		Assert.True(Host.Ended);
	}
}
