/*
 * Runs the kill-count win check for a level scene. Each frame, unless the level has failed, it
 * compares the public static kill counters with this scene's thresholds, using the rule chosen by
 * SelectLevel.LevelNum. Once the rule is met it raises lvlCompleteBool and starts a coroutine that
 * loads the LevelComplete scene two seconds later.
 */
using UnityEngine;
using System.Collections;

public class DinoTarget : MonoBehaviour {

	/// <summary>
	/// Per-scene targets set in the Inspector. At the default 0, a check such as dinokilled &gt;= 0
	/// passes on the first frame.
	/// </summary>
	public int BodyHitDie = 0;
	public int HeadHitDie = 0;
	public static bool lvlCompleteBool = false;
	bool gameWinBool=false;
	public static int dinokilled = 0;
	public static int DinoHeadDieCount = 0;
	
	public static DinoTarget mee;


	/// <summary>
	/// Static fields keep their values across scene loads, so the counters and flag are reset here
	/// for each new level.
	/// </summary>
	void  Start () {
		dinokilled = 0;
		DinoHeadDieCount = 0;
		lvlCompleteBool = false;
		mee = this;
	}
	
	void  Update () {
		if (LevelFail.islevelfail == false) {
			checkLevelComplete ();
		}
	}
	

	/// <summary>
	/// Levels 8 and 10 need only head kills, level 2 needs both counts, and the rest need body
	/// kills; a LevelNum outside 1–10 matches no case and never completes.
	/// </summary>
	void  checkLevelComplete () {
		switch (SelectLevel.LevelNum) {
		case 1:
			if (dinokilled >= BodyHitDie) {
				StartCoroutine (wait ());
				lvlCompleteBool = true;
				Debug.Log ("complete");
			}
			break;
		case 2:
			if (dinokilled >= BodyHitDie && DinoHeadDieCount >= HeadHitDie) {
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			}
			break;
		case 3:
			if (dinokilled >= BodyHitDie) {
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			}
			break;
		case 4:
			if (dinokilled >= BodyHitDie) {
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			}
			break;
		case 5:
			if (dinokilled >= BodyHitDie) {
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			}
			break;
		case 6:
			if (dinokilled >= BodyHitDie) {
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			}
			break;

        case 7:
				if (dinokilled >= BodyHitDie) {
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			}
			
			break;
		case 8:
			if (DinoHeadDieCount >= HeadHitDie) {
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			}
			break;
		case 9:
			if (dinokilled >= BodyHitDie) {
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			}
			break;
		case 10:
			if (DinoHeadDieCount >= HeadHitDie) {
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			}
			break;

		}
	}

	/// <summary>
	/// Resets Time.timeScale to 1 before loading, so the next scene does not inherit a slowed or
	/// paused clock.
	/// </summary>
	IEnumerator  wait () {
		yield return new WaitForSeconds(2f);
		Time.timeScale = 1f;
		if (lvlCompleteBool) {
			Application.LoadLevel ("LevelComplete");
			Debug.Log("level complete"  );
			lvlCompleteBool = false;
		}
		if (gameWinBool) {
			Application.LoadLevel ("GameWin");
			gameWinBool = false;
		}
	}
}
