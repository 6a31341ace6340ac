// Stand-in for the publisher's ad SDK: made in the Menu and kept across scenes; prints the page
// whose ad it would show. No ad service is reached.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public static string INGAME_page = "INGAME_page";
	public static string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";
	public static string LEVELFAIL_page = "LEVELFAIL_page";

	void Awake()
	{
		if (mee)
		{
			Destroy(gameObject);
			return;
		}
		mee = this;
		DontDestroyOnLoad(gameObject);
	}

	public void runActions(string page)
	{
		Debug.Log("ad: the " + page + " ad would show here");
	}
}
