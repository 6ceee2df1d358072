// Stand-in of the iTween tweening library, which no registry serves: a small working replacement
// with only what the scripts call. Each tween is a component on its target that, after "delay",
// moves the transform's x and/or y, fades the GUITexture's alpha or scales the transform from
// where they are to the hash's values over "time" (1 s when not given). Eases are taken but the
// curve is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeInBack,
		easeOutSine,
		easeOutBounce
	}

	private string kind;
	private Hashtable args;
	private float delay;
	private float time;
	private float elapsed;
	private bool begun;
	private Vector3 from;
	private float fromAlpha;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, "fade", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	private static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number("delay", args, 0);
		tween.time = Number("time", args, 1);
	}

	// Numbers come as float, double or int.
	private static float Number(string key, Hashtable args, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	// An axis that the hash leaves out keeps its value.
	private float Towards(string key, float start, float now, float progress)
	{
		return args.ContainsKey(key) ? start + (Number(key, args, 0) - start) * progress : now;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
		{
			return;
		}
		if (!begun)
		{
			begun = true;
			from = kind == "scale" ? transform.localScale : transform.position;
			fromAlpha = kind == "fade" ? guiTexture.color.a : 0;
		}
		float progress = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		if (kind == "move")
		{
			Vector3 p = transform.position;
			transform.position = new Vector3(Towards("x", from.x, p.x, progress), Towards("y", from.y, p.y, progress), p.z);
		}
		else if (kind == "scale")
		{
			Vector3 s = transform.localScale;
			transform.localScale = new Vector3(Towards("x", from.x, s.x, progress), Towards("y", from.y, s.y, progress), s.z);
		}
		else
		{
			Color c = guiTexture.color;
			c.a = Towards("alpha", fromAlpha, c.a, progress);
			guiTexture.color = c;
		}
		if (progress >= 1)
		{
			enabled = false;
		}
	}
}
