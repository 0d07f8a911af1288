/*
 * Builds every server endpoint once, at class load, from GAME_SERVER_URL; if that is unset it uses
 * a loopback address whose port comes from GAME_SERVER_PORT or a built-in default. Each endpoint
 * appends a path and "?" so callers add query parameters. A custom GAME_SERVER_URL is used as
 * given, so it must end with a slash for the paths to join.
 */
using System;

namespace cfg
{
	/// <summary>通信先の設定（サーバーのURLは設定GAME_SERVER_URLから作る）</summary>
	public class MyConfig
	{
		/// <summary>サーバーのURL（既定はこの端末のサーバー）</summary>
		public static readonly string URL_SERVER = Environment.GetEnvironmentVariable("GAME_SERVER_URL")
			?? "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "8765") + "/";

		/// <summary>端末登録</summary>
		public static readonly string URL_REGIST = URL_SERVER + "regist?";

		/// <summary>スコアの取得</summary>
		public static readonly string URL_GETSCORE = URL_SERVER + "getscore?";

		/// <summary>データファイルのダウンロード</summary>
		public static readonly string URL_DLFILE = URL_SERVER + "dl?";

		/// <summary>自社サイト情報の取得</summary>
		public static readonly string URL_GETSELFSITE = URL_SERVER + "getselfsite?";

		/// <summary>自社サイトのクリック報告</summary>
		public static readonly string URL_SITECLICK = URL_SERVER + "siteclick?";

		/// <summary>サイトのURL</summary>
		public static string GetSiteURL()
		{
			// Unlike the endpoints, the site address has no "?".
			return URL_SERVER + "site";
		}
	}
}
