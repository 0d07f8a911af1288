/*
 * Drawing and text helpers for a form on a 240x240 screen. They cover framed boxes, centred
 * windows, coloured numbers, people, heroes, event pictures, fireworks and scroll bars, plus the
 * animated five-row fan-count panel built from them. The lifecycle overrides fetch the shared
 * singletons in Init and count update and draw frames; the paged window and the touch settings
 * read apdat_, canvas_ and formMan_, so they need Init first. GotoForm, SaveForm and LoadForm
 * share the ModeForm-indexed arrays of cursor and page state. Touch settings arrive as one int
 * whose high bits pick the setting and whose low 16 bits Tv packs a value into.
 */
using java.lang;
using java.util;
using bririlin.common.cfg;
using bririlin.unity.form;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;
using App = main.AppData;
using Canvas = bririlin.unity.ui.Canvas;
namespace form
{

	public partial class MyFormBase : FormBase
	{

		/// <summary>
		/// Writes to the log only when Config.DEBUG is set; otherwise the call does nothing.
		/// </summary>
		public static void Print(string S)
		{
			if (Config.DEBUG)
			{
				Log.Info(S, null);
			}
		}

		/// <summary>
		/// A random number from 0 to n - 1, drawn from the shared Rnd. n must be 1 or more.
		/// </summary>
		public static int Rndm(int n)
		{
			return Rnd.NextInt(n);
		}

		#region 募集

