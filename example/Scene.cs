// The host's part: Unity would load the scene, which is not written, so this builds the scene's
// objects in code from the game's real classes (tags, the fields the scripts read, the children
// they Find, the prefabs, the "Effect" pool), with blank placeholders for art. Scene data that only
// the editor held is filled in by plain rules.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

public partial class Scene
{
	/// <summary>
	/// Start-up settings that Start copies into the host's static state before building.
	/// </summary>
	public class Options
	{
		public string prefsPath;
		public bool debugBuild;
		public SystemLanguage language = SystemLanguage.English;
		public int width = 750;
		public int height = 1334;
	}

	// Children that src/ finds under the RoomController object.
	static readonly string[] RoomPaths = {
		"tanaAtobiraL", "tanaAtobiraL_GRID", "tanaAtobiraR", "tanaAtobiraR_GRID",
		"tanaBtobiraL", "tanaBtobiraL_GRID", "tanaBtobiraR", "tanaBtobiraR_GRID",
		"hint_piza", "shikake_keisan_drum2retsu", "shikake_keisan_drum3retsu", "shikake_keisan_hikidashiGRP",
		"item_set_danro_parts1", "item_set_danro_parts2", "item_set_danro_parts3", "item_set_danro_parts4",
		"hashigo_nobita", "hashigo_tijinda", "LoftUnBake/madonoki", "LoftUnBake/madonoki_cut",
		"door/door_key", "door_key_GRID", "door_GRID", "door/door_shikake_buttonUp", "door/door_shikake_buttonRight",
		"door/door_shikake_buttonLeft", "door/door_shikake_buttonDown",
		"shashintateGRP", "shashintate_neji", "shashintate_bunkai", "shashintate_bunkai_neji",
		"piza1", "piza2", "piza3", "piza4",
		"LoftUnBake/mogura_tataki_gate", "LoftUnBake/mogura_tataki_idodaiGRP", "LoftUnBake/mogura_tataki_hammer",
		"LoftUnBake/loft_hako_futa", "LoftUnBake/loft_hako_futa_GRID",
		"LoftUnBake/item_set_kikori_pink", "LoftUnBake/item_set_kikori_midori", "LoftUnBake/item_set_kikori_mizu", "LoftUnBake/item_set_kikori_orange",
		"hako_can_futaGRP", "hako_can_futa_GRID", "toolbox_futa", "toolbox_futa_GRID", "takarabako_futa", "takarabako_futa_GRID",
		"kitchen_hako_futa", "kitchen_hako_futa_GRID", "okinaMadogarasu", "danroNoTanaHikidashiGRP",
		"tanaDhikidashi1GRP", "tanaDhikidashi2GRP", "tanaDhikidashi3GRP", "tanaDhikidashi3GRP/hikidashi_ButtonL", "tanaDhikidashi3GRP/hikidashi_ButtonR",
		"snowglobeGRP", "snowglobeGRP/snowglobe_switch_button", "table_gateL", "table_gateR",
		"hidokei/hidokei_lightS/hidokei_lightS_akari", "hidokei/hidokei_lightS/hidokei_lightS_spot",
		"hidokei/hidokei_lightM/hidokei_lightM_akari", "hidokei/hidokei_lightM/hidokei_lightM_spot",
		"hidokei/hidokei_lightL/hidokei_lightL_akari", "hidokei/hidokei_lightL/hidokei_lightL_spot",
		"hidokei/hidokei_kageS", "hidokei/hidokei_kageM", "hidokei/hidokei_kageL",
	};

	// Children that a script finds under its own object.
	static readonly Dictionary<Type, string[]> ScriptPaths = new Dictionary<Type, string[]> {
		{ typeof(HowToPlayButton), new[] { "Image" } },
		{ typeof(BrarodexButton), new[] { "Image" } },
		{ typeof(LanguageButton), new[] { "Image" } },
		{ typeof(RightButton), new[] { "Image" } },
		{ typeof(BackButton), new[] { "Image" } },
		{ typeof(GetItemButton), new[] { "ItemImage" } },
		{ typeof(HintBase), new[] { "HintRightButton/RightImageObj/Image", "HintLeftButton/LeftImageObj", "HintCloseButton/CloseImage" } },
		{ typeof(AnswerBase), new[] { "HintRightButton/RightImageObj/Image", "HintLeftButton/LeftImageObj", "HintCloseButton/CloseImage" } },
	};

