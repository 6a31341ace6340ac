/*
 * Drives the level-complete screen. Start scores the finished level, unlocks and saves the next
 * level, saves the money total, and uses Invoke to schedule the leaderboard submit, the
 * achievement report and the ad hook. A coroutine slides the buttons in after one second and turns
 * on the score labels drawn by OnGUI. Update passes each left click to MovementControl, which
 * hit-tests every button.
 */
using UnityEngine;
using System.Collections;

public class LevelComplete : MonoBehaviour {
	
	GUITexture Title;
	GUITexture Home;
	GUITexture Nextbtn;

	GUITexture Coinsimg;
	GUITexture More_BT;
	GUITexture TotCoinsimg;
	GUITexture Share;
	
    public GUIStyle guiStyle;
    
    public static int GameScore = 0;

	public GameObject Explodepos;
	public GameObject Explode;
	public float x;
	Vector3 Nextbtnpos = new Vector3(0.65f,0.04f,1);
	Vector3 HomebtnPos = new Vector3(0.35f,0.05f,1);
	Vector3 SharebtnPos = new Vector3(0.2f,0.05f,1);
	Vector3 Titlepos = new Vector3(0.31f,0.867f,1);
	
	/// <summary>
	/// Indexed by LevelNum - 1, so level 1 earns 500; a LevelNum outside 1–10 throws
	/// IndexOutOfRangeException.
	/// </summary>
	int [] TargetLevelScore={     500,   1000,    4000,   3000,    4000,   5000,    5000,   6000,    8000,   10000  };
 
	Vector3 Achpos = new Vector3(0.02f,0.55f,2);
	Vector3 Lbpos = new Vector3(0.02f,0.40f,2);
	Vector3 Fbpos = new Vector3(0.025f,0.25f,2);
	
	GUITexture Ach;
	GUITexture Lb;	
	GUITexture Fb;

    bool visible;

