/*
 * Tests the customer-select scene and the parts shared across scenes: picking customers and its
 * guard against picking twice, the camera moved by the arrows, the loading scene and its spinner,
 * the button-sound manager kept across loads, the tap hit effect, and the timer's health bar.
 * Host.Open stops on the select scene, while Open also makes the picks and enters the level.
 */
using UnityEngine;
using Xunit;

public class SelectTests : Play
{
	[Fact]
	public void PickingTwoCustomersStoresThemAndLoadsTheLoadingScene()
	{
		// The select callout has bounced in by 1.6 s and is off at x = -10 by 4.1 s.
		Host.Open("icecream");
		Do("wait 1.6");
		At(-0.23f, 1.14f, Obj("callout").transform.localPosition);
		Assert.Single(Get<AudioSource>("sound_character").played);
		Do("wait 2.5");
		Assert.Equal(-10f, Obj("callout").transform.localPosition.x, 0.01f);

		// The picks are stored in PlayerPrefs under character1 and character2, in pick order. The
		// last pick stops animating at scale 1.1, and the first pick's collider turns off. Nothing
		// loads by 0.9 s. At 1.05 s SceneNumber is 3, and the bottom banner and LoadingScene have
		// been requested.
		Do("tap character2", "tap character4");
		Assert.Equal(2, PlayerPrefs.GetInt("character1"));
		Assert.Equal(4, PlayerPrefs.GetInt("character2"));
		Assert.False(Get<Animator>("character4").enabled);
		Assert.Equal(1.1f, Obj("character4").transform.localScale.x);
		Assert.False(ColliderOn("character2"));
		Do("wait 0.9");
		Assert.DoesNotContain("LoadLevel", output.ToString());
		Do("wait 0.15");
		Assert.Equal(3, LoadingScene.SceneNumber);
		Assert.Contains("ad banner BottomCenter", output.ToString());
		Assert.Contains("LoadLevel LoadingScene", output.ToString());
	}

	[Fact]
	public void APickedCustomerCannotBePickedTwice()
	{
		Host.Open("icecream");
		// A second tap on the same customer is not stored, so character2 stays 0 and nothing
		// loads.
		Do("tap character1", "tap character1", "wait 2");
		Assert.Equal(0, PlayerPrefs.GetInt("character2"));
		Assert.DoesNotContain("LoadLevel", output.ToString());
	}

	[Fact]
	public void HoldingAnArrowPansTheCameraUntilLetGo()
	{
		Host.Open("icecream");
		// Holding right for 2 s reaches about x = 1, and the camera stays there once the arrow is
		// let go. A long hold stops at exactly 9.2, and one second of holding left brings it back
		// to about 7.2.
		Do("hold right_arrow 2");
		Assert.Equal(1f, Obj("cam").transform.localPosition.x, 0.05f);
		Do("wait 1");
		Assert.Equal(1f, Obj("cam").transform.localPosition.x, 0.05f);
		Do("hold right_arrow 30");
		Assert.Equal(9.2f, Obj("cam").transform.localPosition.x);
		Do("hold left_arrow 1");
		Assert.Equal(7.2f, Obj("cam").transform.localPosition.x, 0.05f);
	}

	[Fact]
	public void TheLoadingSceneLoadsSceneNumber()
	{
		Host.Open("icecream");
		// The loading scene asks for its SceneNumber, here 3, about 2 s after the second pick, and
		// the level's deliver object then exists.
		Do("tap character1", "tap character2", "wait 1.9");
		Assert.DoesNotContain("LoadLevel 3", output.ToString());
		Do("wait 0.2");
		Assert.Contains("LoadLevel 3", output.ToString());
		Assert.True(Obj("deliver"));
	}

	[Fact]
	public void TheSpinnerTurnsEveryFrame()
	{
		Host.Open("icecream");
		// The angle is read while the loading scene is up, 1.1 s after the picks.
		Do("tap character1", "tap character2", "wait 1.1");
		float angle = Obj("spinner").transform.localEulerAngles.z;
		Do("wait 0.02");
		Assert.NotEqual(angle, Obj("spinner").transform.localEulerAngles.z);
	}

	[Fact]
	public void AButtonTapPlaysAButtonSoundThatOutlivesLevelLoads()
	{
		// The three taps (the two picks and vanila) each played a btn_sound clip on the same
		// manager.
		Open("icecream");
		Do("tap vanila");
		AudioSource sound = Get<AudioSource>("BtnSoundManager");
		Assert.Equal(3, sound.played.Count);
		Assert.All(sound.played, clip => Assert.StartsWith("btn_sound", clip));
		// The select scene loaded again, as on a return from the menu: its own manager does not stay.
		Scenes.CharacterSelect();
		// After the loading scene, the 0.02 s wait leaves exactly one manager.
		Application.LoadLevel("LoadingScene");
		Do("wait 0.02");
		Assert.Single(Player.All, go => go.name == "BtnSoundManager");
	}

	[Fact]
	public void ATapPlaysTheHitEffectWhileTheValueIsBelowTwo()
	{
		Open("icecream");
		Do("tap table");
		Assert.True(Playing("hit"));
		At(0f, -2f, Obj("hit").transform.position);
		Get<ParticleSystem>("hit").Stop();
		// The effect plays at the tap point, here world (0, -2), only while Mouse_Down.value is
		// below 2. At 2 the second tap plays nothing.
		Mouse_Down.value = 2;
		Do("tap table");
		Assert.False(Playing("hit"));
	}

	[Fact]
	public void TheTimerEmptiesTheHealthBarThenShowsGameOver()
	{
		Open("fastfood");
		// After 50 s the first health bar is at half height, so it empties over 100 s. At 100.1 s
		// it is gone and Gameover shows.
		Do("wait 50");
		Assert.Equal(0.5f, Obj("health1").transform.localScale.y, 0.02f);
		Assert.False(Active("Gameover"));
		Do("wait 50.1");
		Assert.True(Active("Gameover"));
		Assert.False(Active("health1"));
	}
}