		/// <summary>
		/// Draws five rows of fan counts with bars, the total and the growth against StudioKakoFan.
		/// TMode 0 shows the final state at once. TMode 1 animates by FormTime: signed changes
		/// flash in frames 10–20 and 30–45, new values scroll in from frame 51, and the growth line
		/// appears at frame 64. From frame 61 FormUnload is set and a small marker blinks.
		/// </summary>
		public void DrawFan(Graphics g, int TMode) {
			DrawBox(g, 17, 85, 223, 195);

			g.DrawImage(imgInterface[18], 24, 69, 0, 0, 14, 14);

			for (int a = 0; a < 5; a++) {
				g.DrawImage(imgDataIcon, 26, 106 + a * 20 - 10, 127, 35, 11, 10);
			}

			int fan, barLen;
			int X = 176;
			int Y2 = 106;


			// Each clip limits one 28-pixel-tall imgIrai cell to its own 22-pixel row band, so it
			// cannot spill into the rows above or below. The source offsets pick a different cell
			// for each row.
			g.SetClip(0, 86, 240, 22);
			g.DrawImage(imgIrai, X + 18, Y2 - 18, 100, 56, 20, 28);
			g.SetClip(0, 106, 240, 22);
			g.DrawImage(imgIrai, X + 18, Y2 + 20 - 16, 60, 28, 20, 28);
			g.SetClip(0, 126, 240, 22);
			g.DrawImage(imgIrai, X + 18, Y2 + 40 - 16, 200, 0, 20, 28);
			g.SetClip(0, 146, 240, 22);
			g.DrawImage(imgIrai, X + 18, Y2 + 60 - 16, 140, 28, 20, 28);
			g.SetClip(0, 166, 240, 22);
			g.DrawImage(imgIrai, X + 18, Y2 + 80 - 16, 160, 0, 20, 28);

			g.ClearClip();
			if (TMode == 1 && FormTime == 1) {
				SoundPlay(1, 6);
			}
			// KeyAnimeT is zeroed on frame 61 so the blink starts visible: (KeyAnimeT / 10) % 2
			// draws the marker for ticks 0–9 and hides it for ticks 10–19.
			if (TMode == 1 && FormTime >= 61) {
				FormUnload = 1;
				if (FormTime == 61) {
					KeyAnimeT = 0;
				}
				if ((KeyAnimeT / 10) % 2 == 0)
					g.DrawImage(imgMain, 202, 208, 60, 0, 6, 3);

			}

			int FanSum = 0;

			int H = 15;

			for (int a = 0; a < 5; a++) {
				// The name is drawn at size 10 twice: a light copy one pixel right and down, then
				// the blue text over it. The previous size is then put back before the font is
				// disposed.
				Font f = new Font();
				int size = f.GetSize();
				f.SetSize(10, true);
				g.SetFont(f);
				g.SetColor(204, 221, 247);
				g.DrawString(LT(dataNama[a]), 43, 106 + a * 20 - 10 - 1 + 1);
				g.SetColor(44, 116, 221);
				g.DrawString(LT(dataNama[a]), 42, 106 + a * 20 - 10 - 1);
				f.SetSize(size, true);
				g.SetFont(f);
				f.Dispose();
				fan = StudioFan[a];

				int o = FormTime - 46;
				if (o < 0) {
					o = 0;
				}
				if (o > H) {
					o = H;
				}
				// After frame 50 the shown count and the bar include the row's change.
				if (TMode == 1 && FormTime > 50) {
					fan = StudioFan[a] + FanHenka[a];
				}
				int henkaColor = 0;

				// henkaColor follows DrawYen's colour codes: 1 (blue) for a gain, 2 (red) for a
				// loss.
				if (TMode == 0 || (TMode == 1 && FormTime > 50)) {
					if (TMode == 1 && FanHenka[a] > 0) {
						henkaColor = 1;
					}
					else if (TMode == 1 && FanHenka[a] < 0) {
						henkaColor = 2;
					}
					// The 15-pixel clip hides the number until it scrolls up into the row. Its y
					// is the row's y + H + 1 − scroll, and scroll = FormTime − 51 is capped at 16.
					// At frame 51 the number sits 16 pixels low and clipped, and by frame 67 it is
					// in place. Static mode and rows with no change skip straight to the final
					// position.
					g.SetClip(0, 106 + a * 20 - 10 - 2, 240, 15);
					int scroll = FormTime - 51;
					scroll *= 1;
					if (scroll > H + 1)
						scroll = H + 1;
					if (TMode == 0 || (TMode == 1 && FanHenka[a] == 0)) {
						scroll = H + 1;
					}
					DrawYen(g, 116, 106 + a * 20 - 10 + H + 1 - scroll, fan, 0, 1, henkaColor);
					g.ClearClip();
				}

				// Piecewise bar length: 0–99 fans give 0–23 px, 100–299 give 24–35, 300–599 give
				// 36–47, and 600 or more give 48 + (fan − 600) * 6 / 399, so 999 gives 54. For
				// example, fan 250 gives 24 + 150 * 12 / 200 = 33.
				barLen = 54;
				if (fan < 100)
					barLen = fan * 24 / 100;
				else if (fan < 300)
					barLen = 24 + (fan - 100) * 12 / 200;
				else if (fan < 600)
					barLen = 36 + (fan - 300) * 12 / 300;
				else
					barLen = 48 + (fan - 600) * 6 / 399;

				if (barLen < 0)
					barLen = 0;

				// Two bar layers (source rows 10 and 18 of imgBar) are drawn at the same spot,
				// then a one-pixel slice at the bar's end.
				g.DrawImage(imgBar, 120, 105 + a * 20 - 8, 0, 10, barLen, 8);
				g.DrawImage(imgBar, 120, 105 + a * 20 - 8, 0, 18, barLen, 8);
				g.DrawImage(imgBar, 120 + barLen, 105 + a * 20 - 8, 0, 10, 1, 8);
				FanSum += fan;

				// The signed change is drawn with kind 2, so gains show a leading "+". It appears
				// only in the two frame windows, which makes it flash twice before the new value
				// scrolls in.
				if (TMode == 1) {
					if ((FormTime >= 10 && FormTime <= 20) || (FormTime >= 30 && FormTime <= 45)) {
						int HenkaFan = FanHenka[a];
						if (HenkaFan > 0) {
							DrawYen(g, 116, 106 + a * 20 - 10, HenkaFan, 2, 1, 1);
						}
						else if (HenkaFan < 0) {
							DrawYen(g, 116, 106 + a * 20 - 10, HenkaFan, 2, 1, 2);
						}
					}
				}




			}
			g.SetColor(30, 30, 30);

			g.DrawString(LF("11,,+2"), LT("合計"), 186, 70, 4);

			// A total of 1000 or more is drawn 6 pixels further right.
			if (FanSum < 1000)
				DrawYen(g, 214, 72, FanSum, 0, 1, 0);
			else
				DrawYen(g, 220, 72, FanSum, 0, 1, 0);

			// The "no change" message shows in frames 20–60 only when all five changes are zero.
			if (TMode == 1 && (FormTime >= 20 && FormTime <= 60 && FanHenka[0] == 0 && FanHenka[1] == 0 && FanHenka[2] == 0 && FanHenka[3] == 0 && FanHenka[4] == 0)) {

				g.SetColor(30, 30, 30);
				g.DrawString(LF("11,,"), LT("特に変化はありませんでした…"), 120, 198, 2);
			}
			if (TMode == 0 || (TMode == 1 && FormTime >= 64)) {
				g.SetColor(60, 100, 200);
				g.DrawString(LF("11,-10,"), LT("昨年からの伸び"), 94, 198, 2);

				// With no past total, the line shows the plain total with "+" or the unchanged
				// text. Otherwise the change is a percentage truncated by integer division: a past
				// total of 400 and a total of 500 give +25%, and 300 gives −25% (the minus comes
				// from the value itself).
				if (StudioKakoFan == 0) {
					g.SetColor(30, 30, 30);
					if (FanSum == 0) {
						g.DrawString(LF("11,+10,"), LT("変わらず"), 190, 198, 4);
					}
					else {
						g.DrawString(LF("11,+10,"), LT("+<0>", FanSum), 190, 198, 4);
					}

				}
				else if (FanSum < StudioKakoFan) {
					g.SetColor(255, 30, 30);
					g.DrawString(LF("11,+10,"), LT("<0>%", (FanSum - StudioKakoFan) * 100 / StudioKakoFan), 190, 198, 4);
				}
				else if (FanSum > StudioKakoFan) {
					g.SetColor(30, 30, 255);
					g.DrawString(LF("11,+10,"), LT("+<0>%", (FanSum - StudioKakoFan) * 100 / StudioKakoFan), 190, 198, 4);
				}
				else {
					g.SetColor(30, 30, 30);
					g.DrawString(LF("11,+10,"), LT("変わらず"), 190, 198, 4);
				}
			}
		}