	/// <summary>
	/// Inactive root for every template the scripts instantiate (screens, boards, effects).
	/// </summary>
	public Transform prefabs;
	public RectTransform canvas;
	public UIController ui;
	public PanelWall panelWall;
	public GameObject room;
	public GameObject gameController;
	public GameObject adController;
	public GameObject audioMixer;
	public ApplicationController app;
	public SpawnPool effects;

	//=============================================================================
	//	Start: build the scene and run its first frame
	//=============================================================================
	public static Scene Start(Options o)
	{
		// Host state and the screen statics are reset first, so a scene started again begins from
		// screen 0.
		Host.Reset();
		PlayerPrefs.path = o.prefsPath;
		Debug.isDebugBuild = o.debugBuild;
		Application.systemLanguage = o.language;
		UnityEngine.Screen.width = o.width;
		UnityEngine.Screen.height = o.height;
		ApplicationController.nowScreenNo = 0;
		ApplicationController.beforeScreenNo = 0;
		ApplicationController.m_OnDispButtonArea = false;

		Scene s = new Scene();
		Host.BeginLoad();
		s.Build();
		Host.EndLoad();
		// Build runs between BeginLoad and EndLoad; this step then runs the scene's first frame at
		// 1/30 s.
		Host.Step(1f / 30f);
		return s;
	}

