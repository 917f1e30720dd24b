/// <summary>
/// Holds the game's shared constants in nested static classes: PlayerPrefs key names, on/off flag
/// values, item and event numbers, item states, language codes, weather states and screen numbers.
/// GameplayController indexes ApplicationController.itemInfo by item number and stores ItemInfo
/// states in it, then saves the array under the ItemInfo key. Most values are static readonly
/// fields read at run time; Snow and ScreenNo use const, so their values are compile-time constants
/// that may also serve as switch case labels.
/// </summary>
public static class Const
{
    //=============================================================================
	//	保存キー情報
    //=============================================================================
	public static class PlayerPrefsKey
	{
		/// <summary>
		/// These strings are the names under which values are kept in PlayerPrefs; renaming one
		/// leaves data already saved under the old name unread.
		/// </summary>
		public static readonly string VersionNo	= "VersionNo";		//バージョン情報
		public static readonly string SoundOn 	= "SoundOn";		//サウンドON/OFF情報
		public static readonly string MusicVolume 	= "MusicVolume";	//サウンドボリューム
		public static readonly string EffectVolume 	= "EffectVolume";	//SEボリューム
		public static readonly string SaveGameOn = "SaveGameOn";	//セーブ情報
		/// <summary>
		/// GameplayController.SaveEventInfo writes the eventInfo entries here as one string, one
		/// ToString per entry with no separator.
		/// </summary>
		public static readonly string EventInfo = "EventInfo";		//イベント情報
		/// <summary>
		/// Written by GameplayController.SaveItemInfo as the itemInfo states joined with no
		/// separator; for example, states {1,0,9} are saved as "109".
		/// </summary>
		public static readonly string ItemInfo 	= "ItemInfo";		//アイテム情報
		public static readonly string Item1 	= "Item1";			//アイテムフィールド情報（ZOOM/PUT/SELECT）
		public static readonly string Item2 	= "Item2";
		public static readonly string Item3 	= "Item3";
		public static readonly string Item4 	= "Item4";
		public static readonly string Item5 	= "Item5";
		public static readonly string Item6 	= "Item6";
		public static readonly string Language 	= "Language";		//言語設定

		public static readonly string SaveEventInfo = "SaveEventInfo";					//セーブ用イベント情報
		public static readonly string SaveItemInfo = "SaveItemInfo";					//セーブ用アイテム情報
		public static readonly string SaveItem1 	= "SaveItem1";						//セーブ用アイテムフィールド情報（ZOOM/PUT/SELECT）
		public static readonly string SaveItem2 	= "SaveItem2";
		public static readonly string SaveItem3 	= "SaveItem3";
		public static readonly string SaveItem4 	= "SaveItem4";
		public static readonly string SaveItem5 	= "SaveItem5";
		public static readonly string SaveItem6 	= "SaveItem6";
		public static readonly string SHIKAKE35 	= "SHIKAKE35";					//表示系イベント情報
		public static readonly string SaveSHIKAKE35 = "SaveSHIKAKE35";				//セーブ用表示系イベント情報

	}
    //=============================================================================
	//	サウンド情報
    //=============================================================================
    public static class Sound
    {
		public static readonly int SOUND_OFF = 0;
		public static readonly int SOUND_ON  = 1;
	}
	//=============================================================================
	//	セーブゲーム情報
	//=============================================================================
	public static class SaveGame
	{
		public static readonly int DATA_NASHI = 0;	// セーブデータなし
		public static readonly int DATA_ARI	= 1;	// セーブデータあり
	}
	//=============================================================================
	//	リワード動画種別情報
	//=============================================================================
	public static class RewardedVideoType
	{
		public static readonly int HINT	= 1;		// ヒント
		public static readonly int ANSWER = 2;		// 答え
	}
    //=============================================================================
	//	アイテム情報
    //=============================================================================
    public static class Item
    {
		/// <summary>
		/// Item numbers run from 0 to 19 with no gaps, 20 in all, which matches
		/// GameplayController.m_ItemSprite, created with 20 slots and indexed by item number in
		/// GetItemImage; a number of 20 or more needs a larger sprite array.
		/// </summary>
		public static readonly int LAST_KEY 	 = 0;
		public static readonly int COIN 		 = 1;
		public static readonly int HIDOKEI_BO    = 2;
		public static readonly int PARTS1        = 3;
		public static readonly int PARTS2        = 4;
		public static readonly int PARTS3        = 5;
		public static readonly int PARTS4        = 6;
		public static readonly int KAIHEI_BO     = 7;
		public static readonly int MATCH         = 8;
		public static readonly int CHAMPAGNE     = 9;
		public static readonly int HAMMER        = 10;
		public static readonly int NOKOGIRI      = 11;
		public static readonly int KIKORI1       = 12;
		public static readonly int KIKORI2       = 13;
		public static readonly int KIKORI3       = 14;
		public static readonly int KIKORI4       = 15;
		public static readonly int CHAMPAGNE_OPEN= 16;
		public static readonly int SHASHIN       = 17;
		public static readonly int SHASHIN_URA   = 18;
		public static readonly int CHAMPAGNE_AKERUMONO   = 19;
	}
    //=============================================================================
	//	アイテム情報
    //=============================================================================
    public static class ItemInfo
    {
		/// <summary>
		/// Per-item states kept in ApplicationController.itemInfo. Every value here is a single
		/// digit, which SaveItemInfo depends on: it joins the states with no separator, so a state
		/// of 10 or more would shift every later item in the saved string.
		/// </summary>
		public static readonly int NO_ITEM 	 = 0;
		public static readonly int GET_ITEM  = 1;
		/// <summary>
		/// SELECT_ITEM and ZOOM_ITEM are not kept across a game start: GameplayController.GameStart
		/// turns both back into GET_ITEM.
		/// </summary>
		public static readonly int SELECT_ITEM = 2;
		public static readonly int PUT_ITEM  = 3;
		public static readonly int ZOOM_ITEM  = 4;
		public static readonly int DELETE_ITEM  = 9;
	}

