// Stand-in for the engine (UnityEngine): the few members src/ calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using bririlin.unity;

namespace UnityEngine
{
	/// <summary>エンジンが生成するクラスの基底（空）</summary>
	public class MonoBehaviour
	{
	}

	/// <summary>ログは標準エラーへ</summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(Text(message));
		}

		public static void LogWarning(object message)
		{
			Console.Error.WriteLine("warning: " + Text(message));
		}

		private static string Text(object message)
		{
			if (message is object[] ary)
			{
				// An object array is joined element by element here, while Unity's Debug.Log
				// prints the array's own ToString.
				return string.Join(" ", ary.Select(o => o == null ? "null" : o.ToString()));
			}
			return message == null ? "null" : message.ToString();
		}
	}

	public static class Application
	{
		/// <summary>ブラウザを開く代わりに報告する</summary>
		public static void OpenURL(string url)
		{
			// Unity opens the URL in the browser; this stub only reports it to Host.
			Host.Report("browser: " + url);
		}
	}

	/// <summary>Host.DataDir の playerprefs.txt（1行に key=value）に保存する</summary>
	public static class PlayerPrefs
	{
		private static readonly object lock_ = new object();

		private static string FilePath
		{
			get { return Path.Combine(Host.DataDir, "playerprefs.txt"); }
		}

		private static Dictionary<string, string> Read()
		{
			Dictionary<string, string> d = new Dictionary<string, string>();
			if (File.Exists(FilePath))
			{
				foreach (string line in File.ReadAllLines(FilePath))
				{
					int i = line.IndexOf('=');
					if (i > 0)
					{
						d[line.Substring(0, i)] = line.Substring(i + 1);
					}
				}
			}
			return d;
		}

		private static void Write(Dictionary<string, string> d)
		{
			Directory.CreateDirectory(Host.DataDir);
			File.WriteAllLines(FilePath, d.Select(p => p.Key + "=" + p.Value));
		}

		public static bool HasKey(string key)
		{
			lock (lock_)
			{
				return Read().ContainsKey(key);
			}
		}

		public static void SetInt(string key, int value)
		{
			lock (lock_)
			{
				Dictionary<string, string> d = Read();
				d[key] = value.ToString();
				Write(d);
			}
		}
	}
}

namespace UnityEngine.UI
{
	internal static class NamespaceMarker { }
}
