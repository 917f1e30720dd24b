using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game through the scene builder with a fresh prefs file.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string m_Prefs = Path.Combine(Path.GetTempPath(), "snowglobe-test-" + Guid.NewGuid().ToString("N") + ".prefs");
	protected Scene m_Scene;

	protected Scene Launch(bool debug = false, SystemLanguage language = SystemLanguage.English, int width = 750, int height = 1334)
	{
		m_Scene = Scene.Start(new Scene.Options { prefsPath = m_Prefs, debugBuild = debug, language = language, width = width, height = height });
		return m_Scene;
	}

	/// <summary>Quits (prefs saved) and launches again on the same prefs file.</summary>
	protected Scene Relaunch(bool debug = false)
	{
		m_Scene.Quit();
		return Launch(debug);
	}

	/// <summary>New game from the title, first time: straight to screen 100.</summary>
	protected Scene NewGame(bool debug = false)
	{
		Launch(debug);
		m_Scene.Tap("StartButton", "OnStartButton");
		m_Scene.Wait(0.5f);
		return m_Scene;
	}

	/// <summary>A saved game (the game's own keys and format) with these events on and these items
	/// held, one a slot; launched and continued.</summary>
	protected Scene Continue(int[] events, params int[] items)
	{
		PlayerPrefs.path = m_Prefs;
		char[] ev = new string('0', 50).ToCharArray(), it = new string('0', 20).ToCharArray();
		foreach (int e in events) ev[e] = '1';
		for (int i = 0; i < items.Length; i++) {
			it[items[i]] = '1';
			PlayerPrefs.SetInt("Item" + (i + 1), items[i]);
		}
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_ARI);
		PlayerPrefs.SetString(Const.PlayerPrefsKey.EventInfo, new string(ev));
		PlayerPrefs.SetString(Const.PlayerPrefsKey.ItemInfo, new string(it));
		PlayerPrefs.Save();
		Launch();
		m_Scene.Tap("LoadGameButton", "OnLoadGameButton");
		m_Scene.Wait(0.5f);
		return m_Scene;
	}

	public void Dispose()
	{
		File.Delete(m_Prefs);
	}
}
