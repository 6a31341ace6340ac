/*
 * Runs a gun selection screen. Start fits the GUI textures, hides the lock overlay of each gun
 * already unlocked, and slides the title, home, store, gun strip, locks and cost rows into place
 * with iTween. OnGUI draws the money label and the next and prev arrows, which move clickCount
 * through indices 0 to 4. Each step slides the Guns, Locks, Costs and GUNTEXT rows by -30 per
 * index, fades in the matching caption, then calls checkLocks to swap the Buy button texture.
 * Released clicks go to MovementControl, which buys the shown gun, or equips it into the static
 * EquippedGun and loads the level selection scene.
 */
using UnityEngine;

public class SelectGun : MonoBehaviour
{
	/// <summary>
	/// Index into UnlockGuns of the gun picked with the equip button; being static, it keeps its
	/// value across scene loads.
	/// </summary>
	public static int EquippedGun=0;
	/// <summary>
	/// Index of the gun on show, from 0 to 4; Start resets it to 0 and the arrow conditions in
	/// OnGUI keep it in that range.
	/// </summary>
	public static int clickCount=0;
	/// <summary>
	/// Unlock flag per gun, indexed like clickCount; only the first starts set, and a purchase
	/// flips its entry to true.
	/// </summary>
	public static bool[] UnlockGuns = new bool[5]{true , false , false , false , false};
	private GUITexture Buybtn;
	public GUIText MoneyTxt;
	private GUITexture  notmoney;
	private GUITexture  Title;
	private GameObject  Guns;
	private GameObject  Locks;
	private GUITexture store;
	private GUITexture 	guntext1;
	private GUITexture 	guntext2;
	private GUITexture 	guntext3;
	private GUITexture 	guntext4;
	private GUITexture 	guntext5;
	public GameObject coineffect;
	public GameObject GUNTEXT;
	public GUIStyle  guiStyle;

	private Vector3 BuybtnPos=new Vector3(0.3850f,0.0700f,2);
	private Vector3 playBtnPos=new Vector3(0.8150f,0.0500f,2);
	private Vector3 playBtn1Pos=new Vector3(0.0300f,0.1000f,2);
	private Vector3 TitlePos=new Vector3(0.3500f,0.8770f,2);
	/// <summary>
	/// Gun strip target per index: x drops by 30 per gun, so index n sits at -30*n, e.g. index 3 at
	/// -90; OnGUI writes the same x values inline for GUNTEXT, Locks and Costs.
	/// </summary>
	private Vector3 gunPos1  = new Vector3(0,0,2);
	private Vector3 gunPos2  = new Vector3(-30,0,2);
	private Vector3 gunPos3  = new Vector3(-60,0,2);
	private Vector3 gunPos4  = new Vector3(-90,0,2);
	private Vector3 gunPos5  = new Vector3(-120,0,2);
	private Vector3 HomePos  = new Vector3(0.8800f,0.6500f,1);
	private int totalguns=5;
	private int increase=30;
	
	private GameObject Costs;

	private GUITexture Home;
	
	public  static int Money;
	private Ray ray;
	private RaycastHit hit;

