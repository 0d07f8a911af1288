using System.Linq;
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using main;
using Xunit;
using Xunit.Abstractions;

namespace tests
{
	public class ZzDebugTests
	{
		private readonly ITestOutputHelper o;
		public ZzDebugTests(ITestOutputHelper o) { this.o = o; }
		void P(string t) { o.WriteLine(t + " MF " + MyFormBase.ModeForm + " menu " + MyFormBase.ModeMenu+ " back " + MyFormBase.KaiwaMoforiForm + " cap " + MyFormBase.ModeCaption + " pg " + MyFormBase.FormPageNow + " sy " + MyFormBase.StatusY + " k " + MyFormBase.KaiwaLine[0] + " " + FormManager.GetInstance().GetTopForm()); }
		[Fact]
		public void Dbg()
		{
			GameHarness.NewDataDir();
			Main m = GameHarness.BootToTitle();
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			for (int i = 0; i < 40 && !(FormManager.GetInstance().GetTopForm() is GameForm); i++)
			{
				GameHarness.Press(m, MyFormBase.ModeForm == 14 ? Canvas.KEY_SELECT : Canvas.KEY_SOFT2, 2);
				P("" + i);
			}
		}
	}
}
