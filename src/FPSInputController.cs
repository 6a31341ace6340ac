/*
 * Turns touch and mouse input into first-person movement, aiming and gun actions, and draws the
 * level HUD: health bar, kill target counter and countdown timer. Awake caches the motor and gun
 * components, Start finds the GUITexture buttons by name and decides per level number which HUD
 * parts to hide, and Update sends touches to the gun or the motor each frame. Mouse clicks go to
 * MovingControls, which handles the pause page. The static fields Gamepause, health, startTime and
 * HealthBar are shared state that other classes and static calls can read or reset.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(FPSController))]
public class FPSInputController : MonoBehaviour
{
    private GunHanddle gunHanddle;
    private FPSController FPSmotor;

    private TouchScreenVal touchMove;
    private TouchScreenVal touchAim;
    private TouchScreenVal touchShoot;
    private TouchScreenVal touchZoom;

    public Texture2D ShootingBt;
    private GUITexture BulletReloadBtn;
    private GUITexture GunChangeBtn;
    private GUITexture ShootingBtn;
    private GUITexture ZommingBtn;

    public GUITexture healthBar;
    private GUITexture closeButton;
    GameObject GunView;

     GameObject TargetMessage;
    bool targetmsgbool;
    GameObject PausePage;
    GUITexture Pause_BG, Home_BT, Reset, More_BT;
    GUITexture PuaseButton;
    public static bool Gamepause;
    GUITexture Blackpatch;
    GUITexture CloseBtn;
    public static GUITexture HealthBar;
    GUITexture HealthSymbol;
    /// <summary>
    /// Shared by both target label variants and the timer label; its font, color and size are set
    /// again inside OnGUI.
    /// </summary>
    GUIStyle myStyle = new GUIStyle();

    //Timer
    GUITexture timerpatch;

    /// <summary>
    /// Full health bar width, read from the HealthBar inset in Start; Update resets the bar to this
    /// width each frame on health levels.
    /// </summary>
    public static float helthper;
    public Font myFont;
    public static float initTime;
    int totalTime;
    string timstring;
    public static float startTime;
    public static float restSeconds;
    public static int roundedRestSeconds;
    int displaySeconds;
    int displayMinutes;

    int countDownSeconds; //From which countdown starts

    string text;
    GUITexture Targetpatch;


    float heathbarwidth; //Holds current health bar width

    public static float health; //Holds current health
    int maxhealth = 100; //Holds maximum health

    string TargetTxt;

    private void Start()
    {
        // Guarded because gameConfigs.mee may be unset, for example when the scene runs without
        // going through the menu.
        if(gameConfigs.mee)
        {
            gameConfigs.mee.runActions (gameConfigs.INGAME_page);
        }
        HealthBar = GUIUtils.FindAndFit("HealthBar");
        helthper = HealthBar.pixelInset.width;
        HealthSymbol = GUIUtils.FindAndFit("healthsymbol");
        // Reset here because the value is static and survives a scene reload, such as Reset from
        // the pause page, which reloads without clearing it.
        Gamepause = false;

        Application.targetFrameRate = 60;
        // Each zone is a screen rectangle in pixels; the move zone is the left half of the screen.
        touchMove = new TouchScreenVal(
                                       new Rect(0, 0, (Screen.width / 2), Screen.height));

        touchAim = new TouchScreenVal(
            new Rect((Screen.width / 2), 0, Screen.width, Screen.height));

        // Both press zones are 200 by 200 pixels in the bottom right corner, with zoom directly to
        // the left of shoot.
        touchShoot = new TouchScreenVal(
            new Rect((Screen.width - 200), (Screen.height - 200), 200, 200));

        touchZoom = new TouchScreenVal(
            new Rect((Screen.width - 400), (Screen.height - 200), 200, 200));



        BulletReloadBtn = GUIUtils.FindAndFit("BulletReloadBtn");
        GunChangeBtn = GUIUtils.FindAndFit("GunChangeBtn");
        ShootingBtn = GUIUtils.FindAndFit("ShootingBtn");

        ZommingBtn = GUIUtils.FindAndFit("ZommingBtn");
        Blackpatch = GUIUtils.FindAndFit("Blackpatch");
        Pause_BG = GUIUtils.FindAndFit("Pause_BG");
        CloseBtn = GUIUtils.FindAndFit("CloseBtn");
        Reset = GUIUtils.FindAndFit("Reset");
        Home_BT = GUIUtils.FindAndFit("Home_BT");
        More_BT = GUIUtils.FindAndFit("More_BT");
        PuaseButton = GUIUtils.FindAndFit("PuaseButton");
        PausePage = GameObject.Find("PausePage");
        GunView = GameObject.Find("GunView");
        // Deactivated only after Find, since GameObject.Find does not return inactive objects.
        PausePage.gameObject.SetActive(false);
        timerpatch = GUIUtils.FindAndFit("timerpatch");
        Targetpatch = GUIUtils.FindAndFit("Targetpatch");
        ResetTimer();
        // Kill target levels show the target counter and hide the health UI. The second group
        // keeps health and hides the target patch. Level numbers in neither list keep every
        // element.
        if (SelectLevel.LevelNum == 1 || SelectLevel.LevelNum == 3 || SelectLevel.LevelNum == 6|| SelectLevel.LevelNum == 8 || SelectLevel.LevelNum == 10)
        {

            TargetTxt = "Target : ";
            HealthSymbol.gameObject.SetActive(false);
            HealthBar.gameObject.SetActive(false);
        }
        if (SelectLevel.LevelNum==2 || SelectLevel.LevelNum==4 || SelectLevel.LevelNum==5 || SelectLevel.LevelNum==7 || SelectLevel.LevelNum==9)
        {
            Targetpatch.gameObject.SetActive(false);
        }
    }


    private void Awake()
    {
        Menu.frommenu = false;
        FPSmotor = GetComponent<FPSController>();
        gunHanddle = GetComponent<GunHanddle>();
    }

    /// <summary>
    /// Adds adj, clamps health to 0 through maxhealth, and scales the bar width to a sixth of the
    /// screen. Example: width 1200 and health 50 give 200 * 0.5 = 100. Update calls it with 0 each
    /// frame to refresh the width.
    /// </summary>
    public void AddjustCurrentHealth(int adj)
    {
        health += adj;

        if (health < 0)
            health = 0;

        if (health > maxhealth)
            health = maxhealth;

        if (maxhealth < 1)
            maxhealth = 1;

        // health is a float, so the ratio is not truncated, but Screen.width / 6 is integer
        // division.
        heathbarwidth = (Screen.width / 6) * (health / maxhealth);

    }

    private void Update()
    {
        if (LevelFail.islevelfail)
        {
            HealthBar.gameObject.SetActive(false);
            HealthSymbol.gameObject.SetActive(false);
            Targetpatch.gameObject.SetActive(false);
            timerpatch.gameObject.SetActive(false);
        }

        if (SelectLevel.LevelNum == 2 || SelectLevel.LevelNum == 4 || SelectLevel.LevelNum == 5 || SelectLevel.LevelNum == 7 || SelectLevel.LevelNum == 9)
        {
            // Keeps the health bar at the full width captured in Start.
            HealthBar.pixelInset = new Rect(0f, 0f, helthper, HealthBar.pixelInset.height);
           
        }


        AddjustCurrentHealth(0);
        // Every mouse-down goes to MovingControls, including while paused; the pause page buttons
        // are handled only there, because the touch loop below is skipped while Gamepause is true.
        if (Input.GetMouseButtonDown(0))
        {
            MovingControls(Input.mousePosition);
        }
        if (!Gamepause)
        {
			Input.multiTouchEnabled = true;
            // Only touches in their Began phase count, so holding a button fires its action once.
            // Buttons are not exclusive: a touch inside two rectangles triggers both actions.
            for (int i = 0; i < Input.touchCount; ++i)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        if (ShootingBtn.GetScreenRect().Contains(Input.GetTouch(i).position))
                        {
                            gunHanddle.Shoot();
                        }

                        if (ZommingBtn.GetScreenRect().Contains(Input.GetTouch(i).position))
                        {
                            gunHanddle.Zoom ();
                        }

                        if (BulletReloadBtn.GetScreenRect().Contains(Input.GetTouch(i).position))
                        {
                            gunHanddle.Reload();
                        }


                        // Switching is ignored while the first or second gun is equipped.
                        if (GunChangeBtn.GetScreenRect().Contains(Input.GetTouch(i).position)&&SelectGun.EquippedGun>1 )
                        {
                            gunHanddle.SwitchGun();
                        }

                        if (PuaseButton.GetScreenRect().Contains(Input.GetTouch(i).position))
                        {
                            PausePage.gameObject.SetActive(true);
                            Debug.Log("inside");
                            Time.timeScale = 0;
                        }

                        if (More_BT.GetScreenRect().Contains(Input.GetTouch(i).position) && More_BT.gameObject.activeInHierarchy)
                        {
                            Debug.Log("more games");
                        }

                    }
                }

            // Dragging in the right-half zone aims, and holding in the left-half zone moves.
            FPSmotor.Aim(touchAim.OnDragDirection(true));
            Vector2 axisTouchMove = touchMove.OnTouchDirection(false);
            FPSmotor.Move(new Vector3(axisTouchMove.x, 0, axisTouchMove.y));
            // Jump still comes from the input manager's Jump button, not from a touch zone.
            FPSmotor.Jump(Input.GetButton("Jump"));

           
            // These zones are polled every unpaused frame, separately from the button rectangles
            // above, so a touch there can also trigger Shoot or Zoom again.
            if (touchShoot.OnTouchPress())
            {
                gunHanddle.Shoot();
            }

            if (touchZoom.OnTouchPress())
            {
                gunHanddle.Zoom();
            }

        }
    }

    /// <summary>
    /// Formats seconds as mm:ss using absolute values. Example: 125 gives "02:05", and -5 gives
    /// "00:05".
    /// </summary>
    string timeconverting(int tottim)
    {
        int sec = Math.Abs(tottim % 60);
        int minute = Math.Abs(tottim / 60);
        return string.Format("{0:00}:{1:00}", minute, sec);

    }

    /// <summary>
    /// Static so any caller can restart the countdown; elapsed time in OnGUI is measured from this
    /// moment.
    /// </summary>
    public static void ResetTimer()
    {
        startTime = Time.time;
    }


    void OnGUI()
    {

        if (ShootingBt)
        {
            float sizeY = Screen.height * 0.158f;
            // The x offset is minus times negative, so the texture sits right of center. Example:
            // height 720 gives a side of about 113.8 px, placed about 279 px right of and 54 px
            // below the screen center.
            GUI.DrawTexture(new Rect(Screen.width * 0.5f - sizeY * -2.45f, Screen.height * 0.5f - sizeY * -0.478f, sizeY, sizeY), ShootingBt);
        }

        // The target label counts body kills against BodyHitDie on these levels and head kills
        // against HeadHitDie on levels 8 and 10; TargetTxt is set for both groups in Start.
        if (SelectLevel.LevelNum == 1 || SelectLevel.LevelNum == 3 || SelectLevel.LevelNum == 6)
        {


            if (!LevelFail.islevelfail)
            {
                GUI.Label(new Rect(Screen.width / 1.155f, Screen.height / 42, Screen.width / 3, Screen.height / 3), 
                    TargetTxt + DinoTarget.dinokilled + "/"+ DinoTarget.mee.BodyHitDie, myStyle);
            }
        }   
        if (SelectLevel.LevelNum == 8 || SelectLevel.LevelNum == 10 )
        {
            if (!LevelFail.islevelfail)
            {
                GUI.Label(new Rect(Screen.width / 1.155f, Screen.height / 42, Screen.width / 3, Screen.height / 3), 
                    TargetTxt + DinoTarget.DinoHeadDieCount + "/"+DinoTarget.mee.HeadHitDie, myStyle);
            }
        }


        initTime = LevelTarget.TargetTime;

        myStyle.font = myFont;
        myStyle.normal.textColor = Color.white;
        myStyle.fontSize = Screen.width / 50;

        // Time.time stops advancing while timeScale is 0, so a pause mostly freezes the countdown.
        float elapsedTime = Time.time - startTime;

        // Rounding means that 0.4 seconds left already gives 0. Example: TargetTime 90 with 30.6
        // elapsed gives round(59.4) = 59.
        totalTime = (int)Mathf.Round(initTime - elapsedTime);

        restSeconds = countDownSeconds - elapsedTime;
        roundedRestSeconds = Mathf.CeilToInt(restSeconds);

        text = timeconverting(roundedRestSeconds);
        timstring = timeconverting(totalTime);

        if (!Gamepause && !LevelFail.islevelfail)
        {
            GUI.Label(new Rect(Screen.width / 2.08f, Screen.height / 42, Screen.width / 3, Screen.height / 3), timstring, myStyle);
        }

        // The failure check compares the formatted text, so it fires whenever totalTime rounds to
        // 0. It runs on every OnGUI call while that holds, whether or not the timer label is
        // drawn.
        if (timstring == "00:00")
        {
            LevelFail.TimeUp = true;
            LevelFail.mee.Level_Fail();
        }
    }

    /// <summary>
    /// The buttons are checked in turn against the same click. Each pause page button works only
    /// while Gamepause is true, and the pause button only while it is false.
    /// </summary>
    private void MovingControls(Vector2 position)
    {
        if (CloseBtn.GetScreenRect().Contains(position) && Gamepause)
        {
            PausePage.gameObject.SetActive(false);
            Time.timeScale = 1;
            Gamepause = false;
            GunView.SetActive(true);
            // Volume is restored only when mute.mute1 is false, so a player who muted stays silent
            // after unpausing.
            if (!mute.mute1)
            {
                AudioListener.volume = 1f;
                }


        }


        if (PuaseButton.GetScreenRect().Contains(position) && !Gamepause)
        {
            // Stretches the black patch over the whole screen behind the pause page.
            Blackpatch.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
            PausePage.gameObject.SetActive(true);
            Time.timeScale = 0;
            AudioListener.volume = 0;
            Gamepause = true;
            GunView.SetActive(false);

        }

        if (Reset.GetScreenRect().Contains(position) && Gamepause)
        {
            
            PausePage.gameObject.SetActive(false);
            Time.timeScale = 1;
            if (!mute.mute1)
            {
                AudioListener.volume = 1f;
            }

            // Gamepause is not cleared here; Start sets it back to false when the reloaded scene
            // starts.
            Application.LoadLevel(Loading.levelName);


        }

        if (Home_BT.GetScreenRect().Contains(position) && Gamepause)
        {
            // timeScale is restored before loading because it is global and would otherwise keep
            // the menu frozen.
            Time.timeScale = 1;
            Gamepause = false;

            Application.LoadLevel("Menu");
            if (!mute.mute1)
            {
                AudioListener.volume = 1f;
            }
        }

        if (More_BT.GetScreenRect().Contains(position) && Gamepause)
        {
            Debug.Log("more games");
            GameConfigs2015.moreGames();
        }




    }



}
