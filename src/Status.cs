/*
 * Drives one creature in a level: moves it toward a level-specific target each frame, hurts the
 * player when close, counts bullet hits, and on death swaps in a body prefab and cuts briefly to
 * the Bcam camera. SelectLevel.LevelNum picks the target in Start and the branches Update runs.
 * State is shared through statics here and on other classes, such as FPSInputController.helthper
 * and LevelFail.islevelfail. Awake must find Bcam before Start and the camera coroutines use it.
 */
using UnityEngine;
using System.Collections;
using Thinksquirrel.UtilitiesExample;


public class Status : MonoBehaviour {
	
	public int hp = 100;
	public GameObject[] deadbody; //possible array of different dead bodies
	public string deadbodyRootName = "Root"; //name of the root in the dead body model, so we know it's top
	public float Speed = 5f;
	public AudioClip[] hitsound;
	public  static float TargetHealth = 100;
	private Vector3 velositydamage;
	private bool followdeadbody;
	private GameObject Bcam;
	private GameObject gunview;
	/// <summary>
	/// Bcam's position at Start; both camera coroutines return the camera here.
	/// </summary>
	public static Vector3 startpos;
	private bool isZooming;
	public static bool ishitted;
	public  Animation dinoanim;
	private Animation deeranim;
	public GameObject Target;
	/// <summary>
	/// Body hits that kill an Enemy; a head hit kills sooner.
	/// </summary>
	public int targetbullets;
	private int bulletshitted;
	private float distance;
	private bool DeerDie;
	private bool failstarted;
	
	private AS_ActionCamera actioncam;
		
	// Use this for initialization
	void Awake(){
		// The follow script on Bcam stays off except during the kill cut-away.
		Bcam = GameObject.Find("Bcam");
		Bcam.GetComponent<camermovement>().enabled = false;
	}
	
	
	void Start () {
		DeerDie = false;
		// Levels 1, 3, 6 and 8 chase "Target", 2, 4, 7 and 10 chase "PlayerN", and 5 chases
		// "STAG"; other levels, such as 9, keep Target as set on the component.
		if(SelectLevel.LevelNum==1 || SelectLevel.LevelNum==3 || SelectLevel.LevelNum==8 || SelectLevel.LevelNum==6 ){
			Target =  GameObject.Find("Target");
		}
		else if (SelectLevel.LevelNum == 2 || SelectLevel.LevelNum == 4 || SelectLevel.LevelNum == 7 || SelectLevel.LevelNum == 10){
			Target =  GameObject.Find("PlayerN");
		}
		else if(SelectLevel.LevelNum == 5)
		{
			Target =  GameObject.Find("STAG");
		}
		ishitted = false;
		Time.timeScale = 1;
		TargetHealth =20;
		Bcam.transform.camera.enabled = false;
		gunview = GameObject.Find("GunView");
		startpos = Bcam.transform.position;
		if(SelectLevel.LevelNum == 1)
		{
			dinoanim["Walk"].speed = 0.6f;
		}
		bulletshitted = 0;
		
	}
	
	public void ApplyDamage (int damage, Vector3 velosity, int deadIndex) {

		// Damage after death is ignored, so Dead runs once: hp 100 minus 100 gives 0 and calls
		// Dead, and a second call returns here.
		if (hp <= 0)
        {
            return;//no kill second time
        }
		hp -= damage;
		// Kept for CopyTransformsRecurse, which pushes the body's root with this impulse.
		velositydamage = velosity;
		
		if (hp <= 0)
		{
			Dead(deadIndex);
			
		}
		

	} 
	
