using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
	/// <summary>テスト用：サーバーの代役を立て、空のセーブフォルダでゲームを起動して進める</summary>
	public static class GameHarness
	{
		private static server.GameServer server_;

		/// <summary>サーバーの代役を一度だけ立てる（空いているポート）</summary>
		public static void StartServer()
		{
			if (server_ != null) return;
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			Environment.SetEnvironmentVariable("GAME_SERVER_PORT", port.ToString());
			server_ = new server.GameServer();
			server_.Start();
		}

		/// <summary>新しい空のセーブフォルダ</summary>
		public static string NewDataDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
			return dir;
		}

		/// <summary>ゲームを起動する（フレーム待ちはしない）</summary>
		public static Main Start()
		{
			StartServer();
			FormManager fm = FormManager.GetInstance();
			fm.RemoveAllForms();
			// 前のテストが残したタイトルのカーソルと放置時間を戻す
			MyFormBase.StatusY = 0;
			MyFormBase.TitleMenu = 0;
			typeof(FormManager).GetField("fpsUnlimited_", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(fm, true);
			Main m = new Main();
			m.Start();
			return m;
		}

		/// <summary>条件が満たされるまで（最大max）フレームを進める</summary>
		public static bool RunUntil(Main m, Func<bool> done, int max = 400)
		{
			for (int i = 0; i < max; i++)
			{
				if (done()) return true;
				m.Update();
			}
			return done();
		}

		/// <summary>n フレーム進める</summary>
		public static void Run(Main m, int n)
		{
			for (int i = 0; i < n; i++) m.Update();
		}

		/// <summary>起動してタイトルまで進める</summary>
		public static Main BootToTitle()
		{
			Main m = Start();
			Assert.True(RunUntil(m, () => FormManager.GetInstance().GetTopForm() is TitleForm), "title not reached");
			Run(m, 2);
			return m;
		}

		/// <summary>キーを1フレーム押して数フレーム進める</summary>
		public static void Press(Main m, int key, int frames = 3)
		{
			Canvas.GetInstance().Press(key);
			Run(m, frames);
		}

		/// <summary>最後のフレームに描かれた文字列</summary>
		public static string[] Strings()
		{
			return Canvas.GetInstance().BeginPaint().GetStrings().Select(d => d.Text).ToArray();
		}
	}
}
