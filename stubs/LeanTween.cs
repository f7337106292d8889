// Stand-in for the LeanTween tweening library: moveX and moveY of a RectTransform's
// anchoredPosition3D, with a delay and a spring ease, advanced by the engine's frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeSpring }

public class LTDescr
{
	internal RectTransform target;
	internal bool onY;
	internal float to, time, delay, elapsed, from;
	internal bool running;
	internal LeanTweenType ease;

	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	public LTDescr setEase(LeanTweenType ease)
	{
		this.ease = ease;
		return this;
	}

	// Moves the target one frame on; false once it stands on the end value.
	internal bool Advance(float deltaTime)
	{
		elapsed += deltaTime;
		if (elapsed < delay)
			return true;
		Vector3 p = target.anchoredPosition3D;
		if (!running)
		{
			from = onY ? p.y : p.x;
			running = true;
		}
		float t = Math.Min(1, time > 0 ? (elapsed - delay) / time : 1);
		// The spring overshoots the end value a little and settles on it exactly at t = 1.
		float u = t - 1;
		float eased = ease == LeanTweenType.easeSpring ? 1 + 2.7f * u * u * u + 1.7f * u * u : t;
		float value = from + (to - from) * eased;
		target.anchoredPosition3D = onY ? new Vector3(p.x, value, p.z) : new Vector3(value, p.y, p.z);
		return t < 1;
	}
}

public static class LeanTween
{
	internal static readonly List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr moveX(RectTransform rectTrans, float to, float time)
	{
		return Add(new LTDescr { target = rectTrans, to = to, time = time });
	}

	public static LTDescr moveY(RectTransform rectTrans, float to, float time)
	{
		return Add(new LTDescr { target = rectTrans, onY = true, to = to, time = time });
	}

	static LTDescr Add(LTDescr tween)
	{
		tweens.Add(tween);
		return tween;
	}

	internal static void Advance(float deltaTime)
	{
		tweens.RemoveAll(t => !t.Advance(deltaTime));
	}
}
