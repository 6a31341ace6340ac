// Replacement for the FPS kit's player motor (own code, written from its caller,
// FPSInputController): turns the view, walks and jumps.
using UnityEngine;

public class FPSController : MonoBehaviour
{
	public float Speed = 5f, JumpSpeed = 5f, Gravity = 9.81f;
	float yaw, pitch, fall, ground;
	bool jumping;

	void Start()
	{
		ground = transform.position.y;
	}

	/// <summary>Turns the view so that what lay a drag's length from the centre of the screen comes to the centre.</summary>
	public void Aim(Vector2 delta)
	{
		float degreesPerPixel = Camera.main ? System.MathF.Tan(Camera.main.fieldOfView * Mathf.Deg2Rad / 2) * 2 / Screen.height * Mathf.Rad2Deg : 0;
		yaw += delta.x * degreesPerPixel;
		pitch -= delta.y * degreesPerPixel;
		transform.rotation = Quaternion.Euler(pitch, yaw, 0);
	}

	/// <summary>Walks along the ground: z ahead, x sideways, -1 to 1.</summary>
	public void Move(Vector3 direction)
	{
		transform.position += Quaternion.Euler(0, yaw, 0) * direction * Speed * Time.deltaTime;
	}

	public void Jump(bool jump)
	{
		if (jump && !jumping)
		{
			jumping = true;
			fall = JumpSpeed;
		}
	}

	void Update()
	{
		if (!jumping)
			return;
		fall -= Gravity * Time.deltaTime;
		var p = transform.position;
		p.y += fall * Time.deltaTime;
		jumping = p.y > ground;
		if (!jumping)
			p.y = ground;
		transform.position = p;
	}
}
