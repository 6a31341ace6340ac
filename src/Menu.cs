using UnityEngine;

public class Menu : MonoBehaviour {

	public static bool frommenu;
	public static int Money;
	public static int LevelScore;
	public static int TimeScore;
	public static int HeadScore;
	public static int TotalScore;
	GUITexture Play;

	void Start () {
		frommenu = true;
		// SelectLevel shows levels 1..LevelsUnlocked, so the first level is always open.
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) < 1) {
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 1);
		}
		Money = PlayerPrefs.GetInt (gameEnum.totmoney);
		string[] guns = {gameEnum.GunNumber1, gameEnum.GunNumber2, gameEnum.GunNumber3, gameEnum.GunNumber4, gameEnum.GunNumber5};
		for (int i = 0; i < guns.Length; i++) {
			if (PlayerPrefs.GetString (guns [i]) == "true") {
				SelectGun.UnlockGuns [i] = true;
			}
		}
		Play = GUIUtils.FindAndFit ("Play");
	}

	void Update () {
		if (Input.GetMouseButtonDown (0) && Play.GetScreenRect ().Contains (Input.mousePosition)) {
			Application.LoadLevel ("SelectGun");
		}
	}
}