	void  Start () {
	Invoke("addDelayLCompl",2f);
	Menu.frommenu = false;
	Hit_Body.zombieCount = 1;
	DinoTarget.dinokilled =0;
	// Read before LevelNum may be incremented below, so the score belongs to the level just
	// finished.
	Menu.LevelScore = TargetLevelScore[SelectLevel.LevelNum - 1];
        // Unlocks only when the finished level is the highest one unlocked and is below 10.
        // Finishing level 3 with 3 unlocked makes LevelNum 4 and saves it; replaying level 2
        // leaves both unchanged. Later readers, such as the achievement report and the Next
        // button, see the new number.
        if (SelectLevel.LevelNum >= PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) && SelectLevel.LevelNum < 10) {
            SelectLevel.LevelNum++;
            PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, SelectLevel.LevelNum);
        }

        Ach = GUIUtils.FindAndFit ("Ach");
        Lb = GUIUtils.FindAndFit ("Lb");

        Fb = GUIUtils.FindAndFit ("Fb");
        Home = GUIUtils.FindAndFit ("Home");
        Share = GUIUtils.FindAndFit ("Share");
        Nextbtn = GUIUtils.FindAndFit ("Nextbtn");
        Title = GUIUtils.FindAndFit ("Title");

		Coinsimg = GUIUtils.FindAndFit("Coinsimg");
		TotCoinsimg = GUIUtils.FindAndFit("TotCoinsimg");
		More_BT = GUIUtils.FindAndFit("More_BT");
		StartCoroutine(wait());

		// Random.Range with int arguments excludes the maximum, so the bonus is 100–499.
		Menu.TimeScore =Random.Range(100, 500);
		
		Menu.TotalScore = Menu.TotalScore + Menu.LevelScore + Menu.TimeScore +Menu.HeadScore;
		
		Menu.Money = Menu.Money + Menu.LevelScore + Menu.TimeScore +Menu.HeadScore ;
		
		// Only Money is saved here; TotalScore stays in memory and is submitted to the
		// leaderboard.
		PlayerPrefs.SetInt(gameEnum.totmoney,Menu.Money);
		
		// The staggered delays run the score submit at 0.5 s, achievements at 1.5 s and the ad
		// hook at 2 s.
		Invoke("delaySubmitScore",0.5f);
        Invoke ("achive", 1.5f);
		// Font size follows screen width: 1920 pixels gives 64.
		guiStyle.fontSize = Screen.width / 30;
	}
	
	void  achive () {
	    GSConfig.checkAchievments();
	}
	
	void  addDelayLCompl ()
	{ Debug.Log("CHK>>> LEVEL COMPLETE AD");
    if (gameConfigs.mee) {
     gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
    }
    }
	
	void  delaySubmitScore ()
	{
		Social.ReportScore (Menu.TotalScore, GSConfig.LB_1, (bool success) => {});
	}
	/// <summary>
	/// Each button is tested with its own if, so overlapping rects would all fire on one click.
	/// </summary>
	void  MovementControl (Vector2 position) 
    {
		if (Nextbtn.GetScreenRect ().Contains (position)) {
			// Since Start may already have advanced LevelNum, this adds a step only on replays.
			// Finishing level 3 first leaves LevelNum at 4 (4 < 4 is false), while replaying level
			// 2 with 4 unlocked moves it to 3.
			if (SelectLevel.LevelNum < PlayerPrefs.GetInt (gameEnum.LevelsUnlocked))
				SelectLevel.LevelNum++;
			Loading.levelName = "Level" + SelectLevel.LevelNum;
			if (SelectLevel.LevelNum >= 10) {
				Application.LoadLevel ("Menu");
			}else{
				Application.LoadLevel ("SelectGun");
			}
        }
		
		if (More_BT.GetScreenRect ().Contains (position)) {
			Debug.Log("more games");
			GameConfigs2015.moreGames();			
		}
        

        

	
		

		
             if (Home.GetScreenRect().Contains(position)) 
				 {
				 Application.LoadLevel("Menu");
               }
			   
			   
           


                if (Share.GetScreenRect().Contains(position)) 
				{
				Debug.Log("share");
						  GameConfigs2015.shareNew();
                }
				
				
               // Leaderboard and achievement buttons also have to be active in the hierarchy to
               // respond.
               if(Lb.GetScreenRect().Contains(position) && Lb.gameObject.activeInHierarchy) 
				{
					Social.ShowLeaderboardUI ();
                }
				
				
               if(Ach.GetScreenRect().Contains(position)&& Ach.gameObject.activeInHierarchy) 
				{
					Social.ShowAchievementsUI ();
                }
				
				
				
               if(Fb.GetScreenRect().Contains(position)&& Ach.gameObject.activeInHierarchy) 
				{

}
				
				
    }
	

	
	/// <summary>
	/// Labels appear only once the coroutine sets visible; their positions are fractions of the
	/// screen size, so they follow the resolution.
	/// </summary>
	void  OnGUI () 
    {
	if(visible)
	{
		GUI.Label(new Rect (Screen.width/3.8f,Screen.height/3.78f,1000,1000),"Level Score :  "+Menu.LevelScore.ToString(),guiStyle);	
		GUI.Label(new Rect (Screen.width/3.8f,Screen.height/2.73f,1000,1000),"Time Bonus  :  "+Menu.TimeScore.ToString(),guiStyle);
        GUI.Label(new Rect (Screen.width/3.8f,Screen.height/2.12f,1000,1000),"Head Shot   :  "+Menu.HeadScore.ToString(),guiStyle);	
		GUI.Label(new Rect (Screen.width/3.8f,Screen.height/1.73f,1000,1000),"Total Score  :  "+Menu.TotalScore.ToString(),guiStyle);	
	

		GUI.Label(new Rect (Screen.width/1.15f,Screen.height/18.44f,1000,1000),Menu.Money.ToString(),guiStyle);	
	
	
	
	}
 
	}
	
   /// <summary>
   /// Called by iTween when the TotCoinsimg move completes, through the onComplete and
   /// onCompleteTarget keys in the coroutine.
   /// </summary>
   void loadadd()
	{
		Instantiate(Explode,Explodepos.transform.position,Explodepos.transform.rotation);
	}
	
	/// <summary>
	/// visible is set right after the tweens start, not when they finish, so the labels show while
	/// the buttons are still moving. GUITexture positions are viewport coordinates, so x and y
	/// values such as 0.65 are fractions of the screen.
	/// </summary>
	IEnumerator  wait ()
	{
		visible=false;
		yield return new WaitForSeconds(1f);

 
		iTween.MoveTo(TotCoinsimg.gameObject, iTween.Hash("x",0.560,"y",0.34,"z",5,"time",1,"delay",0,"onComplete","loadadd","onCompleteTarget",gameObject));
		iTween.MoveTo(Home.gameObject, iTween.Hash("x",HomebtnPos.x,"y",HomebtnPos.y,"z",HomebtnPos.z,"time",1,"delay",0));
		iTween.MoveTo(Share.gameObject, iTween.Hash("x",SharebtnPos.x,"y",SharebtnPos.y,"z",SharebtnPos.z,"time",1,"delay",0));
		iTween.MoveTo(More_BT.gameObject, iTween.Hash("x",0.5,"y",0.05,"z",0,"time",1,"delay",0));
		iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("x",Nextbtnpos.x,"y",Nextbtnpos.y,"z",Nextbtnpos.z,"time",1,"delay",0.5));
		iTween.MoveTo(Title.gameObject, iTween.Hash("x",Titlepos.x,"y",Titlepos.y,"z",Titlepos.z,"time",0.3,"delay",0.8));
		iTween.MoveTo(Ach.gameObject, iTween.Hash("x",Achpos.x,"y",Achpos.y,"z",Achpos.z,"time",1,"delay",0.6));
		iTween.MoveTo(Lb.gameObject, iTween.Hash("x",Lbpos.x,"y",Lbpos.y,"z",Lbpos.z,"time",1,"delay",0.65));
		iTween.MoveTo(Fb.gameObject, iTween.Hash("x",Fbpos.x,"y",Fbpos.y,"z",Fbpos.z,"time",1,"delay",0.7));
		visible=true;
		}
			
	void  Update () 
    {

        if (Input.GetMouseButtonDown (0)) {
            MovementControl (Input.mousePosition);
        }

	}
}