		/// <summary>
		/// Draws a window of the given size centred on the 240x240 screen, with title in its title
		/// bar; type picks the frame style.
		/// </summary>
		public static void DrawWindow(Graphics g, int width, int height, int type, string title)
		{
			int color = g.GetColor();
			// Centring example: width 200 and height 100 give a top-left corner of (20, 70).
			int x = 120 - width / 2;
			int y = 120 - height / 2;
			// 枠・タイトルバー・中身（type 0 は青、それ以外は橙のタイトルバー）
			g.SetColor(40, 40, 60);
			g.FillRect(x, y, width, height);
			if (type == 0) {
				g.SetColor(60, 100, 200);
			}
			else {
				g.SetColor(230, 130, 40);
			}
			g.FillRect(x + 1, y + 1, width - 2, TITLE_HEIGHT - 1);
			g.SetColor(250, 250, 240);
			g.FillRect(x + 1, y + TITLE_HEIGHT, width - 2, height - TITLE_HEIGHT - 1);
			// タイトルはバーの中央に、幅に収まらなければ縮めて
			g.SetColor(255, 255, 255);
			// LF fits the title into width − 8 pixels by shrinking the font. In Japanese it
			// returns null, so the default text format is used.
			g.DrawString(LF(null, g, title, width - 8), title, 120, y + 2, 2);
			g.SetColor(color);
		}

		/// <summary>
		/// Draws a box whose corners are (x1, y1) and (x2, y2).
		/// </summary>
		public static void DrawBox(Graphics g, int x1, int y1, int x2, int y2)
		{
			// Corners are inclusive, so (17, 85)–(223, 195) becomes a 207x111 frame.
			DrawFrame(g, x1, y1, x2 - x1 + 1, y2 - y1 + 1, Graphics.GetColorOfRGB(120, 150, 200), Graphics.GetColorOfRGB(255, 255, 255));
		}

		/// <summary>
		/// Fills a box of the given size with inner and draws a one-pixel border of border round it.
		/// The caller's colour is kept.
		/// </summary>
		private static void DrawFrame(Graphics g, int x, int y, int width, int height, int border, int inner)
		{
			int color = g.GetColor();
			g.SetColor(border);
			// The whole area is filled with the border colour first, and the inner colour then
			// covers everything but the one-pixel rim.
			g.FillRect(x, y, width, height);
			g.SetColor(inner);
			g.FillRect(x + 1, y + 1, width - 2, height - 2);
			g.SetColor(color);
		}

		/// <summary>
		/// Draws a box of style 2 with its top left at (x, y).
		/// </summary>
		public void DrawBox2(Graphics g, int x, int y, int width, int height)
		{
			DrawFrame(g, x, y, width, height, Graphics.GetColorOfRGB(60, 100, 200), Graphics.GetColorOfRGB(230, 240, 255));
		}

		/// <summary>
		/// Draws a box of style 3 with its top left at (x, y).
		/// </summary>
		public void DrawBox3(Graphics g, int x, int y, int width, int height)
		{
			DrawFrame(g, x, y, width, height, Graphics.GetColorOfRGB(120, 150, 200), Graphics.GetColorOfRGB(255, 255, 255));
		}

		/// <summary>
		/// Draws a box of style 4 with its top left at (x, y).
		/// </summary>
		public void DrawBox4(Graphics g, int x, int y, int width, int height)
		{
			DrawFrame(g, x, y, width, height, Graphics.GetColorOfRGB(160, 160, 160), Graphics.GetColorOfRGB(245, 245, 245));
		}

		/// <summary>
		/// Draws value with the number images at (x, y); kind picks the digits, anchor the
		/// alignment.
		/// </summary>
		public static void DrawYen(Graphics g, int x, int y, int value, int kind, int anchor)
		{
			DrawYen(g, x, y, value, kind, anchor, 0);
		}

		/// <summary>
		/// As DrawYen, with color picking the digits' colour.
		/// </summary>
		public static void DrawYen(Graphics g, int x, int y, int value, int kind, int anchor, int color)
		{
			int c = g.GetColor();
			// 色: 1 は増え（青）、2 は減り・不足（赤）、3 以上は 5 レベル毎の技能の段
			switch (color) {
				case 1:
					g.SetColor(30, 30, 255);
					break;
				case 2:
					g.SetColor(255, 30, 30);
					break;
				case 3:
					g.SetColor(30, 150, 30);
					break;
				case 6:
					g.SetColor(230, 120, 0);
					break;
				case 9:
					g.SetColor(180, 30, 200);
					break;
				default:
					// Every other code, including 0, 4, 5, 7, 8 and negatives, draws dark grey;
					// codes above 9 draw gold.
					g.SetColor(color > 9 ? Graphics.GetColorOfRGB(200, 160, 0) : Graphics.GetColorOfRGB(30, 30, 30));
					break;
			}
			// anchor: 1 は x が右端、-1 は中央、0 は左端
			g.DrawString(NumberText(value, kind), x, y, anchor == 1 ? Graphics.RIGHT : anchor == -1 ? Graphics.HCENTER : Graphics.LEFT);
			g.SetColor(c);
		}