	void Build()
	{
		prefabs = Make("Prefabs", null).transform;
		// Kept inactive so no template is active in the hierarchy, and Scene.Find never returns
		// one.
		prefabs.gameObject.SetActive(false);

		GameObject cam = Make("Main Camera", null, typeof(Camera));
		// Camera.main looks the camera up by this tag, and Show reads it.
		cam.tag = "MainCamera";

		audioMixer = Tagged("AudioMixerController", null, typeof(AudioMixerController));
		// The pool must exist before EffectPrefab registers into it; Show counts the spawned
		// EFFSnow and EFFFire copies.
		effects = PoolManager.Pools.Create("Effect");
		EffectPrefab("EFF_Title_Snow", "EFFSnow");
		EffectPrefab("EFF_Snowglobe_Snow", "EFFSnow");
		EffectPrefab("EFF_Snowglobe_SnowStorm", "EFFSnow");
		EffectPrefab("EFF_Fire", "EFFFire");

		//--------------------------
		// 部屋
		//--------------------------
		room = Tagged("RoomController", null);
		// The room's children are made before any room script is added, so they already exist when
		// the scripts look them up.
		foreach (string p in RoomPaths) Ensure(room.transform, p);
		AddRoomControllers();
		// Added after the puzzle controllers that AddRoomControllers puts on the same object.
		Add(room, typeof(RoomController));
		// Its effect fields, filled by Add, are handed to the panel wall further down.
		Add(room, typeof(SnowglobeController));

		GameObject snowman = Tagged("Snowman", null, typeof(SnowmanController));
		GameObject nezumi = Make("Nezumi", room.transform);
		nezumi.tag = "Nezumi";
		nezumi.AddComponent<Animation>();
		nezumi.AddComponent<BoxCollider>();
		Add(nezumi, typeof(Nezumi));

		//--------------------------
		// UI
		//--------------------------
		canvas = (RectTransform)Make("Canvas", null, typeof(RectTransform)).transform;
		canvas.gameObject.AddComponent<CanvasScaler>();
		canvas.gameObject.AddComponent<SetCanvasScale>();
		GameObject uiObj = Tagged("UIController", null);
		ui = uiObj.AddComponent<UIController>();

		ui.m_TitleImageObj = Make("TitleImage", canvas, typeof(Image));
		ui.m_TitleUIObj = Make("TitleUI", canvas);
		ui.m_GameObj = Make("Game", canvas);
		ui.m_HintObj = Make("Hint", canvas);
		// Each of the four screen roots is a direct child of the canvas; Show tells which one is
		// active.
		ui.m_ClearObj = Make("Clear", canvas);
		// DispTitle and DispGamePlay show these, after the saved settings are loaded.
		foreach (GameObject g in new[] { ui.m_TitleUIObj, ui.m_GameObj, ui.m_HintObj, ui.m_ClearObj }) g.SetActive(false);
		ui.canvasParent = (RectTransform)Make("BoardCanvas", canvas).transform;
		ui.itemCanvasParent = (RectTransform)Make("ItemCanvas", canvas).transform;

		// タイトル
		TitleUIObj titleUI = Add<TitleUIObj>(ui.m_TitleUIObj);
		// TitleUIObj's fields already hold placeholders from Add; ui gets the same objects.
		ui.m_TitleObj = titleUI.m_TitleObj;
		ui.m_ARTitleObj = titleUI.m_ARTitleObj;
		ui.m_TitleButtonObj = Make("TitleButton", ui.m_TitleUIObj.transform);
		TitleButtonObj titleButton = ui.m_TitleButtonObj.AddComponent<TitleButtonObj>();
		titleButton.m_StartButtonObj = Make("StartButton", ui.m_TitleButtonObj.transform, typeof(StartButton));
		titleButton.m_LoadButtonObj = Make("LoadGameButton", ui.m_TitleButtonObj.transform, typeof(LoadGameButton));
		titleButton.m_MoveButtonObj = Make("TitleMoveButton", ui.m_TitleButtonObj.transform);
		// Fill runs after the three buttons are set, so only the remaining fields get
		// placeholders.
		Fill(titleButton);
		ui.m_TitleMenuButtonObj = Make("TitleMenuButton", ui.m_TitleUIObj.transform);
		ui.m_MyAdsBannerButtonObj = Make("MyAdsBannerButton", ui.m_TitleUIObj.transform);

		// ゲーム
		ui.m_GameButtonGroupObj = Make("GameButtonGroup", ui.m_GameObj.transform);
		// The menu and the game button group are one object.
		ui.m_MenuObj = ui.m_GameButtonGroupObj;
		ui.m_MenuButtonObj = Make("MenuButton", ui.m_GameButtonGroupObj.transform, typeof(MenuButton));
		ui.m_MusicButtonObj = Make("MenuMusicButton", ui.m_GameButtonGroupObj.transform);
		ui.m_MusicButtonObj.tag = "MenuMusicButton";
		Add(ui.m_MusicButtonObj, typeof(MenuMusicButton));
		ui.m_HintButtonObj = Make("HintButton", ui.m_GameButtonGroupObj.transform);
		Add(ui.m_HintButtonObj, typeof(HintButton));
		ui.m_LockImageObj = Make("LockImage", ui.m_GameObj.transform, typeof(Image));
		LockImage lockImage = ui.m_LockImageObj.AddComponent<LockImage>();
		// Set before Fill so the Image made with the object is the one used.
		lockImage.m_LockImage = ui.m_LockImageObj.GetComponent<Image>();
		Fill(lockImage);
		ui.m_MoveButtonObj = Make("MoveButton", ui.m_GameObj.transform);
		ui.m_ItemObj = Make("Item", ui.m_GameObj.transform);

		// パネル
		GameObject pw = Tagged("PanelWall", null);
		panelWall = pw.AddComponent<PanelWall>();
		panelWall.m_PanelWallCanvasParent = (RectTransform)Make("PanelWallCanvas", canvas).transform;
		panelWall.m_LeftButtonObj = Make("LeftButton", ui.m_MoveButtonObj.transform);
		panelWall.m_RightButtonObj = Make("RightButton", ui.m_MoveButtonObj.transform);
		Add(panelWall.m_RightButtonObj, typeof(RightButton));
		panelWall.m_BackButtonObj = Make("BackButton", ui.m_MoveButtonObj.transform);
		Add(panelWall.m_BackButtonObj, typeof(BackButton));
		panelWall.m_UpDownButtonObj = Make("UpDownButton", ui.m_MoveButtonObj.transform, typeof(UpDownButton));
		panelWall.m_Haikei1Obj = Make("Haikei1", null);
		// Panel wall and ui share one background object.
		panelWall.m_Haikei2Obj = ui.m_Haikei2Obj = Make("Haikei2", null);
		SnowglobeController snowglobe = room.GetComponent<SnowglobeController>();
		panelWall.m_EFF_WorldSnowKitaObj = snowglobe.m_EffWorldSnowKita;
		panelWall.m_EFF_WorldSnowHigashiObj = snowglobe.m_EffWorldSnowHigashi;
		panelWall.m_EFF_WorldSnowLoftObj = snowglobe.m_EffWorldSnowLoft;
		panelWall.m_EFF_WorldSnowStormKitaObj = snowglobe.m_EffWorldSnowStormKita;
		panelWall.m_EFF_WorldSnowStormHigashiObj = snowglobe.m_EffWorldSnowStormHigashi;
		panelWall.m_EFF_WorldSnowStormLoftObj = snowglobe.m_EffWorldSnowStormLoft;
		// Each screen number comes from a field name: m_Screen110... gives 110, because
		// Substring(8, 3) takes the three characters after "m_Screen".
		FieldInfo[] screenFields = typeof(PanelWall).GetFields().Where(f => f.Name.StartsWith("m_Screen")).ToArray();
		int[] screens = screenFields.Select(f => int.Parse(f.Name.Substring(8, 3))).ToArray();
		// Every screen gets the whole list, so it can add a button for each screen whose back
		// target it is.
		for (int i = 0; i < screens.Length; i++) screenFields[i].SetValue(panelWall, ScreenPrefab(screens[i], screens));

		// クリア
		ui.m_ClearImageObj = Make("ClearImage", ui.m_ClearObj.transform, typeof(Image));
		ui.m_ClearMyAdsBannerButtonObj = Make("ClearMyAdsBannerButton", ui.m_ClearObj.transform);
		ui.m_ClearButtonObj = Make("ClearButton", ui.m_ClearObj.transform);
		ui.m_BrarodexBannerButtonObj = Make("BrarodexBannerButton", ui.m_ClearObj.transform);

		//--------------------------
		// ゲーム進行・広告
		//--------------------------
		gameController = Tagged("GameController", null);
		GameplayController gameplay = gameController.AddComponent<GameplayController>();
		gameplay.m_ItemObj = ui.m_ItemObj;
		// m_ItemObj is set first, so Fill does not replace it.
		Fill(gameplay);

		adController = Tagged("AdController", null, typeof(AdmobInterstitial), typeof(AdmobRewardedVideo), typeof(AdController));

		// These run after the UI, panel wall and room exist, because they attach to ui fields such
		// as m_ClearObj, m_ItemObj and m_TitleMenuButtonObj.
		BuildLanguage();
		BuildMenuBoards();
		BuildItemBar();
		BuildHints();
		BuildEnding();

		GameObject appObj = Tagged("ApplicationController", null);
		app = appObj.AddComponent<ApplicationController>();
		// Fixed at 1 for this scene.
		app.setVersionNo = 1;
		app.m_DebugObj = Make("Debug", canvas);
		app.m_DebugFPSText = Make("DebugFPSText", app.m_DebugObj.transform, typeof(Text)).GetComponent<Text>();
		app.m_DebugScreenText = Make("DebugScreenText", app.m_DebugObj.transform, typeof(Text)).GetComponent<Text>();
		Make("DispButtonAreaButton", app.m_DebugObj.transform, typeof(DispButtonAreaButton));

		// Last, so ui gets placeholders only for fields that nothing above set.
		Fill(ui);
	}

