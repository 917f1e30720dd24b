// The host's part: floor-1 puzzle screens 400, 411-414, 423-425, the sundial 510-512/523, 520-528,
// 541, 550, 561. What only the editor held: where each screen button leads, the back target of a
// screen that its own back screen would show again, the 541 code, the buttons a panel does not
// offer because they open only from inside another screen.
using UnityEngine;

public partial class Scene
{
	partial void ConfigureFloor1b(int no, GameObject screen)
	{
		ScreenController sc = screen.GetComponent<ScreenController>();
		switch (no) {
		// Reached only through the puzzle before them (door, toolbox, sundial, shelves).
		case 410: Drop(screen, 412, 413, 414, 415); break;
		case 420: Drop(screen, 424); break;
		case 510: Drop(screen, 511, 512); break;
		case 520: Drop(screen, 523, 524, 527, 528); break;
		// Screen buttons shown once the puzzle is solved or the lid/doors are open.
		case 412: Lead(screen.GetComponent<Screen412>().m_ScreenButtonObj, 413); break;
		case 413: Lead(screen.GetComponent<Screen413>().m_ScreenButton, 414); break;
		case 424:
			Lead(screen.GetComponent<Screen424>().m_ScreenButtonObj, 423);
			Add<ShikakeZukei>(screen.GetComponent<Screen424>().m_ButtonObj);
			break;
		case 511:
			Lead(screen.GetComponent<Screen511>().m_ScreenButtonObj, 512);
			Add<ShikakeDial>(screen.GetComponent<Screen511>().m_TurnButtonObj);
			sc.m_BackNo = 500;
			break;
		case 512: sc.m_BackNo = 500; break;
		case 522: Lead(screen.GetComponent<Screen522>().m_ScreenButtonObj, 523); break;
		case 524:
			Lead(screen.GetComponent<Screen524>().m_ScreenButtonObj, 523);
			Add<ShikakeMoji>(screen.GetComponent<Screen524>().m_ButtonObj);
			break;
		case 526: Lead(screen.GetComponent<Screen526>().m_ScreenButtonObj, 527); break;
		case 528:
			Lead(screen.GetComponent<Screen528>().m_ScreenButton, 527);
			for (int i = 1; i <= 10; i++) Ensure(room.transform, "hako_can_futaGRP/hako_can_button" + i);
			break;
		case 541:
			Screen541 s541 = screen.GetComponent<Screen541>();
			s541.m_SeikaiAngo = 507;	// the code on the back of the photo (art)
			s541.m_UnlockEventNo = Const.Event.SHIKAKE5;
			Add<ShikakeSuji>(screen);
			sc.m_BackNo = 500;
			break;
		case 561:
			Lead(screen.GetComponent<Screen561>().m_ScreenButton, 560);
			sc.m_BackNo = 500;
			break;
		}
	}

	static void Lead(GameObject button, int screenNo) { Add<ScreenButton>(button).m_ScreenNo = screenNo; }

	static void Drop(GameObject screen, params int[] nos)
	{
		foreach (int n in nos) Object.Destroy(screen.transform.Find("ScreenButton" + n).gameObject);
	}
}
