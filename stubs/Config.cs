// Stand-in for the maker's framework: build switches (bririlin.common.cfg.Config).
using System;

namespace bririlin.common.cfg
{
	/// <summary>ビルド設定</summary>
	public static class Config
	{
		/// <summary>体験版。常に true で固定（切り替え不可）</summary>
		public const bool TRIAL_VERSION = true;

		/// <summary>サーバー登録を行う</summary>
		public const bool REGIST_ENABLE = true;

		/// <summary>デバッグ機能（環境変数 GAME_DEBUG）</summary>
		public static readonly bool DEBUG = Env("GAME_DEBUG");

		/// <summary>ログ出力（環境変数 GAME_PRINT）</summary>
		public static readonly bool PRINT = Env("GAME_PRINT");

		/// <summary>フレーム待ちなし（環境変数 GAME_DEBUG_FAST）</summary>
		public static readonly bool DEBUG_FAST = Env("GAME_DEBUG_FAST");

		/// <summary>キー 1024 でスロー（環境変数 GAME_DEBUG_SLOW）</summary>
		public static readonly bool DEBUG_SLOW = Env("GAME_DEBUG_SLOW");

		/// <summary>バージョンアップ先（ローカルのサーバー代役）</summary>
		public static readonly string URL_VERSIONUP = server.GameServer.Url + "versionup";

		private static bool Env(string name)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return v == "1" || string.Equals(v, "true", StringComparison.OrdinalIgnoreCase);
		}
	}
}
