using UnityEngine;
using System;


public class GSConfig : MonoBehaviour {

	
	
	//android
	public static string LB_1="YOUR_LEADERBOARD_ID";
	

		//Achivements-Android
	public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
	public static string ACH_6 = "YOUR_ACHIEVEMENT_ID_6";
	public static string ACH_7 = "YOUR_ACHIEVEMENT_ID_7";
	public static string ACH_8 = "YOUR_ACHIEVEMENT_ID_8";
	public static string ACH_9 = "YOUR_ACHIEVEMENT_ID_9";
	public static string ACH_10 = "YOUR_ACHIEVEMENT_ID_10";
	public static bool isSignG = false;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void  OnDisable () {
		
    	}
    


	 void authenticationSucceededEvent(String param)
    {
    	isSignG=true;
    	
    }
    
    public static void checkAchievments ()
    {
    		
     if(SelectLevel.LevelNum >=1)
    {
    
    }
     if(SelectLevel.LevelNum >=2)
    {
    
    }
     if(SelectLevel.LevelNum >=3)
    {
    
    }
    if(SelectLevel.LevelNum >=4)
    {
    
    }
    if(SelectLevel.LevelNum >=5)
    {
    
    }
    if(SelectLevel.LevelNum >=6)
    {
    
    }
    
    if(SelectLevel.LevelNum >=7)
    {
    
    }
    
    if(SelectLevel.LevelNum >=8)
    {
    
    }
    if(SelectLevel.LevelNum >=9)
    {
    
    }
     if(SelectLevel.LevelNum >=10)
    {
    
    }
    
    
    

    }
}
