/*
 * Feeds each line of the walkthrough script as a command to a freshly launched scene, then checks
 * the game reached the clear screen without error logs.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>The whole game from a new game to the escape, as example/walkthrough.txt plays it.</summary>
public class WalkthroughTests : GameTest
{
	[Fact]
	public void WalkthroughEscapesFromANewGameWithoutErrors()
	{
		// Climbs parent directories from the build output until one holds the example folder, so
		// the script is found wherever the tests run.
		DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
		while (!Directory.Exists(Path.Combine(dir.FullName, "example"))) dir = dir.Parent;
		Scene s = Launch();
		foreach (string line in File.ReadAllLines(Path.Combine(dir.FullName, "example", "walkthrough.txt"))) s.Command(line);
		Assert.True(s.ui.m_ClearObj.activeSelf);
		Assert.Equal(415, ApplicationController.nowScreenNo);
		// The fragment "xception" matches both "Exception" and "exception".
		Assert.DoesNotContain(UnityEngine.Debug.Lines, l => l.Contains("has no receiver") || l.Contains("xception"));
	}
}
