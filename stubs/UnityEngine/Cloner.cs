// Stand-in for the Unity engine's Object.Instantiate: a deep copy of a GameObject with its
// children and components; references inside the copied tree point at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	static class Cloner
	{
		internal static Object Clone(Object original)
		{
			GameObject root = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			bool loading = Host.s_Loading;
			Host.s_Loading = true;
			GameObject copy = CopyTree(root, null, map);
			foreach (var pair in map.ToArray()) {
				if (pair.Key is Component src && !(src is Transform)) CopyFields(src, (Component)pair.Value, map);
			}
			Host.s_Loading = loading;
			copy.name = root.name + "(Clone)";
			if (!loading) Host.Transitions(copy.Tree(), copy.Tree().Select(g => false).ToArray());
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(src.name, src.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			g.tag = src.tag;
			g.m_ActiveSelf = src.m_ActiveSelf;
			map[src] = g;
			map[src.transform] = g.transform;
			Transform t = g.transform;
			t.m_LocalPosition = src.transform.m_LocalPosition;
			t.m_LocalRotation = src.transform.m_LocalRotation;
			t.m_LocalScale = src.transform.m_LocalScale;
			if (t is RectTransform rt) rt.sizeDelta = ((RectTransform)src.transform).sizeDelta;
			if (parent != null) {
				t.m_Parent = parent;
				parent.m_Children.Add(t);
			}
			foreach (Component c in src.m_Components) {
				if (c is Transform) continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.m_GameObject = g;
				if (c is Behaviour b) ((Behaviour)nc).m_Enabled = b.m_Enabled;
				g.m_Components.Add(nc);
				map[c] = nc;
			}
			foreach (Transform child in src.transform.m_Children) CopyTree(child.gameObject, t, map);
			return g;
		}

		static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
		{
			for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				// Every instance field is copied through Remap, including private and
				// non-serialized ones. Unity's Instantiate copies only serialized fields and
				// leaves the others at their initial values.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
			}
		}

		static object Remap(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			object m;
			if (map.TryGetValue(v, out m)) return m;
			if (v is Array a) {
				Array na = (Array)a.Clone();
				for (int i = 0; i < na.Length; i++) na.SetValue(Remap(a.GetValue(i), map), i);
				return na;
			}
			if (v is IList list && v.GetType().IsGenericType && !(v is Delegate)) {
				IList nl = (IList)Activator.CreateInstance(v.GetType());
				foreach (object o in list) nl.Add(Remap(o, map));
				return nl;
			}
			return v;
		}
	}
}
