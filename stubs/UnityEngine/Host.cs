// Stand-in for the Unity engine's player loop: the host (example/ or a test) drives the frames.
// Start before the first Update, Update, coroutines, Invoke, tweens, animations, then the
// end-of-frame destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static bool s_Loading;
		internal static List<Object> s_DestroyQueue = new List<Object>();
		internal static List<Coroutine> s_Coroutines = new List<Coroutine>();
		internal static List<(MonoBehaviour owner, string method, float time)> s_Invokes = new List<(MonoBehaviour, string, float)>();

		/// <summary>Called once a frame after the behaviours' Update (DOTween, animations).</summary>
		public static event Action<float> onFrame;

		/// <summary>Clears every object and the clock: a fresh scene.</summary>
		public static void Reset()
		{
			// The old scene's objects are gone: they compare equal to null, as after a scene load.
			foreach (GameObject g in GameObject.s_All) foreach (Object o in g.m_Components.Append<Object>(g)) o.m_Destroyed = true;
			GameObject.s_All.Clear();
			s_DestroyQueue.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			// The clock restarts at zero here, while Unity's Time.time keeps counting from the
			// start of the game across scene loads.
			Time.time = 0f;
			Time.deltaTime = 0f;
			Input.s_Tapped = null;
			Debug.s_Lines.Clear();
			onReset?.Invoke();
		}
		public static event Action onReset;

		/// <summary>While loading, objects are built without Awake/OnEnable; EndLoad runs them, as
		/// a scene load does after every field is set.</summary>
		public static void BeginLoad() { s_Loading = true; }
		public static void EndLoad()
		{
			s_Loading = false;
			foreach (GameObject g in GameObject.s_All.ToArray()) {
				if (!g.activeInHierarchy) continue;
				foreach (MonoBehaviour mb in g.m_Components.OfType<MonoBehaviour>().ToArray()) Activate(mb);
			}
		}

		internal static void Activate(MonoBehaviour mb)
		{
			if (!mb.m_Awoken) {
				mb.m_Awoken = true;
				mb.CallLifecycle("Awake");
			}
			if (mb.m_Enabled && mb.gameObject.activeInHierarchy) mb.CallLifecycle("OnEnable");
		}

		internal static void Transitions(List<GameObject> tree, bool[] before)
		{
			if (s_Loading) return;
			for (int i = 0; i < tree.Count; i++) {
				bool now = tree[i].activeInHierarchy;
				if (now == before[i]) continue;
				foreach (MonoBehaviour mb in tree[i].m_Components.OfType<MonoBehaviour>().ToArray()) {
					if (now) Activate(mb);
					else if (mb.m_Awoken && mb.m_Enabled) mb.Disabled();
				}
			}
		}

		internal static void Invoke(MethodInfo m, object target, object[] args)
		{
			try {
				m.Invoke(target, args);
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject g in GameObject.s_All.ToArray()) {
				if (!g.activeInHierarchy) continue;
				foreach (MonoBehaviour mb in g.m_Components.OfType<MonoBehaviour>().ToArray()) {
					if (mb.m_Enabled && !mb.m_Destroyed && g.activeInHierarchy) yield return mb;
				}
			}
		}

		//=============================================================================
		//	One frame
		//=============================================================================
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;

			foreach (MonoBehaviour mb in Live().Where(b => !b.m_Started).ToArray()) {
				if (!mb.m_Started && mb.isActiveAndEnabled) {
					mb.m_Started = true;
					mb.CallLifecycle("Start");
				}
			}
			foreach (MonoBehaviour mb in Live().ToArray()) {
				if (mb.m_Started && mb.isActiveAndEnabled) mb.CallLifecycle("Update");
			}
			foreach (Coroutine co in s_Coroutines.ToArray()) {
				if (!co.m_Done && s_Coroutines.Contains(co) && Time.time >= co.m_WaitUntil) StepCoroutine(co);
			}
			foreach (var inv in s_Invokes.ToArray()) {
				if (Time.time >= inv.time && s_Invokes.Remove(inv)) inv.owner.SendMessage(inv.method);
			}
			onFrame?.Invoke(deltaTime);
			Input.s_Tapped = null;
			DestroyPending();
		}

		/// <summary>Runs frames of 1/30 s for the given time.</summary>
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds * 30f - 0.001f));
			for (int i = 0; i < frames; i++) Step(1f / 30f);
		}

		internal static void StepCoroutine(Coroutine co)
		{
			while (co.m_Stack.Count > 0) {
				IEnumerator e = co.m_Stack.Peek();
				if (!e.MoveNext()) {
					co.m_Stack.Pop();
					continue;
				}
				object y = e.Current;
				if (y is WaitForSeconds w) {
					co.m_WaitUntil = Time.time + w.m_Seconds;
				} else if (y is IEnumerator inner) {
					co.m_Stack.Push(inner);
					continue;
				} else {
					// Any other yielded value, null included, resumes the coroutine on the next
					// frame's coroutine pass, whereas Unity resumes a WaitForEndOfFrame at the end
					// of the current frame.
					co.m_WaitUntil = 0f;
				}
				return;
			}
			co.m_Done = true;
			s_Coroutines.Remove(co);
		}

		static void DestroyPending()
		{
			while (s_DestroyQueue.Count > 0) {
				Object[] list = s_DestroyQueue.ToArray();
				s_DestroyQueue.Clear();
				foreach (Object o in list) {
					if (o.m_Destroyed) continue;
					GameObject go = o as GameObject;
					if (go != null) {
						go.transform.m_Parent?.m_Children.Remove(go.transform);
						go.transform.m_Parent = null;
						foreach (GameObject g in go.Tree()) DestroyOne(g);
					} else if (o is MonoBehaviour mb) {
						if (mb.m_Awoken && mb.isActiveAndEnabled) mb.Disabled();
						if (mb.m_Awoken) mb.CallLifecycle("OnDestroy");
						mb.m_Destroyed = true;
						mb.gameObject.m_Components.Remove(mb);
					} else {
						o.m_Destroyed = true;
					}
				}
			}
		}

		static void DestroyOne(GameObject g)
		{
			bool active = g.activeInHierarchy;
			foreach (MonoBehaviour mb in g.m_Components.OfType<MonoBehaviour>()) {
				if (active && mb.m_Awoken && mb.m_Enabled) mb.Disabled();
				if (mb.m_Awoken) mb.CallLifecycle("OnDestroy");
				s_Coroutines.RemoveAll(c => c.m_Owner == mb);
			}
			g.m_Destroyed = true;
			foreach (Component c in g.m_Components) c.m_Destroyed = true;
			GameObject.s_All.Remove(g);
		}

		/// <summary>The next frame's GetMouseButtonDown(0) is true and Physics.Raycast hits this object.</summary>
		public static void Tap(GameObject target)
		{
			Input.s_Tapped = target;
		}

		/// <summary>Every scene object (active or not), in creation order.</summary>
		public static IReadOnlyList<GameObject> AllObjects { get { return GameObject.s_All; } }
	}
}