		/// <summary>
		/// The digits DrawYen and DrawYen2 draw: kind 2 always shows the sign (+5, -5, +0), the
		/// other kinds only a minus.
		/// </summary>
		internal static string NumberText(int value, int kind)
		{
			// Unit without commas puts "-" on negatives, so kind 2 only has to add "+" to zero and
			// positive values.
			string s = Unit(value, false);
			if (kind == 2 && value >= 0) {
				s = "+" + s;
			}
			return s;
		}

		/// <summary>
		/// Draws value with the small number images; kind picks the digits, color their colour.
		/// </summary>
		public void DrawYen2(Graphics g, int x, int y, int value, int kind, int color)
		{
			int c = g.GetColor();
			// 色: 0 は上がった値（青）、1 は普通、2 は五つ目の項目（赤）
			if (color == 0) {
				g.SetColor(30, 30, 255);
			}
			else if (color == 2) {
				g.SetColor(255, 30, 30);
			}
			else {
				g.SetColor(30, 30, 30);
			}
			g.DrawString(LF("10,,"), NumberText(value, kind), x, y, Graphics.LEFT);
			g.SetColor(c);
		}

		/// <summary>
		/// Draws speech bubble index (1 to FUKIDASHI_END) at (x, y).
		/// </summary>
		public static void DrawFuki2(Graphics g, int x, int y, int index)
		{
			if (index < 1 || index > FUKIDASHI_END) {
				return;
			}
			// フキダシの絵は 8 個ずつ横に並ぶ（32x20）
			g.DrawImage(imgFuki, x, y, (index - 1) % 8 * 32, (index - 1) / 8 * 20, 32, 20);
		}

		/// <summary>
		/// Draws a person with the given face and body in animation frame frame at (x, y).
		/// </summary>
		public void DrawHuman(Graphics g, int x, int y, int face, int body, int frame)
		{
			DrawHuman(g, x, y, face, body, frame, 0);
		}

		/// <summary>
		/// As DrawHuman, with fire 1 drawing the person fired up.
		/// </summary>
		public void DrawHuman(Graphics g, int x, int y, int face, int body, int frame, int fire)
		{
			// やる気の炎は後ろに
			if (fire == 1) {
				// The flame cycles through three 24-pixel cells, changing every 3 KeyAnimeT ticks.
				g.DrawImage(imgEffect[0], x - 4, y - 8, 24 * (KeyAnimeT / 3 % 3), 0, 24, 32);
			}
			// 体は 1 コマ 16x24、10 コマずつ横に並ぶ。100 からは特別な歩く人（顔つき）
			int sx = frame % 10 * 16;
			// For example, frame 61 reads source (16, 144). Bodies from DDBodyMax upwards use a
			// whole-person sheet with the face built in, so the face step is skipped.
			int sy = frame / 10 * 24;
			if (body >= DDBodyMax) {
				g.DrawImage(imgHuman[body - DDBodyMax], x, y, sx, sy, 16, 24);
				return;
			}
			g.DrawImage(imgBody[body], x, y, sx, sy, 16, 24);
			// 顔は 12x12、10 個ずつ横に並ぶ
			g.DrawImage(imgFace[0], x + 2, y, face % 10 * 12, face / 10 * 12, 12, 12);
		}

		/// <summary>
		/// Draws a hero character with the given face and body designs at (x, y).
		/// </summary>
		public void DrawHero(Graphics g, int x, int y, int face, int body)
		{
			// デザイン選択の表と同じ並び: 体は 1 枚 56 個（8 列、30x21）、顔は 1 枚 84 個（12 列、20x20）
			g.DrawImage(imgHeroBody[body / 56], x, y, body % 56 % 8 * 30, body % 56 / 8 * 21, 30, 21);
			g.DrawImage(imgHeroFace[face / 84], x + 5, y - 3, face % 84 % 12 * 20, face % 84 / 12 * 20, 20, 20);
		}

		/// <summary>
		/// Draws event picture graphic at (x, y).
		/// </summary>
		public void DrawEvent(Graphics g, int x, int y, int graphic)
		{
			// イベントの絵は 180x80、1 枚に 8 つ縦に並ぶ（2 枚で 0～15）
			g.DrawImage(imgEvent[graphic / 8], x, y, 0, graphic % 8 * 80, 180, 80);
		}

		/// <summary>
		/// Draws frame time of a firework of kind kind at (x, y).
		/// </summary>
		public void DrawHanabi(Graphics g, int x, int y, int time, int kind)
		{
			// A negative time draws nothing, which lets a firework wait before it starts. Each
			// animation cell lasts two time steps.
			if (time < 0) {
				return;
			}
			// 2 フレームで 1 コマ（32x32）、(x, y) を中心に
			g.DrawImage(imgEffect[kind], x - 16, y - 16, time / 2 * 32, 0, 32, 32);
		}

