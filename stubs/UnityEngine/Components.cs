// Stand-in for the Unity engine's built-in components and assets: Camera, colliders, renderers,
// materials, textures, sprites, audio and Animation. They keep the values the scripts set; there
// is no rendering, and an Animation clip "plays" for a fixed short time.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public static Camera main {
			get {
				GameObject g = GameObject.FindWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}
		public Ray ScreenPointToRay(Vector3 pos) { return new Ray(transform.position, transform.forward); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
		public void SetColor(string name, Color value) { m_Colors[name] = value; if (name == "_Color") color = value; }
		public Color GetColor(string name) { Color c; return m_Colors.TryGetValue(name, out c) ? c : color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material m_Material;
		/// <summary>As in Unity, reading material gives this renderer its own copy.</summary>
		public Material material {
			get {
				if (m_Material == null) m_Material = new Material();
				return m_Material;
			}
			set { m_Material = value; }
		}
		public Rendering.ShadowCastingMode shadowCastingMode = Rendering.ShadowCastingMode.On;
	}
	public class MeshRenderer : Renderer { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		bool m_Playing;
		public bool isPlaying { get { return m_Playing; } }
		public void Play() { m_Playing = true; }
		public void Stop() { m_Playing = false; }
	}

	public class Animation : Behaviour
	{
		/// <summary>How long every clip plays (there is no animation data).</summary>
		public static float clipLength = 1f;
		string m_Clip;
		float m_EndTime;

		public void Play(string clip) { m_Clip = clip; m_EndTime = Time.time + clipLength; }
		public void CrossFade(string clip) { Play(clip); }
		public bool IsPlaying(string clip) { return m_Clip == clip && Time.time < m_EndTime; }
		public bool isPlaying { get { return m_Clip != null && Time.time < m_EndTime; } }
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		Dictionary<string, float> m_Values = new Dictionary<string, float>();
		public bool SetFloat(string name, float value) { m_Values[name] = value; return true; }
		public bool GetFloat(string name, out float value) { return m_Values.TryGetValue(name, out value); }
		public bool ClearFloat(string name) { return m_Values.Remove(name); }
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }

	public class BaseEventData { }

	public static class ExecuteEvents
	{
		public delegate void EventFunction<T>(T handler, BaseEventData eventData);

		/// <summary>Calls the function on every active, enabled component of target that implements T.</summary>
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
		{
			bool any = false;
			if (target == null || !target.activeInHierarchy) return false;
			foreach (T h in target.GetComponents<T>()) {
				if (h is Behaviour b && !b.enabled) continue;
				functor(h, eventData);
				any = true;
			}
			return any;
		}
	}
}
