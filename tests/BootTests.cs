/*
 * Boots the game on a fresh data folder through GameHarness and checks three things: what the
 * first start leaves on the title screen, the exit flow started from the title's first soft key,
 * and that a system save written in one boot is read back by the next boot.
 */
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

namespace tests
{
	public class BootTests
	{
		[Fact]
		public void FirstStartRegistersAndShowsTheTitleMenu()
		{
			GameHarness.NewDataDir();
			Main m = GameHarness.BootToTitle();
			Assert.Equal(8, AppData.GetInstance().sysSave_.ints[4]);
			string[] s = GameHarness.Strings();
			Assert.Contains("スタート", s);
			Assert.Contains("正式版へ", s);
			Assert.Contains("Lite版", s);
		}

		[Fact]
		public void TheTitlesExitSoftKeyEndsTheGameAfterItsMessage()
		{
			GameHarness.NewDataDir();
			Main m = GameHarness.BootToTitle();
			Assert.Equal("終了", Canvas.GetInstance().GetSoftLabel(0));
			GameHarness.Press(m, Canvas.KEY_SOFT1);
			Assert.Contains("ゲームを終了します", GameHarness.Strings());
			Assert.True(m.IsRunning);
			// The exit message stays on screen until SELECT is pressed; only after that press is
			// IsRunning expected to turn false.
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.False(m.IsRunning);
		}

		[Fact]
		public void SecondStartReadsTheSystemSaveTheFirstWrote()
		{
			GameHarness.NewDataDir();
			GameHarness.BootToTitle();
			// Slot 2 is set to 5, saved, and then zeroed in memory, so the second boot can only
			// show 5 again by reading the saved file.
			AppData.GetInstance().sysSave_.ints[2] = 5;
			AppData.GetInstance().SaveSystem();
			AppData.GetInstance().sysSave_.ints[2] = 0;
			GameHarness.BootToTitle();
			// 2回目は登録せず、起動回数を1つ減らすだけ
			Assert.Equal(7, AppData.GetInstance().sysSave_.ints[4]);
			Assert.Equal(5, AppData.GetInstance().sysSave_.ints[2]);
		}
	}
}
