using UnityEngine;

public class gameEnum {

	// PlayerPrefs keys.
	public static string LevelsUnlocked = "LevelsUnlocked";
	public static string totmoney = "totmoney";
	public static string GunNumber1 = "GunNumber1";
	public static string GunNumber2 = "GunNumber2";
	public static string GunNumber3 = "GunNumber3";
	public static string GunNumber4 = "GunNumber4";
	public static string GunNumber5 = "GunNumber5";
}
