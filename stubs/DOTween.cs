// Small replacement for DOTween: steady tweens of local y, stepped by Frame.Play.
using UnityEngine;

namespace DG.Tweening;

public class Tweener(Transform target, float to, float duration)
{
	internal static List<Tweener> all = new();
	float from = target.localPosition.y, at;
	int way = 1;
	internal void Step()
	{
		at = Math.Clamp(at + way * Time.deltaTime, 0, duration);
		target.localPosition = target.localPosition with { y = from + (to - from) * at / duration };
	}
	public Tweener Pause()
	{
		way = 0;
		return this;
	}
	public void PlayForward() => way = 1;
	public void PlayBackwards() => way = -1;
	/// <summary>
	/// autoKill is ignored here; DOTween kills a completed tween when it is true.
	/// </summary>
	public Tweener SetAutoKill(bool autoKill) => this;
}

public static class TweenExtensions
{
	public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping)
	{
		Tweener.all.Add(new(target, endValue, duration));
		return Tweener.all[^1];
	}
}
