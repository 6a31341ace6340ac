/*
 * Builds the level-failed screen: Start caches its widgets, hides the panel and clears round
 * state, and Level_Fail later shows it once, turns off the gun view and mobile controls, plays a
 * fail sound and starts Wait. Wait pauses the game after two seconds and slides the buttons,
 * background and one message into place, then triggers the fail-page actions and, later, the
 * ambience track. Update turns each mouse press into a hit test on the three buttons.
 */
using UnityEngine;
using System.Collections;

public class LevelFail : MonoBehaviour {

	GUIText LevelFailText;
	int DinoCount=0;
	/// <summary>
	/// Assigned at the end of Start; other scripts reach Level_Fail through it.
	/// </summary>
	public static LevelFail mee;
	GUITexture home;
	GUITexture tryagain;
	GUITexture moregames;
	GameObject LevelFails;
	GameObject GunView;
	GameObject MobileControlls;
	GUITexture LevelFailBg;
	public AudioClip levelfailsound;
	public AudioClip Ambiencemix;
	/// <summary>
	/// Cleared in Start and set by Level_Fail, so a second fail call does nothing.
	/// </summary>
	public static bool islevelfail;

	GUITexture FailBlackscreen;
	GUITexture Zoomintxt;
	GUITexture Timeup;
	/// <summary>
	/// Chooses which message Wait slides in; Wait clears it after reading it.
	/// </summary>
	public static bool TimeUp=false;



	/// <summary>
	/// Slide-in destinations in viewport units, with x and y running from 0 to 1 across the screen
	/// and z setting draw order.
	/// </summary>
	Vector3 homepos=new Vector3(0.21f,0.2f,2);
	Vector3 tryagainpos=new Vector3(0.45f,0.2f,2);
	Vector3 moregamespos=new Vector3(0.7f,0.21f,2);
	Vector3 LevelFailBgpos=new Vector3(0.18f,0.2f,1);

	void Start () {
		Menu.frommenu = false;
		DinoTarget.dinokilled = 0;
		LevelFails=GameObject.Find ("LevelFail");
		MobileControlls=GameObject.Find("MobileControlls");
		LevelFailBg=GUIUtils.FindAndFit ("LevelFailBg");
		GunView = GameObject.Find ("GunView");
		home=GUIUtils.FindAndFit ("home");
		tryagain=GUIUtils.FindAndFit ("tryagain");
		moregames=GUIUtils.FindAndFit ("moregames");
		LevelFailText=GameObject.Find("LevelFailText").guiText;
		FailBlackscreen=GUIUtils.FindAndFit ("FailBlackscreen");
		Zoomintxt=GUIUtils.FindAndFit("Zoomintxt");
		Timeup=GUIUtils.FindAndFit ("Timeup");
		// Deactivated only after every child has been found, since GameObject.Find skips inactive
		// objects.
		LevelFails.SetActive (false);
		islevelfail = false;

		this.Zoomintxt.gameObject.SetActive (false);
		this.Timeup.gameObject.SetActive (false);
		this.FailBlackscreen.guiTexture.pixelInset=new Rect (0,0,Screen.width,Screen.height);
		TimeUp = false;
		mee = this;

	}

	void addDelayLCompl(){
		gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
	}

	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}

	IEnumerator Wait(){
		yield return new WaitForSeconds (2);
		LevelFailText.text=string.Empty;
		FPSInputController.Gamepause = true;
		Zoomintxt.gameObject.SetActive (true);
		Timeup.gameObject.SetActive (true);
		// Staggered delays of 0, 0.3, 0.33, 0.4 and 0.5 seconds bring the items in one after
		// another, with the message last.
		iTween.MoveTo (moregames.gameObject,iTween.Hash("x",moregamespos.x,"y",moregamespos.y,"z",moregamespos.z,"time",1,"delay",0));
		iTween.MoveTo (home.gameObject,iTween.Hash("x",homepos.x,"y",homepos.y,"z",homepos.z,"time",1,"delay",0.3f));
		iTween.MoveTo (tryagain.gameObject,iTween.Hash("x",tryagainpos.x,"y",tryagainpos.y,"z",tryagainpos.z,"time",1,"delay",0.33f));
		iTween.MoveTo (LevelFailBg.gameObject,iTween.Hash("x",LevelFailBgpos.x,"y",LevelFailBgpos.y,"z",LevelFailBgpos.z,"time",1,"delay",0.4f));
		if (TimeUp) {
			iTween.MoveTo (Timeup.gameObject, iTween.Hash ("x", 0.28f, "y", 0.45f, "z", 2, "time", 1, "delay", 0.5f));
		}else{
			iTween.MoveTo (Zoomintxt.gameObject,iTween.Hash("x",0.28f,"y",0.35f,"z",2,"time",1,"delay",0.5f));
		}
		TimeUp = false;
		Invoke ("addDelayLCompl" , 0.3f);
		Invoke ("playambiance", 5f);

	}

	void playambiance(){
		GameObject.Find ("Target").GetComponent<AudioSource> ().clip = Ambiencemix;
		GameObject.Find ("Target").GetComponent<AudioSource> ().Play ();
	}

	void CheckDinoStatus(){
		switch(SelectLevel.LevelNum){
		case 1:
			if(DinoCount>=1)
			{
			}
			break;
		case 2:
			if(DinoCount>=2)
			{
			}
			break;

		}
	}

	public void Level_Fail()
	{
		// Does nothing once the level is complete or the fail screen is already up.
		if (DinoTarget.lvlCompleteBool == false && islevelfail == false) {
			LevelFails.SetActive (true);
			LevelFailText.material.color = Color.cyan;
			GunView.SetActive (false);
			MobileControlls.SetActive (false);
			Hit_Body.zombieCount = 1;
			islevelfail = true;
			GameObject.Find ("Target").GetComponent<AudioSource> ().clip = levelfailsound;
			GameObject.Find ("Target").GetComponent<AudioSource> ().Play ();
			// Removes only the first object found with the Enemy tag.
			DestroyImmediate(GameObject.FindWithTag ("Enemy"));
			StartCoroutine (Wait ());
			Debug.Log ("level fail");
		} 
      
	}
	void RequestToLoadAds()
	{
		
		if (gameConfigs.mee) {
				gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);

		}
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Enemy") {
			DinoCount++;
			CheckDinoStatus();
			Destroy(col.gameObject);
		}
	}

	/// <summary>
	/// Each button is tested on its own, so a press is checked against all three rects.
	/// </summary>
	void MovingControls(Vector2 position)
	{
		if (tryagain.GetScreenRect().Contains(position)) {
			Application.LoadLevel ("SelectGun");
		}
		if (home.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Menu");
		}
		if (moregames.GetScreenRect().Contains(position))
		{	
			Debug.Log("More games");
			GameConfigs2015.moreGames();	

		}
	}
}
