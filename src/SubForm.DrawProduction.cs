/*
 * Draws one form screen per call, chosen by ModeForm: a finished-work result (20), three pages of
 * studio information (21), details of one listed work (22), a fixed results table (23), a new-game
 * setup scene (24), a production-progress view (25) and a paged event dialogue (29). Each block
 * draws its window and box, reads cursor fields such as StatusX, StatusY and FormX, and uses
 * KeyAnimeT for blinking and bobbing. Each block also registers its touch regions through
 * GameView.AddTouch. Drawing also writes some state: WorkIndex in mode 22, FormTime2 in modes 24
 * and 25, and FormUnload in modes 25 and 29.
 */
namespace form {
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using bririlin.unity.surface;

	public partial class SubForm : MyFormBase {
        /// <summary>
        /// The ModeForm checks are separate ifs, not else-ifs, but they test one field against
        /// distinct values, so at most one block draws.
        /// </summary>
        private void DrawProductionScreens(Graphics g) {
			int i;
			Font font = g.GetFont(null);
			if (ModeForm == 20) {
				DrawWindow(g, 220, 170, TYPE_TEST2, Language.TranslateText("作品が完成", true));
				DrawBox(g, 17, 85, 223, 195);
				g.SetColor(30, 30, 30);
				g.DrawString(LF("11,,"), WorkName[WorkIndex], 120f, 70f, 2);
				g.DrawImage(imgButai[ButaiGraph[AnimeDevButai]], 32f, 107f, 0, 0, 72, 42);
				DrawHero(g, 32, 121, HeroFace[AnimeDevHero], HeroBody[AnimeDevHero]);
				if (Jp()) {
					g.SetColor(30, 30, 30);
					g.DrawString(HeroName[AnimeDevHero], 170f, 96f, 2);
				}
				else {
					TextLayout.Draw(LF("11,,"), g, HeroName[AnimeDevHero], 120f, 96f, 100f, 12f, Graphics.GetColorOfRGB(30, 30, 30), 4, 34);
				}
				g.SetColor(60, 100, 200);
				g.DrawString(LF("11,,"), ButaiName[AnimeDevButai], 70f, 92f, 2);
				// Two setting rows 18 px apart, each with an icon and the name of the chosen
				// AnimeDevSettei entry.
				for (i = 0; i < 2; i++) {
					g.SetColor(30, 30, 30);
					g.DrawImage(imgDataIcon, 124f, (float) (116 + (18 * i)), 160, 0, 16, 16);
					g.DrawString(LF("11,,"), SetteiName[AnimeDevSettei[i]], 176f, (float) ((130 + (18 * i)) - 12), 2);
				}
				int paraX = 26;
				int paraY = 170;
				for (i = 0; i < 4; i++) {
					// In the parameter grid, i % 2 picks the column (98 px apart) and i / 2 the
					// row (18 px apart); i / 4 is 0 for every i below 4, so the 4 * (i / 4) terms
					// add nothing. Example for i = 3: column 1, row 1, so x = 26 - 1 + 98 - 2 =
					// 121 and y = 170 + 18 - 14 = 174.
					g.DrawImage(imgDataIcon2, (float) ((((paraX - 1) + (98 * (i % 2))) - 2)), (float) (((paraY + (18 * (i / 2))) - 14) + (4 * (i / 4))), 21 * i, 0, 21, 17);
					// The label is drawn twice, first in a light colour shifted one pixel right
					// and down, then in blue at the true spot, which gives a drop shadow.
					g.SetColor(204, 221, 247);
					g.DrawString(LF("10,,+1"), LT(dataName2[i]), (float) (((paraX + 21) + (98 * (i % 2))) + 1), (float) (((((paraY + (18 * (i / 2))) - 10) + (4 * (i / 4))) - 2) + 1), 1);
					g.SetColor(44, 116, 221);
					g.DrawString(LF("10,,+1"), LT(dataName2[i]), (float) ((paraX + 21) + (98 * (i % 2))), (float) ((((paraY + (18 * (i / 2))) - 10) + (4 * (i / 4))) - 2), 1);
					DrawYen2(g, ((paraX + 90) + (98 * (i % 2))), ((paraY + (18 * (i / 2))) - 11) + (4 * (i / 4)), AnimeDevPara[i], 1, 1 + (i / 4));
					// The marker shows only when WorkMax exceeds 1 and this work's parameter beats
					// StudioMaxPara. It blinks because (KeyAnimeT / 20) % 2 flips every 20 ticks.
					// Non-Japanese text takes a wider source cell shifted 5 px left.
					if (((WorkMax > 1) && (StudioMaxPara[i] < AnimeDevPara[i])) && (((KeyAnimeT / 20) % 2) == 0)) {
						g.DrawImage(imgMain, ((paraX + 21) + (98 * (i % 2))) - (!Jp() ? 5 : 0), ((paraY + (18 * (i / 2))) - 12) + (4 * (i / 4)), 145, !Jp() ? 20 : 19, !Jp() ? 41 : 29, !Jp() ? 12 : 14);
					}
				}
				g.SetColor(156, 216, 255);
				// The cursor box follows StatusX. At 0 it starts at x = 78 - 30 - 1 = 47, and at 1
				// at 131, the same x values as the two touch regions below.
				g.FillRect(((78 + (84 * StatusX)) - 30) - 1, 197f, 62f, 14f);
				// (KeyAnimeT / 4) % 3 cycles 0, 1, 2, so the arrow sways by up to 2 px.
				g.DrawImage(imgMain, (float) ((((78 + (84 * StatusX)) + ((KeyAnimeT / 4) % 3)) + 30) - 2), 199f, 66, 0, 16, 10);
				g.SetColor(30, 30, 30);
				g.DrawString(LF("11,,"), Language.TranslateText("ﾀｲﾄﾙ変更", true), 78f, 198f, 2);
				g.DrawString(LF("11,,"), Language.TranslateText("放送する", true), 162f, 198f, 2);
				// The touch codes 0xf0000 and 0xf0001 share their high part and differ only in the
				// low digit, which tells the two buttons apart.
				surface.GameView.AddTouch(g, 3, 47, 197, 62, 14, 0xf0000);
				surface.GameView.AddTouch(g, 3, 131, 197, 62, 14, 0xf0001);
			}
			if (ModeForm == 21) {
				// FormX is the page index from 0 to 2, so the title shows it plus 1 out of 3.
				DrawWindow(g, 220, 170, TYPE_TEST2, LT("スタジオ情報 <0>/3", (long) (FormX + 1)));
				// The left and right arrows sway outward in opposite directions by the same 0 to 2
				// px offset.
				surface.GameView.AddTouch(g, 1, 24 - ((KeyAnimeT / 4) % 3), 54, apdat_.resCom_.seb[0], 3, 16);
				surface.GameView.AddTouch(g, 1, 214 + ((KeyAnimeT / 4) % 3), 54, apdat_.resCom_.seb[0], 1, 18);
				if (FormX == 0) {
					DrawBox(g, 17, 85, 223, 195);
					g.DrawImage(imgInterface[10], 26f, 68f, 16 * OfficeMode, 0, 16, 16);
					if (Jp()) {
						g.SetColor(60, 100, 200);
						g.DrawString(StudioName, 120f, 70f, 2);
					}
					else {
						TextLayout.Draw(g, StudioName, 45f, 70f, 170f, 12f, Graphics.GetColorOfRGB(60, 100, 200), 4, 2);
					}
					int staffCount = 0;
					// Counts only human slots with HumanEnabled above 0 and HumanSyurui equal to
					// 0.
					for (i = 0; i < HumanMax; i++) {
						if ((HumanEnabled[i] > 0) && (HumanSyurui[i] == 0)) {
							staffCount++;
						}
					}
					g.SetColor(60, 100, 200);
					g.DrawString(LF("10,,+1"), Language.TranslateText("社員", true), 28f, 94f);
					g.DrawImage(imgInterface[0], 28f, 115f, 41, 164, 41, 13);
					g.DrawImage(imgInterface[0], 28f, 135f, 83, 164, 38, 13);
					g.DrawString(LF("10,,+1"), Language.TranslateText("最高視聴者", true), 28f, 154f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("今期の利益", true), 28f, 174f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("ファン数", true), 126f, 94f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("舞台", true), 126f, 114f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("内容", true), 126f, 134f);
					g.SetColor(30, 30, 30);
					g.DrawString(LF("10,,+1"), LT("", (long) staffCount), 118f, 94f, 4);
					g.DrawString(LF("10,,+1"), StudioBurando + "", 106f, 114f, 4);
					g.DrawString(LF("10,,+1"), StudioTimeido + "", 106f, 134f, 4);
					int fanTotal = 0;
					// The fan total is the sum of the first five StudioFan entries.
					for (i = 0; i < 5; i++) {
						fanTotal += StudioFan[i];
					}
					DrawYen(g, 212, 96, fanTotal, 0, 1, 0);
					int butaiCount = 0;
					for (i = 0; i < ButaiMax; i++) {
						// Only butai entries whose enabled value is 2 or more are counted; the
						// settei loop below uses the same rule.
						if (ButaiEnabled[i] >= 2) {
							butaiCount++;
						}
					}
					g.DrawString(LF("10,,+1"), LT("", (long) butaiCount), 212f, 114f, 4);
					int setteiCount = 0;
					for (i = 0; i < SetteiMax; i++) {
						if (SetteiEnabled[i] >= 2) {
							setteiCount++;
						}
					}
					g.DrawString(LF("10,,+1"), LT("", (long) setteiCount), 212f, 134f, 4);
					g.SetColor(156, 216, 255);
					// The highlight row follows StatusY. At 0 its top is 106 + 60 - 13 = 153, and
					// at 1 it is 173, matching the two touch regions.
					g.FillRect(120f, (106 + (20 * (3 + StatusY))) - 13, 96f, 14f);
					g.DrawImage(imgMain, (float) ((212 + ((KeyAnimeT / 4) % 3)) - 2), (float) (((106 + ((StatusY + 3) * 20)) - 12) + 1), 66, 0, 16, 10);
					surface.GameView.AddTouch(g, 3, 120, 153, 96, 14, 0x20000, TouchOption.Create(256).Margin(20, 20, 20, 20));
					surface.GameView.AddTouch(g, 3, 120, 173, 96, 14, 0x20001, TouchOption.Create(256).Margin(20, 20, 20, 20));
					int profit = 0;
					// Profit adds SyusiList[i][0][0] and subtracts SyusiList[i][1][0] for each
					// entry. A negative total turns the text red.
					for (i = 0; i < SyusiList.Length; i++) {
						profit += SyusiList[i][0][0];
						profit -= SyusiList[i][1][0];
					}
					if (profit >= 0) {
						g.SetColor(30, 30, 30);
					}
					else {
						g.SetColor(255, 30, 30);
					}
					g.DrawString(LF("10,,+1"), YEN("万", (long) profit, true), 212f, 174f, 4);
					g.SetColor(30, 30, 30);
					g.DrawString(LF("10,,+1"), LT("<0>人", Unit(StudioBestWorkKazu, true)), 212f, 154f, 4);
					g.SetColor(30, 30, 30);
					// The footer hint changes with whichever row StatusY selects.
					if (StatusY == 0) {
						g.DrawString(Language.TranslateText("タッチでトップ10を表示", true), 120f, 198f, 2);
					}
					else {
						g.DrawString(Language.TranslateText("タッチで収支一覧を表示", true), 120f, 198f, 2);
					}
				}
				else if (FormX == 1) {
					g.SetColor(60, 100, 200);
					g.DrawString(Language.TranslateText("ファンの数", true), 44f, 70f);
					DrawFan(g, 0);
				}
				else if (FormX == 2) {
					DrawBox(g, 17, 85, 223, 195);
					g.SetColor(60, 100, 200);
					g.DrawString(Language.TranslateText("コンプリート辞典", true), 120f, 70f, 2);
					// Each percentage counts entries whose Sys…Ziten or SysNew… flag is above 0,
					// then uses integer division, which truncates. The settei figure divides by
					// SetteiMax - 1 rather than SetteiMax.
					int[] percent = new int[5];
					for (i = 0; i < 5; i++) {
						if (i == 0) {
							int found = 0;
							for (int j = 0; j < ButaiMax; j++) {
								if (SysButaiZiten[j] > 0) {
									found++;
								}
							}
							percent[i] = (found * 100) / ButaiMax;
						}
						else if (i == 1) {
							int found = 0;
							for (int j = 0; j < SetteiMax; j++) {
								if (SysSetteiZiten[j] > 0) {
									found++;
								}
							}
							percent[i] = (found * 100) / (SetteiMax - 1);
						}
						else if (i == 2) {
							int found = 0;
							for (int j = 0; j < DDHeroFaceMax; j++) {
								if (SysNewHeroFace[j] > 0) {
									found++;
								}
							}
							percent[i] = (found * 100) / DDHeroFaceMax;
						}
						else if (i == 3) {
							int found = 0;
							for (int j = 0; j < DDHeroBodyMax; j++) {
								if (SysNewHeroBody[j] > 0) {
									found++;
								}
							}
							percent[i] = (found * 100) / DDHeroBodyMax;
						}
						else if (i == 4) {
							int found = 0;
							for (int j = 0; j < SigotoMax; j++) {
								if (SysSigotoZiten[j] > 0) {
									found++;
								}
							}
							percent[i] = (found * 100) / SigotoMax;
						}
						g.SetColor(30, 30, 30);
						g.DrawString(LF("10,,+1"), percent[i] + "%", 118f, (float) (((106 + (20 * i)) - 12)), 4);
						// The fill scales the percentage to the 80 px bar: 45% gives 45 * 80 / 100
						// = 36 px. The empty bar and its end cap at x 204 are drawn first, then
						// the fill, then a cap at the fill's end.
						int barWidth = (percent[i] * 80) / 100;
						g.DrawImage(imgBar, 124f, (float) (((106 + (20 * i)) - 10)), 0, 10, 80, 8);
						g.DrawImage(imgBar, 204f, (float) (((106 + (20 * i)) - 10)), 0, 10, 1, 8);
						g.DrawImage(imgBar, 124f, (float) (((106 + (20 * i)) - 10)), 0, 18, barWidth, 8);
						g.DrawImage(imgBar, (float) ((124 + barWidth)), (float) (((106 + (20 * i)) - 10)), 0, 10, 1, 8);
					}
					// The overall figure is the truncated mean of the five percentages: 50, 40,
					// 30, 20 and 10 give 150 / 5 = 30%.
					g.DrawString(LT("合計 <0>%になっています", (long) ((((percent[0] + percent[1]) + percent[2]) + percent[3]) + percent[4]) / 5), 120f, 198f, 2);
					g.SetColor(30, 30, 30);
					g.DrawString(LF("10,,+1"), Language.TranslateText("舞台の数", true), 34f, 94f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("内容の数", true), 34f, 114f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("顔ﾃﾞｻﾞｲﾝ", true), 34f, 134f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("体ﾃﾞｻﾞｲﾝ", true), 34f, 154f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("商品ｵﾌｧｰ", true), 34f, 174f);
				}
			}
			if (ModeForm == 22) {
				// The current position and WorkListMax are joined with a tab into one argument
				// that fills both <0> and <1>.
				DrawWindow(g, 220, 170, TYPE_TEST2, LT("作品詳細 <0>/<1>", ((StatusX + 1) + "\t") + WorkListMax));
				// The page arrows appear only when there is more than one work to flip through.
				if (WorkListMax > 1) {
					surface.GameView.AddTouch(g, 1, 24 - ((KeyAnimeT / 4) % 3), 54, apdat_.resCom_.seb[0], 3, 16);
					surface.GameView.AddTouch(g, 1, 214 + ((KeyAnimeT / 4) % 3), 54, apdat_.resCom_.seb[0], 1, 18);
				}
				DrawBox(g, 17, 85, 223, 195);
				// WorkIndex is overwritten here from the list position, and every later read in
				// this block uses it.
				WorkIndex = WorkList[StatusX];
				g.SetColor(30, 30, 30);
				g.DrawString(LF("10,,+1"), WorkName[WorkIndex], 28f, 70f);
				// WorkDate counts 4 units per month and 48 per year. Example: 53 gives year 53 /
				// 48 + 1 = 2 and month (13 % 12) + 1 = 2.
				g.DrawString(LF("10,+8,+1"), LT("<0>年 <1>月 放送", (((WorkDate[WorkIndex] / 48) + 1) + "\t") + (((WorkDate[WorkIndex] / 4) % 12) + 1)), 212f, 198f, 4);
				g.DrawImage(imgButai[ButaiGraph[WorkButai[WorkIndex]]], 32f, 107f, 0, 0, 72, 42);
				DrawHero(g, 32, 121, WorkHeroFace[WorkIndex], WorkHeroBody[WorkIndex]);
				for (i = 0; i < 2; i++) {
					g.SetColor(30, 30, 30);
					g.DrawImage(imgDataIcon, 24f, (float) (156 + (18 * i)), 160, 0, 16, 16);
					g.DrawString(LF("10,,+1"), SetteiName[WorkSettei[WorkIndex][i]], 76f, (float) ((170 + (18 * i)) - 12), 2);
				}
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,,+1"), ButaiName[WorkButai[WorkIndex]], 70f, 92f, 2);
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,,+1"), TVName[WorkTV[WorkIndex]], 26f, 198f);
				int scoreX = 144;
				int scoreY = 100;
				// The score is drawn as 20 px digit slices. The hundreds digit appears only at 100
				// or more and the tens only at 10 or more. Example: 87 puts 8 at x 144 and 7 at x
				// 164, both 5 px further left for non-Japanese text.
				if (WorkTokuten[WorkIndex] >= 100) {
					g.DrawImage(imgNum[6], (float) ((((scoreX - 20) - (!Jp() ? 5 : 0)))), (float) scoreY, 20 * ((WorkTokuten[WorkIndex] / 100) % 10), 0, 20, 23);
				}
				if (WorkTokuten[WorkIndex] >= 10) {
					g.DrawImage(imgNum[6], (float) ((scoreX - (!Jp() ? 5 : 0))), (float) scoreY, 20 * ((WorkTokuten[WorkIndex] / 10) % 10), 0, 20, 23);
				}
				g.DrawImage(imgNum[6], (float) ((((scoreX + 20) - (!Jp() ? 5 : 0)))), (float) scoreY, 20 * (WorkTokuten[WorkIndex] % 10), 0, 20, 23);
				g.DrawImage(imgInterface[0], ((scoreX + 20) + 20) - (!Jp() ? 5 : 0), (scoreY + 23) - 11, 41, 114, 9 + (!Jp() ? 4 : 0), 11);
				// A score of 80 or more adds an extra badge beside the digits.
				if (WorkTokuten[WorkIndex] >= 80) {
					g.DrawImage(imgInterface[0], (float) ((scoreX + 52)), 90f, 189, 166, 32, 33);
				}
				g.DrawString(LF("10,,+1"), Language.TranslateText("最高視聴率", true), 118f, 132f);
				g.DrawString(LF("10,,+1"), Language.TranslateText("制作費", true), 118f, 152f);
				g.DrawString(LF("10,,+1"), Language.TranslateText("収入", true), 118f, 172f);
				g.SetColor(30, 30, 30);
				g.DrawString(LF("10,,+1"), LT("<0>人", Unit(WorkHanbaiKazu[WorkIndex], true)), 211f, 70f, 4);
				// WorkSaikoPer is stored in tenths of a percent: 123 is shown as "12.3%".
				g.DrawString(LF("10,,+1"), ((WorkSaikoPer[WorkIndex] / 10) + ".") + (WorkSaikoPer[WorkIndex] % 10) + "%", 211f, 132f, 4);
				g.DrawString(LF("10,,+1"), YEN("万", (long) WorkHiyou[WorkIndex], true), 211f, 152f, 4);
				g.DrawString(LF("10,,+1"), YEN("万", (long) WorkRieki[WorkIndex], true), 211f, 172f, 4);
			}
			// The figures and bar widths in this block are constants and do not read any field.
			if (ModeForm == 23) {
				DrawWindow(g, 220, 170, TYPE_TEST2, Language.TranslateText("試写会の結果", true));
				DrawBox(g, 17, 85, 223, 195);
				g.SetColor(30, 30, 30);
				g.DrawString(Language.TranslateText("楽しかった", true), 88f, 108f, 4);
				g.DrawString(Language.TranslateText("感動した", true), 88f, 124f, 4);
				g.DrawString(Language.TranslateText("すごかった", true), 88f, 140f, 4);
				g.DrawString(Language.TranslateText("迫力がある", true), 88f, 156f, 4);
				g.DrawString(Language.TranslateText("つまらない", true), 88f, 172f, 4);
				g.DrawString(Language.TranslateText("その他", true), 88f, 188f, 4);
				DrawYen(g, 118, 98, 99, 0, 1);
				DrawYen(g, 118, 114, 43, 0, 1);
				DrawYen(g, 118, 130, 12, 0, 1);
				DrawYen(g, 118, 146, 41, 0, 1);
				DrawYen(g, 118, 162, 7, 0, 1);
				DrawYen(g, 118, 178, 99, 0, 1);
				g.DrawImage(imgBar, 130f, 100f, 0, 0, 80, 5);
				g.DrawImage(imgBar, 130f, 116f, 0, 0, 80, 5);
				g.DrawImage(imgBar, 130f, 132f, 0, 0, 80, 5);
				g.DrawImage(imgBar, 130f, 148f, 0, 0, 80, 5);
				g.DrawImage(imgBar, 130f, 164f, 0, 0, 80, 5);
				g.DrawImage(imgBar, 130f, 180f, 0, 0, 80, 5);
			}
			if (ModeForm == 24) {
				// Setup scene: two people stand in place while two residents, picked by
				// HumanZyumin[0] and [1], walk in from the right. The clip keeps them inside the
				// event picture.
				DrawWindow(g, 214, 176, TYPE_TEST2, Language.TranslateText("はじめから", true));
				DrawBox(g, 20, 66, 220, 198);
				DrawEvent(g, 30, 75, EventGraphic);
				g.SetClip(31f, 76f, 178f, 78f);
				DrawHuman(g, 58, 120, 0, 100, 3 + (18 * ((KeyAnimeT / 10) % 2)));
				DrawHuman(g, 80, 120, 0, 101, 3 + (18 * (((KeyAnimeT + 5) / 10) % 2)));
				// FormTime2 rises by one on each draw and is never reset here. It drives the walk
				// positions and the timing of the speech bubbles.
				FormTime2++;
				// Each walker moves 1 px left per draw until it is clamped at 140 (the second at
				// 162), then switches to a two-frame idle pose. The walk frame steps through
				// WalkAnime's four entries every 5 ticks, and the second walker is offset by 5
				// ticks.
				int walkX = 220 - (FormTime2 * 1);
				int pose = 6 + WalkAnime[(FormTime2 / 5) % 4];
				if (walkX < 140) {
					walkX = 140;
					pose = 6 + (16 * ((KeyAnimeT / 10) % 2));
				}
				DrawHuman(g, walkX, 120, ZyuminFace[HumanZyumin[0]], ZyuminBody[HumanZyumin[0]], pose);
				walkX = 242 - (FormTime2 * 1);
				pose = 6 + WalkAnime[((FormTime2 + 5) / 5) % 4];
				if (walkX < 162) {
					walkX = 162;
					pose = 6 + (16 * (((KeyAnimeT + 5) / 10) % 2));
				}
				DrawHuman(g, walkX, 120, ZyuminFace[HumanZyumin[1]], ZyuminBody[HumanZyumin[1]], pose);
				// The bubbles show during FormTime2 100 to 139 and then 150 to 189, one after the
				// other.
				if ((FormTime2 >= 100) && (FormTime2 < 140)) {
					DrawFuki2(g, 88, 99, 54);
				}
				if ((FormTime2 >= 150) && (FormTime2 < 190)) {
					DrawFuki2(g, 148, 99, 53);
				}
				g.ClearClip();
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,-5,+2"), Language.TranslateText("スタジオ名", true), 32f, 160f);
				g.DrawString(LF("10,-5,+2"), Language.TranslateText("好きなアニメ", true), 32f, 178f);
				g.SetColor(156, 216, 255);
				// StatusY 0 or 1 highlights the studio-name or favourite-anime row, 18 px apart.
				// Any higher value highlights the start button.
				if (StatusY <= 1) {
					// The box x is 32 + 126 - 48 - 2 = 108 for Japanese, matching the touch x.
					// Otherwise it is 98 and 10 px wider.
					g.FillRect((float) ((((Jp() ? 32 : 22) + 126) - 48) - 2), (float) ((159 + (StatusY * 18))), 100 + (!Jp() ? 10 : 0), 14f);
					g.DrawImage(imgMain, (float) ((208 - (KeyAnimeT / 5) % 3)), (float) ((159 + (StatusY * 18)) + 2), 66, 0, 16, 10);
				}
				else {
					g.FillRect(84f, 200f, 72f, 14f);
					g.DrawImage(imgMain, (float) ((156 - ((KeyAnimeT / 5) % 3)) - 2), 202f, 66, 0, 16, 10);
				}
				surface.GameView.AddTouch(g, 3, 108, 159, 100, 14, 0x20000, TouchOption.Create(256).Margin(20, 20, 20, 20));
				surface.GameView.AddTouch(g, 3, 108, 177, 100, 14, 0x20001, TouchOption.Create(256).Margin(20, 20, 20, 20));
				if (Jp()) {
					g.SetColor(30, 30, 30);
					g.DrawString(StudioName, 158f, 160f, 2);
					g.DrawString(StudioLoveAnime, 158f, 178f, 2);
				}
				else {
					TextLayout.Draw(LF("10,,"), g, StudioName, 96f, 160f, 112f, 12f, Graphics.GetColorOfRGB(30, 30, 30), 4, 34);
					TextLayout.Draw(LF("10,,"), g, StudioLoveAnime, 96f, 178f, 112f, 12f, Graphics.GetColorOfRGB(30, 30, 30), 4, 34);
				}
				surface.GameView.AddTouch(g, 3, 84, 200, 72, 14, 0x20002, TouchOption.Create(256).Margin(20, 20, 20, 20));
				g.DrawString(LF("10,,"), Language.TranslateText("ゲーム開始", true), 120f, 202f, 2);
			}
			if (ModeForm == 25) {
				// FormPageNow selects the window title. Pages 0 and 2 reuse the desk scene, and
				// page 1 shows the hero on stage.
				if (FormPageNow == 0) {
					DrawWindow(g, 220, 154, 2, Language.TranslateText("脚本の執筆", true));
					g.SetColor(60, 100, 200);
					g.DrawString(LF("11,,+1"), LT("<0>さんが構想中", ZyuminName[HumanZyumin[HumanIndex]]), 120f, 68f, 2);
				}
				else if (FormPageNow == 1) {
					DrawWindow(g, 220, 154, 2, Language.TranslateText("キャラクター活躍中", true));
					g.SetColor(60, 100, 200);
					g.DrawString(LT("『<0>』", HeroName[HeroIndex]), 120f, 68f, 2);
				}
				else if (FormPageNow == 2) {
					DrawWindow(g, 220, 154, 2, LT("クライマックスの制作"));
				}
				else if (FormPageNow == 3) {
					DrawWindow(g, 220, 154, 2, Language.TranslateText("キャラクター制作", true));
				}
				DrawBox(g, 17, 84, 223, 178);
				g.SetClip(0f, 86f, 240f, 90f);
				g.DrawImage(imgEvent[0], 20f, 90f, 0, 0, 200, 80);
				if ((FormPageNow == 0) || (FormPageNow == 2)) {
					int deskX = 32;
					int deskY = 108;
					int desk = OfficeDesk();
					// The desk sheet holds 54 by 48 cells: desk / 5 gives the column and desk % 5
					// the row. Desk 7 takes column 1, row 2.
					g.DrawImage(imgItem[0], (float) deskX, (float) deskY, 54 * (desk / 5), 48 * (desk % 5), 54, 48);
					g.DrawImage(imgItem[5], (float) ((deskX + 21)), (float) ((deskY + 20)), 1, 16 + (14 * ((FormTime2 / 5) % 3)), 30, 13);
					int pose = 43;
					// FormTime2 advances only while KikakuUpTime is positive. The typing pose then
					// cycles through DrawAnime, indexed by FormTime / 2.
					if (KikakuUpTime > 0) {
						FormTime2++;
						pose = 43 + DrawAnime[(FormTime / 2) % DrawAnime.Length];
					}
					DrawHuman(g, (deskX + 9), (deskY + 13), ZyuminFace[HumanZyumin[HumanIndex]], ZyuminBody[HumanZyumin[HumanIndex]], pose);
					int chair = OfficeChair();
					g.DrawImage(imgItem[1], (float) ((deskX + 6)), (float) ((deskY + 27)), 19, 20 * (chair % 8), 19, 20);
				}
				else if (FormPageNow == 1) {
					int butaiX = 21;
					int butaiY = 106;
					g.DrawImage(imgButai[ButaiGraph[AnimeDevButai]], (float) butaiX, (float) butaiY, 0, 0, 72, 42);
					int bob = 0;
					// The hero bobs 1 px on alternating 3-tick steps, and the effect overlay
					// plays, only while KikakuUpTime is positive.
					if (KikakuUpTime > 0) {
						bob = (KeyAnimeT / 3) % 2;
					}
					DrawHero(g, butaiX + 22, (butaiY + 12) + bob, HeroFace[HeroIndex], HeroBody[HeroIndex]);
					if (KikakuUpTime > 0) {
						g.DrawImage(imgEffect[6], (float) ((butaiX + 22)), (float) ((butaiY + 12)), 30 * ((FormTime / 4) % 4), 0, 30, 37);
					}
				}
				int iconX = 50;
				int iconY = 114;
				// Floating icons with mode 0 are skipped. Mode 1 draws at fixed x 50, and mode 2
				// draws at 98 + 30 * index so it lands over the matching parameter icon.
				for (i = 0; i < GaichuUpMode.Length; i++) {
					if (GaichuUpMode[i] != 0) {
						if (GaichuUpMode[i] == 1) {
							iconX = 50;
							g.DrawImage(imgDataIcon2, (float) iconX, (float) ((iconY + GaichuUpY[i])), 21 * GaichuUpIndex[i], 0, 21, 17);
						}
						else if (GaichuUpMode[i] == 2) {
							iconX = 98;
							g.DrawImage(imgDataIcon2, (float) ((iconX + (30 * GaichuUpIndex[i]))), (float) ((iconY + GaichuUpY[i])), 21 * GaichuUpIndex[i], 0, 21, 17);
						}
					}
				}
				int paraX = 98;
				int paraY = 120;
				int hop = 0;
				// The table gives a 0 to 3 to 0 bounce over eight steps, indexed by GaichuParaTime
				// - 1. A positive GaichuParaTime must therefore stay within 1 to 8.
				int[] hopTable = new int[] { 0, 1, 2, 3, 3, 2, 1, 0 };
				for (i = 0; i < 4; i++) {
					hop = 0;
					if (GaichuParaTime[i] > 0) {
						hop = hopTable[GaichuParaTime[i] - 1];
					}
					// As in mode 20, i / 4 is 0 here, so the four parameter icons form one row 30
					// px apart.
					g.DrawImage(imgDataIcon2, (float) ((paraX + ((30 * i) - (45 * (i / 4))))), (float) (((paraY + 4) + (19 * (i / 4)) - 1)), 21 * i, 0, 21, 17);
					DrawYen2(g, (((paraX + 19) + (30 * i)) - (45 * (i / 4))), ((paraY + 25) + (18 * (i / 4))) + hop, DevParaUpTemp[i], 1, 1);
				}
				g.ClearClip();
				g.SetColor(30, 30, 30);
				g.DrawString(GaichuComment, 120f, 182f, 2);
				g.SetColor(60, 100, 200);
				if (FormPageNow == 0) {
					// Page 0 shows the done label when FormUnload is 1; otherwise the sheet count
					// appears only from 2 onward.
					if (FormUnload == 1) {
						g.DrawString(Language.TranslateText("完了", true), 160f, 104f, 2);
					}
					else if (KikakuUpKaisu >= 2) {
						g.DrawString(LT("<0>枚目", (long) KikakuUpKaisu), 160f, 104f, 2);
					}
				}
				else if (FormPageNow == 1) {
					g.DrawImage(imgInterface[0], 126f, 98f, 160, 167, 28, 19);
					g.DrawString(LT("<0>個", (long) KikakuUpKaisu), 168f, 104f, 2);
				}
				// A blinking continue marker appears whenever FormUnload is 1, toggling every 8
				// ticks.
				if ((FormUnload == 1) && (((KeyAnimeT / 8) % 2) == 0)) {
					g.DrawImage(imgMain, 216f, 191f, 60, 0, 6, 3);
				}
				surface.GameView.AddTouch(2);
			}
			if (ModeForm == 29) {
				string ev_caption = EventCaption;
				// An empty EventCaption falls back to the translated default title.
				if (ev_caption.Equals(string.Empty)) {
					ev_caption = Language.TranslateText("イベント", true);
				}
				DrawWindow(g, 214, 176, TYPE_TEST2, ev_caption);
				DrawBox(g, 20, 66, 220, 212);
				DrawEvent(g, 30, 75, EventGraphic);
				g.SetColor(255, 255, 255);
				g.FillRect(28f, 156f, 182f, 50f);
				// The dialogue reveals downward as the clip grows 2 px per EventTextTime. From 65
				// px, which is an EventTextTime of 33, it snaps to the full 70 px. Example: 10
				// gives 20 px.
				int clipHeight = EventTextTime * 2;
				if (clipHeight >= 65) {
					clipHeight = 70;
				}
				g.SetClip(20f, 148f, 200f, clipHeight);
				int shiftY = 0;
				if ((KaiwaPage < ((KaiwaMax - 1) / 3)) || (EventYesNo < 0)) {
					if ((KaiwaLine[(KaiwaPage * 3) + 1] == string.Empty) && (KaiwaLine[(KaiwaPage * 3) + 2] == string.Empty)) {
						shiftY = 16;
					}
					else if (KaiwaLine[(KaiwaPage * 3) + 2] == string.Empty) {
						shiftY = 8;
					}
				}
				for (i = 0; i < 3; i++) {
					g.SetColor(220, 240, 255);
					g.DrawString(KaiwaLine[(KaiwaPage * 3) + i], 120f, (float) ((((108 + (16 * (4 + i))) + shiftY) + 1) - 12), 2);
					g.SetColor(30, 70, 170);
					g.DrawString(KaiwaLine[(KaiwaPage * 3) + i], 120f, (float) (((108 + (16 * (4 + i))) + shiftY) - 12), 2);
				}
				// On the last page, a non-negative EventYesNo (0 or 1) marks the selected choice.
				// It sets FormUnload, puts the highlight at x 70 or 130, and registers both touch
				// regions.
				if ((KaiwaPage >= ((KaiwaMax - 1) / 3)) && (EventYesNo >= 0)) {
					FormUnload = 1;
					g.SetColor(156, 216, 255);
					g.FillRect((float) (70 + (60 * EventYesNo)), 191f, 40f, 14f);
					surface.GameView.AddTouch(g, 3, 70, 191, 40, 14, 0xe0000);
					surface.GameView.AddTouch(g, 3, 130, 191, 40, 14, 0xe0001);
					g.DrawImage(imgMain, (float) (((108 + (60 * EventYesNo)) - 1) + ((KeyAnimeT / 6) % 2)), 194f, 66, 0, 16, 10);
					g.SetColor(30, 30, 30);
					g.DrawString(Language.TranslateText("はい", true), 90f, 192f, 2);
					g.DrawString(Language.TranslateText("いいえ", true), 150f, 192f, 2);
				}
				else {
					// On other pages, or when there is no choice, FormUnload is set only once
					// EventTextTime reaches 35, and the continue marker blinks every 8 ticks.
					if (EventTextTime >= 35) {
						FormUnload = 1;
						if (((KeyAnimeT / 8) % 2) == 0) {
							g.DrawImage(imgMain, 208f, 213f, 60, 0, 6, 3);
						}
					}
					surface.GameView.AddTouch(2);
				}
				g.ClearClip();
			}
        }
	}
}
