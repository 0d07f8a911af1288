using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using bririlin.unity;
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
		/// <summary>
		/// Kept for the whole test run; StartServer builds it only while it is still null.
		/// </summary>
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
			// Only the path is chosen and published through GAME_DATA_DIR; the folder is not
			// created here. A new GUID on each call keeps one test's saves apart from another's.
			string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
			return dir;
		}

		/// <summary>ゲームを起動する（フレーム待ちはしない）</summary>
		public static Main Start()
		{
			StartServer();
			FormManager fm = FormManager.GetInstance();
			// Clearing the form stack first means later GetTopForm checks only see forms from this
			// boot.
			fm.RemoveAllForms();
			// 前のテストが残したタイトルのカーソルと放置時間を戻す
			MyFormBase.StatusY = 0;
			MyFormBase.TitleMenu = 0;
			// Sets a private FormManager flag by reflection so that Update does not wait for frame
			// timing. If the field is renamed, GetField returns null and SetValue throws.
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
				// The condition is checked before each update and once more after the loop. With
				// max = 400 there are at most 400 updates, and a condition that is already true
				// costs none.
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
			// The two extra frames give Strings a frame painted by the title.
			Run(m, 2);
			return m;
		}

		/// <summary>タイトルの空きスロットから新しいゲームを始める（画面24で「開始」）</summary>
		public static Main StartNewGame()
		{
			NewDataDir();
			Main m = BootToTitle();
			// From the title, the first select opens the slot screen and the second picks the
			// empty slot of the fresh folder, which must be screen 24. Two downs then reach the
			// start entry.
			Press(m, Canvas.KEY_SELECT);
			Press(m, Canvas.KEY_SELECT);
			Assert.Equal(24, MyFormBase.ModeForm);
			Press(m, Canvas.KEY_DOWN);
			Press(m, Canvas.KEY_DOWN);
			Press(m, Canvas.KEY_SELECT);
			return m;
		}

		/// <summary>会話は決定、ほかの画面は戻るで、スタジオ画面まで戻る</summary>
		public static void ToStudio(Main m)
		{
			for (int i = 0; i < 300 && !(FormManager.GetInstance().GetTopForm() is GameForm); i++)
			{
				// Screen 14 is a conversation that only select advances; every other screen is
				// backed out with SOFT2. Each press runs 2 frames, for at most 300 presses.
				Press(m, MyFormBase.ModeForm == 14 ? Canvas.KEY_SELECT : Canvas.KEY_SOFT2, 2);
			}
			Assert.True(FormManager.GetInstance().GetTopForm() is GameForm, "stuck at screen " + MyFormBase.ModeForm);
		}

		/// <summary>会話を決定キーで読み終える</summary>
		public static void ReadTalk(Main m)
		{
			for (int i = 0; i < 100 && MyFormBase.ModeForm == 14; i++)
			{
				Press(m, Canvas.KEY_SELECT);
			}
		}

		/// <summary>タイトルまで起動し（BootForm が NewGamePara を呼ぶ）、メインメニューの項目 entry を選んだ状態にする</summary>
		public static Main OpenMainMenu(int entry)
		{
			NewDataDir();
			Main m = BootToTitle();
			// Replaces the save data with an empty one and fills the menu list with entries 0 to 5
			// directly. This lets the pushed SubForm open with entry under the cursor without
			// playing up to the studio.
			AppData.GetInstance().save_ = new AppData.SaveData(32, 8, 16);
			for (int i = 0; i < 6; i++)
			{
				MyFormBase.MenuList[i] = i;
			}
			MyFormBase.MenuListMax = 6;
			MyFormBase.MenuSubY = entry;
			MyFormBase.StatusX = 0;
			MyFormBase.StatusY = 0;
			MyFormBase.FormX = 0;
			MyFormBase.ModeForm = 0;
			MyFormBase.ModeMenu = 1;
			MyFormBase.Shikin = 3000;
			MyFormBase.AnimeDevNow = 0;
			MyFormBase.BosyuZikkoWeek = 0;
			FormManager.GetInstance().Push(new SubForm(SubForm.TYPE_DEFAULT));
			Run(m, 3);
			return m;
		}

		/// <summary>スタジオからﾒﾆｭｰを開き、メインメニューの項目 entry を選ぶ</summary>
		public static void OpenMenu(Main m, int entry)
		{
			Press(m, Canvas.KEY_SOFT1);
			// There is no press limit, so entry must be a row the cursor can actually reach.
			while (MyFormBase.MenuSubY != entry)
			{
				Press(m, Canvas.KEY_DOWN);
			}
			Press(m, Canvas.KEY_SELECT);
		}

		/// <summary>報告された出来事を集めながら action を行う</summary>
		public static List<string> Reported(Action action)
		{
			List<string> lines = new List<string>();
			Action<string> old = Host.Report;
			// The lock guards the list in case reports arrive from another thread. The finally
			// puts the previous handler back even when action throws.
			Host.Report = s => { lock (lines) lines.Add(s); };
			try
			{
				action();
			}
			finally
			{
				Host.Report = old;
			}
			return lines;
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
			// Only the text of each drawn string is kept, not its position or colour.
			return Canvas.GetInstance().BeginPaint().GetStrings().Select(d => d.Text).ToArray();
		}
	}
}
