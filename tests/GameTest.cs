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

	public void Dispose()
	{
		File.Delete(m_Prefs);
	}
}
