/*
 * Spins a wheel while the scene named in levelName streams, then loads it one second after
 * progress reaches 1.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	public static string levelName = "";
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	public Texture2D wheelTexture;
	private float min;
	private float angle = 10;

	void Start () {
		// Integer division: a 1080-pixel-high screen gives a 270-pixel wheel, centred at (825,
		// 405) on a 1920-wide screen.
		float size = Screen.height / 4;
		wheelPosition = new Rect ((Screen.width - size) / 2, (Screen.height - size) / 2, size, size);
	}
	 
	void Update () {
		angle += 100.0f * Time.deltaTime;
		float progress = Application.GetStreamProgressForLevel (levelName);
		if ( min <= progress)
			min++;
	if (progress == 1)
		{
			StartCoroutine(wait());
		}
	}
	void OnGUI()
	{
		Matrix4x4 oldmatrix = GUI.matrix;
		GUIUtility.RotateAroundPivot(angle,wheelPosition.center);
		GUI.DrawTexture(wheelPosition,wheelTexture);
		// Restoring the saved matrix keeps later GUI drawing unrotated.
		GUI.matrix = oldmatrix;
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel (levelName);
	}
}