	private GUITexture[] UpgGun=new GUITexture[5];
	private GUITexture[] Lock=new GUITexture[5];
	/// <summary>
	/// Four cost labels against five guns; the first gun is priced 0 in GunCost and starts
	/// unlocked.
	/// </summary>
	private GUITexture[] Cost=new GUITexture[4];
	/// <summary>
	/// Price per gun index, taken from Menu.Money in MovementControl.
	/// </summary>
	private int[] GunCost = new int[5]{0,5000,10000,15000,20000};
	/// <summary>
	/// Set by Start to the highest index found unlocked.
	/// </summary>
	public static int LastUnlockedGun;
	public GUIStyle prev;
	public GUIStyle next;
	// Use this for initialization
	void Start () {
		Menu.frommenu=false;
		clickCount=0;
		// Font size scales with screen width, e.g. 1200 pixels wide gives 40.
		guiStyle.fontSize=(Screen.width/30);

		store=GUIUtils.FindAndFit("store");

		Buybtn=GUIUtils.FindAndFit("Buybtn");

		Costs=GameObject.Find("Costs");


		Home=GUIUtils.FindAndFit("Home");
		// Objects Gun1..Gun5 and Lock1..Lock5 fill slots 0..4, so the names are one-based and the
		// indices zero-based.
		for(int i=1;i<=UpgGun.Length;i++){
			UpgGun[i-1]=GUIUtils.FindAndFit("Gun"+i);
			Lock[i-1]=GUIUtils.FindAndFit("Lock"+i);
		}
		for(int i=1;i<=Cost.Length;i++){
			Cost[i-1]=GUIUtils.FindAndFit("Cost"+i);
		}
		// Lock overlays follow UnlockGuns: unlocked guns hide theirs. Because the loop runs
		// upward, LastUnlockedGun ends at the highest unlocked index, e.g.
		// {true,true,false,true,false} gives 3.
		for(int i=0;i<UnlockGuns.Length;i++){

			if(UnlockGuns[i])
			{
				Lock[i].gameObject.SetActive(false);
				LastUnlockedGun=i;
			}
			else
			{
				Lock[i].gameObject.SetActive(true);
			}
		}

		guntext1=GUIUtils.FindAndFit("guntext1");
		guntext2=GUIUtils.FindAndFit("guntext2");
		guntext3=GUIUtils.FindAndFit("guntext3");
		guntext4=GUIUtils.FindAndFit("guntext4");
		guntext5=GUIUtils.FindAndFit("guntext5");
		// The not-enough-money warning starts hidden; only a failed purchase shows it.
		notmoney=GUIUtils.FindAndFit("notmoney");
		notmoney.gameObject.SetActive(false);
		Guns=GameObject.Find("Guns");

		Title=GUIUtils.FindAndFit("Title");
		Locks=GameObject.Find("Locks");

		// Entry tweens: title, home and store slide in over one second, the rows start after 0.3
		// s, the first caption fades in after 0.5 s and the Buy button arrives last after a 1 s
		// delay.
		iTween.MoveTo(Title.gameObject,iTween.Hash("x",TitlePos.x,"y",TitlePos.y,"z",TitlePos.z,"time",1,"delay",0,"easetype","easeOutElastic"));
		iTween.MoveTo(Home.gameObject,iTween.Hash("x",0.0,"y",0.8f,"z",HomePos.z,"time",1,"delay",0,"easetype","easeIn"));
		iTween.MoveTo(store.gameObject,iTween.Hash("x",0.70,"y",0.05,"z",HomePos.z,"time",1,"delay",0,"easetype","easeIn"));

		// The rows start at x 0, which shows gun 0 and matches clickCount being reset to 0 above.
		iTween.MoveTo(Guns.gameObject,iTween.Hash("x",0,"y",0,"z",2,"time",1,"delay",0.3f,"easetype","easeIn"));
		iTween.MoveTo(Locks.gameObject,iTween.Hash("x",0,"y",0,"z",2,"time",1,"delay",0.3f,"easetype","easeIn"));
		iTween.MoveTo(Costs.gameObject,iTween.Hash("x",0,"y",0,"z",2,"time",1,"delay",0.3f,"easetype","easeIn"));
		iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",0,"Y",0,"z",2,"time",0.2));
		
		iTween.FadeTo(guntext1.gameObject,iTween.Hash("alpha",0.6f,"time",1,"delay",0.5));
		iTween.MoveTo(Buybtn.gameObject,iTween.Hash ("x",BuybtnPos.x,"y",BuybtnPos.y,"z",BuybtnPos.z,"time",1,"delay",1,"easetype","easeInQuad"));

		// Gun 0 starts unlocked, so the button starts with the equip texture; MovementControl
		// branches on this texture's name.
		Buybtn.guiTexture.texture=Resources.Load("Enquip_BT") as Texture2D;

	}

	// Update is called once per frame
	void Update () {
		// Clicks are handled when the left button is released, with the pointer in screen pixels
		// as GetScreenRect uses.
		if (Input.GetMouseButtonUp (0)) {
			MovementControl(Input.mousePosition);
		}
	}



	/// <summary>
	/// Hides the warning, then sets the Buy button to the equip or buy texture according to whether
	/// the gun at clickCount is unlocked. MovementControl reads that texture name to decide what a
	/// click on the button does.
	/// </summary>
	void checkLocks(){
		notmoney.gameObject.SetActive(false);
		for(int i=1;i<=UnlockGuns.Length;i++){
			if(UnlockGuns[clickCount])
			{
				Buybtn.guiTexture.texture=Resources.Load("Enquip_BT") as Texture2D;
			}
			else
			{
				Buybtn.guiTexture.texture=Resources.Load("Buy_BT") as Texture2D;
			}
		}
	}