	// Hooks for the parts that each build their own boards or screens.
	partial void AddRoomControllers();
	partial void BuildLanguage();
	partial void BuildMenuBoards();
	partial void BuildItemBar();
	partial void BuildHints();
	partial void BuildEnding();
	/// <summary>
	/// Each screen prefab calls all three in this order; each one acts only on the screen numbers
	/// it knows.
	/// </summary>
	partial void ConfigureFloor1(int no, GameObject screen);
	partial void ConfigureFloor1b(int no, GameObject screen);
	partial void ConfigureFloor2(int no, GameObject screen);

	//=============================================================================
	//	Screens: ScreenController by the rules, the ScreenNNN script where there is one
	//=============================================================================
	static int BackOf(int no)
	{
		// A multiple of 100 is a wall view with no back target.
		if (no % 100 == 0) return 0;
		// Other screens go up one level: 523 goes back to 520, and 520 to 500.
		return no % 10 != 0 ? no / 10 * 10 : no / 100 * 100;
	}

	GameObject ScreenPrefab(int no, int[] screens)
	{
		GameObject g = Make("Screen" + no, prefabs, typeof(RectTransform));
		ScreenController sc = g.AddComponent<ScreenController>();
		if (no % 100 == 0) {
			// Floor 1 walls are 100 to 500 and floor 2 walls 600 to 900, each floor a ring.
			int first = no < 600 ? 100 : 600, last = no < 600 ? 500 : 900;
			// At the last wall, right wraps to the first: 500 leads to 100 and 900 to 600; 300
			// leads to 400.
			sc.m_RightNo = no == last ? first : no + 100;
			sc.m_LeftNo = no == first ? last : no - 100;
		}
		// The floor hooks below may overwrite this.
		sc.m_BackNo = BackOf(no);
		// A button for each screen that goes back to this one.
		foreach (int n in screens.Where(n => BackOf(n) == no)) {
			// Screen 500 gets a button for each of 510, 520 and so on that is in the list; 520
			// gets one for each of 521 to 528.
			Make("ScreenButton" + n, g.transform, typeof(Image), typeof(ScreenButton)).GetComponent<ScreenButton>().m_ScreenNo = n;
		}
		ScreenCameraInfo cam = new SetCameraPos().ScreenPos(no);
		sc.m_CameraPos = cam.cameraPos;
		sc.m_CameraRotate = cam.cameraRotate;
		sc.m_CameraFieldOfView = cam.cameraFOV;
		// The 919 field of view gets the same value as the ordinary one.
		sc.m_Camera919FieldOfView = cam.cameraFOV;
		Type script = typeof(UIController).Assembly.GetType("Screen" + no);
		// The ScreenNNN script is looked up by name in the game's assembly; a screen without one
		// keeps only its ScreenController.
		if (script != null) Add(g, script);
		// The hooks run after the script is added, because they take its button fields with
		// GetComponent.
		ConfigureFloor1(no, g);
		ConfigureFloor1b(no, g);
		ConfigureFloor2(no, g);
		return g;
	}