		/// <summary>
		/// Draws a vertical scroll bar of the given height at (x, y): max positions, visible of them
		/// shown at once, the first shown at value.
		/// </summary>
		public void DrawScrollBarY(Graphics g, int x, int y, int height, int visible, int value, int max)
		{
			int color = g.GetColor();
			g.SetColor(200, 200, 200);
			g.FillRect(x, y, 4, height);
			// つまみは見えている分の長さで、value の位置に
			int h = max > 0 ? height * visible / max : height;
			if (h < 4) {
				h = 4;
			}
			if (h > height) {
				h = height;
			}
			int top = max > visible ? (height - h) * value / (max - visible) : 0;
			g.SetColor(60, 100, 200);
			g.FillRect(x, y + top, 4, h);
			g.SetColor(color);
		}

		/// <summary>
		/// Draws person who cheering with speech bubble fuki, animated by time, at (x, y).
		/// </summary>
		public void DrawYorokobi(Graphics g, int x, int y, int who, int fuki, int time)
		{
			// 8 フレーム毎に跳ねる。跳ねている間は喜びのポーズ（61）
			int hop = time / 4 % 2 * 3;
			DrawHuman(g, x, y - hop, 0, DDBodyMax + who, hop > 0 ? 61 : 60);
			DrawFuki2(g, x + 8, y - 21, fuki);
		}

		internal int[] DrawWindow(Graphics g, int width, int height, string title, int sideSpace,
			int topSpace, int bottomSpace, int flag) {
			// No paging: page 0 and pageMax −1 leave the title unchanged and add no arrows.
			return this.DrawWindow(g, width, height, title, sideSpace, topSpace, bottomSpace, flag, 0, -1);
		}

		/// <summary>
		/// Returns the same drawWindow_tmp array on every call, so callers must read the
		/// coordinates before the next call. The title gets " page/pageMax", for example " 2/5".
		/// Arrows are forced on only for more than one page, and are drawn only while this form is
		/// on top. They bob 0–3 pixels outward as draw_ advances.
		/// </summary>
		internal int[] DrawWindow(Graphics g, int width, int height, string title, int sideSpace,
			int topSpace, int bottomSpace, int flag, int page, int pageMax) {
			if (drawWindow_tmp == null) {
				drawWindow_tmp = new int[WNDRET_BOX_END];
			}
			if (pageMax >= 1) {
				title += " " + (page + 1) + "/" + pageMax;
			}
			if (pageMax > 1) {
				flag |= (WNDFLAG_LEFT_ARW | WNDFLAG_RIGHT_ARW);
			}
			apdat_.DrawWindow(g, width + 2, height, 0, title);
			if (apdat_.IsTopForm(this)) {
				if (BitUtil.Check(flag, WNDFLAG_LEFT_ARW)) {
					apdat_.resCom_.seb[0].DrawFrame(g, 120 - width / 2 + 15
						- (draw_ % 20) / 5,
						8 + (240 - height) / 2, apdat_.resCom_.img, 3, -1);
				}
				if (BitUtil.Check(flag, WNDFLAG_RIGHT_ARW)) {
					apdat_.resCom_.seb[0].DrawFrame(g, 120 + width / 2 - 15
						+ (draw_ % 20) / 5 - 5,
						8 + (240 - height) / 2, apdat_.resCom_.img, 1, -1);
				}
			}
			// Example with width 200 and height 160: LEFT 20, RIGHT 220 and WIDTH 201 (inclusive),
			// with TOP 40 + TITLE_HEIGHT and BOTTOM 200. The inner box is this area inset by the
			// three spacing arguments.
			drawWindow_tmp[WNDRET_TOP] = 120 - height / 2 + TITLE_HEIGHT;
			drawWindow_tmp[WNDRET_LEFT] = 120 - width / 2;
			drawWindow_tmp[WNDRET_RIGHT] = drawWindow_tmp[WNDRET_LEFT] + width;
			drawWindow_tmp[WNDRET_BOTTOM] = drawWindow_tmp[WNDRET_TOP] + height
			- TITLE_HEIGHT;
			drawWindow_tmp[WNDRET_WIDTH] = drawWindow_tmp[WNDRET_RIGHT]
			- drawWindow_tmp[WNDRET_LEFT] + 1;
			drawWindow_tmp[WNDRET_HEIGHT] = drawWindow_tmp[WNDRET_BOTTOM]
			- drawWindow_tmp[WNDRET_TOP] + 1;
			drawWindow_tmp[WNDRET_BOX_LEFT] = drawWindow_tmp[WNDRET_LEFT] + sideSpace;
			drawWindow_tmp[WNDRET_BOX_RIGHT] = drawWindow_tmp[WNDRET_RIGHT]
			- sideSpace;
			drawWindow_tmp[WNDRET_BOX_TOP] = drawWindow_tmp[WNDRET_TOP] + topSpace;
			drawWindow_tmp[WNDRET_BOX_BOTTOM] = drawWindow_tmp[WNDRET_BOTTOM]
			- bottomSpace;
			drawWindow_tmp[WNDRET_BOX_WIDTH] = drawWindow_tmp[WNDRET_BOX_RIGHT]
			- drawWindow_tmp[WNDRET_BOX_LEFT] + 1;
			drawWindow_tmp[WNDRET_BOX_HEIGHT] = drawWindow_tmp[WNDRET_BOX_BOTTOM]
			- drawWindow_tmp[WNDRET_BOX_TOP] + 1;
			if (BitUtil.Check(flag, WNDFLAG_BOX)) {
				apdat_.DrawBox(g, drawWindow_tmp[WNDRET_BOX_LEFT],
				drawWindow_tmp[WNDRET_BOX_TOP],
				drawWindow_tmp[WNDRET_BOX_RIGHT],
				drawWindow_tmp[WNDRET_BOX_BOTTOM]);
			}
			return drawWindow_tmp;
		}
		#endregion