		void OnGUI()
		{
		// Shows Menu.Money near the top right, placed by screen fractions, e.g. x is width/1.13.
		GUI.Label (new Rect(Screen.width/1.13f,Screen.height/21.93f, 1000, 1000), Menu.Money.ToString(), guiStyle);
		// The next arrow is drawn only below index 4. The && short-circuits, so GUI.Button is not
		// even called on the last gun and the arrow disappears.
		if (clickCount < totalguns - 1 && GUI.Button (new Rect (Screen.width / 1.22f, Screen.height / 2f, Screen.width / 12, Screen.width / 12), "", next)) {

				if(clickCount<totalguns)
				{
				clickCount++;
				}



				// While the gun strip sits exactly at x 0, the index is forced to 1, so a press
				// from the starting position always lands on the second gun.
				if(Guns.transform.position.x==0)
				{
					clickCount=1;
				}




				// Each branch moves the four rows to -30 times the index over 0.2 s and fades in
				// only that gun's caption to 0.6 alpha, e.g. index 2 sends them to -60 and shows
				// guntext3.
				if(clickCount==0)
				{
					iTween.MoveTo(Guns.gameObject,iTween.Hash("x",gunPos1.x,"y",gunPos1.y,"z",gunPos1.z,"time",0.2));
					iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",0,"Y",0,"z",2,"time",0.2));
					iTween.MoveTo(Locks.gameObject,iTween.Hash("x",0,"y",0,"z",2,"time",0.2));
					iTween.MoveTo(Costs.gameObject,iTween.Hash("x",0,"y",0,"z",2,"time",0.2));
		


					iTween.FadeTo(guntext1.gameObject,iTween.Hash("alpha",0.6f,"time",1,"delay",0.5));
				
					iTween.FadeTo(guntext2.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext3.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext4.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext5.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
				}
				if(clickCount==1)
				{
					iTween.MoveTo(Guns.gameObject,iTween.Hash("x",gunPos2.x,"y",gunPos2.y,"z",gunPos2.z,"time",0.2));
					iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",-30,"Y",0,"z",2,"time",0.2));
					iTween.MoveTo(Locks.gameObject,iTween.Hash("x",-30,"y",0,"z",2,"time",0.2));
					iTween.MoveTo(Costs.gameObject,iTween.Hash("x",-30,"y",0,"z",2,"time",0.2));
							
	
					iTween.FadeTo(guntext1.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
				
					iTween.FadeTo(guntext2.gameObject,iTween.Hash("alpha",0.6f,"time",1,"delay",0.5));
					iTween.FadeTo(guntext3.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext4.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext5.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
				}
				if(clickCount==2)
				{
					iTween.MoveTo(Guns.gameObject,iTween.Hash("x",gunPos3.x,"y",gunPos3.y,"z",gunPos3.z,"time",0.2));
					iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",-60,"Y",0,"z",2,"time",0.2));
					iTween.MoveTo(Locks.gameObject,iTween.Hash("x",-60,"y",0,"z",2,"time",0.2));
					iTween.MoveTo(Costs.gameObject,iTween.Hash("x",-60,"y",0,"z",2,"time",0.2));
					
					
					iTween.FadeTo(guntext1.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					
					iTween.FadeTo(guntext2.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext3.gameObject,iTween.Hash("alpha",0.6f,"time",1,"delay",0.5));
					iTween.FadeTo(guntext4.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext5.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
				}
				if(clickCount==3)
				{

					iTween.MoveTo(Guns.gameObject,iTween.Hash("x",gunPos4.x,"y",gunPos4.y,"z",gunPos4.z,"time",0.2));
					iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",-90,"Y",0,"z",2,"time",0.2));
					iTween.MoveTo(Locks.gameObject,iTween.Hash("x",-90,"y",0,"z",2,"time",0.2));
					iTween.MoveTo(Costs.gameObject,iTween.Hash("x",-90,"y",0,"z",2,"time",0.2));
					
					
					iTween.FadeTo(guntext1.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					
					iTween.FadeTo(guntext2.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext3.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext4.gameObject,iTween.Hash("alpha",0.6f,"time",1,"delay",0.5));
					iTween.FadeTo(guntext5.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
				}
				if(clickCount==4)
				{
					// The strip's move to the last gun takes 0.3 s while the other rows take 0.2
					// s.
					iTween.MoveTo(Guns.gameObject,iTween.Hash("x",gunPos5.x,"y",gunPos5.y,"z",gunPos5.z,"time",0.3));
					iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",-120,"Y",0,"z",2,"time",0.2));
					iTween.MoveTo(Locks.gameObject,iTween.Hash("x",-120,"y",0,"z",2,"time",0.2));
					iTween.MoveTo(Costs.gameObject,iTween.Hash("x",-120,"y",0,"z",2,"time",0.2));
					
					
					iTween.FadeTo(guntext1.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					
					iTween.FadeTo(guntext2.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext3.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext4.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					iTween.FadeTo(guntext5.gameObject,iTween.Hash("alpha",0.6f,"time",1,"delay",0.5));
				}

				// Runs after the index changes so the Buy button matches the newly shown gun.
				checkLocks();
			}


			
			// The prev arrow exists only above index 0. It steps back only when the strip has left
			// x 0, but checkLocks runs either way.
			if (clickCount>0 &&GUI.Button (new Rect (Screen.width / 13.7f , Screen.height / 2f, Screen.width / 12, Screen.width / 12),"", prev)) {

					if(Guns.transform.position.x!=0)
					{
						clickCount--;


						// Uses the same index-to-position table as the next arrow, e.g. stepping
						// back to 1 moves the rows to -30 and shows guntext2.
						if(clickCount==0)
						{

							iTween.MoveTo(Guns.gameObject,iTween.Hash("x",gunPos1.x,"y",gunPos1.y,"z",gunPos1.z,"time",0.2));
							iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",0,"Y",0,"z",2,"time",0.2));
							iTween.MoveTo(Locks.gameObject,iTween.Hash("x",0,"y",0,"z",2,"time",0.2));
							iTween.MoveTo(Costs.gameObject,iTween.Hash("x",0,"y",0,"z",2,"time",0.2));



							iTween.FadeTo(guntext1.gameObject,iTween.Hash("alpha",0.6f,"time",1,"delay",0.5));
							
							iTween.FadeTo(guntext2.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext3.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext4.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext5.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
					}
						if(clickCount ==1)
						{
							iTween.MoveTo(Guns.gameObject,iTween.Hash("x",gunPos2.x,"y",gunPos2.y,"z",gunPos2.z,"time",0.2));
							iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",-30,"Y",0,"z",2,"time",0.2));
							iTween.MoveTo(Locks.gameObject,iTween.Hash("x",-30,"y",0,"z",2,"time",0.2));
							iTween.MoveTo(Costs.gameObject,iTween.Hash("x",-30,"y",0,"z",2,"time",0.2));
			
			
							iTween.FadeTo(guntext1.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
				
							iTween.FadeTo(guntext2.gameObject,iTween.Hash("alpha",0.6f,"time",1,"delay",0.5));
							iTween.FadeTo(guntext3.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext4.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext5.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
						}
						if(clickCount ==2)
						{
							iTween.MoveTo(Guns.gameObject,iTween.Hash("x",gunPos3.x,"y",gunPos3.y,"z",gunPos3.z,"time",0.2));
							iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",-60,"Y",0,"z",2,"time",0.2));
							iTween.MoveTo(Locks.gameObject,iTween.Hash("x",-60,"y",0,"z",2,"time",0.2));
							iTween.MoveTo(Costs.gameObject,iTween.Hash("x",-60,"y",0,"z",2,"time",0.2));
							
							
							iTween.FadeTo(guntext1.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
			
							iTween.FadeTo(guntext2.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext3.gameObject,iTween.Hash("alpha",0.6f,"time",1,"delay",0.5));
							iTween.FadeTo(guntext4.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext5.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
						}
						if(clickCount ==3)
						{
							iTween.MoveTo(Guns.gameObject,iTween.Hash("x",gunPos4.x,"y",gunPos4.y,"z",gunPos4.z,"time",0.2));
							iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",-90,"Y",0,"z",2,"time",0.2));
							iTween.MoveTo(Locks.gameObject,iTween.Hash("x",-90,"y",0,"z",2,"time",0.2));
							iTween.MoveTo(Costs.gameObject,iTween.Hash("x",-90,"y",0,"z",2,"time",0.2));
						
						
							iTween.FadeTo(guntext1.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							
							iTween.FadeTo(guntext2.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext3.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext4.gameObject,iTween.Hash("alpha",0.6f,"time",1,"delay",0.5));
							iTween.FadeTo(guntext5.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
						}
						if(clickCount ==4)
						{
							iTween.MoveTo(Guns.gameObject,iTween.Hash("x",gunPos5.x,"y",gunPos5.y,"z",gunPos5.z,"time",0.2));
							iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",-120,"Y",0,"z",2,"time",0.2));
							iTween.MoveTo(Locks.gameObject,iTween.Hash("x",-120,"y",0,"z",2,"time",0.2));
							iTween.MoveTo(Costs.gameObject,iTween.Hash("x",-120,"y",0,"z",2,"time",0.2));
							
							
							iTween.FadeTo(guntext1.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							
							iTween.FadeTo(guntext2.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext3.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext4.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.5));
							iTween.FadeTo(guntext5.gameObject,iTween.Hash("alpha",0.6f,"time",1,"delay",0.5));
						}
					}
					checkLocks();
		}


	}



		/// <summary>
		/// Acts on a released click at a screen point: the Buy button's texture name picks equip or
		/// buy, and Home returns to the menu. The equip test runs before the buy test, so a
		/// purchase that swaps the texture to equip does not also equip in the same click.
		/// </summary>
		void MovementControl(Vector2 position)
		{
		
			if(Buybtn.GetScreenRect().Contains(position)&& Buybtn.guiTexture.texture.name=="Enquip_BT"){
				// The shown index becomes the equipped gun before the level selection scene loads.
				EquippedGun=clickCount;
			
				Application.LoadLevel("SelectLevel");
				
			}
		if(store.GetScreenRect().Contains(position))
		{

		}
			if(Buybtn.GetScreenRect().Contains(position)&& Buybtn.guiTexture.texture.name=="Buy_BT")
			{
				// A gun is bought only when it is locked and affordable. E.g. with 12000 money on
				// index 2 (cost 10000), the balance drops to 2000 and is saved under
				// gameEnum.totmoney, and the lock and warning are hidden.
				if(!UnlockGuns[clickCount] &&  Menu.Money  >= GunCost[clickCount])
				{
					Menu.Money-=GunCost[clickCount];
					PlayerPrefs.SetInt(gameEnum.totmoney,Menu.Money);
					Buybtn.guiTexture.texture=Resources.Load("Enquip_BT") as Texture2D;								
					// The coin effect spawns at a fixed world point and is destroyed half a second
					// later.
					GameObject totalSmoke = (GameObject)Instantiate(coineffect, new Vector3(0, 1.5f, 1), Quaternion.identity);
					UnlockGuns[clickCount]=true;
					notmoney.gameObject.SetActive(false);
					Lock[clickCount].gameObject.SetActive(false);
					Destroy(totalSmoke,0.5f);
					// The unlock is also saved as the string "true" under the PlayerPrefs key for
					// that gun index.
					if(clickCount==0){
						PlayerPrefs.SetString(gameEnum.GunNumber1,"true");
					}
					if(clickCount==1)
					{
						PlayerPrefs.SetString(gameEnum.GunNumber2,"true");
					}
					if(clickCount==2)
					{
						PlayerPrefs.SetString(gameEnum.GunNumber3,"true");
					}
					if(clickCount==3)
					{
						PlayerPrefs.SetString(gameEnum.GunNumber4,"true");
					}
					if(clickCount==4)
					{
						PlayerPrefs.SetString(gameEnum.GunNumber5,"true");
					}

				}
				else if(!UnlockGuns[clickCount] && Menu.Money <GunCost[clickCount])
				{
					// Locked but too expensive, e.g. 12000 money against 15000 for index 3, shows
					// the warning; a click here on an unlocked gun changes nothing.
					notmoney.gameObject.SetActive(true);
				}

			}



			if(Home.GetScreenRect().Contains(position))
			{
				Application.LoadLevel("Menu");
			}


	}
}
