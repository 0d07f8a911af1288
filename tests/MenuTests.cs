/*
 * Drives the main menu and its submenus drawn by SubForm. OpenMainMenu puts a SubForm on the stack
 * with hand-set state instead of playing up to the studio. Each test moves the cursor with key
 * presses or taps, then checks ModeForm, the cursor fields and the strings of the last frame. The
 * config test also reads back what reached the system save.
 */
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using main;
using surface;
using Xunit;

namespace tests
{
	/// <summary>メインメニューとその下のメニュー（SubForm.DrawMenus）</summary>
	public class MenuTests
	{
		[Fact]
		public void MainMenuListsItsEntriesAndOpensTheSystemMenu()
		{
			Main m = GameHarness.OpenMainMenu(0);
			string[] s = GameHarness.Strings();
			Assert.Contains("アニメ", s);
			Assert.Contains("データ", s);
			Assert.Contains("ｼｽﾃﾑ", s);
			// With six entries, up from entry 0 wraps to entry 5. Selecting it opens the system
			// menu as screen 2.
			GameHarness.Press(m, Canvas.KEY_UP);
			Assert.Equal(5, MyFormBase.MenuSubY);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(2, MyFormBase.ModeForm);
			s = GameHarness.Strings();
			Assert.Contains("セーブ", s);
			Assert.Contains("ｹﾞｰﾑ終了", s);
			Assert.Contains("ｼｽﾃﾑ", s);
		}

		[Fact]
		public void SystemMenuOpensConfigWithItsValues()
		{
			Main m = GameHarness.OpenMainMenu(0);
			// ints[2] of the system save is the BGM value, which the config screen shows as "3".
			AppData.GetInstance().sysSave_.ints[2] = 3;
			// 画質は値が逆向き：1で描画優先
			AppData.GetInstance().save_.ints[3] = 1;
			MyFormBase.MenuSubY = 5;
			GameHarness.Press(m, Canvas.KEY_SELECT);
			// Row 1 of the system menu opens config, screen 3.
			GameHarness.Press(m, Canvas.KEY_DOWN);
			Assert.Equal(1, MyFormBase.StatusY);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(3, MyFormBase.ModeForm);
			string[] s = GameHarness.Strings();
			Assert.Contains("設定変更", s);
			Assert.Contains("画面", s);
			Assert.Contains("描画優先", s);
			Assert.Contains("BGM", s);
			Assert.Contains("3", s);
			Assert.Contains("固定", s);
			// BGMを上げて戻ると、システムセーブに書かれる
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			// Two downs reach the BGM row, and right raises it from 3 to 4 before SOFT2 backs out
			// to screen 0.
			GameHarness.Press(m, Canvas.KEY_RIGHT);
			GameHarness.Press(m, Canvas.KEY_SOFT2);
			Assert.Equal(0, MyFormBase.ModeForm);
			// Zeroing the value in memory first proves that LoadSystem read 4 back from disk, not
			// the value left by the key press.
			AppData.GetInstance().sysSave_.ints[2] = 0;
			Assert.True(AppData.GetInstance().LoadSystem());
			Assert.Equal(4, AppData.GetInstance().sysSave_.ints[2]);
		}

		[Fact]
		public void HelpsLastPageDrawsEveryCharacterItsUpdatePicks()
		{
			Main m = GameHarness.OpenMainMenu(5);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			// Row 2 of the system submenu opens help, screen 4. Left from the page it opens on
			// must land on page 26 of 26.
			Assert.Equal(4, MyFormBase.ModeForm);
			// 26頁目に入るたびに3人を選び直す（選び方は乱数）
			for (int i = 0; i < 30; i++)
			{
				GameHarness.Press(m, Canvas.KEY_LEFT);
				Assert.Contains("遊び方 26/26", GameHarness.Strings());
				GameHarness.Press(m, Canvas.KEY_RIGHT);
			}
		}

		[Fact]
		public void AnimeMenuShowsTheWorkInProduction()
		{
			Main m = GameHarness.OpenMainMenu(0);
			// A work in production with no hero chosen yet (-1).
			MyFormBase.AnimeDevNow = 1;
			MyFormBase.AnimeDevMode = 0;
			MyFormBase.AnimeDevHero = -1;
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(5, MyFormBase.ModeForm);
			string[] s = GameHarness.Strings();
			Assert.Contains("アニメ制作", s);
			Assert.Contains("キャラクター", s);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			// Down then up brings the cursor back to row 0, whose entry opens TYPE_TEST2 showing
			// the work in production.
			GameHarness.Press(m, Canvas.KEY_UP);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(SubForm.TYPE_TEST2, MyFormBase.ModeForm);
			Assert.Contains("現在制作中", GameHarness.Strings());
		}