		public override bool Init()
		{
			// Fetches the singletons the other members use and sets result_ to −1 before any Pop
			// sets a result. It calls DecideKeyState, as GotoForm and LoadForm do.
			app_ = IApplication.GetCurrentApp();
			apdat_ = App.GetInstance();
			canvas_ = Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			view_ = surface.SurfaceManager.view_;
			pad_ = surface.SurfaceManager.gpad_;
			result_ = -1;
			canvas_.DecideKeyState();

			surface.TouchEffectManager.GetInstance().RemoveSurface(view_);

			return false;
		}

		public override bool Update()
		{
			// Modulo int.MaxValue wraps the counter to 0 instead of overflowing: from int.MaxValue
			// − 1 it goes to int.MaxValue % int.MaxValue = 0.
			update_ = (update_ + 1) % int.MaxValue;
			return false;
		}

		public override void Draw(Graphics g)
		{
			draw_ = (draw_ + 1) % int.MaxValue;
		}

		public override bool Resume()
		{
			return true;
		}

		public override bool Finish()
		{
			return false;
		}

		/// <summary>
		/// Builds the digits of the absolute value and adds the sign last. With cs, digits are
		/// copied from the right and a comma is prepended before every third one, so 1234567
		/// becomes "1,234,567" and −1234 becomes "-1,234".
		/// </summary>
		public static string Unit(long value, bool cs)
		{
			bool neg = value < 0;
			string svalue = JString.ValueOf(JMath.Abs(value));

			if (cs)
			{
				string s = svalue;
				svalue = string.Empty;
				int ts = 0;

				for (int i = StringEx.Length(s) - 1; i >= 0; --i)
				{
					if (ts > 0 && ts % 3 == 0)
					{
						svalue = ',' + svalue;
					}
					svalue = StringEx.CharAt(s, i) + svalue;
					++ts;
				}
			}
			if (neg)
			{
				svalue = ("-" + svalue);
			}
			return svalue;
		}

		internal static string Comma(long value)
		{
			return Unit(value, true);
		}

		/// <summary>
		/// The Format overloads turn numbers into text with JString.ValueOf and leave the length
		/// and padding to StringUtil.FormatString.
		/// </summary>
		internal static string Format(string str, int len)
		{
			return StringUtil.FormatString(str, len);
		}

		internal static string Format(string str, int len, char padding)
		{
			return StringUtil.FormatString(str, len, padding);
		}

		internal static string Format(int v, int len)
		{
			return StringUtil.FormatString(JString.ValueOf(v), len);
		}

		internal static string Format(int v, int len, char padding)
		{
			return StringUtil.FormatString(JString.ValueOf(v), len, padding);
		}

		internal static string Format(long v, int len)
		{
			return StringUtil.FormatString(JString.ValueOf(v), len);
		}

		internal static string Format(long v, int len, char padding)
		{
			return StringUtil.FormatString(JString.ValueOf(v), len, padding);
		}

		public static string Replace(string text, string arg)
		{
			return StringUtil.Replace(text, arg);
		}

		public static string Replace(string text, string oldStr, string newStr)
		{
			return StringUtil.Replace(text, oldStr, newStr);
		}

		internal void DrawStringShadow(Graphics g, string str, int x, int y)
		{
			DrawStringShadow(g, str, x, y, 17);
		}

		/// <summary>
		/// A black copy offset one pixel right and down goes under the text, and the caller's
		/// colour is restored for the text itself.
		/// </summary>
		internal void DrawStringShadow(Graphics g, string str, int x, int y, int anchor)
		{
			int color = g.GetColor();
			g.SetColor(0, 0, 0);
			g.DrawString(str, x + 1, y + 1, anchor);
			g.SetColor(color);
			g.DrawString(str, x, y, anchor);
		}

		internal bool Active()
		{
			return apdat_.IsTopForm(this);
		}

		internal bool Push(string text)
		{
			return Push(SubForm.MakeDialog(text));
		}

		/// <summary>
		/// These two overloads keep the made dialog in dialog_; the text-only overload does not.
		/// </summary>
		internal bool Push(string text, string cmds)
		{
			dialog_ = SubForm.MakeDialog(text, cmds);
			return Push(dialog_);
		}

		internal bool Push(string text, string cmds, int defaultSelect)
		{
			dialog_ = SubForm.MakeDialog(text, cmds, defaultSelect);
			return Push(dialog_);
		}

		internal bool Pop(int result)
		{
			// result_ is set before popping, so it holds this value once the pop has happened.
			result_ = result;
			return Pop();
		}

		/// <summary>
		/// Switches the game screen to form (the new ModeForm).
		/// </summary>
		public void GotoForm(int form)
		{
			// 新しい画面はカーソルも頁も時間も始めから
			ModeForm = form;
			StatusX = 0;
			StatusY = 0;
			FormX = 0;
			FormY = 0;
			FormPageNow = 0;
			FormTime = 0;
			FormTime2 = 0;
			FormUnload = 0;
			// 切り替えたキー入力に、同じフレームの新しい画面が反応しないように
			Canvas.GetInstance().DecideKeyState();
		}

