// Replacement for the camera shake package's example script (own code, written from its caller,
// Status): Explosion() shakes the camera that it is on for a moment.
using UnityEngine;

namespace Thinksquirrel.UtilitiesExample
{
	public class CameraShakeExample : MonoBehaviour
	{
		public static CameraShakeExample mee;
		public float Duration = 0.3f, Amount = 0.2f;
		float left;
		Vector3 rest;

		void Awake()
		{
			mee = this;
			rest = transform.localPosition;
		}

		public void Explosion()
		{
			left = Duration;
		}

		void LateUpdate()
		{
			left -= Time.deltaTime;
			float phase = Time.time * 60;
			transform.localPosition = left > 0 ? rest + new Vector3(System.MathF.Sin(phase), System.MathF.Cos(phase * 1.3f), 0) * Amount : rest;
		}
	}
}
