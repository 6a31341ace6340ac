using UnityEngine;

/// <summary>
/// The Menu's sound button: a click toggles mute1 and the volume.
/// </summary>
public class mute : MonoBehaviour {

	public static bool mute1;

	void Update () {
		if (Input.GetMouseButtonDown (0) && guiTexture.GetScreenRect ().Contains (Input.mousePosition)) {
			mute1 = !mute1;
			AudioListener.volume = mute1 ? 0f : 1f;
		}
	}
}