	// Update is called once per frame
	void Update () {
		
		// When no branch here runs, distance keeps its last value, which starts at 0.
		if(((SelectLevel.LevelNum == 2 && Target)||(SelectLevel.LevelNum == 4 && Target)||(SelectLevel.LevelNum == 5 && Target)||(SelectLevel.LevelNum == 7 && Target) ||(SelectLevel.LevelNum == 9 && Target && gameObject.tag == "Enemy") || (SelectLevel.LevelNum == 10 && Target)))
		{
		    distance = Vector3.Distance(transform.position, Target.transform.position);
			
		}
		if(SelectLevel.LevelNum == 2 || SelectLevel.LevelNum == 4 ||SelectLevel.LevelNum == 7 ||SelectLevel.LevelNum == 10)
		{
			// Within 21 units the creature stops and bites, and each frame takes one ninetieth of
			// the player's current health, so the loss shrinks as health falls.
			if(distance <21 && !LevelFail.islevelfail)
			{
				Speed = 0;
				dinoanim.Play("Bite");
				DinoAttack.mee.activeanim();
				CameraShakeExample.mee.Explosion();
				FPSInputController.helthper -=FPSInputController.helthper/90;
				
			}
			// failstarted keeps the two-second failure coroutine from starting again every frame.
			if(FPSInputController.helthper <=2 && !failstarted)
			{
				failstarted = true;
				StartCoroutine(checkLevelfail());
				
			}
		}
			
		if((SelectLevel.LevelNum == 5 && gameObject.tag == "Enemy")||(SelectLevel.LevelNum == 9 && gameObject.tag == "Enemy"))
		{
		    if(distance <20 && !LevelFail.islevelfail)
			{
				Speed = 0;
				dinoanim.Play("Bite");
				FPSInputController.helthper -=FPSInputController.helthper/90;
			   
			}
			// In levels 5 and 9 losing the Target object also fails the level.
			if((FPSInputController.helthper <=2  || Target == null) && !failstarted)
			{
				failstarted = true;
				StartCoroutine(checkLevelfail());
				
			}
		}
		
		if((SelectLevel.LevelNum == 5 && gameObject.tag == "Deer")||(SelectLevel.LevelNum == 9 && gameObject.tag == "Deer"))
		{
			
			 // The deer reacts to the player's health: the Hit animation and sound play while health
			 // is between 50 and 110 (exclusive), started again only once Hit has ended. It dies
			 // once health is below 10, and DeerDie keeps the death from replaying.
			 if(FPSInputController.helthper >50 && FPSInputController.helthper <110 && !dinoanim.IsPlaying("Hit"))
			{
				GetComponent<AudioSource>().Play();
				dinoanim.Play("Hit");
				dinoanim["Hit"].speed = 0.6f;
			}
			else if(FPSInputController.helthper <10 && !DeerDie)
			{
				DeerDie = true;
				GetComponent<AudioSource>().Play();
				dinoanim.Play("Die");
			}
		}
		
		// This divides Speed every frame while the flag holds, so 15 becomes 5, then about 1.67.
		if(Hit_Body.beforedie)
		{
			Speed = Speed / 3;
		}
		
		if (Target && !LevelFail.islevelfail)
		{
		    
			// MoveTowards never passes the target; deltaTime makes Speed units per second.
			transform.position = Vector3.MoveTowards(transform.position, Target.transform.position, Time.deltaTime * Speed);
		    
			
		}
	}
	IEnumerator checkLevelfail()
	{
		yield return new WaitForSeconds(2);
		LevelFail.mee.Level_Fail();
	}
	/// <summary>
	/// Only an index inside deadbody spawns a body; otherwise the creature stays. The clone becomes
	/// the action camera's target and copies this pose, then lasts 4.5 seconds in levels below 3
	/// and 2.5 seconds otherwise, while this creature is removed.
	/// </summary>
	public void Dead (int index) {
		
		if (deadbody.Length > 0 && index >= 0 && index < deadbody.Length)
		{
			GameObject clone = (GameObject)Instantiate(deadbody[index], transform.position,  transform.rotation);
		    actioncam = (AS_ActionCamera)FindObjectOfType(typeof(AS_ActionCamera));
			actioncam.ObjectTarget = clone.gameObject;
			
			CopyTransformsRecurse(transform, clone);
			  if(SelectLevel.LevelNum < 3)
			{
				Destroy (clone, 4.5f);
			  	Destroy(gameObject);
			 }
			 else{
			 	 Destroy (clone, 2.5f);
			 	 Destroy(gameObject);
			 }
		}

	}

