/*
 * Two seconds after start, finds the close button, hides GunView and pauses the game by setting
 * time scale to 0. A later click on the close button restores time scale and 60 fps, hides this
 * object and shows GunView again.
 */
using UnityEngine;
using System.Collections;

public class SetTarget : MonoBehaviour
{
		private GUITexture closeButton;
		private GameObject GunView;
		// Use this for initialization
		void Start ()
		{
				StartCoroutine (Wait ());

		}

		IEnumerator Wait ()
		{
				yield return new WaitForSeconds (2f);
				closeButton = GUIUtils.FindAndFit ("closeButton");
				GunView = GameObject.Find ("GunView");
				GunView.gameObject.SetActive (false);
				Time.timeScale = 0;
				Application.targetFrameRate = 0;
		}

		// Update is called once per frame
		void Update ()
		{
				if (Input.GetMouseButtonDown (0)) {
						MovingControls (Input.mousePosition);
				}

		}

		void MovingControls (Vector2 position)
		{
		// closeButton stays null until the wait ends, so clicks in the first two seconds do
		// nothing.
		if (closeButton != null && closeButton.GetScreenRect ().Contains (position)&& closeButton.gameObject.activeInHierarchy) {
				Time.timeScale=1;
				Application.targetFrameRate = 60;
				this.gameObject.SetActive(false);
				GunView.gameObject.SetActive(true);
			}
	}



}
