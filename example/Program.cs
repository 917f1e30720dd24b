// The start: builds the scene, launches to the title, then reads typed commands from standard
// input, one a line (see README). Options: --prefs FILE, --debug, --no-ads, --lang LANGUAGE,
// --screen WxH.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Scene.Options o = new Scene.Options { prefsPath = "snowglobe.prefs" };
		for (int i = 0; i < args.Length; i++) {
			switch (args[i]) {
				case "--prefs": o.prefsPath = args[++i]; break;
				case "--debug": o.debugBuild = true; break;
				case "--no-ads": GoogleMobileAds.Api.AdStandIn.failLoads = true; break;
				case "--lang": o.language = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), args[++i], true); break;
				case "--screen":
					string[] wh = args[++i].Split('x');
					o.width = int.Parse(wh[0]);
					o.height = int.Parse(wh[1]);
					break;
			}
		}
		Scene scene = Scene.Start(o);
		Console.Write(scene.Show());
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				if (!scene.Command(line)) break;
			} catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
		}
		scene.Quit();
		return 0;
	}
}
