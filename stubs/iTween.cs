// Replacement for the tweening library that the game uses (own code, written from its callers):
// Hash, MoveTo and FadeTo, run as a component on the tweened object in scaled time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	bool fade;
	float elapsed;
	Vector3 from;
	float fromAlpha;

	/// <summary>Keys in any letter case: "X" and "x" are one key.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Moves the object to x, y and z (each optional) over time, after delay; a new move replaces a running one.</summary>
	public static void MoveTo(GameObject target, Hashtable args) => Begin(target, args, false);

	/// <summary>Fades the alpha of the object's GUITexture.</summary>
	public static void FadeTo(GameObject target, Hashtable args) => Begin(target, args, true);

	static void Begin(GameObject target, Hashtable args, bool fade)
	{
		foreach (var running in target.GetComponents<iTween>())
			if (running.fade == fade)
				DestroyImmediate(running);
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.fade = fade;
	}

	float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	void Update()
	{
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed <= delay)
		{
			from = transform.position;
			fromAlpha = guiTexture ? guiTexture.color.a : 0;
		}
		elapsed += Time.deltaTime;
		float t = Math.Clamp((elapsed - delay) / Math.Max(time, 0.0001f), 0, 1);
		if (elapsed < delay)
			return;
		float k = Ease((args["easetype"] as string) ?? "", t);
		if (fade)
		{
			var c = guiTexture.color;
			c.a = fromAlpha + (Number("alpha", c.a) - fromAlpha) * k;
			guiTexture.color = c;
		}
		else
		{
			var to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
			transform.position = from + (to - from) * k;
		}
		if (t < 1)
			return;
		Destroy(this);
		if (args["onComplete"] is string method)
			((args["onCompleteTarget"] as GameObject) ?? gameObject).SendMessage(method);
	}

	static float Ease(string type, float t) =>
		type.StartsWith("easeIn") ? t * t : type.StartsWith("easeOut") ? 1 - (1 - t) * (1 - t) : t;
}
