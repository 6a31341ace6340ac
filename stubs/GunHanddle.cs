// Replacement for the FPS kit's gun handler (own code, written from its caller,
// FPSInputController): the gun equipped in the shop is in hand; it shoots from the main camera
// while the clip holds bullets, drops a shell each shot, reloads, zooms and switches guns.
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public GameObject[] Guns;
	public GameObject Bullet;
	public GameObject Shell;
	public GUIText AmmoText;
	public int ClipSize = 10;
	public float NormalView = 60f, ZoomView = 20f;
	int gun, bullets;

	void Start()
	{
		bullets = ClipSize;
		gun = SelectGun.EquippedGun;
		for (int i = 0; i < Guns.Length; i++)
			Guns[i].SetActive(i == gun);
	}

	void Update()
	{
		AmmoText.text = bullets + "/" + ClipSize;
	}

	public void Shoot()
	{
		if (bullets <= 0)
			return;
		bullets--;
		var view = Camera.main.transform;
		Instantiate(Bullet, view.position + view.forward, view.rotation);
		var shell = (GameObject)Instantiate(Shell, view.position + view.rotation * new Vector3(0.3f, -0.3f, 0.5f), view.rotation);
		Destroy(shell, 2f);
	}

	public void Reload()
	{
		bullets = ClipSize;
	}

	public void Zoom()
	{
		var view = Camera.main;
		view.fieldOfView = view.fieldOfView == NormalView ? ZoomView : NormalView;
	}

	/// <summary>Takes the next gun that the shop has unlocked.</summary>
	public void SwitchGun()
	{
		for (int i = 1; i <= Guns.Length; i++)
		{
			int next = (gun + i) % Guns.Length;
			if (SelectGun.UnlockGuns[next])
			{
				gun = next;
				break;
			}
		}
		for (int i = 0; i < Guns.Length; i++)
			Guns[i].SetActive(i == gun);
	}
}
