/*
 * Shows the objective for the selected level before play. Start finds ten target panels, sizes
 * each to 85% by 90% of the screen and hides them all; checkTarget then reactivates and slides in
 * only the one matching SelectLevel.LevelNum and stores that level's limit in the static
 * TargetTime. A Yes or No marker is chosen from the saved unlock count, and a press on the next
 * button while it is active loads the Loading scene.
 */
using UnityEngine;

public class LevelTarget : MonoBehaviour {

	GUIText TargetText;
	public GUITexture next;
	public Transform Dino;

	GUITexture target1;
	GUITexture target2;
	GUITexture target3;
	GUITexture target4;
	GUITexture target5;
	GUITexture target6;
	GUITexture target7;
	GUITexture target8;
	GUITexture target9;
	GUITexture target10;

	GUITexture Yes;
	GUITexture No;
	GUITexture nextbt;

	Vector3 tarpos=new Vector3(0.08f,0.14f,1);
	Vector3 yespos=new Vector3(0.45f,0.59f,2);
	Vector3 Nopos=new Vector3(0.45f,0.59f,2);

	/// <summary>
	/// Time limit read by other scripts; checkTarget overwrites it for each level, and a level
	/// number outside 1 to 10 leaves whatever value it last held.
	/// </summary>
	public static int TargetTime=30 ;

