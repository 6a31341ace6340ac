using UnityEngine;
using System.Collections;

public class DestroymyEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	StartCoroutine(Wait());
	}
	
	IEnumerator Wait()
	{
	yield return new WaitForSeconds(1f);
	Destroy(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
