// Stand-in for the iTween tweening library: a small working replacement. ScaleTo and MoveTo move the
// axes named in the hash ("x", "y", "z") to their targets over "time" seconds, starting after
// "delay", in the engine's simulated time. The easing is linear whatever "easetype" says.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	bool scale;
	bool running;
	float start;
	Vector3 from;

	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void ScaleTo (GameObject target, Hashtable args) { Add (target, args, true); }

	public static void MoveTo (GameObject target, Hashtable args) { Add (target, args, false); }

	static void Add (GameObject target, Hashtable args, bool scale)
	{
		var tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.scale = scale;
		tween.start = Time.time + Get (args, "delay", 0);
	}

	static float Get (Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	// The start value is read when the delay is over, so tweens queued on one object run in turn.
	void Update ()
	{
		if (Time.time < start)
			return;
		if (!running) {
			from = scale ? transform.localScale : transform.position;
			running = true;
		}
		float time = Get (args, "time", 0);
		float t = time > 0 ? Math.Min (1, (Time.time - start) / time) : 1;
		var value = new Vector3 (Step ("x", from.x, t), Step ("y", from.y, t), Step ("z", from.z, t));
		if (scale)
			transform.localScale = value;
		else
			transform.position = value;
		if (t >= 1)
			Destroy (this);
	}

	float Step (string axis, float from, float t)
	{
		return from + (Get (args, axis, from) - from) * t;
	}
}
