// Stand-in for PathologicalGames PoolManager: named pools of prefabs; Spawn re-uses a despawned
// copy or instantiates one, places and activates it; Despawn deactivates it.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
		static PoolManager() { Host.onReset += () => Pools.Clear(); }
	}

	public class SpawnPoolsDict : Dictionary<string, SpawnPool>
	{
		/// <summary>Host: makes a pool of that name.</summary>
		public SpawnPool Create(string poolName)
		{
			SpawnPool pool = new SpawnPool();
			this[poolName] = pool;
			return pool;
		}
	}

	public class SpawnPool
	{
		public readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();
		readonly List<(Transform prefab, Transform copy)> m_Copies = new List<(Transform, Transform)>();

		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			Transform t = null;
			foreach (var c in m_Copies) {
				if (c.prefab == prefab && c.copy != null && !c.copy.gameObject.activeSelf) { t = c.copy; break; }
			}
			if (t == null) {
				t = Object.Instantiate(prefab.gameObject).transform;
				t.gameObject.SetActive(false);
				m_Copies.Add((prefab, t));
			}
			t.position = pos;
			t.rotation = rot;
			t.gameObject.SetActive(true);
			return t;
		}

		public Transform Spawn(Transform prefab) { return Spawn(prefab, prefab.position, prefab.rotation); }

		public void Despawn(Transform instance) { instance.gameObject.SetActive(false); }

		/// <summary>The spawned copies that are out (active).</summary>
		public List<Transform> Spawned()
		{
			List<Transform> l = new List<Transform>();
			foreach (var c in m_Copies) if (c.copy != null && c.copy.gameObject.activeSelf) l.Add(c.copy);
			return l;
		}
	}
}