		[Fact]
		public void StaffMenuOpensFiringOnTheStaffList()
		{
			Main m = GameHarness.OpenMainMenu(0);
			MyFormBase.StudioStaffMax = 1;
			MyFormBase.StaffZyumin[0] = 3;
			MyFormBase.ZyuminName[3] = "山田";
			MyFormBase.MenuSubY = 3;
			// Right on the staff entry opens its submenu as screen 7 without a select.
			GameHarness.Press(m, Canvas.KEY_RIGHT);
			Assert.Equal(7, MyFormBase.ModeForm);
			string[] s = GameHarness.Strings();
			Assert.Contains("社員教育", s);
			Assert.Contains("社員募集", s);
			// Up from row 0 wraps to row 3, which opens the TYPE_TEST firing list on page 5 with
			// the single staff member set up above.
			GameHarness.Press(m, Canvas.KEY_UP);
			Assert.Equal(3, MyFormBase.StatusY);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(SubForm.TYPE_TEST, MyFormBase.ModeForm);
			Assert.Equal(5, MyFormBase.FormPageNow);
			s = GameHarness.Strings();
			Assert.Contains("誰を解雇しますか 1/1", s);
			Assert.Contains("山田", s);
		}

		[Fact]
		public void AMessageClosedBySelectDoesNotActOnTheScreenBeneath()
		{
			Main m = GameHarness.OpenMainMenu(2);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			// Entry 2 opens with a conversation, which is read through before the promotion list,
			// screen 41.
			GameHarness.ReadTalk(m);
			Assert.Equal(41, MyFormBase.ModeForm);
			// 資金が足りない宣伝を選ぶと「資金が足りません」、決定で閉じると一覧に戻るだけ
			MyFormBase.Shikin = 0;
			// With no funds the chosen promotion raises message screen 15. The select that closes
			// it must not also buy on the list underneath, so the funds stay 0.
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(15, MyFormBase.ModeForm);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(41, MyFormBase.ModeForm);
			Assert.Equal(0, MyFormBase.Shikin);
		}

		[Fact]
		public void DataMenuOpensTheTrophies()
		{
			Main m = GameHarness.OpenMainMenu(0);
			MyFormBase.StatusX = 0;
			MyFormBase.MenuSubY = 4;
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(9, MyFormBase.ModeForm);
			string[] s = GameHarness.Strings();
			Assert.Contains("アニメ作品", s);
			Assert.Contains("テレビ局", s);
			// Two ups from the first row reach the trophies entry, which opens screen 34 on page 1
			// of 5.
			GameHarness.Press(m, Canvas.KEY_UP);
			GameHarness.Press(m, Canvas.KEY_UP);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(34, MyFormBase.ModeForm);
			Assert.Contains("受賞トロフィー 1/5", GameHarness.Strings());
		}

		[Fact]
		public void TouchesGiveTheSameChoicesAsTheKeys()
		{
			Main m = GameHarness.OpenMainMenu(0);
			// メインメニューの4行目（社員）：1回目でカーソル、2回目で決定
			GameView.GetInstance().Tap(40, 41 + 26 * 3 + 10);
			GameHarness.Run(m, 2);
			Assert.Equal(3, MyFormBase.MenuSubY);
			Assert.Equal(0, MyFormBase.ModeForm);
			GameView.GetInstance().Tap(40, 41 + 26 * 3 + 10);
			GameHarness.Run(m, 2);
			Assert.Equal(7, MyFormBase.ModeForm);
			// 開いた項目の行はサブメニューを閉じる
			GameView.GetInstance().Tap(40, 41 + 26 * 3 + 10);
			GameHarness.Run(m, 2);
			Assert.Equal(0, MyFormBase.ModeForm);
			Assert.Equal(1, MyFormBase.ModeMenu);
			// 枠の外はキャンセル
			GameView.GetInstance().Tap(230, 230);
			GameHarness.Run(m, 2);
			Assert.Equal(0, MyFormBase.ModeMenu);
		}
	}
}
