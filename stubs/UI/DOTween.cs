// Stand-in for DOTween (DG.Tweening): each tween moves its value over the virtual clock with its
// ease and loops. One hidden runner object, kept across scenes and made on first use, advances
// every tween by Time.deltaTime in its Update; a tween whose target is destroyed is dropped.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public enum Ease
	{
		Linear,
		OutQuad,
		OutBack
	}

	public enum RotateMode
	{
		WorldAxisAdd
	}

	public abstract class Tween
	{
		internal Ease ease = Ease.OutQuad;
		internal int loops = 1;

		internal abstract bool Step(float deltaTime);
	}

	/// <summary>
	/// Moves one value of a target from the value it has when the tween starts (its first update)
	/// to the end value: apply gets the eased fraction of the time passed, 0 to 1.
	/// </summary>
	public class Tweener : Tween
	{
		private readonly UnityEngine.Object target;
		private readonly float duration;
		private readonly Action start;
		private readonly Action<float> apply;
		private bool started;
		private float elapsed;
		private int completedLoops;

		internal Tweener(UnityEngine.Object target, float duration, Action start, Action<float> apply)
		{
			this.target = target;
			this.duration = duration;
			this.start = start;
			this.apply = apply;
			TweenRunner.Add(this);
		}

		/// <summary>Advances the tween; false once it has finished or its target is gone.</summary>
		internal override bool Step(float deltaTime)
		{
			if (target == null)
				return false;
			if (!started)
			{
				started = true;
				start();
			}
			elapsed += deltaTime;
			while (elapsed >= duration)
			{
				completedLoops++;
				if ((loops >= 0 && completedLoops >= loops) || duration <= 0f)
				{
					apply(1f);
					return false;
				}
				elapsed -= duration;
			}
			apply(Evaluate(ease, elapsed / duration));
			return true;
		}

		internal static float Evaluate(Ease ease, float t)
		{
			switch (ease)
			{
				case Ease.Linear:
					return t;
				case Ease.OutBack:
					const float s = 1.70158f;
					t -= 1f;
					return t * t * ((s + 1f) * t + s) + 1f;
				default:
					return -t * (t - 2f);
			}
		}
	}

	/// <summary>The hidden object whose Update drives every tween.</summary>
	internal class TweenRunner : MonoBehaviour
	{
		private static TweenRunner instance;
		private static readonly List<Tween> tweens = new List<Tween>();

		internal static void Add(Tween tween)
		{
			if (instance == null)
			{
				tweens.Clear();
				var runner = new GameObject("[DOTween]");
				DontDestroyOnLoad(runner);
				instance = runner.AddComponent<TweenRunner>();
			}
			tweens.Add(tween);
		}

		private void Update()
		{
			foreach (Tween tween in tweens.ToArray())
			{
				if (!tween.Step(Time.deltaTime))
					tweens.Remove(tween);
			}
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			t.ease = ease;
			return t;
		}

		/// <summary>Plays the tween loops times over from its start; -1 repeats it forever.</summary>
		public static T SetLoops<T>(this T t, int loops) where T : Tween
		{
			t.loops = loops;
			return t;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOFade(this Image target, float endValue, float duration)
		{
			float from = 0f;
			return new Tweener(target, duration, () => from = target.color.a, t =>
			{
				Color color = target.color;
				color.a = from + (endValue - from) * t;
				target.color = color;
			});
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			Vector3 from = Vector3.zero;
			return new Tweener(target, duration, () => from = target.localScale, t => target.localScale = from + (endValue - from) * t);
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		/// <summary>Turns the local Euler angles by endValue (the game only asks for the Add mode).</summary>
		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
		{
			Vector3 from = Vector3.zero, to = endValue;
			return new Tweener(target, duration, () =>
			{
				from = target.localEulerAngles;
				to = from + endValue;
			}, t => target.localEulerAngles = from + (to - from) * t);
		}

		public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration)
		{
			float from = 0f;
			return new Tweener(target, duration, () => from = target.anchoredPosition.x, t =>
			{
				Vector2 position = target.anchoredPosition;
				position.x = from + (endValue - from) * t;
				target.anchoredPosition = position;
			});
		}
	}
}
