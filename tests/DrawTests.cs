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
			Assert.Equal(new[] { "1234", "-7", "+5", "+0", "-12" }, d.Select(x => x.Text).ToArray());
			// anchor 1 は右端、0 は左端、-1 は中央
			Assert.Equal(116 - 24, d[0].X);
			Assert.Equal(116, d[2].X);
			Assert.Equal(116 - 9, d[4].X);
			// 増えは青、減りは赤
			Assert.Equal(Graphics.GetColorOfRGB(255, 30, 30), d[1].Color);
			Assert.Equal(Graphics.GetColorOfRGB(30, 30, 255), d[2].Color);
		}
	}
}
