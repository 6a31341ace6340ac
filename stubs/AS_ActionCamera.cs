// Replacement for the FPS kit's action camera (own code, written from its caller, Status): a
// camera that follows its target from behind and above.
using UnityEngine;

public class AS_ActionCamera : MonoBehaviour
{
	public GameObject ObjectTarget;
	public GameObject ObjectTargetRoot;
	public Vector3 Offset = new Vector3(0, 3, -8);

	void LateUpdate()
	{
		if (!ObjectTarget)
			return;
		transform.position = ObjectTarget.transform.position + Offset;
		transform.LookAt(ObjectTarget.transform);
	}
}
