// Stand-in for DOTween (DG.Tweening): a small working replacement. Tweens move the real values over
// the engine's frame time; sequences, loops, eases, OnComplete, Kill and IsActive.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { Unset, Linear, InQuad, OutQuad, InOutQuad }
	public enum LoopType { Restart, Yoyo, Incremental }

	public delegate T DOGetter<T>();
	public delegate void DOSetter<T>(T value);
	public delegate void TweenCallback();

	public abstract class Tween
	{
		internal float m_Duration;
		internal float m_Elapsed;
		internal int m_Loops = 1;
		internal int m_LoopsDone;
		internal LoopType m_LoopType = LoopType.Restart;
		internal Ease m_Ease = Ease.OutQuad;
		internal bool m_Active = true;
		internal bool m_Nested;
		internal bool m_Started;
		internal TweenCallback m_OnComplete;

		internal float Eased(float t)
		{
			switch (m_Ease) {
				case Ease.Linear: return t;
				case Ease.InQuad: return t * t;
				case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
				default: return 1 - (1 - t) * (1 - t);
			}
		}

		/// <summary>Sets the tween at the given time within one loop.</summary>
		internal abstract void Goto(float time, bool backwards);
		internal virtual void Begin() { }

		/// <summary>Advances; returns true once every loop is done.</summary>
		internal bool Advance(float dt)
		{
			if (!m_Started) { m_Started = true; Begin(); }
			m_Elapsed += dt;
			while (true) {
				bool back = m_LoopType == LoopType.Yoyo && m_LoopsDone % 2 == 1;
				if (m_Elapsed < m_Duration) {
					Goto(m_Elapsed, back);
					return false;
				}
				Goto(m_Duration, back);
				m_LoopsDone++;
				if (m_Loops >= 0 && m_LoopsDone >= m_Loops) {
					m_Active = false;
					m_OnComplete?.Invoke();
					return true;
				}
				m_Elapsed -= m_Duration;
				if (m_Duration <= 0f) return false;
				if (m_LoopType == LoopType.Restart) Restarted();
			}
		}
		internal virtual void Restarted() { }

		internal bool Dead()
		{
			return !m_Active;
		}
	}

	public class Tweener : Tween
	{
		internal Action<float> m_Apply;
		internal Action m_Capture;

		internal override void Begin() { m_Capture?.Invoke(); }
		internal override void Goto(float time, bool backwards)
		{
			float t = m_Duration <= 0f ? 1f : time / m_Duration;
			if (backwards) t = 1f - t;
			m_Apply(Eased(t));
		}
	}

	public class Sequence : Tween
	{
		List<(float start, Tween tween)> m_Items = new List<(float, Tween)>();
		float m_LastStart;

		public Sequence() { m_Ease = Ease.Linear; }

		void Add(float start, Tween t)
		{
			DOTween.s_Tweens.Remove(t);
			t.m_Nested = true;
			m_Items.Add((start, t));
			m_Duration = Math.Max(m_Duration, start + t.m_Duration * Math.Max(1, t.m_Loops));
		}

		public Sequence Append(Tween t) { m_LastStart = m_Duration; Add(m_Duration, t); return this; }
		public Sequence Join(Tween t) { Add(m_LastStart, t); return this; }
		public Sequence AppendInterval(float interval) { m_Duration += interval; return this; }

		internal override void Restarted()
		{
			foreach (var it in m_Items) {
				it.tween.m_Elapsed = 0f;
				it.tween.m_LoopsDone = 0;
				it.tween.m_Active = true;
				it.tween.m_Started = false;
			}
		}

		internal override void Goto(float time, bool backwards)
		{
			foreach (var it in m_Items) {
				if (!it.tween.m_Active || time < it.start) continue;
				float local = time - it.start;
				it.tween.Advance(local - it.tween.m_Elapsed - it.tween.m_LoopsDone * it.tween.m_Duration);
			}
		}
	}

	public static class DOTween
	{
		internal static List<Tween> s_Tweens = new List<Tween>();

		static DOTween()
		{
			Host.onFrame += Update;
			Host.onReset += () => s_Tweens.Clear();
		}

		internal static T Add<T>(T t) where T : Tween
		{
			s_Tweens.Add(t);
			return t;
		}

		static void Update(float dt)
		{
			foreach (Tween t in s_Tweens.ToArray()) {
				if (!t.m_Active || t.m_Nested) { s_Tweens.Remove(t); continue; }
				if (t.Advance(dt)) s_Tweens.Remove(t);
			}
		}

		public static Sequence Sequence() { return Add(new Sequence()); }

		public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
		{
			Color start = default(Color);
			Tweener t = new Tweener { m_Duration = duration };
			t.m_Capture = () => start = getter();
			t.m_Apply = f => setter(Color.Lerp(start, endValue, f));
			return Add(t);
		}

		public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			float start = 0f;
			Tweener t = new Tweener { m_Duration = duration };
			t.m_Capture = () => start = getter();
			t.m_Apply = f => setter(start + (endValue - start) * f);
			return Add(t);
		}

	}

	public static class TweenSettingsExtensions
	{
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.m_OnComplete = action; return t; }
		public static T SetLoops<T>(this T t, int loops) where T : Tween { t.m_Loops = loops; return t; }
		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.m_Loops = loops; t.m_LoopType = loopType; return t; }
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.m_Ease = ease; return t; }
	}

	public static class TweenExtensions
	{
		public static void Kill(this Tween t, bool complete = false)
		{
			if (t == null || !t.m_Active) return;
			if (complete) t.Goto(t.m_Duration, false);
			t.m_Active = false;
			if (complete) t.m_OnComplete?.Invoke();
		}
		public static bool IsActive(this Tween t) { return t != null && t.m_Active; }
	}

	public static class ShortcutExtensions
	{
		static Tweener Vec(Transform tr, float duration, Func<Vector3> get, Action<Vector3> set, Func<Vector3, float, Vector3> at)
		{
			Vector3 start = Vector3.zero;
			Tweener t = new Tweener { m_Duration = duration };
			t.m_Capture = () => start = get();
			t.m_Apply = f => { if (tr != null) set(at(start, f)); };
			return DOTween.Add(t);
		}

		/// <summary>
		/// snapping is ignored here and in DOLocalMoveX; in DOTween, true rounds the tweened values
		/// to whole numbers.
		/// </summary>
		public static Tweener DOLocalMove(this Transform tr, Vector3 endValue, float duration, bool snapping = false)
		{
			return Vec(tr, duration, () => tr.localPosition, v => tr.localPosition = v, (s, f) => Vector3.LerpUnclamped(s, endValue, f));
		}

		public static Tweener DOLocalMoveX(this Transform tr, float endValue, float duration, bool snapping = false)
		{
			return Vec(tr, duration, () => tr.localPosition, v => tr.localPosition = v, (s, f) => new Vector3(s.x + (endValue - s.x) * f, tr.localPosition.y, tr.localPosition.z));
		}

		public static Tweener DOScale(this Transform tr, Vector3 endValue, float duration)
		{
			return Vec(tr, duration, () => tr.localScale, v => tr.localScale = v, (s, f) => Vector3.LerpUnclamped(s, endValue, f));
		}

		/// <summary>Rotates through the euler angles (the shortest way for each axis), as DOTween's default mode.</summary>
		public static Tweener DOLocalRotate(this Transform tr, Vector3 endValue, float duration)
		{
			return Vec(tr, duration, () => tr.localEulerAngles, v => tr.localRotation = Quaternion.Euler(v),
				(s, f) => new Vector3(Mathf.LerpAngle(s.x, endValue.x, f), Mathf.LerpAngle(s.y, endValue.y, f), Mathf.LerpAngle(s.z, endValue.z, f)));
		}

		/// <summary>Punches the scale out and back: it ends at the scale it started from.</summary>
		public static Tweener DOPunchScale(this Transform tr, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
		{
			// vibrato and elasticity are ignored: the scale makes one sine swell, damped by (1 -
			// f), and ends at the start scale. In DOTween, vibrato sets how many times the scale
			// shakes and elasticity how far it swings back past the start.
			return Vec(tr, duration, () => tr.localScale, v => tr.localScale = v,
				(s, f) => s + punch * (float)Math.Sin(Math.PI * f) * (1f - f));
		}
	}
}
