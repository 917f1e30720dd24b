// Stand-in for the Unity engine (UnityEngine.Object, GameObject, Component, MonoBehaviour):
// a plain object model that runs the game's scripts the way Unity runs them, without rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_Destroyed;
		string m_Name = "";

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : (o == null && IsNull(this)); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Cloner.Clone(original);
		}

		public static void Destroy(Object obj)
		{
			if (!IsNull(obj)) Host.s_DestroyQueue.Add(obj);
		}

		public static Object FindObjectOfType(Type type)
		{
			// Only components are checked, so asking for typeof(GameObject) gives null in this
			// stub, while Unity returns an active GameObject for that type.
			foreach (GameObject go in GameObject.s_All.ToArray()) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.m_Components) {
					if (type.IsInstanceOfType(c)) return c;
				}
			}
			return null;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		/// <summary>Every active object of that type (GameObject or component).</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> list = new List<T>();
			foreach (GameObject go in GameObject.s_All.ToArray()) {
				if (!go.activeInHierarchy) continue;
				if (go is T g) list.Add(g);
				foreach (Component c in go.m_Components) if (c is T t) list.Add(t);
			}
			return list.ToArray();
		}

		public override string ToString() { return name; }
	}

	//=============================================================================
	//	Component / Behaviour / MonoBehaviour
	//=============================================================================
	public class Component : Object
	{
		internal GameObject m_GameObject;
		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject.transform; } }
		public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
		public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }
		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
		public bool CompareTag(string t) { return m_GameObject.CompareTag(t); }
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;
		public bool enabled {
			get { return m_Enabled; }
			set {
				if (m_Enabled == value) return;
				m_Enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && gameObject.activeInHierarchy && mb.m_Awoken) {
					// Turning enabled off goes through Disabled, which also drops this behaviour's
					// coroutines and pending Invoke calls; in Unity, disabling a MonoBehaviour
					// leaves its coroutines and invokes running, and they stop only when the
					// GameObject is deactivated or the behaviour destroyed.
					if (value) mb.CallLifecycle("OnEnable"); else mb.Disabled();
				}
			}
		}
		public bool isActiveAndEnabled { get { return m_Enabled && gameObject.activeInHierarchy; } }
	}

	public class Coroutine
	{
		internal MonoBehaviour m_Owner;
		internal string m_Name;
		internal Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal float m_WaitUntil;
		internal bool m_Done;
	}

	public class WaitForSeconds
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public class SerializeField : Attribute { }
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken;
		internal bool m_Started;

		static Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

		internal static MethodInfo FindMethod(Type type, string name)
		{
			MethodInfo m;
			if (s_Methods.TryGetValue((type, name), out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (mi.Name == name && mi.GetParameters().Length <= 1) { m = mi; break; }
				}
				if (m != null) break;
			}
			s_Methods[(type, name)] = m;
			return m;
		}

		internal bool CallLifecycle(string name)
		{
			MethodInfo m = FindMethod(GetType(), name);
			if (m == null || m.GetParameters().Length != 0) return false;
			Host.Invoke(m, this, null);
			return true;
		}

		internal void Disabled()
		{
			CallLifecycle("OnDisable");
			Host.s_Coroutines.RemoveAll(c => c.m_Owner == this);
			Host.s_Invokes.RemoveAll(i => i.owner == this);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine { m_Owner = this };
			co.m_Stack.Push(routine);
			Host.s_Coroutines.Add(co);
			Host.StepCoroutine(co);
			return co;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = FindMethod(GetType(), methodName);
			Coroutine co = StartCoroutine((IEnumerator)m.Invoke(this, null));
			co.m_Name = methodName;
			return co;
		}

		public void StopCoroutine(string methodName) { Host.s_Coroutines.RemoveAll(c => c.m_Owner == this && c.m_Name == methodName); }
		public void StopCoroutine(Coroutine co) { if (co != null) { co.m_Done = true; Host.s_Coroutines.Remove(co); } }
		public void StopAllCoroutines() { Host.s_Coroutines.RemoveAll(c => c.m_Owner == this); }

		public void Invoke(string methodName, float time)
		{
			Host.s_Invokes.Add((this, methodName, Time.time + time));
		}

		public static void print(object message) { Debug.Log(message); }
	}
}
