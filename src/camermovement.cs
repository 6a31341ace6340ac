using UnityEngine;

/// <summary>
/// On the cut-away camera "Bcam": while enabled, moves it along its view.
/// </summary>
public class camermovement : MonoBehaviour {

	public float Speed = 2f;

	void Update () {
		transform.position += transform.forward * Speed * Time.deltaTime;
	}
}
