/*
 * Checks touch input on the title screen and on a dialog, where each tap at a screen coordinate
 * must act like the matching key or do nothing. Each test begins with a fresh data folder and a
 * boot to the title, taps through GameView, and runs a few frames so the tap is handled.
 * GameHarness.Reported collects output lines, which shows whether a tap opened the browser. The
 * language test also boots a second time on its saved folder.
 */
using System;
using System.Collections.Generic;
using bririlin.unity;
using bririlin.unity.util;
using form;
using main;
using surface;
using Xunit;

namespace tests
{
	public class TouchTests
	{
		/// <summary>タイトルのメニュー行の中ほど（0: スタート、1: 正式版へ）</summary>
		private static void TapTitleRow(Main m, int row)
		{
			// Row y is 181 plus 32 per row, e.g. row 1 taps at y 213; the three frames let the tap
			// be handled before any check.
			GameView.GetInstance().Tap(194, 181 + 32 * row);
			GameHarness.Run(m, 3);
		}

		[Fact]
		public void TapOnARowMovesTheCursorAndASecondTapChoosesIt()
		{
			GameHarness.NewDataDir();
			Main m = GameHarness.BootToTitle();
			List<string> first = GameHarness.Reported(() => TapTitleRow(m, 1));
			Assert.Equal(1, MyFormBase.StatusY);
			Assert.DoesNotContain(first, s => s.StartsWith("browser:"));
			// 体験版：2回目のタップで正式版へのリンクを開く（キーのSELECTと同じ）
			List<string> second = GameHarness.Reported(() => TapTitleRow(m, 1));
			Assert.Contains(second, s => s.StartsWith("browser: market://"));
		}

		[Fact]
		public void TapOnAnArrowPressesItsKey()
		{
			GameHarness.NewDataDir();
			Main m = GameHarness.BootToTitle();
			TapTitleRow(m, 0);
			Assert.Contains("データを選択してください", GameHarness.Strings());
			Assert.Contains("セーブスロット 1/2", GameHarness.Strings());
			// 左の矢印はLEFTキー
			GameView.GetInstance().Tap(40, 60);
			GameHarness.Run(m, 3);
			Assert.Contains("セーブスロット 2/2", GameHarness.Strings());
		}

		[Fact]
		public void TapOnADialogButtonChoosesThatButtonAtOnce()
		{
			GameHarness.NewDataDir();
			Main m = GameHarness.BootToTitle();
			// The tab splits the buttons, so "はい" is result 0 and "いいえ" result 1.
			SubForm dialog = SubForm.MakeDialog("テスト", "はい\tいいえ");
			FormManager.GetInstance().Push(dialog);
			GameHarness.Run(m, 3);
			// 「いいえ」のボタン（中心 x=153）
			GameView.GetInstance().Tap(153, 160);
			GameHarness.Run(m, 3);
			Assert.Equal(1, dialog.result_);
			// The dialog closes at once, with no second tap or key, leaving the title form on top.
			Assert.IsType<TitleForm>(FormManager.GetInstance().GetTopForm());
		}

		[Fact]
		public void TapOutsideEveryAreaDoesNothing()
		{
			GameHarness.NewDataDir();
			Main m = GameHarness.BootToTitle();
			List<string> lines = GameHarness.Reported(() =>
			{
				GameView.GetInstance().Tap(20, 220);
				GameHarness.Run(m, 3);
			});
			// No output, no cursor movement and no save selection shows the tap at (20, 220) was
			// ignored.
			Assert.Empty(lines);
			Assert.Equal(0, MyFormBase.StatusY);
			Assert.Contains("スタート", GameHarness.Strings());
			Assert.DoesNotContain("データを選択してください", GameHarness.Strings());
		}

		[Fact]
		public void TapOnTheLogoStartsTheMascotInsteadOfChoosing()
		{
			GameHarness.NewDataDir();
			Main m = GameHarness.BootToTitle();
			// The mascot timers are cleared first, so any positive value afterward comes from the
			// tap on the logo.
			Array.Clear(MyFormBase.TitleBririlinTime);
			GameView.GetInstance().Tap(120, 100);
			GameHarness.Run(m, 3);
			Assert.Contains(MyFormBase.TitleBririlinTime, t => t > 0);
			Assert.DoesNotContain("データを選択してください", GameHarness.Strings());
		}

		[Fact]
		public void TheTitleLanguageButtonChangesTheLanguageCodeAndTheNextStartKeepsIt()
		{
			GameHarness.NewDataDir();
			Main m = GameHarness.BootToTitle();
			try
			{
				Assert.Contains("日本語", GameHarness.Strings());
				GameView.GetInstance().Tap(30, 25);
				GameHarness.Run(m, 3);
				Assert.Equal("en-US", Language.GetLanguageCode());
				Assert.False(MyFormBase.Jp());
				Assert.Equal(1, AppData.GetInstance().sysSave_.ints[13]);
				Assert.Contains("English", GameHarness.Strings());
				Assert.Contains("スタート", GameHarness.Strings());
				// 選んだ言語は端末（セーブフォルダ）に残る：別の端末では日本語、この端末の次の起動では英語
				string dir = Host.DataDir;
				GameHarness.NewDataDir();
				Assert.Equal("ja-JP", Language.GetLanguageCode());
				Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
				GameHarness.BootToTitle();
				Assert.Equal(1, AppData.GetInstance().sysSave_.ints[13]);
				Assert.Contains("English", GameHarness.Strings());
			}
			finally
			{
				// The language code is global, so it is reset here even when an assertion fails;
				// otherwise later tests would start in English.
				Language.SetLanguageCode("ja-JP");
			}
		}
	}
}
