// Stand-in for the game's own server (register, score, self-site, click report, data download): a local HTTP listener.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using bririlin.unity;

namespace server
{
	/// <summary>
	/// 127.0.0.1 の HTTP サーバー。パスの最後の名前（拡張子は無視）で答え、答えは要求の引数から作る:
	/// regist → "OK\n版\n"（版は GAME_SERVER_VERSION、既定 1）、
	/// getscore → "OK\nscore,その他の引数の値...\n"、
	/// getselfsite → "pid~1~Url+site?pid=pid"（'@' 区切りの1件）、
	/// siteclick → "OK"（届いたことを Host.Report で報告）、dl → Host.ResDir の file 引数のファイル。
	/// </summary>
	public class GameServer
	{
		/// <summary>待ち受けポート（環境変数 GAME_SERVER_PORT、既定 8765）</summary>
		public static int Port
		{
			get
			{
				int p;
				return int.TryParse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT"), out p) ? p : 8765;
			}
		}

		/// <summary>サーバーの URL（末尾 '/'）</summary>
		public static string Url
		{
			get { return "http://127.0.0.1:" + Port + "/"; }
		}

		private HttpListener listener_;

		public void Start()
		{
			listener_ = new HttpListener();
			listener_.Prefixes.Add(Url);
			listener_.Start();
			HttpListener l = listener_;
			Thread t = new Thread(() => Loop(l));
			t.IsBackground = true;
			t.Start();
		}

		public void Stop()
		{
			if (listener_ != null)
			{
				listener_.Close();
				listener_ = null;
			}
		}

		private static void Loop(HttpListener l)
		{
			while (l.IsListening)
			{
				HttpListenerContext c;
				try
				{
					c = l.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Answer(c);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e);
					c.Response.StatusCode = 500;
				}
				c.Response.Close();
			}
		}

		private static void Answer(HttpListenerContext c)
		{
			NameValueCollection p = HttpUtility.ParseQueryString(c.Request.Url.Query);
			if (c.Request.HasEntityBody)
			{
				using (StreamReader r = new StreamReader(c.Request.InputStream, Encoding.UTF8))
				{
					p.Add(HttpUtility.ParseQueryString(r.ReadToEnd()));
				}
			}
			string name = Path.GetFileNameWithoutExtension(c.Request.Url.AbsolutePath);
			byte[] body;
			switch (name)
			{
				case "regist":
					body = Text("OK\n" + (Environment.GetEnvironmentVariable("GAME_SERVER_VERSION") ?? "1") + "\n");
					break;
				case "getscore":
					StringBuilder sb = new StringBuilder(p["score"] ?? "0");
					foreach (string k in p.AllKeys)
					{
						if (k != "score")
						{
							sb.Append(',').Append(p[k]);
						}
					}
					body = Text("OK\n" + sb + "\n");
					break;
				case "getselfsite":
					string pid = p["pid"] ?? "0";
					body = Text(string.Join("@", new string[] { pid + "~1~" + Url + "site?pid=" + pid }));
					break;
				case "siteclick":
					Host.Report("site click: " + c.Request.Url.Query);
					body = Text("OK");
					break;
				case "dl":
					string file = Path.Combine(Host.ResDir, Path.GetFileName(p["file"] ?? string.Empty));
					if (!File.Exists(file))
					{
						c.Response.StatusCode = 404;
						return;
					}
					body = File.ReadAllBytes(file);
					break;
				default:
					c.Response.StatusCode = 404;
					return;
			}
			c.Response.ContentLength64 = body.Length;
			c.Response.OutputStream.Write(body, 0, body.Length);
		}

		private static byte[] Text(string s)
		{
			return Encoding.UTF8.GetBytes(s);
		}
	}
}
