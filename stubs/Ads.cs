// Stand-in for the ad wrapper, which cannot be had here: it shows no ad and prints the banner
// position asked for.
using System;

public static class DorbeVan
{
	public enum TeldetixAdPostion { BottomCenter, BottomLeft, centerBottom }

	public static void ShowAddBanner(TeldetixAdPostion position)
	{
		Console.WriteLine("ad banner " + position);
	}
}

public static class TeldetixAli
{
	public enum TeldetixAdPostion { BottomCenter }

	public static void ShowAddBanner(TeldetixAdPostion position)
	{
		Console.WriteLine("ad banner " + position);
	}
}