    //=============================================================================
	//	イベント情報
    //=============================================================================
    public static class Event
    {
		/// <summary>
		/// Forty-six event numbers: DOOR is 0, and each SHIKAKEn has the value n, from 1 to 45.
		/// </summary>
		public static readonly int DOOR = 0;
		public static readonly int SHIKAKE1 = 1;
		public static readonly int SHIKAKE2 = 2;
		public static readonly int SHIKAKE3 = 3;
		public static readonly int SHIKAKE4 = 4;
		public static readonly int SHIKAKE5 = 5;
		public static readonly int SHIKAKE6 = 6;
		public static readonly int SHIKAKE7 = 7;
		public static readonly int SHIKAKE8 = 8;
		public static readonly int SHIKAKE9 = 9;
		public static readonly int SHIKAKE10 = 10;
		public static readonly int SHIKAKE11 = 11;
		public static readonly int SHIKAKE12 = 12;
		public static readonly int SHIKAKE13 = 13;
		public static readonly int SHIKAKE14 = 14;
		public static readonly int SHIKAKE15 = 15;
		public static readonly int SHIKAKE16 = 16;
		public static readonly int SHIKAKE17 = 17;
		public static readonly int SHIKAKE18 = 18;
		public static readonly int SHIKAKE19 = 19;
		public static readonly int SHIKAKE20 = 20;
		public static readonly int SHIKAKE21 = 21;
		public static readonly int SHIKAKE22 = 22;
		public static readonly int SHIKAKE23 = 23;
		public static readonly int SHIKAKE24 = 24;
		public static readonly int SHIKAKE25 = 25;
		public static readonly int SHIKAKE26 = 26;
		public static readonly int SHIKAKE27 = 27;
		public static readonly int SHIKAKE28 = 28;
		public static readonly int SHIKAKE29 = 29;
		public static readonly int SHIKAKE30 = 30;
		public static readonly int SHIKAKE31 = 31;
		public static readonly int SHIKAKE32 = 32;
		public static readonly int SHIKAKE33 = 33;
		public static readonly int SHIKAKE34 = 34;
		public static readonly int SHIKAKE35 = 35;
		public static readonly int SHIKAKE36 = 36;
		public static readonly int SHIKAKE37 = 37;
		public static readonly int SHIKAKE38 = 38;
		public static readonly int SHIKAKE39 = 39;
		public static readonly int SHIKAKE40 = 40;
		public static readonly int SHIKAKE41 = 41;
		public static readonly int SHIKAKE42 = 42;
		public static readonly int SHIKAKE43 = 43;
		public static readonly int SHIKAKE44 = 44;
		public static readonly int SHIKAKE45 = 45;
	}
    //=============================================================================
	//	状況記録情報
    //=============================================================================
    public static class EventInfo
    {
		/// <summary>
		/// Both values are single digits. A string from SaveEventInfo, which joins eventInfo
		/// entries with no separator, therefore keeps one character per entry while the array holds
		/// only these values.
		/// </summary>
		public static readonly int OFF 	 = 0;
		public static readonly int ON  = 1;
	}
    //=============================================================================
	//	言語情報
    //=============================================================================
    public static class Language
    {
		/// <summary>
		/// ClearObj compares ApplicationController.language with ARABIC to switch to a separate
		/// text object; every other code uses the default text object.
		/// </summary>
		public static readonly int ENGLISH 		= 0;
		public static readonly int JAPANESE		= 1;
		public static readonly int CHINESE_SIMPLIFIED	= 2;
		public static readonly int CHINESE_TRADITIONAL	= 3;
		public static readonly int KOREAN		= 4;
		public static readonly int SPANISH		= 5;
		public static readonly int GERMAN		= 6;
		public static readonly int FRENCH		= 7;
		public static readonly int RUSSIAN		= 8;
		public static readonly int ITALIAN		= 9;
		public static readonly int PORTUGUESE		= 10;
		public static readonly int ARABIC		= 11;
	}
    //=============================================================================
	//	ズームアップ情報
    //=============================================================================
    public static class ZoomItemType
    {
		/// <summary>
		/// These names repeat two in ItemInfo, but the values differ: GET_ITEM is 0 here and 1
		/// there, and ZOOM_ITEM is 1 here and 4 there. A value taken from one class cannot stand in
		/// for the other.
		/// </summary>
		public static readonly int GET_ITEM		= 0;
		public static readonly int ZOOM_ITEM	= 1;
	}
    //=============================================================================
	//	雪情報
    //=============================================================================
    public static class Snow
    {
		/// <summary>
		/// The hint classes assign these to ApplicationController.snow and then call
		/// SnowglobeController.DispSnow so the new weather is drawn.
		/// </summary>
		public const int HARE = 0;
		public const int YUKI = 1;
		public const int ARASHI = 2;
	}
    //=============================================================================
	//	スクリーン番号
    //=============================================================================
    public static class ScreenNo
    {
		/// <summary>
		/// The Snowman's SetSnowmanPos receives these screen numbers, and the hint classes compare
		/// them with ApplicationController.nowScreenNo. The numbering is sparse, so only the values
		/// listed here have names.
		/// </summary>
		public const int SCREEN_100 = 100;
		public const int SCREEN_110 = 110;
		public const int SCREEN_111 = 111;
		public const int SCREEN_112 = 112;
		public const int SCREEN_113 = 113;
		public const int SCREEN_114 = 114;
		public const int SCREEN_120 = 120;
		public const int SCREEN_121 = 121;
		public const int SCREEN_122 = 122;
		public const int SCREEN_125 = 125;
		public const int SCREEN_130 = 130;
		public const int SCREEN_131 = 131;
		public const int SCREEN_132 = 132;
		public const int SCREEN_133 = 133;
		public const int SCREEN_140 = 140;
		public const int SCREEN_141 = 141;
		public const int SCREEN_199 = 199;
		public const int SCREEN_200 = 200;
		public const int SCREEN_210 = 210;
		public const int SCREEN_220 = 220;
		public const int SCREEN_299 = 299;
		public const int SCREEN_300 = 300;
		public const int SCREEN_310 = 310;
		public const int SCREEN_320 = 320;
		public const int SCREEN_321 = 321;
		public const int SCREEN_322 = 322;
		public const int SCREEN_399 = 399;
		public const int SCREEN_400 = 400;
		public const int SCREEN_410 = 410;
		public const int SCREEN_411 = 411;
		public const int SCREEN_412 = 412;
		public const int SCREEN_413 = 413;
		public const int SCREEN_414 = 414;
		public const int SCREEN_415 = 415;
		public const int SCREEN_420 = 420;
		public const int SCREEN_421 = 421;
		public const int SCREEN_422 = 422;
		public const int SCREEN_423 = 423;
		public const int SCREEN_424 = 424;
		public const int SCREEN_425 = 425;
		public const int SCREEN_499 = 499;
		public const int SCREEN_500 = 500;
		public const int SCREEN_510 = 510;
		public const int SCREEN_511 = 511;
		public const int SCREEN_512 = 512;
		public const int SCREEN_520 = 520;
		public const int SCREEN_521 = 521;
		public const int SCREEN_522 = 522;
		public const int SCREEN_523 = 523;
		public const int SCREEN_524 = 524;
		public const int SCREEN_526 = 526;
		public const int SCREEN_527 = 527;
		public const int SCREEN_528 = 528;
		public const int SCREEN_530 = 530;
		public const int SCREEN_531 = 531;
		public const int SCREEN_532 = 532;
		public const int SCREEN_540 = 540;
		public const int SCREEN_541 = 541;
		public const int SCREEN_550 = 550;
		public const int SCREEN_560 = 560;
		public const int SCREEN_561 = 561;
		public const int SCREEN_599 = 599;
		public const int SCREEN_600 = 600;
		public const int SCREEN_610 = 610;
		public const int SCREEN_611 = 611;
		public const int SCREEN_612 = 612;
		public const int SCREEN_620 = 620;
		public const int SCREEN_621 = 621;
		public const int SCREEN_630 = 630;
		public const int SCREEN_699 = 699;
		public const int SCREEN_700 = 700;
		public const int SCREEN_711 = 711;
		public const int SCREEN_712 = 712;
		public const int SCREEN_799 = 799;
		public const int SCREEN_800 = 800;
		public const int SCREEN_810 = 810;
		public const int SCREEN_899 = 899;
		public const int SCREEN_900 = 900;
		public const int SCREEN_910 = 910;
		public const int SCREEN_920 = 920;
		public const int SCREEN_930 = 930;
		/// <summary>
		/// Hint28 stops the nine mogura objects while its hint shows if the player is on this
		/// screen, and restarts them afterwards.
		/// </summary>
		public const int SCREEN_931 = 931;
		public const int SCREEN_932 = 932;
		public const int SCREEN_999 = 999;
		// ネズミが見える屋根裏の画面（北・東）
		public const int MACHI_KITA = 600;
		/// <summary>
		/// This equals SCREEN_630, just as MACHI_KITA equals SCREEN_600, so either name matches the
		/// same screen number.
		/// </summary>
		public const int MACHI_HIGASHI = 630;
	}
}
