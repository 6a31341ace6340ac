// Stand-in for the publisher's cross-promotion SDK: prints what it would open. No store or share
// sheet is reached.
using UnityEngine;

public class GameConfigs2015
{
	public static void moreGames()
	{
		Debug.Log("more games: the publisher's games page would open here");
	}

	public static void shareNew()
	{
		Debug.Log("share: the share sheet would open here");
	}
}
