// Stand-in for the maker's framework: string, bit, log and language helpers (bririlin.unity.util).
using System;
using System.Collections.Generic;
using System.IO;
using bririlin.common.cfg;

namespace bririlin.unity.util
{
	/// <summary>ログ（Config.PRINT のときだけ標準エラーへ）</summary>
	public static class Log
	{
		public static void Info(object message)
		{
			if (Config.PRINT)
			{
				Console.Error.WriteLine(message);
			}
		}

		public static void Info(string message, Exception e)
		{
			if (Config.PRINT)
			{
				Console.Error.WriteLine(e == null ? message : message + " " + e);
			}
		}
	}

	public static class StringUtil
	{
		/// <summary>len 文字になるまで padding で埋める（right が true なら左を埋めて右寄せ）。長い文字列はそのまま。</summary>
		public static string FormatString(string str, int len, char padding = ' ', bool right = true)
		{
			if (str.Length >= len)
			{
				return str;
			}
			return right ? str.PadLeft(len, padding) : str.PadRight(len, padding);
		}

		/// <summary>text の &lt;0&gt;, &lt;1&gt;, ... を args（タブ区切り）の各要素で置き換える</summary>
		public static string Replace(string text, string args)
		{
			string[] ary = (args ?? "null").Split('\t');
			for (int i = 0; i < ary.Length; i++)
			{
				text = text.Replace("<" + i + ">", ary[i]);
			}
			return text;
		}

		public static string Replace(string text, string oldStr, string newStr)
		{
			return text.Replace(oldStr, newStr);
		}

		/// <summary>区切り文字列で分ける（空の要素も残す）</summary>
		public static string[] Split(string text, string separator)
		{
			return text.Split(new string[] { separator }, StringSplitOptions.None);
		}
	}

	public class FastVector
	{
		private readonly List<object> items_ = new List<object>();

		public void RemoveAllElements()
		{
			items_.Clear();
		}

		public int Size()
		{
			return items_.Count;
		}
	}

	/// <summary>
	/// 言語。翻訳表は持たないので TranslateText は原文を返す。既定は ja-JP。
	/// 端末のフレームワークと同じく、選んだコードはセーブフォルダの language.txt に残り、次の起動で戻る。
	/// </summary>
	public static class Language
	{
		private static string code_;

		/// <summary>code_ を読んだセーブフォルダ</summary>
		private static string dir_;

		public static string TranslateText(string text)
		{
			return text;
		}

		public static string TranslateText(string text, bool flag)
		{
			return text;
		}

		public static string GetLanguageCode()
		{
			// 起動して（またはセーブフォルダが変わって）初めて聞かれた時に読む
			if (dir_ != Host.DataDir)
			{
				dir_ = Host.DataDir;
				string file = Path.Combine(dir_, "language.txt");
				code_ = File.Exists(file) ? File.ReadAllText(file).Trim() : "ja-JP";
			}
			return code_;
		}

		public static void SetLanguageCode(string code)
		{
			code_ = code;
			dir_ = Host.DataDir;
			Directory.CreateDirectory(dir_);
			File.WriteAllText(Path.Combine(dir_, "language.txt"), code);
		}

		public static bool Japanese()
		{
			return GetLanguageCode() == "ja-JP";
		}

		public static bool English()
		{
			return GetLanguageCode() == "en-US";
		}
	}

	/// <summary>ビットマスク操作</summary>
	public static class BitUtil
	{
		public static bool Check(int value, int mask)
		{
			return (value & mask) != 0;
		}

		public static int On(int value, int mask)
		{
			return value | mask;
		}
	}
}
