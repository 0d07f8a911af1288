/*
 * Draws a language button and registers it as touch region 30; a click cycles through the three
 * codes, then saves a language flag in the system save. DrawButton also runs onExit whenever soft
 * label 11 is pressed, so calling it each frame doubles as the exit check.
 */
using bririlin.unity.surface;
using bririlin.unity.util;
using main;
using Graphics = bririlin.unity.ui.Graphics;

namespace system.form
{
	/// <summary>言語切り替えボタン</summary>
	public class LanguageForm
	{
		/// <summary>ボタンのタッチ領域のid</summary>
		public const int TOUCH_ID = 30;

		/// <summary>切り替える言語コード（順番に回る）</summary>
		private static readonly string[] CODES = { "ja-JP", "en-US", "zh-CN" };

		/// <summary>ボタンの表示名</summary>
		private static readonly string[] NAMES = { "日本語", "English", "中文" };

		/// <summary>言語ボタンを描き、タッチ領域を登録する。「終了」のソフトキーが押されたら onExit</summary>
		/// <param name="g">グラフィックス</param>
		/// <param name="onExit">ゲームを終了する処理</param>
		/// <param name="y">ボタンのY座標</param>
		public static void DrawButton(Graphics g, System.Action onExit, int y)
		{
			int index = System.Array.IndexOf(CODES, Language.GetLanguageCode());
			// An unknown current code shows the first name.
			string name = NAMES[index < 0 ? 0 : index];
			g.SetColor(255, 255, 255);
			g.FillRect(4, y - 2, 56, 16);
			g.SetColor(30, 30, 30);
			g.DrawString(name, 32, y, Graphics.HCENTER);
			surface.GameView.AddTouch(g, TOUCH_ID, 4, y - 2, 56, 16, 0);
			// 「終了」のソフトキーでゲームを終了する
			if (AppData.GetInstance().IsPushSoftLabel(11))
			{
				onExit();
			}
		}

		/// <summary>言語ボタンのタッチ：次の言語にする</summary>
		/// <returns>このボタンが処理したらfalse</returns>
		public static bool OnTouchEvent(TouchEvent e)
		{
			if (e.component == null || e.component.id != TOUCH_ID)
			{
				return true;
			}
			if (e.type == TouchEvent.TYPE_CLICK)
			{
				int index = System.Array.IndexOf(CODES, Language.GetLanguageCode());
				// An unknown code gives index -1, and (−1 + 1) % 3 = 0 picks the first code; zh-CN
				// wraps back to ja-JP.
				Language.SetLanguageCode(CODES[(index + 1) % CODES.Length]);
				AppData apdat = AppData.GetInstance();
				// Slot 13 gets 0 if Jp() is true after the switch, otherwise 1, and is written out
				// at once.
				apdat.sysSave_.ints[13] = global::form.MyFormBase.Jp() ? 0 : 1;
				apdat.SaveSystem();
			}
			// Every event type on this button is consumed, not just the click.
			return false;
		}
	}
}
