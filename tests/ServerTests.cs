using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using bririlin.unity;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

namespace tests
{
	public class ServerTests
	{
		[Fact]
		public void EveryEighthStartRegistersAgainAndTheTitleFollows()
		{
			GameHarness.NewDataDir();
			GameHarness.BootToTitle();
			// 次の起動で数え終わる
			AppData.GetInstance().sysSave_.ints[4] = 1;
			AppData.GetInstance().SaveSystem();
			GameHarness.BootToTitle();
			// Registering sets the count to 8, and the boot must still go on to the title.
			Assert.Equal(8, AppData.GetInstance().sysSave_.ints[4]);
			Assert.Contains("スタート", GameHarness.Strings());
		}

		[Fact]
		public void ANewerServerVersionAsksForAVersionUp()
		{
			GameHarness.NewDataDir();
			Environment.SetEnvironmentVariable("GAME_SERVER_VERSION", (AppData.APPLI_VERSION + 1).ToString());
			try
			{
				List<string> lines = GameHarness.Reported(() =>
				{
					Main m = GameHarness.Start();
					Assert.True(GameHarness.RunUntil(m, () => FormManager.GetInstance().GetTopForm() is SubForm), "no version-up dialog");
					GameHarness.Run(m, 2);
					Assert.Contains("ｱﾌﾟﾘのﾊﾞｰｼﾞｮﾝｱｯﾌﾟを行います", GameHarness.Strings());
					// 次の起動でもう一度登録する
					Assert.Equal(1, AppData.GetInstance().sysSave_.ints[4]);
					GameHarness.Press(m, Canvas.KEY_SELECT);
					// Confirming the dialog stops the game, and the collected reports must include
					// a line starting with "versionup: ".
					GameHarness.RunUntil(m, () => !m.IsRunning);
					Assert.False(m.IsRunning);
				});
				Assert.Contains(lines, s => s.StartsWith("versionup: "));
			}
			finally
			{
				Environment.SetEnvironmentVariable("GAME_SERVER_VERSION", null);
			}
		}

		[Fact]
		public void ARefusedConnectionShowsTheRegisterError()
		{
			// 同じポートのサーバーを止めて、終わったら立て直す（URLは最初に使った時に決まる）
			GameHarness.StartServer();
			// The private field is read by reflection so that the same server, on its fixed port,
			// can be stopped here and started again in the finally.
			server.GameServer srv = (server.GameServer)typeof(GameHarness).GetField("server_", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			GameHarness.NewDataDir();
			srv.Stop();
			try
			{
				List<string> lines = GameHarness.Reported(() =>
				{
					Main m = GameHarness.Start();
					// With the server stopped, the boot must end by itself. The error dialog is
					// checked through the report line it produces.
					Assert.True(GameHarness.RunUntil(m, () => !m.IsRunning), "the boot did not end");
				});
				string text = AppData.GetInstance().GetHttpErrorText();
				Assert.Equal("サーバーに接続できませんでした。", text);
				Assert.Contains("dialog: ｴﾗｰ: " + text, lines);
			}
			finally
			{
				srv.Start();
			}
		}

		[Fact]
		public void AFailedLoadDownloadsTheDataFilesAgainAndShowsTheLoadError()
		{
			string dataDir = GameHarness.NewDataDir();
			// 音のファイルだけ無いリソースフォルダ：読み込みは最後に失敗し、データファイルは落とせる
			string resDir = Path.Combine(Path.GetTempPath(), "game-test-res-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(resDir);
			foreach (string f in Directory.GetFiles(Host.ResDir))
			{
				if (Path.GetFileName(f) != AppData.RSFILENAMESS[1][4])
				{
					File.Copy(f, Path.Combine(resDir, Path.GetFileName(f)));
				}
			}
			Environment.SetEnvironmentVariable("GAME_RES_DIR", resDir);
			try
			{
				List<string> lines = GameHarness.Reported(() =>
				{
					Main m = GameHarness.Start();
					Assert.True(GameHarness.RunUntil(m, () => !m.IsRunning), "the boot did not end");
				});
				Assert.Contains("dialog: ｴﾗｰ: 読み込みに失敗しました。", lines);
				// One rs1_*.rec file must appear in the data folder for each name in
				// strDatFileName_, and bit 0 of system save ints[1] must be set.
				Assert.Equal(AppData.strDatFileName_.Length, Directory.GetFiles(dataDir, "rs1_*.rec").Length);
				Assert.Equal(1, AppData.GetInstance().sysSave_.ints[1] & 1);
			}
			finally
			{
				Environment.SetEnvironmentVariable("GAME_RES_DIR", null);
				Directory.Delete(resDir, true);
			}
		}

		[Fact]
		public void TheSelfSiteReplyFillsTheSiteEntry()
		{
			// Clearing both before the boot means the wait below can only see this boot's reply.
			GameDefines.siteArr = null;
			GameDefines.ButtonsURL_SelfSite = string.Empty;
			GameHarness.NewDataDir();
			GameHarness.BootToTitle();
			// 自社サイトは別スレッドで取りに行く
			Stopwatch sw = Stopwatch.StartNew();
			// Polls every 10 ms for up to 5 seconds. On timeout siteArr is still null and the
			// assert fails.
			while (GameDefines.siteArr == null && sw.ElapsedMilliseconds < 5000)
			{
				System.Threading.Thread.Sleep(10);
			}
			// The reply must become the game id, "1", and the site URL built from the server URL
			// with the game id as pid. The third item is also copied into ButtonsURL_SelfSite.
			Assert.Equal(new[] { GameDefines.GAME_ID.ToString(), "1", server.GameServer.Url + "site?pid=" + GameDefines.GAME_ID }, GameDefines.siteArr);
			Assert.Equal(GameDefines.siteArr[2], GameDefines.ButtonsURL_SelfSite);
		}
	}
}