		/// <summary>
		/// Restores the cursor and page state SaveForm kept for the current screen.
		/// </summary>
		public void LoadForm()
		{
			FormX = MainFormX[ModeForm];
			FormY = MainFormY[ModeForm];
			StatusX = MainStatusX[ModeForm];
			StatusY = MainStatusY[ModeForm];
			FormPageNow = MainFormPageNow[ModeForm];
			// 戻った画面が、戻るのに使ったキーに同じフレームで反応しないように
			Canvas.GetInstance().DecideKeyState();
		}

		/// <summary>
		/// Keeps the cursor and page state of the current screen for LoadForm.
		/// </summary>
		public void SaveForm()
		{
			MainFormX[ModeForm] = FormX;
			MainFormY[ModeForm] = FormY;
			MainStatusX[ModeForm] = StatusX;
			MainStatusY[ModeForm] = StatusY;
			MainFormPageNow[ModeForm] = FormPageNow;
		}

		internal bool Check(int flag, int bit)
		{
			// True when flag shares any set bit with bit.
			return !((flag & bit) == 0);
		}

		internal static bool Jp()
		{
			return Language.Japanese();
		}

		internal static bool En()
		{
			return Language.English();
		}


		public void SetSoftLabel(int left, int right)
		{
			// left and right are indexes into App.softLabels_.
			SetSoftLabel(App.softLabels_[left], App.softLabels_[right], null, null);
		}

		public static string YEN(long value)
		{
			return YEN(value, true);
		}

		public static string YEN(long value, bool comma)
		{
			return YEN("万円", value, comma);
		}

		public static string YEN(string text, long value)
		{
			return YEN(text, value, true);
		}

		public static string YEN(long value, string text)
		{
			return YEN(text, value, true);
		}

		public static string YEN(string text, long value, bool comma)
		{
			// For languages other than ja-JP and en-US, amounts in 万円 or 万 print as the raw number
			// followed by 币, without commas.
			if (Language.GetLanguageCode() != "ja-JP" && Language.GetLanguageCode() != "en-US")
			{
				if (text.Equals("万円") || text.Equals("万"))
				{
					return value + "币";
				}
			}
			// Outside Japanese, a 万円 or 万 amount is divided by 10 and shown with one decimal and
			// K, so 12345 with commas gives "$1,234.5K" and −5 gives "$-0.5K".
			if (text.Equals("万円") || text.Equals("万"))
			{
				if (!Jp())
				{
					// The fractional digit uses the absolute value so that negative amounts do not
					// print a minus sign after the decimal point; a loss under 1K keeps its sign.
					return '$' + (value < 0 && value / 10 == 0 ? "-" : string.Empty) + (comma ? Comma(value / 10) : string.Empty + (value / 10))
					+ '.' + (JMath.Abs(value) % 10) + 'K';
				}
			}
			else if (text.Equals("円"))
			{
				if (!Jp())
				{
					// The cents are zero-padded, so 1205 gives "$12.05".
					return '$' + (value < 0 && value / 100 == 0 ? "-" : string.Empty) + (comma ? Comma(value / 100) : string.Empty + (value / 100))
					+ '.' + (JMath.Abs(value) % 100).ToString("00");
				}
			}
			else if (text.Equals("\\"))
			{
				if (!Jp())
				{
					return '$' + (comma ? Comma(value) : string.Empty + value);
				}
				return '\\' + (comma ? Comma(value) : string.Empty + value);
			}
			// The fallback puts the digits before the unit text, for example 12345 and 万円 in
			// Japanese give "12,345万円".
			return (comma ? Comma(value) : string.Empty + value) + text;
		}

		public static string UNI(string text, long value)
		{
			return UNI(text, value, true);
		}

		public static string UNI(string text, long value, bool comma)
		{
			return JString.ValueOf(comma ? Comma(value) : string.Empty + JString.ValueOf(value)) + text;
		}

		public static void PushFontSize(Graphics g, int size)
		{
			Font font = g.GetFont(null);
			// Only one previous size is remembered, in the static fontSize_; a second call before
			// it is used replaces it.
			fontSize_ = font.GetSize();
			font.SetSize(size, true);
			g.SetFont(font);
		}

		public override int GetTouchValue(int type, int index)
		{
			// The low 16 bits, where Tv packs a value, are cleared so only the setting code is
			// left. Unknown codes throw only when Config.PRINT is set; otherwise they return 0.
			type &= ~0xffff;
			switch (type)
			{
				case 0x10000:
					return 0;
				case 0x60000:
					return apdat_.save_.ints[3];
				case 0x70000:
					return apdat_.save_.ints[1];
				case 0x80000:
					return apdat_.sysSave_.ints[2];
				case 0x90000:
					return apdat_.sysSave_.ints[3];
				case 0xA0000:
					return apdat_.sysSave_.ints[13];
				case 0xB0000:
					return apdat_.sysSave_.ints[12];
				case 0x100000:
					return 0;
				default:
					if (Config.PRINT)
					{
						throw new System.ArgumentException("getTouchValue() : not found value type (" + type + ")");
					}
					break;
			}
			return default(int);
		}

