/*
 * Lazy per-type singleton: Instance finds the first live T in the scene, caches it and runs its
 * Init once through InitIfNeeded. Awake, sealed here, logs an error for any extra copy.
 */
using DG.Tweening;
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviourWithInit where T : MonoBehaviourWithInit
{
	private static T _instance;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = (T)FindObjectOfType(typeof(T));

				if (_instance == null)
				{
					Debug.LogError(typeof(T) + " is nothing");
				}
				else
				{
					_instance.InitIfNeeded();
				}
			}

			return _instance;
		}
	}

	protected sealed override void Awake()
	{
		if (this == Instance)
		{
			return;
		}
		else
		{
			Debug.LogError(typeof(T) + " is duplicated");
		}
	}
}

public class MonoBehaviourWithInit : MonoBehaviour
{
	private bool _isInitialized;

	public void InitIfNeeded()
	{
		// Guards Init so that repeated calls run it only once.
		if (_isInitialized)
		{
			return;
		}

		Init();
		_isInitialized = true;
	}

	protected virtual void Init()
	{
	}

	protected virtual void Awake()
	{
	}
}
