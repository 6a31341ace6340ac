// Replacement for the FPS kit's touch area (own code, written from its caller,
// FPSInputController): reads the touches that lie in one screen area.
using UnityEngine;

public class TouchScreenVal
{
	Rect area;
	Vector2 start;

	public TouchScreenVal(Rect area)
	{
		this.area = area;
	}

	// The first touch in the area; with fromArea, only one that also began in it.
	bool Find(bool fromArea, out Touch found)
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
				start = touch.position;
			if (area.Contains(touch.position) && (!fromArea || area.Contains(start)))
			{
				found = touch;
				return true;
			}
		}
		found = default;
		return false;
	}

	/// <summary>How far, in pixels, a touch moved in the area this frame.</summary>
	public Vector2 OnDragDirection(bool fromArea) =>
		Find(fromArea, out var touch) && touch.phase == TouchPhase.Moved ? touch.deltaPosition : new Vector2(0, 0);

	/// <summary>Where a held touch lies from the area's centre, -1 to 1 on each axis.</summary>
	public Vector2 OnTouchDirection(bool fromArea)
	{
		if (!Find(fromArea, out var touch) || touch.phase == TouchPhase.Ended)
			return new Vector2(0, 0);
		var d = touch.position - area.center;
		return new Vector2(d.x * 2 / area.width, d.y * 2 / area.height);
	}

	/// <summary>Whether a touch began in the area this frame.</summary>
	public bool OnTouchPress() => Find(true, out var touch) && touch.phase == TouchPhase.Began;
}
