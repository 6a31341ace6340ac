using UnityEngine;

public class Hit_Body : MonoBehaviour {

	public static int zombieCount = 1;
	public static bool beforedie;
}
