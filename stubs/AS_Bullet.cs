// Replacement for the FPS kit's bullet (own code, written from its caller, Status): the
// Bullet-tagged shot that GunHanddle fires, flying along its forward until it hits or its time is
// up. ishit tells whether the last shot was on course to hit a body.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
	public static bool ishit;
	public float Speed = 200f, LifeTime = 2f;

	void Start()
	{
		RaycastHit hit;
		ishit = Physics.Raycast(new Ray(transform.position, transform.forward), out hit) && hit.rigidbody;
		rigidbody.velocity = transform.forward * Speed;
		Destroy(gameObject, LifeTime);
	}
}