	/// <summary>
	/// Undoes the stop from a hit: after the pause the creature runs again at speed 15.
	/// </summary>
	IEnumerator BodyTrigger(float sec){
		yield return new WaitForSeconds(sec);
		dinoanim.Play("Run");
		Speed = 15f;
	}
	void OnTriggerEnter(Collider col){
		// An Enemy stops, plays Hit and removes the bullet; with targetbullets 3 the third body
		// hit kills, or any hit once Hit_Head.isheadhit is set.
		if(col.gameObject.tag == "Bullet" && gameObject.tag == "Enemy")
		{
			
			GetComponent<AudioSource>().Play();
			ishitted = true;
			Speed = 0f;
			dinoanim.Play("Hit");
			Destroy (col.gameObject);
			Hit_Body.zombieCount++;
			bulletshitted++;
			if(bulletshitted >=targetbullets || Hit_Head.isheadhit){
				ApplyDamage(100, Vector3.forward, 1);
			}
			
			// The overview shot runs only while no object tagged deadbody exists.
			if( GameObject.FindWithTag("deadbody") == null){
			     StartCoroutine (waitforcam ());
			  }
			isZooming = !isZooming;
			// ishitted is true only while this handler runs.
			ishitted = false;
			StartCoroutine(BodyTrigger(1.2f));
	
		}
		if (col.gameObject.tag == "Bullet" && gameObject.tag == "Deer")
		{   
			
			GetComponent<AudioSource>().Play();
			dinoanim.Play("Hit");
			Destroy (col.gameObject);
			// A deer dies from a single bullet, and with no deadbody present the level then fails
			// after two seconds.
			ApplyDamage(100, Vector3.forward, 1);
			if( GameObject.FindWithTag("deadbody") == null){
				StartCoroutine(checkLevelfail());
			 }
		}
	}
	/// <summary>
	/// Walks the clone's hierarchy, matching each child by name in the source, and copies pose and
	/// velocity so the body starts where the creature stood. A source with a parent passes on the
	/// parent's position and rotation, not its own.
	/// </summary>
	public  void  CopyTransformsRecurse (Transform src, GameObject dst) {
		
		if (src.transform.parent)
		{
			dst.transform.position = src.transform.parent.position;
			dst.transform.rotation = src.transform.parent.rotation;
		}
		else
		{
			
			dst.transform.position = src.position;
			dst.transform.rotation = src.rotation;

		}

		if (dst.rigidbody && src.rigidbody)
		{
			dst.rigidbody.velocity = src.rigidbody.velocity;
		}
		
		// The named root becomes the camera target and gets the stored damage impulse.
		if (actioncam.ObjectTargetRoot == gameObject && dst.name == deadbodyRootName)
		{
			actioncam.ObjectTarget = dst.gameObject;
		}

		if (dst.name == deadbodyRootName && (dst.rigidbody))
		{	
			dst.rigidbody.AddForce(velositydamage,ForceMode.Impulse);
		}
		
		
		foreach (Transform child in dst.transform)
			
		{
			
			// Clone children with no same-named source child keep the prefab's pose.
			Transform srcChild = src.Find(child.name);

			if (srcChild)
			{
				
				CopyTransformsRecurse(srcChild, child.gameObject);
			}

		}
		// Only the top call, on this creature's own transform, starts the cut-away.
		if(gameObject.tag == "Enemy" && src == transform)
		{
			// Run on the action camera: this creature is destroyed at the end of the frame, and
			// its own coroutines with it.
			actioncam.StartCoroutine(waitforfollowbullt());
		}
						
	}
	/// <summary>
	/// Counts the kill, sets time scale to 0.3 for a bullet hit in levels below 3 or 0.6 otherwise,
	/// and shows Bcam beside the creature briefly. Time scale stays changed here; Start sets it
	/// back to 1.
	/// </summary>
	IEnumerator waitforfollowbullt()
	{
		DinoTarget.dinokilled++;
		if(AS_Bullet.ishit && SelectLevel.LevelNum < 3)
		{
			Time.timeScale = 0.3f;
			// Needs an object tagged deadbody whose Animation holds a Die clip.
			GameObject.FindWithTag("deadbody").transform.animation["Die"].speed = 0.8f;
		}
		else{
			Time.timeScale = 0.6f;
			GameObject.FindWithTag("deadbody").transform.animation["Die"].speed = 0.8f;
		}
		
		

	      Bcam.transform.camera.enabled = true;
		      	  
		  // The gun view's near plane is 5 while Bcam shows and 0.01 again afterwards.
		  gunview.transform.camera.nearClipPlane = 5;
		  
				Bcam.GetComponent<camermovement>().enabled = true;
		      	  Bcam.transform.position = new Vector3(transform.position.x - 20,transform.position.y + .5f,transform.position.z + 5);
		      	  // A zero wait still resumes on a later frame, so Bcam shows for at least one
		      	  // frame.
		      	  yield return new WaitForSeconds(0);
		      	  Bcam.GetComponent<camermovement>().enabled = false;
		      	  Bcam.transform.camera.enabled = false;
		      	  gunview.transform.camera.nearClipPlane = 0.01f;
		      	  Bcam.transform.position = startpos;
		      	
		}
		/// <summary>
		/// Shows Bcam 20 units to the side and 9 up, turned toward the creature, for 1.5 seconds,
		/// then restores both cameras.
		/// </summary>
		IEnumerator waitforcam(){
			Bcam.transform.camera.enabled = true;	
		    gunview.transform.camera.nearClipPlane = 5;
		 
	        Bcam.transform.LookAt(transform);
		      	  Bcam.transform.position = new Vector3(transform.position.x - 20,transform.position.y + 9,transform.position.z);
		      	  
		      	  yield return new WaitForSeconds(1.5f);
		     		
		      	  
		      	  	Bcam.transform.camera.enabled = false;
		      
		      	 gunview.transform.camera.nearClipPlane = 0.01f;
		      	  
		      	 Bcam.transform.position = startpos;
		}
		
	}
