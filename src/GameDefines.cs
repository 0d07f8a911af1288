namespace main
{
	/// <summary>ゲームの定義値</summary>
	public class GameDefines
	{
		/// <summary>ゲームID（サーバーに渡す）</summary>
		public const int GAME_ID = 1;

		/// <summary>海外版なら1</summary>
		public static int IsForeign = 0;

		/// <summary>広告を出すか</summary>
		public static bool ADMOB_ENABLE = false;

		/// <summary>終了をSDKに任せるか</summary>
		public static bool B_NeedCallSDKQuit = false;

		/// <summary>言語切替ボタンを出さないか</summary>
		public static bool NoLanguageForm = false;

		/// <summary>サイトのURL</summary>
		public static string URL_SITE = string.Empty;

		/// <summary>自社サイトボタンのURL</summary>
		public static string ButtonsURL_SelfSite = string.Empty;

		/// <summary>自社サイト情報（番号~表示~URL）</summary>
		public static string[] siteArr;

		/// <summary>自社サイトボタンが押せるか</summary>
		public static bool canclickbutton = false;

		/// <summary>自社サイトを開いた時の画面の向き</summary>
		public static int nowScreen = 0;
	}
}
