using UnityEngine;

public class DinoAttack : MonoBehaviour {

	public static DinoAttack mee;
	GUITexture Blood1;
	
	// Use this for initialization
	void Start () {
	
	
	Blood1 = GUIUtils.FindAndFit("Blood1");
	gameObject.SetActive(false);
	mee = this;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	public void  activeanim()
	{
		gameObject.SetActive(true);
	}
	
}
