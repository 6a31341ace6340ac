using UnityEngine;

/// <summary>
/// On a creature's head collider. A bullet here is a head kill: Status, on the creature, reads
/// isheadhit in the same frame. The flag is cleared at the end of the frame, so a later body hit
/// is not taken for a head hit.
/// </summary>
public class Hit_Head : MonoBehaviour {

	public static bool isheadhit;
	public int HeadShotBonus = 100;

	void Start () {
		Menu.HeadScore = 0;
	}

	void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Bullet") {
			isheadhit = true;
			DinoTarget.DinoHeadDieCount++;
			Menu.HeadScore += HeadShotBonus;
		}
	}

	void LateUpdate () {
		isheadhit = false;
	}
}