		/// <summary>
		/// Each code stores a setting and applies it at once. The volume codes act only when the
		/// level changes: level × 51 sets the volume, so level 5 gives 255, and 0 also mutes. The
		/// second volume also plays a sample sound.
		/// </summary>
		public override void SetTouchValue(int type, int value)
		{
			SoundPlayer snd = SoundPlayer.GetInstance();
			type &= ~0xffff;
			switch (type)
			{
				case 0x10000:
					canvas_.KeyClick(1 << value);
					break;
				case 0x60000:
					apdat_.save_.ints[3] = value;
					canvas_.SetLinearFilterEnable(value == 1);
                    // ModeFormZenkai −1, a new offscreen image and a redraw of all forms make the
                    // screen redraw with the new filter setting.
                    ModeFormZenkai = -1;
					apdat_.frmGame_.ResetOffscreenImage();
					formMan_.DrawAllForms();
					break;
				case 0x70000:
					apdat_.save_.ints[1] = value;
					break;
				case 0x80000:
					if (apdat_.sysSave_.ints[2] != value)
					{
						apdat_.sysSave_.ints[2] = value;
						snd.SetVolume(0, apdat_.sysSave_.ints[2] * 51);
						snd.SetMute(0,
							apdat_.sysSave_.ints[2] == 0);
						snd.ReflectVolumeAndMute();
					}
					break;
				case 0x90000:
					if (apdat_.sysSave_.ints[3] != value)
					{
						apdat_.sysSave_.ints[3] = value;
						snd.SetVolume(1,
							apdat_.sysSave_.ints[3] * 51);
						snd.SetMute(1,
							apdat_.sysSave_.ints[3] == 0);
						snd.ReflectVolumeAndMute();
						snd.Play(apdat_.resSound_.sound[13]);
					}
					break;
				case 0xA0000:
					apdat_.sysSave_.ints[13] = value;
					formMan_.DrawAllForms();
					break;
				case 0xB0000:
					apdat_.sysSave_.ints[12] = value;
					// −1 is passed on as is. Any other value re-applies the current orientation,
					// and the rotation check runs only when a surface manager exists.
					if (value == -1)
					{
						app_.SetOrientation(-1);
					}
					else
					{
						app_.SetOrientation(app_.GetOrientation());
					}
					ModeFormZenkai = -1;
					formMan_.DrawAllForms();
					if (canvas_.GetSurfaceManager() != null)
					{
						canvas_.GetSurfaceManager().CheckScreenRotation(true);
					}
					break;
				default:
					if (Config.PRINT)
					{
						throw new System.ArgumentException("setTouchValue() : not found value type (" + type + ")");
					}
					break;
			}
		}

		public virtual bool OnTouchEvent(TouchEvent e)
		{
			return true;
		}

		public int Tv(int type, int value)
		{
			// The value is cut to a short and masked, so Tv(0x60000, 1) is 0x60001 and a value of
			// −1 becomes 0xffff in the low bits.
			return type | ((short)value & 0xffff);
		}

		public static string LT(string text)
		{
			return Language.TranslateText(text, true);
		}

		public static string LT(string text, string arg)
		{
			// The translated text has arg put in by StringUtil.Replace; the long overload turns
			// the number into text first.
			return Replace(Language.TranslateText(text, true), arg);
		}

		public static string LT(string text, long arg)
		{
			return Replace(Language.TranslateText(text, true), JString.ValueOf(arg));
		}

        public static TextFormat LF(string format)
        {
            return TextFormat.Create(format);
        }

        public static TextFormat LF(string format, Graphics g, string text, int width)
        {
            // In Japanese this returns null. Otherwise a given format is returned as is if the
            // text fits. If not, the search starts one size below the format's font, or at the
            // font height when the format has none, and keeps the format's second comma field.
            if (Language.Japanese()) return null;
            Font font = g.GetFont(null);
            int height = font.GetHeight();
            string option = string.Empty;
            TextFormat tf;
            if (format != null)
            {
                tf = LF(format);
                if (font.StringWidth(tf, text) <= width)
                {
                    return tf;
                }
                if (tf.GetFont() != -1)
                {
                    height = tf.GetFont() - 1;
                }
                // The second field lies between the first and second commas, or runs to the end:
                // "11,-10," gives "-10" and "11,," gives nothing.
                int index = format.IndexOf(',');
                if (index != -1)
                {
                    ++index;
                    int head = format.IndexOf(',', index);
                    if (head == -1) head = StringEx.Length(format);
                    if (index < head)
                    {
                        option = StringEx.SubstringJ(format, index, head);
                    }
                }
            }
            tf = null;
            // Sizes step down until the text fits, each with third field +((12 − h + 1) / 2): size
            // 10 gets +1 and size 8 gets +2. If nothing fits, the size-2 format is returned; a
            // start at 1 or less returns null.
            for (; height > 1; --height)
            {
                tf = LF(height + "," + option + ",+" + ((12 - height + 1) / 2));
                if (font.StringWidth(tf, text) <= width) break;
            }
            return tf;
        }

	}
}
