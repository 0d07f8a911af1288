/*
 * Checks what the game draws. The save-slot screen and the banned-name dialog are checked through
 * a booted game, and the amount formatter's digits, signs, anchors, colours and English currency
 * form are checked directly on a Graphics. The screen tests read the strings recorded for the last
 * painted frame through GameHarness, so they rely on the shared static state it resets.
 */
using System.Linq;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

namespace tests
{
	public class DrawTests
	{
		[Fact]
		public void SaveSlotScreenAndDialogShowTheirStrings()
		{
			GameHarness.NewDataDir();
			Main m = GameHarness.BootToTitle();
			GameHarness.Press(m, Canvas.KEY_SELECT, 10);
			string[] s = GameHarness.Strings();
			Assert.Contains("セーブスロット 1/2", s);
			Assert.Contains("空きスロット", s);
			Assert.Contains("データを選択してください", s);

			// 空きスロットから新しいゲームの画面へ、スタジオ名に禁止語を入れるとダイアログ
			GameHarness.Press(m, Canvas.KEY_SELECT, 5);
			// After the two selects a text-entry panel must be open. Answering it with a banned
			// word must raise the message dialog within five more frames.
			GameHarness.Press(m, Canvas.KEY_SELECT, 5);
			Assert.True(dalviren.panel.MainPanel.IsOpen);
			dalviren.panel.MainPanel.Answer("fuck");
			GameHarness.Run(m, 5);
			s = GameHarness.Strings();
			Assert.Contains("メッセージ", s);
			Assert.Contains("不可使用禁用词，请重试", s);
		}

		[Fact]
		public void NumbersShowTheirDigitsAndSigns()
		{
			Graphics g = new Graphics();
			MyFormBase.DrawYen(g, 116, 10, 1234, 0, 1);
			MyFormBase.DrawYen(g, 116, 20, -7, 0, 1, 2);
			MyFormBase.DrawYen(g, 116, 30, 5, 2, 0, 1);
			MyFormBase.DrawYen(g, 116, 40, 0, 2, 0);
			MyFormBase.DrawYen(g, 116, 50, -12, 2, -1, 2);
			Drawn[] d = g.GetStrings().ToArray();
			// A fourth argument of 2 puts "+" in front of non-negative values, zero included,
			// while 0 leaves "1234" bare.
			Assert.Equal(new[] { "1234", "-7", "+5", "+0", "-12" }, d.Select(x => x.Text).ToArray());
			// anchor 1 は右端、0 は左端、-1 は中央
			Assert.Equal(116 - 24, d[0].X);
			Assert.Equal(116, d[2].X);
			Assert.Equal(116 - 9, d[4].X);
			// 増えは青、減りは赤
			Assert.Equal(Graphics.GetColorOfRGB(255, 30, 30), d[1].Color);
			Assert.Equal(Graphics.GetColorOfRGB(30, 30, 255), d[2].Color);
		}

		[Fact]
		public void EnglishAmountsShowTheirCentsWithTwoDigits()
		{
			// The language setting is process-wide, so the finally puts Japanese back for the
			// other tests even when the assert fails.
			try
			{
				bririlin.unity.util.Language.SetLanguageCode("en-US");
				// 1205 is read as cents: 12 whole units, with the 5 padded to "05".
				Assert.Equal("$12.05", MyFormBase.YEN("円", 1205, true));
			}
			finally
			{
				bririlin.unity.util.Language.SetLanguageCode("ja-JP");
			}
		}

		[Fact]
		public void TheQualityChallengeBarStaysBesideItsStaffWhateverTheirChair()
		{
			Main m = GameHarness.StartNewGame();
			GameHarness.ToStudio(m);
			MyFormBase.ZyuminIndex = MyFormBase.StaffZyumin[0];
			MyFormBase.HumanIndex = MyFormBase.ZyuminHuman[MyFormBase.ZyuminIndex];
			MyFormBase.ModeForm = 58;
			MyFormBase.FormPageNow = 2;
			int[] barY = new int[2];
			for (int chair = 0; chair < 2; chair++)
			{
				MyFormBase.HumanStChair[MyFormBase.HumanIndex] = (sbyte)chair;
				// FormTime is reset before each chair so that both passes draw the same moment of
				// screen 58.
				MyFormBase.FormTime = 30;
				GameHarness.Run(m, 3);
				Assert.Equal(58, MyFormBase.ModeForm);
				// 挑戦中のバーの枠（56x8）
				barY[chair] = Canvas.GetInstance().BeginPaint().Records.Single(d => d.Kind == "image" && d.Width == 56 && d.Height == 8).Y;
			}
			Assert.Equal(barY[0], barY[1]);
		}
	}
}
