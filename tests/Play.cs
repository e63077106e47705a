using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's host, as a player would: each test starts the game afresh
/// (the engine stand-in is one shared world, and the scripts' statics start as in a new run).
/// </summary>
public abstract class Play
{
	protected readonly StringWriter output = new StringWriter();

	protected Play()
	{
		FastFood_Character.item_num = 0;
		pizza_Character.item_num = 0;
		Tradionional_character.item_num = 0;
		BtnSoundManager.instance = null;
		Console.SetOut(output);
	}

	/// <summary>Picks the two customers on the select scene and plays on until LEVEL has started.</summary>
	protected static void Open(string level, int first = 1, int second = 2)
	{
		Host.Open(level);
		Do("tap character" + first, "tap character" + second, "wait 2.1");
	}

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines)
			Host.Do(line);
	}

	protected static GameObject Obj(string name) =>
		Player.All.Where(go => go.name == name).OrderByDescending(go => go.activeInHierarchy).First();

	protected static T Get<T>(string name) => Obj(name).GetComponent<T>();

	protected static bool Active(string name) => Obj(name).activeInHierarchy;

	protected static bool ColliderOn(string name) => Get<BoxCollider>(name).enabled;

	protected static bool Playing(string name) => Get<ParticleSystem>(name).isPlaying;

	protected static void At(float x, float y, Vector3 position)
	{
		Assert.Equal(x, position.x, 0.01f);
		Assert.Equal(y, position.y, 0.01f);
	}
}
