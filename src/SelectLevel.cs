/*
 * Runs a level selection screen. Start finds the Next, Prev, Home and Region textures and the ten
 * Level objects, hides every level, then shows the first LevelsUnlocked of them as read from
 * PlayerPrefs. Left-button presses raycast into the scene to start a level, slide the LevelBg
 * panel between two pages with Next and Prev, or return to the menu.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour
{
		public GameObject LevelBg;
		private GUITexture Next;
		private GUITexture Prev;
		private GUITexture Home;
		private GUITexture Region;
		private Vector3 LevelBgPos = new Vector3 (-568f, 0f, 0f);
		public static int LevelNum=1;
		private Ray ray;
		private RaycastHit hit;
		private GameObject[] Levels = new GameObject[10];

		// Use this for initialization
		void Start ()
		{
				Menu.frommenu = false;
				Next = GUIUtils.FindAndFit ("Next");
				Prev = GUIUtils.FindAndFit ("Prev");
				Home = GUIUtils.FindAndFit ("Home");
				Region = GUIUtils.FindAndFit ("Region");


				// Next appears only when more than four levels are unlocked, i.e. 5 or more.
				if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) > 4) {
						Next.gameObject.SetActive (true);
				} else {
						Next.gameObject.SetActive (false);
				}

				Prev.gameObject.SetActive (false);


				// GameObject.Find only finds active objects, so each level is found before it is
				// hidden in the same pass.
				for (int i=1; i<=Levels.Length; i++) {
						Levels [i - 1] = GameObject.Find ("Level" + i);
						Levels [i - 1].SetActive (false);
				}
				checkLock ();
		}

		void checkLock ()
		{
				// A missing LevelsUnlocked key reads as 0 and leaves every level hidden.
				for (int i=0; i<PlayerPrefs.GetInt(gameEnum.LevelsUnlocked); i++) {
						Levels [i].SetActive (true);
				}

		}

		// Update is called once per frame
		void Update ()
		{
				if (Input.GetMouseButtonDown (0)) {
						MovementControl (Input.mousePosition);
				}
		}

		void MovementControl (Vector2 position)
		{
				ray = Camera.main.ScreenPointToRay (Input.mousePosition);

				// Inactive levels are ignored by the raycast, so only levels shown by checkLock
				// can be picked. The hit's name gives the number, e.g. Level7 sets LevelNum to 7.
				if (Physics.Raycast (ray, out hit)) {
						for (int i=1; i<=Levels.Length; i++) {
								if (hit.transform.name == "Level" + i) {
										Loading.levelName = "Level" + i;
										LevelNum=i;
										Application.LoadLevel ("LevelTarget");
								}
						}
				}
				if (Next.GetScreenRect ().Contains (position) && Next.gameObject.activeInHierarchy) {
						iTween.MoveTo (LevelBg.gameObject, iTween.Hash ("x", LevelBgPos.x, "y", LevelBgPos.y, "z", LevelBgPos.z, "time", 1, "delay", 0));
						Prev.gameObject.SetActive (true);
						Next.gameObject.SetActive (false);
				}

				if (Prev.GetScreenRect ().Contains (position) && Prev.gameObject.activeInHierarchy) {
						iTween.MoveTo (LevelBg.gameObject, iTween.Hash ("x", 0f, "y", 0f, "z", 0, "time", 1, "delay", 0));
						Prev.gameObject.SetActive (false);
						Next.gameObject.SetActive (true);
				}

				if(Home.GetScreenRect().Contains(position))
				{
						Application.LoadLevel("Menu");
				}
		}
}