	void EffectPrefab(string name, string tag)
	{
		GameObject g = Make(name, prefabs);
		g.tag = tag;
		// The template stays inactive under prefabs; the pool finds it by name.
		effects.prefabs[name] = g.transform;
	}

	//=============================================================================
	//	Helpers
	//=============================================================================
	public static GameObject Make(string name, Transform parent, params Type[] components)
	{
		// A child of a RectTransform, or an object that asks for one, is built with a
		// RectTransform from the start.
		bool rect = parent is RectTransform || components.Contains(typeof(RectTransform));
		GameObject g = new GameObject(name, rect ? new[] { typeof(RectTransform) } : new Type[0]);
		// Passing false keeps the new object's local position, rotation and scale.
		if (parent != null) g.transform.SetParent(parent, false);
		foreach (Type t in components) {
			// Add rather than AddComponent, so each script also gets its found children and
			// placeholders.
			if (t != typeof(RectTransform)) Add(g, t);
		}
		return g;
	}

	GameObject Tagged(string tag, Transform parent, params Type[] components)
	{
		// The object's name is the same as its tag.
		GameObject g = Make(tag, parent, components);
		g.tag = tag;
		return g;
	}

	/// <summary>Adds the component, the children it finds by path, and placeholders for its empty fields.</summary>
	public static Component Add(GameObject g, Type type)
	{
		foreach (var kv in ScriptPaths) {
			// Matched by base type, so any HintBase subclass gets the hint paths; the children are
			// made before AddComponent, so they exist when the script first runs.
			if (kv.Key.IsAssignableFrom(type)) foreach (string p in kv.Value) Ensure(g.transform, p);
		}
		Component c = g.AddComponent(type);
		// Fill comes after AddComponent and fills only what is still empty.
		Fill(c);
		return c;
	}