	void Start () {
		TargetText=GameObject.Find("TargetText").guiText;
		target1=GameObject.Find("target1").guiTexture;
		target2=GameObject.Find("target2").guiTexture;
		target3=GameObject.Find("target3").guiTexture;
		target4=GameObject.Find("target4").guiTexture;
		target5=GameObject.Find("target5").guiTexture;
		target6=GameObject.Find("target6").guiTexture;
		target7=GameObject.Find("target7").guiTexture;
		target8=GameObject.Find("target8").guiTexture;
		target9=GameObject.Find("target9").guiTexture;
		target10=GameObject.Find("target10").guiTexture;

		// On a 1280 by 720 screen the inset is 1088 by 648 pixels; every panel gets the same size
		// and start position.
		target1.pixelInset = new Rect (0, 0, Screen.width*.85f, Screen.height*.9f);
		target1.transform.position = new Vector3 (0.08f, 0.11f, 1f);
		target2.pixelInset = new Rect (0, 0, Screen.width*.85f, Screen.height*.9f);
		target2.transform.position = new Vector3 (0.08f, 0.11f, 1f);
		target3.pixelInset = new Rect (0, 0, Screen.width*.85f, Screen.height*.9f);
		target3.transform.position = new Vector3 (0.08f, 0.11f, 1f);
		target4.pixelInset = new Rect (0, 0, Screen.width*.85f, Screen.height*.9f);
		target4.transform.position = new Vector3 (0.08f, 0.11f, 1f);
		target5.pixelInset = new Rect (0, 0, Screen.width*.85f, Screen.height*.9f);
		target5.transform.position = new Vector3 (0.08f, 0.11f, 1f);
		target6.pixelInset = new Rect (0, 0, Screen.width*.85f, Screen.height*.9f);
		target6.transform.position = new Vector3 (0.08f, 0.11f, 1f);
		target7.pixelInset = new Rect (0, 0, Screen.width*.85f, Screen.height*.9f);
		target7.transform.position = new Vector3 (0.08f, 0.11f, 1f);
		target8.pixelInset = new Rect (0, 0, Screen.width*.85f, Screen.height*.9f);
		target8.transform.position = new Vector3 (0.08f, 0.11f, 1f);
		target9.pixelInset = new Rect (0, 0, Screen.width*.85f, Screen.height*.9f);
		target9.transform.position = new Vector3 (0.08f, 0.11f, 1f);
		target10.pixelInset = new Rect (0, 0, Screen.width*.85f, Screen.height*.9f);
		target10.transform.position = new Vector3 (0.08f, 0.11f, 1f);

		Yes=GameObject.Find("Yes").guiTexture;
		No=GameObject.Find("No").guiTexture;

		// Sized from screen height only, so both markers keep one shape on any aspect ratio: a
		// screen 720 pixels high gives 72 by 50.4.
		Yes.guiTexture.pixelInset=new Rect(0,0,Screen.height*.1f,Screen.height*.07f);
		No.guiTexture.pixelInset=new Rect(0,0,Screen.height*.1f,Screen.height*.07f);

		// Starts at x 1.06, just past the right edge of the viewport, so the later tween slides it
		// in from off screen.
		Yes.transform.position=new Vector3(1.06f,0.565f,2);
		No.transform.position=new Vector3(1.06f,0.565f,2);

		// Hidden here; checkTarget shows exactly one of the two.
		Yes.gameObject.SetActive(false);
		No.gameObject.SetActive(false);

		nextbt=GUIUtils.FindAndFit("nextbt");
		// Slides the next button to the lower right, x 0.83 and y 0 in viewport units, over one
		// second.
		iTween.MoveTo(nextbt.gameObject,iTween.Hash("x",0.83,"y",0,"z",1,"time",1,"delay",0));
		target1.gameObject.SetActive(false);
		target2.gameObject.SetActive(false);
		target3.gameObject.SetActive(false);
		target4.gameObject.SetActive(false);
		target5.gameObject.SetActive(false);
		target6.gameObject.SetActive(false);
		target7.gameObject.SetActive(false);
		target8.gameObject.SetActive(false);
		target9.gameObject.SetActive(false);
		target10.gameObject.SetActive(false);

		// Runs after every panel is deactivated, so only the chosen level's panel ends up visible.
		checkTarget();

		TargetText.material.color=Color.cyan;
	
	}
	void Update(){
		
		if (Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}
	void checkTarget()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so with nothing saved the No marker
		// shows for every level from 1 up; Yes needs an unlock count strictly above the current
		// level, e.g. 3 unlocked with level 2 shows Yes.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>SelectLevel.LevelNum)
		{
			Yes.gameObject.SetActive(true);
			iTween.MoveTo(Yes.gameObject,iTween.Hash("x",yespos.x,"y",yespos.y,"z",yespos.z,"time",1,"delay",0.5));
		}
		else
		{
			No.gameObject.SetActive(true);
			iTween.MoveTo(No.gameObject,iTween.Hash("x",Nopos.x,"y",Nopos.y,"z",Nopos.z,"time",1,"delay",0.5));
		}

		// Levels 1, 2, 5 and 8 get 30, 60, 120 and 90; the other listed levels get 80. Any other
		// number shows no panel.
		switch(SelectLevel.LevelNum)
		{
		case 1:
			target1.gameObject.SetActive(true);
			iTween.MoveTo(target1.gameObject,iTween.Hash("x",tarpos.x,"y",tarpos.y,"z",tarpos.z,"time",1,"delay",0));
			TargetTime = 30;
			break;
		case 2:
			target2.gameObject.SetActive(true);
			iTween.MoveTo(target2.gameObject,iTween.Hash("x",tarpos.x,"y",tarpos.y,"z",tarpos.z,"time",1,"delay",0));
			TargetTime = 60;
			break;
		case 3:
			target3.gameObject.SetActive(true);
			iTween.MoveTo(target3.gameObject,iTween.Hash("x",tarpos.x,"y",tarpos.y,"z",tarpos.z,"time",1,"delay",0));
			TargetTime = 80;
			break;
		case 4:
			target4.gameObject.SetActive(true);
			iTween.MoveTo(target4.gameObject,iTween.Hash("x",tarpos.x,"y",tarpos.y,"z",tarpos.z,"time",1,"delay",0));
			TargetTime = 80;
			break;

		case 5:
			target5.gameObject.SetActive(true);
			iTween.MoveTo(target5.gameObject,iTween.Hash("x",tarpos.x,"y",tarpos.y,"z",tarpos.z,"time",1,"delay",0));
			TargetTime = 120;
			break;
		case 6:
			target6.gameObject.SetActive(true);
			iTween.MoveTo(target6.gameObject,iTween.Hash("x",tarpos.x,"y",tarpos.y,"z",tarpos.z,"time",1,"delay",0));
			TargetTime = 80;
			break;
		case 7:
			target7.gameObject.SetActive(true);
			iTween.MoveTo(target7.gameObject,iTween.Hash("x",tarpos.x,"y",tarpos.y,"z",tarpos.z,"time",1,"delay",0));
			TargetTime = 80;
			break;
		case 8:
			target8.gameObject.SetActive(true);
			iTween.MoveTo(target8.gameObject,iTween.Hash("x",tarpos.x,"y",tarpos.y,"z",tarpos.z,"time",1,"delay",0));
			TargetTime = 90;
			break;
		case 9:
			target9.gameObject.SetActive(true);
			iTween.MoveTo(target9.gameObject,iTween.Hash("x",tarpos.x,"y",tarpos.y,"z",tarpos.z,"time",1,"delay",0));
			TargetTime = 80;
			break;
		case 10:
			target10.gameObject.SetActive(true);
			iTween.MoveTo(target10.gameObject,iTween.Hash("x",tarpos.x,"y",tarpos.y,"z",tarpos.z,"time",1,"delay",0));
			TargetTime = 80;
			break;

		}
	}

	void MovingControls(Vector2 position)
	{
		// The active check keeps a press on a hidden next button from loading the scene.
		if (next.GetScreenRect().Contains(position)&&next.gameObject.activeInHierarchy) {
			Application.LoadLevel ("Loading");
		}
	}
}
