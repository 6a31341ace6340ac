// The host's scene builders, in place of the engine's scenes: each makes the objects that its
// scene's scripts look up by name, tag or type, and sets the Inspector fields that they read.
// No art: GUI textures are plain rectangles placed by viewport position and pixelInset.
using Thinksquirrel.UtilitiesExample;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Engine.Scenes["Menu"] = Menu;
		Engine.Scenes["SelectGun"] = SelectGun;
		Engine.Scenes["SelectLevel"] = SelectLevel;
		Engine.Scenes["LevelTarget"] = LevelTarget;
		Engine.Scenes["Loading"] = () => Obj("Loading").AddComponent<Loading>().wheelTexture = new Texture2D(1, 1) { name = "wheel" };
		Engine.Scenes["LevelComplete"] = LevelComplete;
		for (int n = 1; n <= 10; n++)
		{
			int level = n;
			Engine.Scenes["Level" + n] = () => Level(level);
		}
	}

	static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		var g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static GUITexture Tex(string name, float x, float y, float width = 128, float height = 80, Transform parent = null)
	{
		var t = Obj(name, parent, x, y).AddComponent<GUITexture>();
		t.pixelInset = new Rect(0, 0, width, height);
		return t;
	}

	static GUIText Text(string name, string text, float x, float y, Transform parent = null)
	{
		var t = Obj(name, parent, x, y).AddComponent<GUIText>();
		t.text = text;
		return t;
	}

	static Camera Cam(string name, Transform parent, float x, float y, float z, string tag = "Untagged")
	{
		var c = Obj(name, parent, x, y, z).AddComponent<Camera>();
		c.tag = tag;
		return c;
	}

	/// <summary>An object kept out of the scene, for Instantiate to copy.</summary>
	static GameObject Prefab(string name, string tag = "Untagged")
	{
		var g = Obj(name);
		g.tag = tag;
		Engine.objects.Remove(g);
		return g;
	}

	static GameObject Effect(string name)
	{
		var g = Prefab(name);
		g.AddComponent<DestroymyEffect>();
		return g;
	}

	static void Menu()
	{
		Obj("Menu").AddComponent<global::Menu>();
		Tex("Play", 0.41f, 0.35f, 224, 96);
		Tex("Sound", 0.9f, 0.82f, 96, 96).gameObject.AddComponent<mute>();
		Obj("gameConfigs").AddComponent<gameConfigs>();
	}

	static void SelectGun()
	{
		var shop = Obj("SelectGun").AddComponent<global::SelectGun>();
		Tex("store", 1.5f, 0.05f);
		Tex("Buybtn", 1.5f, 0.07f, 160, 80);
		Tex("Home", -0.3f, 0.8f, 96, 96);
		Tex("Title", 0.35f, 1.2f, 384, 80);
		Tex("notmoney", 0.3f, 0.55f, 512, 64);
		Transform guns = Obj("Guns", null, 1.5f, 0, 2).transform, locks = Obj("Locks", null, 1.5f, 0, 2).transform;
		Transform costs = Obj("Costs", null, 1.5f, 0, 2).transform, names = Obj("GUNTEXT", null, 1.5f, 0, 2).transform;
		// Gun i's page lies 30 to the right of gun i-1's: the screen pages by moving these four parents.
		for (int i = 0; i < 5; i++)
		{
			Tex("Gun" + (i + 1), 30 * i + 0.3f, 0.3f, 512, 256, guns);
			Tex("Lock" + (i + 1), 30 * i + 0.46f, 0.42f, 96, 96, locks);
			if (i > 0)
				Tex("Cost" + i, 30 * i + 0.44f, 0.24f, 160, 40, costs);
			Tex("guntext" + (i + 1), 30 * i + 0.35f, 0.7f, 384, 48, names).color = new Color(0.5f, 0.5f, 0.5f, 0);
		}
		shop.GUNTEXT = names.gameObject;
		shop.coineffect = Effect("CoinEffect");
	}

	static void SelectLevel()
	{
		var select = Obj("SelectLevel").AddComponent<global::SelectLevel>();
		Cam("Main Camera", null, 0, 0, -250, "MainCamera");
		Tex("Next", 0.88f, 0.05f);
		Tex("Prev", 0.02f, 0.05f);
		Tex("Home", 0.02f, 0.85f, 96, 96);
		Tex("Region", 0.35f, 0.85f, 384, 80);
		select.LevelBg = Obj("LevelBg");
		// Levels 1 to 4 on the first page; 5 to 10 on the second, 568 to the right: the camera sees 513 across.
		for (int i = 1; i <= 10; i++)
		{
			int k = i - 5;
			var level = i <= 4 ? Obj("Level" + i, select.LevelBg.transform, -180 + 120 * (i - 1), 0)
				: Obj("Level" + i, select.LevelBg.transform, 418 + 150 * (k % 3), 60 - 120 * (k / 3));
			level.AddComponent<BoxCollider>().size = new Vector3(80, 80, 10);
		}
	}

	static void LevelTarget()
	{
		var briefing = Obj("LevelTarget").AddComponent<global::LevelTarget>();
		Text("TargetText", "Target", 0.4f, 0.95f);
		for (int i = 1; i <= 10; i++)
			Tex("target" + i, 1.5f, 0.11f);
		Tex("Yes", 1.5f, 0.5f);
		Tex("No", 1.5f, 0.5f);
		briefing.next = Tex("nextbt", 1.2f, 0, 192, 96);
	}

	static void LevelComplete()
	{
		var complete = Obj("LevelComplete").AddComponent<global::LevelComplete>();
		foreach (var name in new[] { "Ach", "Lb", "Fb", "Home", "Share", "Nextbtn", "More_BT", "TotCoinsimg" })
			Tex(name, 1.5f, 0.5f);
		Tex("Title", 1.5f, 0.87f, 480, 80);
		Tex("Coinsimg", 0.82f, 0.88f, 64, 64);
		complete.Explodepos = Obj("Explodepos", null, 0.6f, 0.4f);
		complete.Explode = Effect("Explode");
	}

	/// <summary>One builder for the ten levels: what each level's branches in the scripts expect.</summary>
	static void Level(int n)
	{
		bool heads = n == 8 || n == 10, deer = n == 5 || n == 9;
		int count = 1 + (n - 1) / 4, bullets = 1 + n / 4;

		var ground = Obj("Ground", null, 0, -0.5f, 100).AddComponent<BoxCollider>();
		ground.size = new Vector3(2000, 1, 2000);
		Obj("Target", null, 0, 0, 200).AddComponent<AudioSource>();
		var zone = Obj("FailZone", null, 0, 1, 200);
		var zoneBox = zone.AddComponent<BoxCollider>();
		zoneBox.size = new Vector3(40, 4, 20);
		zoneBox.isTrigger = true;
		var fail = zone.AddComponent<LevelFail>();
		fail.levelfailsound = new AudioClip { name = "levelfail" };
		fail.Ambiencemix = new AudioClip { name = "ambience" };

		var player = Obj("PlayerN");
		player.AddComponent<FPSInputController>();
		var gun = player.AddComponent<GunHanddle>();
		var view = Cam("Main Camera", player.transform, 0, 1.6f, 0, "MainCamera");
		view.gameObject.AddComponent<CameraShakeExample>();
		var gunView = Cam("GunView", view.transform, 0, 0, 0);
		gun.Guns = new GameObject[5];
		for (int i = 0; i < 5; i++)
			gun.Guns[i] = Obj("Gun" + (i + 1), gunView.transform, 0.3f, -0.3f, 0.6f);
		gun.AmmoText = Text("Ammo", "", 0.8f, 0.97f);
		gun.Bullet = Prefab("Bullet", "Bullet");
		gun.Bullet.AddComponent<AS_Bullet>();
		gun.Bullet.AddComponent<BoxCollider>().isTrigger = true;
		gun.Bullet.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
		gun.Bullet.AddComponent<Rigidbody>().useGravity = false;
		gun.Shell = Prefab("Shell");
		var shell = gun.Shell.AddComponent<ShellDrop>();
		shell.Sounds = new[] { new AudioClip { name = "shell1" }, new AudioClip { name = "shell2" } };
		shell.ParticleHit = Effect("ShellHit");
		gun.Shell.AddComponent<BoxCollider>().size = new Vector3(0.1f, 0.1f, 0.1f);
		gun.Shell.AddComponent<Rigidbody>();

		Tex("HealthBar", 0.04f, 0.92f, 200, 24);
		Tex("healthsymbol", 0.01f, 0.92f, 24, 24);
		Tex("timerpatch", 0.45f, 0.92f, 128, 48);
		Tex("Targetpatch", 0.84f, 0.92f, 192, 48);
		var controls = Obj("MobileControlls").transform;
		Tex("ShootingBtn", 0.86f, 0.1f, 128, 128, controls);
		Tex("ZommingBtn", 0.74f, 0.1f, 96, 96, controls);
		Tex("BulletReloadBtn", 0.86f, 0.35f, 96, 96, controls);
		Tex("GunChangeBtn", 0.74f, 0.35f, 96, 96, controls);
		Tex("PuaseButton", 0.01f, 0.84f, 80, 80, controls);
		var pause = Obj("PausePage").transform;
		Tex("Blackpatch", 0, 0, 1280, 720, pause);
		Tex("Pause_BG", 0.3f, 0.2f, 512, 432, pause);
		Tex("CloseBtn", 0.62f, 0.72f, 64, 64, pause);
		Tex("Reset", 0.33f, 0.3f, 128, 80, pause);
		Tex("Home_BT", 0.45f, 0.3f, 128, 80, pause);
		Tex("More_BT", 0.57f, 0.3f, 128, 80, pause);

		var popup = Obj("SetTarget");
		popup.AddComponent<SetTarget>();
		Tex("closeButton", 0.45f, 0.3f, 128, 80, popup.transform);
		var attack = Obj("DinoAttack");
		attack.AddComponent<DinoAttack>();
		Tex("Blood1", 0, 0, 1280, 720, attack.transform);
		var panel = Obj("LevelFail").transform;
		Tex("LevelFailBg", 1.5f, 0.2f, 800, 480, panel);
		Tex("FailBlackscreen", 0, 0, 1280, 720, panel);
		Text("LevelFailText", "Level Failed", 0.4f, 0.6f, panel);
		foreach (var name in new[] { "home", "tryagain", "moregames" })
			Tex(name, 1.5f, 0.2f, 128, 80, panel);
		Tex("Zoomintxt", 1.5f, 0.35f, 512, 64, panel);
		Tex("Timeup", 1.5f, 0.45f, 512, 64, panel);

		Cam("Bcam", null, 0, 10, -10).gameObject.AddComponent<camermovement>();
		var action = Cam("ActionCam", null, 0, 3, -8);
		action.enabled = false;
		action.gameObject.AddComponent<AS_ActionCamera>();

		var rule = Obj("DinoTarget").AddComponent<DinoTarget>();
		rule.BodyHitDie = heads ? 0 : count;
		rule.HeadHitDie = heads ? count : 0;
		// Creatures walk to "Target" (1, 3, 6, 8), to the player (2, 4, 7, 10) or to the deer (5, 9).
		var stag = deer ? Creature(n == 5 ? "STAG" : "Deer", "Deer", 0, 80, 1) : null;
		float start = n == 2 || n == 4 || n == 7 || n == 10 ? 60 : 40;
		for (int i = 0; i < count; i++)
		{
			var creature = Creature("Dino" + (i + 1), "Enemy", (i - (count - 1) / 2f) * 8, start + 5 * i, bullets);
			if (n == 9)
				creature.GetComponent<Status>().Target = stag;
		}
	}

	static GameObject Creature(string name, string tag, float x, float z, int bullets)
	{
		var c = Obj(name, null, x, 0, z);
		c.tag = tag;
		var status = c.AddComponent<Status>();
		status.targetbullets = bullets;
		status.dinoanim = c.AddComponent<Animation>();
		foreach (var clip in new[] { "Walk", "Bite", "Hit", "Run", "Die" })
			status.dinoanim.AddClip(new AnimationClip(), clip);
		status.dinoanim.Play("Walk");
		c.AddComponent<AudioSource>().clip = new AudioClip { name = "hit" };
		var body = c.AddComponent<BoxCollider>();
		body.center = new Vector3(0, 1, 0);
		body.size = new Vector3(2, 2, 4);
		c.AddComponent<Rigidbody>().useGravity = false;
		var head = Obj("Head", c.transform, 0, 2.6f, -2);
		head.AddComponent<BoxCollider>();
		if (tag == "Enemy")
			head.AddComponent<Hit_Head>();
		// Status spawns deadbody[1].
		status.deadbody = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			status.deadbody[i] = Prefab(name + "Dead", "deadbody");
			status.deadbody[i].AddComponent<Animation>().AddClip(new AnimationClip(), "Die");
			status.deadbody[i].animation.Play("Die");
			Prefab("Head").transform.parent = status.deadbody[i].transform;
		}
		return c;
	}
}