	public static T Add<T>(GameObject g) where T : Component { return (T)Add(g, typeof(T)); }

	/// <summary>The child at that path, made where missing (a UI child gets an Image, a room child a renderer).</summary>
	public static Transform Ensure(Transform root, string path)
	{
		Transform t = root;
		foreach (string part in path.Split('/')) {
			Transform c = t.Find(part);
			// Walks the path one part at a time: for "a/b", a is found or made, then b under it. A
			// UI part gets an Image, any other part a MeshRenderer.
			if (c == null) c = Make(part, t, t is RectTransform ? typeof(Image) : typeof(MeshRenderer)).transform;
			t = c;
		}
		return t;
	}

	/// <summary>Gives every empty serialized field (public or [SerializeField]) a blank placeholder:
	/// a child object for objects and components, a blank asset for art and sound. Prefabs are left
	/// to their builders.</summary>
	public static void Fill(Component c)
	{
		// Climbs base types until one in Unity's own assembly, so the game's base-class fields are
		// filled as well, but Unity's own fields are not.
		for (Type t = c.GetType(); t.Assembly != typeof(GameObject).Assembly; t = t.BaseType) {
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				// Only public or [SerializeField] fields count.
				if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
				if (f.Name.EndsWith("Prefab")) continue;
				// m_ItemImage is labelled ItemImage.
				string label = f.Name.StartsWith("m_") ? f.Name.Substring(2) : f.Name;
				if (f.FieldType.IsArray) {
					Array a = (Array)f.GetValue(c);
					// A null array stays null; an existing array has only its null elements
					// filled. LanguageBoard's new array gets LanguageButtonObj0,
					// LanguageButtonObj1 and so on.
					if (a == null) continue;
					for (int i = 0; i < a.Length; i++) {
						if (a.GetValue(i) == null) a.SetValue(Placeholder(f.FieldType.GetElementType(), label + i, c.transform), i);
					}
				} else if (f.GetValue(c) == null || (f.GetValue(c) is UnityEngine.Object o && o == null)) {
					// Also taken when a Unity object compares equal to null through Unity's own
					// equality check.
					object v = Placeholder(f.FieldType, label, c.transform);
					// Non-Unity field types get null back and keep their value.
					if (v != null) f.SetValue(c, v);
				}
			}
		}
	}

	static object Placeholder(Type type, string name, Transform parent)
	{
		if (type == typeof(GameObject)) return Make(name, parent, parent is RectTransform ? typeof(Image) : typeof(MeshRenderer));
		// A Transform field gets a child with a RectTransform.
		if (type == typeof(RectTransform) || type == typeof(Transform)) return Make(name, parent, typeof(RectTransform)).transform;
		// The child is built through Make and Add, so that component is filled in turn.
		if (typeof(Component).IsAssignableFrom(type)) return Make(name, parent, type).GetComponent(type);
		if (typeof(UnityEngine.Object).IsAssignableFrom(type)) {
			// Any other Unity object is made with its parameterless constructor and named after
			// the field.
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		return null;
	}
}
