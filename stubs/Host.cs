// Stand-in for the maker's framework: glue between the stand-ins and the text player (report lines, folders).
using System;
using System.IO;

namespace bririlin.unity
{
	/// <summary>プレイヤーとスタブの接点</summary>
	public static class Host
	{
		/// <summary>出来事を1行で報告する（既定は何もしない）</summary>
		public static Action<string> Report = s => { };

		/// <summary>セーブフォルダ（環境変数 GAME_DATA_DIR、既定 ./data）</summary>
		public static string DataDir
		{
			get { return Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? "./data"; }
		}

		/// <summary>リソースフォルダ（環境変数 GAME_RES_DIR、既定 実行ファイル横の res）</summary>
		public static string ResDir
		{
			get { return Environment.GetEnvironmentVariable("GAME_RES_DIR") ?? Path.Combine(AppContext.BaseDirectory, "res"); }
		}
	}
}
