// The host's typed commands: tap (a UI button's click), touch (a tap on a 3D object), wait, show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public partial class Scene
{
	/// <summary>
	/// Count of Debug.Lines entries already printed by Show, so each show prints only the log lines
	/// added since the previous one.
	/// </summary>
	int m_LogShown;

	/// <summary>The first active object with that name (a "(Clone)" suffix may be left off) or tag.</summary>
	public static GameObject Find(string name)
	{
		// A name match wins over a tag match, and the "(Clone)" form lets an instantiated copy be
		// found by its prefab's name. Inactive objects are never returned, and when several match,
		// Host.AllObjects order decides. Null when nothing matches.
		return Host.AllObjects.FirstOrDefault(g => g.activeInHierarchy && (g.name == name || g.name == name + "(Clone)"))
			?? Host.AllObjects.FirstOrDefault(g => g.activeInHierarchy && g.tag == name);
	}

	/// <summary>A UI tap: SendMessage to the object, as the button's click would; then one frame.</summary>
	public void Tap(string name, string method, object arg = null)
	{
		GameObject g = Find(name);
		// The exception reaches Program's read loop, which prints it as "error: ..." and keeps
		// reading.
		if (g == null) throw new ArgumentException("no active object " + name);
		// With no number given, the method is sent with no argument, so the receiver needs a
		// parameterless form.
		if (arg != null) g.SendMessage(method, arg); else g.SendMessage(method);
		// One 1/30 s frame lets the scripts' updates react to the message before the next command.
		Host.Step(1f / 30f);
	}

	/// <summary>A tap on a 3D object: one frame of GetMouseButtonDown(0) with the ray hitting it.</summary>
	public void Touch(string name)
	{
		GameObject g = Find(name);
		if (g == null) throw new ArgumentException("no active object " + name);
		Host.Tap(g);
		// The tap set up by Host.Tap is read in this frame.
		Host.Step(1f / 30f);
	}

	/// <summary>
	/// Advances game time by that many seconds, as Host.Run steps it.
	/// </summary>
	public void Wait(float seconds) { Host.Run(seconds); }

	/// <summary>Runs one command line; false on quit.</summary>
	public bool Command(string line)
	{
		// Repeated spaces or tabs give no empty words, so "tap  A   B" is three words.
		string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		// A blank line does nothing and keeps the loop going.
		if (w.Length == 0) return true;
		switch (w[0]) {
			// A missing word throws IndexOutOfRangeException, printed by the caller. "tap X M"
			// sends no argument; "tap X M 2" sends int 2.
			case "tap": Tap(w[1], w[2], w.Length > 3 ? Number(w[3]) : null); break;
			case "touch": Touch(w[1]); break;
			// The invariant culture reads "0.5" as half a second whatever the machine's locale.
			case "wait": Wait(float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture)); break;
			case "show": Console.Write(Show()); break;
			case "quit": return false;
			// Any unknown word prints the usage line; the session goes on.
			default: Console.WriteLine("commands: tap OBJECT METHOD [NUMBER] | touch OBJECT | wait SECONDS | show | quit"); break;
		}
		return true;
	}

	/// <summary>A tap's value: an int, else a decimal number (invariant culture) as a float.</summary>
	static object Number(string s)
	{
		int i;
		// "3" becomes int 3 and "2.5" becomes 2.5f; text that is neither throws FormatException
		// from float.Parse.
		if (int.TryParse(s, out i)) return i;
		return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
	}

	public void Quit()
	{
		// Sent before PlayerPrefs.Save, so anything written to the prefs on quit is saved too.
		app.gameObject.SendMessage("OnApplicationQuit");
		PlayerPrefs.Save();
	}

	//=============================================================================
	//	show
	//=============================================================================
	public string Show()
	{
		StringBuilder sb = new StringBuilder();
		// The first active of title, game, hint and clear, in that order, names the screen; "-" if
		// none is active.
		string shown = ui.m_TitleUIObj.activeSelf ? "title" : ui.m_GameObj.activeSelf ? "game" : ui.m_HintObj.activeSelf ? "hint" : ui.m_ClearObj.activeSelf ? "clear" : "-";
		sb.AppendLine("screen " + ApplicationController.nowScreenNo + "  floor " + ApplicationController.floor + "  shown " + shown
			+ "  camera " + Camera.main.transform.localPosition + " fov " + Camera.main.fieldOfView);
		List<string> boards = new List<string>();
		foreach (Transform t in ui.canvasParent) if (t.gameObject.activeSelf) boards.Add(t.name);
		foreach (Transform t in ui.itemCanvasParent) if (t.gameObject.activeSelf) boards.Add(t.name);
		foreach (Transform t in panelWall.m_PanelWallCanvasParent) if (t.gameObject.activeSelf) boards.Add("panel " + t.name);
		sb.AppendLine("open: " + string.Join(", ", boards));
		// A lock image with no sprite prints an empty name.
		sb.AppendLine("lock image: " + (ui.m_LockImageObj.activeInHierarchy ? ui.m_LockImageObj.GetComponent<Image>().sprite?.name : "hidden"));
		sb.AppendLine("move buttons: " + string.Join(" ", new[] { panelWall.m_LeftButtonObj, panelWall.m_RightButtonObj, panelWall.m_BackButtonObj, panelWall.m_UpDownButtonObj }
			.Where(b => b.activeInHierarchy).Select(b => b.name)));
		// A slot holding 99 is empty and prints "-"; any other slot prints its item number and
		// that item's itemInfo entry.
		sb.AppendLine("item slots: " + string.Join(" ", ApplicationController.itemTBL.Select(i => i == 99 ? "-" : i + ":" + ApplicationController.itemInfo[i])));
		sb.AppendLine("events on: " + string.Join(" ", Enumerable.Range(0, ApplicationController.eventInfo.Length).Where(i => ApplicationController.eventInfo[i] == Const.EventInfo.ON)));
		sb.AppendLine("snow " + ApplicationController.snow + "  snow effects " + effects.Spawned().Count(t => t.CompareTag("EFFSnow"))
			+ "  fire " + effects.Spawned().Count(t => t.CompareTag("EFFFire")) + "  banner " + (ADGUnitySDK.bannerShown ? "on" : "off"));
		sb.AppendLine("texts: " + string.Join(" | ", UnityEngine.Object.FindObjectsOfType<AutoLocalization.LocalizedText>().Select(t => t.GetComponent<Text>().text)));
		if (Debug.isDebugBuild)
			sb.AppendLine("debug: fps " + app.m_DebugFPSText.text + "  screen " + app.m_DebugScreenText.text
				+ "  button areas " + (ApplicationController.m_OnDispButtonArea ? "on" : "off"));
		IReadOnlyList<string> lines = Debug.Lines;
		for (int i = Math.Max(m_LogShown, lines.Count - 10); i < lines.Count; i++) sb.AppendLine("log: " + lines[i]);
		m_LogShown = lines.Count;
		return sb.ToString();
	}
}
