/*
 * Draws whichever works-related modal screen ModeForm selects (30 to 34, 36, 37 or 39), using one
 * independent if block per mode. Each block draws a window and box, text, icons and a cursor
 * highlight from shared form state. It also registers touch regions through
 * surface.GameView.AddTouch. FormX is the zero-based page, StatusX the tab or page, and StatusY
 * the cursor row, while KeyAnimeT drives the bobbing arrows and blinking marks. Lists are drawn
 * through index arrays (List, WorkList) that map visible slots to data ids. Apart from drawing,
 * the mode 32 block also writes state: it plays a sound and sets FormUnload once its timer passes
 * the result point.
 */
using main;
using System.Collections.Generic;

namespace form {
	public partial class SubForm : MyFormBase {
		private void DrawWorksScreens(bririlin.unity.ui.Graphics g) {

			bririlin.unity.ui.Font g_font = g.GetFont(null);
			int i;
			// The studio name is drawn directly in Japanese; otherwise TextLayout.Draw fits it
			// into a 115 by 12 box. AddTouch is then called with only the value 2 and no
			// rectangle.
			if (ModeForm == 30) {
				MyFormBase.DrawWindow(g, 220, 170, TYPE_TEST2, bririlin.unity.util.Language.TranslateText("ファン数が変化", true));
				g.SetColor(60, 100, 200);
				if (Jp()) {
					g.DrawString(StudioName + "", 44, 70);
				} else {
					bririlin.unity.ui.TextLayout.Draw(g, StudioName + "", 44, 70, 115, 12, bririlin.unity.ui.Graphics.GetColorOfRGB(60, 110, 200), 4, 33);
				}
				DrawFan(g, FormPageNow);
				surface.GameView.AddTouch(2);
			}
			if (ModeForm == 31) {
				// The page count is ((ListMax - 1) / 6) + 1: ListMax 13 gives 3 pages and ListMax
				// 12 gives 2. ListMax 0 gives 1, since C# integer division truncates -1 / 6 to 0.
				// The tab separates the two placeholder values passed to LT.
				MyFormBase.DrawWindow(g, 220, 180, TYPE_TEST2, MyFormBase.LT("内容を選ぶ <0>/<1>", ((FormX + 1) + "\t" + (((ListMax - 1) / 6) + 1))));
				MyFormBase.DrawBox(g, 17, 80, 223, 195);
				// Page arrows appear only with two or more pages. KeyAnimeT / 4 % 3 cycles 0, 1,
				// 2, nudging the left arrow outward to the left and the right arrow outward to the
				// right.
				if ((((ListMax - 1) / 6) + 1) >= 2) {
					surface.GameView.AddTouch(g, 1, 24 - (KeyAnimeT / 4 % 3), 49, apdat_.resCom_.seb[0], 3, 16);
					surface.GameView.AddTouch(g, 1, 214 + (KeyAnimeT / 4 % 3), 49, apdat_.resCom_.seb[0], 1, 18);
				}
				g.SetColor(60, 100, 200);
				// The count covers every entry up to SetteiMax, not just the current page, so the
				// remaining figure reflects all picks.
				int pickedCount = 0;
				i = 0;
				while (i < SetteiMax) {
					if (SetteiTempUse[i] == 1) {
						pickedCount++;
					}
					i++;
				}
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("舞台", true), 24, 201);
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("人気", true), 136, 65);
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("費用", true), 204, 65, 4);
				g.SetColor(30, 30, 30);
				g.DrawString(LF("10,+5,+1"), ButaiName[AnimeDevButai], 54, 201);
				// A negative remainder (for example SetteiTempMax 5 with 6 picked gives -1) swaps
				// the count for a red over-limit message.
				if (SetteiTempMax - pickedCount < 0) {
					g.SetColor(255, 30, 30);
					g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("上限を越えてます", true), 30, 65);
				} else {
					g.SetColor(30, 30, 30);
					g.DrawString(LF("10,,+1"), MyFormBase.LT("あと <0>個", SetteiTempMax - pickedCount), 42, 65);
				}
				g.SetColor(156, 216, 255);
				// StatusY 0 to 5 is a list row and 6 is the confirm button. A row highlight sits
				// at y = 106 + 16 * StatusY - 18, so StatusY 2 gives y 120.
				if (StatusY == 6) {
					// Outside Japanese, the button is widened leftward by 16, presumably
					// for longer text; the touch area below applies the same offset so that it
					// matches.
					g.FillRect(145 - (!Jp() ? 16 : 0), 200, 74 + (!Jp() ? 16 : 0), 14);
				} else {

					g.FillRect(24, 106 + 16 * StatusY - 13 - 5, 189, 14);
				}
				i = 0;
				while (i < 6) {
					// This guard trims the last page. With ListMax 13, page FormX 2 shows only
					// slot i 0, which is list index 12.
					if (((FormX * 6) + i) < ListMax) {
						// The touch code is 131072 | i, so the row index 0 to 5 sits in the low
						// bits. The confirm button uses 131078, which is the seventh slot in the
						// same range.
						surface.GameView.AddTouch(g, 11, 24, 106 + 16 * i - 13 - 5 - 1, 189, 16, 131072 | i, bririlin.unity.surface.TouchOption.Create().Margin(20, 20, 0, 0));
						// List turns the visible index into a setting id. Settings whose
						// SetteiTempUse is set get a check icon and red text instead of dark text.
						if (SetteiTempUse[List[(FormX * 6) + i]] == 0) {
							g.SetColor(30, 30, 30);
							g.DrawString(LF("10,,+1"), SetteiName[List[(FormX * 6) + i]], 42, 106 + 16 * i - 5 - 12);
						} else {
							g.DrawImage(imgInterface[0], 26, 95 + 16 * i - 5, 105, 114, 9, 11);
							g.SetColor(235, 68, 68);
							g.DrawString(LF("10,,+1"), SetteiName[List[(FormX * 6) + i]], 42, 106 + 16 * i - 12 - 5);
						}
						g.SetColor(30, 30, 30);
						// SetteiNinki is bucketed as up to 1, 2 to 3, and 4 to 5. A value above 5
						// draws no label in this column.
						if (SetteiNinki[List[(FormX * 6) + i]] <= 1) {
							g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("低", true), 142, 106 + 16 * i - 5 - 12);
						} else if (SetteiNinki[List[(FormX * 6) + i]] <= 3) {
							g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("中", true), 142, 106 + 16 * i - 5 - 12);
						} else if (SetteiNinki[List[(FormX * 6) + i]] <= 5) {
							g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("高", true), 142, 106 + 16 * i - 5 - 12);
						}
						g.DrawString(LF("10,,+1"), YEN("万", CallSetteiHiyou(List[(FormX * 6) + i]), true), 210, 101 + 16 * i - 12, 4);
						// A level of 0 shows a red text marker. Otherwise an icon is drawn
						// followed by SetteiLevel / 10 in integer division, so level 37 shows 3.
						if (SetteiLevel[List[(FormX * 6) + i]] == 0) {
							g.SetColor(255, 30, 30);
							g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("初", true), 110, 106 + 16 * i - 5 - 12);
						} else {
							g.DrawImage(imgMain, 106, 95 + 16 * i - 5, 108, 16, 14, 10);
							MyFormBase.DrawYen(g, 129, 95 + 16 * i - 5, SetteiLevel[List[(FormX * 6) + i]] / 10, 0, 1, 0);
						}
					}
					i++;
				}
				// The cursor arrow x is 214 + (0 to 2) - 2, so it wobbles between 212 and 214. It
				// sits beside the confirm button when StatusY is 6, otherwise beside the selected
				// row.
				if (StatusY == 6) {
					g.DrawImage(imgMain, (float)(214 + (KeyAnimeT / 4 % 3) - 2), (float)202, 66, 0, 16, 10);
				} else {
					g.DrawImage(imgMain, (float)(214 + (KeyAnimeT / 4 % 3) - 2), (float)(106 + 16 * StatusY - 12 - 5 + 1), 66, 0, 16, 10);
				}
				g.SetColor(30, 30, 30);
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("内容決定", true), 206, 201, 4);
				// This rectangle matches the one filled for the confirm highlight, including the
				// wider non-Japanese layout. Unlike the row touches, which pass margins 20, 20, 0,
				// 0, it passes 20 for all four margins, and it is created with option 258.
				surface.GameView.AddTouch(g, 3, 145 - (!Jp() ? 16 : 0), 200, 74 + (!Jp() ? 16 : 0), 14, 131078, bririlin.unity.surface.TouchOption.Create(258).Margin(20, 20, 20, 20));
			}
			if (ModeForm == 32) {
				MyFormBase.DrawWindow(g, 220, 176, TYPE_TEST2, bririlin.unity.util.Language.TranslateText("初号試写中", true));
				MyFormBase.DrawBox(g, 17, 68, 223, 198);
				DrawEvent(g, 30, 77, EventGraphic);
				g.DrawImage(imgDataIcon, 35, 134, 144, 0, 15, 18);
				g.DrawImage(imgDataIcon, 55, 134, 144, 0, 15, 18);
				DrawHuman(g, 37, 120, 0, 100, 50);
				DrawHuman(g, 57, 120, 0, 101, 50);
				int paraX = 48;
				int paraY = 158;
				i = 0;
				// For i from 0 to 3, i / 4 is always 0, so the 45 and 19 terms drop out. The icons
				// land at x 48, 88, 128 and 168, and each takes a 21-pixel-wide cell from the
				// sheet, selected by i.
				while (i < 4) {
					g.DrawImage(imgDataIcon2, paraX + 40 * i - 45 * (i / 4), paraY + 4 + 19 * (i / 4) - 1, 21 * i, 0, 21, 17);
					// Each of the four stat gains starts scrolling in 20 ticks after the previous
					// one, moving 2 pixels per tick and capped at 16. For i = 1 at
					// SishaTime 50, the value is (50 - 20 - 20) * 2 = 20 before the cap. Early on
					// the value is negative, which keeps the number below the clip.
					int slide = (SishaTime - 20 - (i * 20)) * 2;
					if (slide > 16) {
						slide = 16;
					}
					// With paraY 158 the clip spans y 180 to 195. The number is drawn at y 164 +
					// slide, reaching y 180 when slide is capped at 16.
					g.SetClip(0, paraY + 22, 240, 16);
					DrawYen2(g, paraX + 20 + 40 * i - 45 * (i / 4), paraY + 22 + 18 * (i / 4) - 16 + slide, DevParaUpTemp[i], 1, 1);
					g.ClearClip();
					i++;
				}
				i = 0;
				while (i < StudioStaffMax) {
					// Spacing narrows as staff increase: below 6 it is 22, 6 to 7 it is 18, and 8
					// or more it is 15. With 8 staff, staffX runs from 146 down to 146 - 15 * 7 =
					// 41.
					int spacing = 22;
					if (StudioStaffMax >= 8) {
						spacing = 15;
					} else if (StudioStaffMax >= 6) {
						spacing = 18;
					}
					int zyumin = StaffZyumin[i];
					int staffX = 146 - spacing * i;
					int staffY = 125;
					// Offsetting KeyAnimeT by i * 3 staggers each figure's two-frame animation,
					// so the staff do not bob in unison.
					DrawHuman(g, staffX, staffY, ZyuminFace[zyumin], ZyuminBody[zyumin], 3 + (18 * (((KeyAnimeT + (i * 3)) / 8) % 2)));
					// A speech bubble is drawn only over the staff member whose resident id equals
					// SishaZyumin, and only while SishaFuki is positive.
					if (SishaFuki > 0) {
						if (SishaZyumin == zyumin) {
							MyFormBase.DrawFuki2(g, staffX + 8, staffY - 21, SishaFuki);
						}
					}
					i++;
				}
				// The bar fills over SishaTime 0 to 100 and then holds. Its width is progress *
				// 178 / 100, so SishaTime 50 gives 89 pixels.
				int progress = SishaTime;
				if (progress >= 100) {
					progress = 100;
				}
				int barWidth = progress * 178 / 100;
				g.SetColor(0, 235, 0);
				g.FillRect(31, 74, barWidth, 2);
				// resultTime splits the timeline. Below 0 the in-progress text shows, from 0 to 19
				// nothing shows here, and from 20 onward the result line slides in.
				int resultTime = SishaTime - 100;
				if (resultTime < 0) {
					g.SetColor(30, 30, 30);
					g.DrawString(LF("11,,+1"), bririlin.unity.util.Language.TranslateText("上映中…", true), 120, 201, 2);
				} else if (resultTime >= 20) {
					// The sound plays only when resultTime is exactly 20, so it does not repeat on
					// later draws.
					if (resultTime == 20) {
						SoundPlay(1, 6);
					}
					g.SetColor(30, 30, 30);
					// The result text slides 3 pixels per tick and caps at 16, which it reaches at
					// resultTime 26 (18 before the cap). It is clipped to y 198 to 213.
					int slide = (resultTime - 20) * 3;
					if (slide > 16) {
						slide = 16;
					}
					g.SetClip(0, 198, 240, 16);
					g.DrawString(LF("11,,+1"), MyFormBase.LT("資料ﾎﾟｲﾝﾄも <0> 発見しました!!", DevDataGet), 120, 197 + slide - 12, 2);
					g.ClearClip();
					FormUnload = 1;
				}
				// Once FormUnload is 1, the small mark blinks, visible while KeyAnimeT / 8 is
				// even, so 8 ticks on and 8 off.
				if (FormUnload == 1 && (KeyAnimeT / 8 % 2) == 0) {
					g.DrawImage(imgMain, 208, 211, 60, 0, 6, 3);
				}
				surface.GameView.AddTouch(2);
			}
			if (ModeForm == 33) {
				// StatusY 0 to 3 highlights one of four option rows spaced 24 apart starting at y
				// 95. Any larger value highlights the centred bottom option. This block registers
				// no touch regions.
				MyFormBase.DrawWindow(g, 220, 170, TYPE_TEST2, WorkName[WorkIndex] + "");

				MyFormBase.DrawBox(g, 17, 85, 223, 195);
				g.SetColor(156, 216, 255);
				if (StatusY <= 3) {
					g.FillRect(26, 95 + StatusY * 24, 100, 14);
					g.DrawImage(imgMain, (float)(130 - (KeyAnimeT / 5 % 3)), (float)(95 + (StatusY * 24) + 2), 66, 0, 16, 10);
				} else {
					g.FillRect(83, 197, 74, 14);
					g.DrawImage(imgMain, (float)(156 + (KeyAnimeT / 4 % 3) - 2), (float)199, 66, 0, 16, 10);
				}

				g.SetColor(30, 30, 30);
				g.DrawString(bririlin.unity.util.Language.TranslateText("ネット配信", true), 28, 108);
				g.DrawString(bririlin.unity.util.Language.TranslateText("テレビ放送", true), 28, 132);
				g.DrawString(bririlin.unity.util.Language.TranslateText("ビデオ販売", true), 28, 156);
				g.DrawString(bririlin.unity.util.Language.TranslateText("劇場公開", true), 28, 180);
				g.DrawString(bririlin.unity.util.Language.TranslateText("何もしない", true), 120, 210, 2);
			}
			if (ModeForm == 34) {
				// StatusX 0 to 4 picks the award and is shown as StatusX + 1 of 5. The page arrows
				// are registered here regardless of the count.
				MyFormBase.DrawWindow(g, 220, 170, TYPE_TEST2, MyFormBase.LT("受賞トロフィー <0>/5", StatusX + 1));
				MyFormBase.DrawBox(g, 17, 85, 223, 195);
				surface.GameView.AddTouch(g, 1, 24 - (KeyAnimeT / 4 % 3), 54, apdat_.resCom_.seb[0], 3, 16);
				surface.GameView.AddTouch(g, 1, 214 + (KeyAnimeT / 4 % 3), 54, apdat_.resCom_.seb[0], 1, 18);
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,,+2"), MyFormBase.LT("アニメデミー賞 <0>", MyFormBase.TorofiName[StatusX]), 120, 70, 2);
				// With no wins, a two-line description keyed by StatusX is drawn. A StatusX
				// outside 0 to 4 would draw only the no-wins line.
				if (MyFormBase.TorofiZyusyoMax[StatusX] == 0) {
					if (StatusX == 0) {
						g.DrawString(bririlin.unity.util.Language.TranslateText("すばらしい映像の", true), 120, 126, 2);
						g.DrawString(bririlin.unity.util.Language.TranslateText("作品に贈られる賞 ", true), 120, 142, 2);
					} else if (StatusX == 1) {
						g.DrawString(bririlin.unity.util.Language.TranslateText("すばらしい音楽の", true), 120, 126, 2);
						g.DrawString(bririlin.unity.util.Language.TranslateText("作品に贈られる賞  ", true), 120, 142, 2);
					} else if (StatusX == 2) {
						g.DrawString(bririlin.unity.util.Language.TranslateText("とっても駄目な作品に", true), 120, 126, 2);
						g.DrawString(bririlin.unity.util.Language.TranslateText("贈られる不名誉", true), 120, 142, 2);
					} else if (StatusX == 3) {
						g.DrawString(bririlin.unity.util.Language.TranslateText("なかなか良かった", true), 120, 126, 2);
						g.DrawString(bririlin.unity.util.Language.TranslateText("作品に贈られる賞   ", true), 120, 142, 2);
					} else if (StatusX == 4) {
						g.DrawString(bririlin.unity.util.Language.TranslateText("非常に優れた作品に", true), 120, 126, 2);
						g.DrawString(bririlin.unity.util.Language.TranslateText("贈られる名誉な賞", true), 120, 142, 2);
					}
					g.SetColor(30, 30, 30);
					g.DrawString(bririlin.unity.util.Language.TranslateText("受賞経験がありません", true), 120, 198, 2);
				} else {
					// The trophy picture is cut from imgInterface[19] at x TorofiGraph * 24, in 24
					// by 48 cells.
					g.DrawImage(imgInterface[19], 30, 136, MyFormBase.TorofiGraph[StatusX] * 24, 0, 24, 48);
					g.SetColor(30, 30, 30);
					i = 0;
					// At most five win entries are listed, 20 pixels apart. The footer below still
					// prints the full TorofiZyusyoMax count, which can exceed five.
					while (i < 5) {
						if (MyFormBase.TorofiZyusyoMax[StatusX] > i) {
							if (Jp()) {
								g.DrawString(MyFormBase.TorofiZyusyoName[StatusX][i], 66, 106 + 20 * i - 12);
								g.DrawString(MyFormBase.LT("<0>年目", MyFormBase.TorofiZyusyoTimeDay[StatusX][i]), 214, 106 + 20 * i - 12, 4);
							} else {
								bririlin.unity.ui.TextLayout.Draw(LF("10,,"), g, MyFormBase.TorofiZyusyoName[StatusX][i], 66, 106 + 20 * i - 12, 110, 12, bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30), 32, 0);
								g.DrawString(LF("10,,"), MyFormBase.LT("<0>年目", MyFormBase.TorofiZyusyoTimeDay[StatusX][i]), 214, 106 + 20 * i - 12, 4);
							}
						}
						i++;
					}
					g.SetColor(30, 30, 30);
					g.DrawString(MyFormBase.LT("過去に <0>回受賞しました", MyFormBase.TorofiZyusyoMax[StatusX]), 120, 198, 2);
				}
			}
			if (ModeForm == 36) {
				// StatusX 0 to 2 selects the period and is shown as StatusX + 1 of 3. It picks the
				// last index of SyusiList[row][0 or 1][StatusX], where 0 holds income and 1 holds
				// expense.
				MyFormBase.DrawWindow(g, 220, 186, TYPE_TEST2, MyFormBase.LT("収支一覧 <0>/3", StatusX + 1));
				surface.GameView.AddTouch(g, 1, 24 - (KeyAnimeT / 4 % 3), 47, apdat_.resCom_.seb[0], 3, 16);
				surface.GameView.AddTouch(g, 1, 214 + (KeyAnimeT / 4 % 3), 47, apdat_.resCom_.seb[0], 1, 18);
				MyFormBase.DrawBox(g, 17, 77, 223, 203);
				g.SetColor(60, 100, 200);
				if (StatusX == 0) {
					g.DrawString(LF("11,,"), bririlin.unity.util.Language.TranslateText("今年", true), 28, 62);
				} else if (StatusX == 1) {
					g.DrawString(LF("11,,"), bririlin.unity.util.Language.TranslateText("今月", true), 34, 62);
				} else if (StatusX == 2) {
					g.DrawString(LF("11,,"), bririlin.unity.util.Language.TranslateText("今週", true), 40, 62);
				}
				g.SetColor(30, 30, 30);
				g.DrawString(LF("11,-7,"), bririlin.unity.util.Language.TranslateText("収入", true), 114, 62);
				g.DrawString(LF("11,+13,"), bririlin.unity.util.Language.TranslateText("支出", true), 198, 62, 4);
				i = 0;
				// Seven separator lines are drawn 16 apart from y 98, one under each category row.
				while (i < 7) {
					g.SetColor(201, 255, 205);
					g.FillRect(26, 98 + 16 * i, 188, 2);
					i++;
				}
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("ｱﾆﾒ作品", true), 28, 86);
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("放送権", true), 28, 102);
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("ｵﾌｧｰ収入", true), 28, 118);
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("人件費", true), 28, 134);
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("宣伝広告", true), 28, 150);
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("設備投資", true), 28, 166);
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("その他", true), 28, 182);
				int incomeTotal = 0;
				int expenseTotal = 0;
				i = 0;
				// Totals are summed in int and only cast to long when passed to YEN. Each row's
				// income is right-aligned at x 150 and its expense at x 210.
				while (i < 7) {
					incomeTotal += MyFormBase.SyusiList[i][0][StatusX];
					expenseTotal += MyFormBase.SyusiList[i][1][StatusX];
					g.SetColor(0, 36, 170);
					g.DrawString(LF("10,,+1"), YEN("万", (long)MyFormBase.SyusiList[i][0][StatusX], true), 150, 98 + 16 * i - 12, 4);
					g.SetColor(205, 26, 39);
					g.DrawString(LF("10,,+1"), YEN("万", (long)MyFormBase.SyusiList[i][1][StatusX], true), 210, 98 + 16 * i - 12, 4);
					i++;
				}
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,,+1"), bririlin.unity.util.Language.TranslateText("合計", true), 28, 206);
				g.SetColor(0, 36, 170);
				g.DrawString(LF("10,,+1"), YEN("万", (long)incomeTotal, true), 150, 206, 4);
				g.SetColor(205, 26, 39);
				g.DrawString(LF("10,,+1"), YEN("万", (long)expenseTotal, true), 210, 206, 4);
			}
			if (ModeForm == 37) {
				// Paging follows the same ((count - 1) / 6) + 1 rule as the settings list, here
				// applied to WorkListMax.
				MyFormBase.DrawWindow(g, 220, 170, TYPE_TEST2, MyFormBase.LT("アニメ作品一覧 <0>/<1>", ((FormX + 1) + "\t" + (((WorkListMax - 1) / 6) + 1))));
				MyFormBase.DrawBox(g, 17, 85, 223, 195);
				if ((((WorkListMax - 1) / 6) + 1) >= 2) {
					surface.GameView.AddTouch(g, 1, 24 - (KeyAnimeT / 4 % 3), 54, apdat_.resCom_.seb[0], 3, 16);
					surface.GameView.AddTouch(g, 1, 214 + (KeyAnimeT / 4 % 3), 54, apdat_.resCom_.seb[0], 1, 18);
				}
				g.SetColor(60, 100, 200);
				g.DrawString(bririlin.unity.util.Language.TranslateText("タイトル名", true), 26, 70);
				g.DrawString(bririlin.unity.util.Language.TranslateText("視聴者", true), 212, 70, 4);
				g.SetColor(156, 216, 255);
				// This highlight omits the extra 5-pixel lift used in the settings list, so rows
				// sit at y 106 + 16 * i - 13.
				g.FillRect(24, 106 + 16 * StatusY - 13, 189, 14);
				g.DrawImage(imgMain, (float)(213 - (KeyAnimeT / 5 % 3)), (float)(108 + (16 * StatusY) - 13 + 2), 66, 0, 16, 10);
				i = 0;
				while (i < 6) {
					if (((FormX * 6) + i) < WorkListMax) {
						g.SetColor(30, 30, 30);
						g.DrawString(LF("10,,+1"), WorkName[WorkList[(FormX * 6) + i]] + "", 26, 106 + 16 * i - 12);
						g.DrawString(LF("10,,+1"), MyFormBase.LT("<0>人", Unit(WorkHanbaiKazu[WorkList[(FormX * 6) + i]], true)), 212, 106 + 16 * i - 12, 4);
						// The touch code 131072 | i carries the row slot 0 to 5, as in the
						// settings list, and only slots holding a work are registered.
						surface.GameView.AddTouch(g, 11, 24, 106 + 16 * i - 13, 189, 14, 131072 | i, bririlin.unity.surface.TouchOption.Create().Margin(20, 20, 0, 0));
					}
					i++;
				}
				g.SetColor(60, 100, 200);
				// The footer reports WorkEnabled.Length as the number of works kept, independent
				// of how many are listed.
				g.DrawString(MyFormBase.LT("過去 <0>作まで記録されます", WorkEnabled.Length), 114, 198, 2);
			}
			if (ModeForm == 39) {
				MyFormBase.DrawWindow(g, 220, 202, TYPE_TEST2, bririlin.unity.util.Language.TranslateText("最高視聴者トップ10", true));
				MyFormBase.DrawBox(g, 17, 53, 223, 227);
				i = 0;
				// ListMax limits the rows here, but with no paging; rows are simply stacked
				// 16 apart.
				while (i < ListMax) {
					// The rank is i + 1 and List maps the rank to an index into StudioBestName and
					// StudioBestKazu. Outside Japanese, TextLayout.Draw fits the name into 120
					// pixels and the count into 50 pixels starting at x 165.
					if (Jp()) {
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT("<0>位", i + 1), 44, 74 + 16 * i - 12, 4);
						g.SetColor(30, 30, 30);
						g.DrawString(MyFormBase.LF("10,,+1"), StudioBestName[List[i]] + "", 44, 74 + 16 * i - 12);
						g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT("<0>人", MyFormBase.Unit(StudioBestKazu[List[i]], true)), 215, 74 + 16 * i - 12, 4);
					} else {
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT("<0>位", i + 1), 44, 74 + 16 * i - 12, 4);
						bririlin.unity.ui.TextLayout.Draw(MyFormBase.LF("10,,"), g, StudioBestName[List[i]] + "", 44, 74 + 16 * i - 12, 120, 12, bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30), 4, 32);
						bririlin.unity.ui.TextLayout.Draw(MyFormBase.LF("10,,"), g, MyFormBase.LT("<0>人", MyFormBase.Unit(StudioBestKazu[List[i]], true)), 165, 74 + 16 * i - 12, 50, 12, bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30), 4, 36);
					}
					i++;
				}
			}
		}
	}
}
