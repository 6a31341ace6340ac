/*
 * Holds the leaderboard and achievement IDs used by the platform Social API and reports
 * level-based achievements. checkAchievments reports 100% progress for every achievement whose
 * number is at or below SelectLevel.LevelNum. At level 4, for example, ACH_1 through ACH_4 are
 * each reported on every call. The result callbacks are empty, so success or failure is ignored.
 * isSignG is a static flag that the sign-in handler sets.
 */
using UnityEngine;
using System;


public class GSConfig : MonoBehaviour {

	
	
	//android
	public static string LB_1="YOUR_LEADERBOARD_ID";
	

		//Achivements-Android
	public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
	/// <summary>
	/// ACH_n is tied to reaching level n by the checks in checkAchievments.
	/// </summary>
	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
	public static string ACH_6 = "YOUR_ACHIEVEMENT_ID_6";
	public static string ACH_7 = "YOUR_ACHIEVEMENT_ID_7";
	public static string ACH_8 = "YOUR_ACHIEVEMENT_ID_8";
	public static string ACH_9 = "YOUR_ACHIEVEMENT_ID_9";
	public static string ACH_10 = "YOUR_ACHIEVEMENT_ID_10";
	/// <summary>
	/// Set to true only by authenticationSucceededEvent.
	/// </summary>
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
    
    /// <summary>
    /// The checks are separate ifs rather than else-ifs, so a high level re-reports every lower
    /// achievement as well.
    /// </summary>
    public static void checkAchievments ()
    {
    		
     if(SelectLevel.LevelNum >=1)
    {
        // Social.ReportProgress takes a percentage from 0 to 100, so 100.0 marks the achievement
        // as fully complete.
        Social.ReportProgress (ACH_1, 100.0, (bool success) => {});
    }
     if(SelectLevel.LevelNum >=2)
    {
        Social.ReportProgress (ACH_2, 100.0, (bool success) => {});
    }
     if(SelectLevel.LevelNum >=3)
    {
        Social.ReportProgress (ACH_3, 100.0, (bool success) => {});
    }
    if(SelectLevel.LevelNum >=4)
    {
        Social.ReportProgress (ACH_4, 100.0, (bool success) => {});
    }
    if(SelectLevel.LevelNum >=5)
    {
        Social.ReportProgress (ACH_5, 100.0, (bool success) => {});
    }
    if(SelectLevel.LevelNum >=6)
    {
        Social.ReportProgress (ACH_6, 100.0, (bool success) => {});
    }
    
    if(SelectLevel.LevelNum >=7)
    {
        Social.ReportProgress (ACH_7, 100.0, (bool success) => {});
    }
    
    if(SelectLevel.LevelNum >=8)
    {
        Social.ReportProgress (ACH_8, 100.0, (bool success) => {});
    }
    if(SelectLevel.LevelNum >=9)
    {
        Social.ReportProgress (ACH_9, 100.0, (bool success) => {});
    }
     if(SelectLevel.LevelNum >=10)
    {
        Social.ReportProgress (ACH_10, 100.0, (bool success) => {});
    }
    
    
    

    }
}
