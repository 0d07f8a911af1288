/*
 * Draws one of several list and detail screens of the sub form, chosen by ModeForm (40, 41, 43,
 * 44, 46, 47, 48 and 49; 45 draws nothing), and registers that screen's touch areas through
 * GameView.AddTouch. Every screen reads navigation state held in fields: FormX as the page,
 * StatusX and StatusY as the cursor, ListMax and List as the count and position-to-ID table of the
 * current list, and FormPageNow as a sub-page. KeyAnimeT is a counter used here only to animate
 * cursors, arrows and bobbing. The only field this method assigns is HeroIndex, on sub-pages 1 and
 * 2 of mode 46.
 */
using System.Collections.Generic;
using System.IO;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.unity.surface;
using bririlin.unity.system;
using form;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// The ModeForm tests are separate ifs rather than else-ifs, but each compares against a
		/// different constant, so at most one block draws per call.
		/// </summary>
		private void DrawHeroAndOfferScreens(Graphics g)
		{
			int i;
			int data_x;
			int data_y;
			
			// アイテム確認
			Font font = g.GetFont(null);
			if (ModeForm == 40) {
				// The page count is (ListMax - 1) / 6 + 1 with six items per page: ListMax 13
				// gives 3 and ListMax 6 gives 1. An empty list also gives 1, because C# integer
				// division truncates -1 / 6 to 0. The two numbers are joined with a tab to fill
				// <0> and <1>.
				DrawWindow(g, 220, 170, TYPE_TEST2, LT("アイテム使う <0>/<1>", (FormX+1)+"\t"+((ListMax - 1) / 6 + 1)));
				DrawBox(g, 17, 85, 223, 195);
				// Page arrows are added only when there is more than one page. The offset
				// KeyAnimeT / 4 % 3 makes them wobble outward by 0 to 2 pixels, and the other
				// screens repeat this pattern.
				if ((ListMax - 1) / 6 + 1 > 1) {
					GameView.AddTouch(g, 1, 24 - KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 214 + KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 1, 18);
				}

				g.SetColor(60, 100, 200);
				g.DrawString(" ", 28f, 82f);
				g.DrawString(Language.TranslateText("所有", true)/*所有*/, 212f, 82f, 4);
				
				g.SetColor(156, 216, 255);
				// Rows are 16 pixels apart from baseline 106, and the highlight bar starts 13
				// pixels above the cursor row's baseline so that it sits behind the text.
				g.FillRect(24f, 106 + 16 * StatusY - 13, 189f, 14f);
				
				// The cursor sprite at the right end of the highlighted row slides left by 0 to 2
				// pixels with KeyAnimeT / 5 % 3.
				g.DrawImage(imgMain, 213 - KeyAnimeT / 5 % 3, 108 + 16 * StatusY - 13 + 2, 66, 0, 16, 10);

				for (i = 0; i < 6; i++) {
					// FormX * 6 + i is the list position shown in row i of page FormX, and List
					// turns it into an item ID. The bound check blanks trailing rows: with ListMax
					// 13, the third page (FormX 2) draws only row 0.
					if (FormX * 6 + i < ListMax) {
						g.DrawImage(imgDataIcon, 24f, 106f + 16 * i - 15, 0, 17, 17, 17);
						g.SetColor(30, 30, 30);
						g.DrawString(ItemName[List[FormX*6+i]] + " ", 46f, (float)(106 + 16 * i));
						g.DrawString(LT("<0>個", Unit(ItemHave[List[FormX*6+i]], true)), 212f, (float)(106 + 16 * i), 4);
					}
					
				}
				
				// The memo is shown only when the cursor row exists, so a cursor below the end of
				// a short last page shows no memo.
				if (FormX*6 +StatusY< ListMax) {
					g.SetColor(30, 30, 30);
					g.DrawString(ItemMemo[List[FormX*6+StatusY]], 120f, 210f, 2);
				}
				
			}
			
			// 宣伝広告
			if (ModeForm == 41) {
				DrawWindow(g, 220, 170, TYPE_TEST2, LT("宣伝広告 <0>/<1>", (FormX+1)+"\t"+((ListMax - 1) / 6 + 1)));
				DrawBox(g, 17, 85, 223, 195);
				if ((ListMax - 1) / 6 + 1 >= 2) {
					GameView.AddTouch(g, 1, 24 - KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 214 + KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 1, 18);
				}
				
				g.SetColor(60, 100, 200);
				g.DrawString(Language.TranslateText("方法", true)/*方法*/, 48f, 70f);
				g.DrawString(Language.TranslateText("費用", true)/*費用*/, 200f, 70f, 4);
				
				g.SetColor(156, 216, 255);
				g.FillRect(24f, 106 + 16 * StatusY - 13, 189f, 14f);
				
				g.DrawImage(imgMain, 213 - KeyAnimeT / 5 % 3, 108 + 16 * StatusY - 13 + 2, 66, 0, 16, 10);

				for (i = 0; i < 6; i++) {
					if (FormX * 6 + i < ListMax) {
						// Because + binds tighter than |, the touch value is 131072 |
						// (scrollValue_ + i), which carries scrollValue_ plus the row number.
						GameView.AddTouch(g, 11, 24, 106 + 16 * i - 13 - 1, 189, 16, 131072 | scrollValue_ + i, TouchOption.Create(16).Margin(20, 20, 0, 0));
						g.DrawImage(imgInterface[15], 26f, 106f + 16 * i - 13, 0, 16 * SendenIcon[List[FormX * 6+ i]], 16, 16);
						// The color is reset to dark at the start of every row, because the cost
						// check below may have left it red from the previous row.
						g.SetColor(30, 30, 30);
						
						g.DrawString(LF("10,,+1"), SendenName[List[FormX*6+i]] + " ", 48f, (float)(106 + 16 * i) - 12);
						
						if (SendenHiyou[List[FormX *6+ i]] > Shikin) {
							// 所持金が足りないなら赤
							g.SetColor(255, 30, 30);
						}
						g.DrawString(LF("10,,+1"), YEN("万", SendenHiyou[List[FormX*6+i]], true), 212f, (float)(106 + 16 * i) - 12, 4);

					}
					
				}
				
				if (FormX *6+ StatusY < ListMax) {
					g.SetColor(60, 100, 200);
					g.DrawString(LF("10,,+1"), SendenMemo[List[FormX * 6 + StatusY]], 114f, 190f + 8, 2);
				}
				
				// 決定ボタン
				g.DrawImage(imgInterface[11], 203f, 208f, 188, 47, 19, 6);
				// Only the upper part of the button bobs, by one pixel with KeyAnimeT / 10 % 2.
				// The strip drawn at y 208 stays fixed.
				g.DrawImage(imgInterface[11], 203f, 188 + KeyAnimeT / 10 % 2, 188, 27, 19, 20);

			}
			
			// 仕事依頼内容確認
			if (ModeForm == 43) {
				// The offer list has five rows per page, so the counter divides by 5: ListMax 11
				// gives 10 / 5 + 1 = 3 pages.
				DrawWindow(g, 220, 170, TYPE_TEST2, LT("商品オファーの一覧 <0>/<1>", (FormX+1)+"\t"+((ListMax - 1) / 5 + 1)));
				DrawBox(g, 17, 85, 223, 195);
				
				if ((ListMax - 1) / 5 + 1 >= 2) {
					GameView.AddTouch(g, 1, 24 - KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 214 + KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 1, 18);
				}
				
				g.SetColor(60, 100, 200);
				g.DrawString(Language.TranslateText("仕事内容", true)/*仕事内容*/, 44f, 70f);
				g.DrawString(Language.TranslateText("報酬", true)/*報酬*/, 208f, 70f, 4);
				
				// 下請けしているなら表示
				if (AnimeDevNow > 0 && AnimeDevMode == 5) {
					// While a subcontract job is in production (AnimeDevNow above zero and
					// AnimeDevMode 5), its name takes the bottom line. Otherwise the touch hint
					// appears there, but only if the cursor row exists.
					g.SetColor(30, 30, 255);
					g.DrawString(LT("下請け『<0>』制作中", SigotoName[AnimeDevSigoto]), 120f, 190 + 8, 2);
				} else if (FormX * 5 + StatusY < ListMax) {
					g.SetColor(60, 100, 200);
					g.DrawString(Language.TranslateText("タッチで詳細を確認", true)/*タッチで詳細を確認*/, 120f, 190 + 8, 2);
				}
				
				g.SetColor(156, 216, 255);
				g.FillRect(24f, 106 + 20 * StatusY - 13, 189f, 14f);
				
				g.DrawImage(imgMain, 213 - KeyAnimeT / 5 % 3, 106 + 20 * StatusY - 13 + 2, 66, 0, 16, 10);

				
				// Rows are 20 pixels apart here, unlike the 16 spacing used on the other
				// list screens.
				for (i = 0; i < 5; i++) {
					if (FormX * 5 + i < ListMax) {
						// The touch rows here are 20 pixels tall and start 16 pixels above the
						// baseline, to match the wider spacing.
						GameView.AddTouch(g, 11, 24, 106 + 20 * i - 16, 189, 20, 131072 | scrollValue_ + i, TouchOption.Create().Margin(20, 20, 0, 0));
						g.DrawImage(imgInterface[18], 24f, 106f + 20 * i - 12, 0, 16 * SigotoIcon[List[FormX * 5 + i]], 14, 14);
						
						// 売り上げデータ
						if (SigotoData[List[FormX * 5 + i]] > 0) {
							// Offers with a positive SigotoData show the data icon and that
							// amount. Offers with zero show a fixed label image in its place.
							g.DrawImage(imgDataIcon2, 128f, 106 + 20 * i - 10 - 5, 105, 0, 21, 17);
							DrawYen(g, 165, 106 + 20 * i - 10, SigotoData[List[FormX * 5 + i]], 0, 1, 0);
						} else {
							g.DrawImage(imgInterface[0], 130f, 106f + 20 * i - 12, 41, 192, 35, 12);
						}
						
						g.SetColor(30, 30, 30);
						g.DrawString(LF("10,,+1"), SigotoName[List[FormX * 5 + i]], 43f, 106f + 20 * i - 12);
						g.DrawString(LF("10,,+1"), YEN("万", SigotoHousyu[List[FormX * 5 + i]], true), 216 - 2, 106f + 20 * i - 12, 4);

					}
					
				}
			}
			
			
			
			// 仕事依頼内容確認2
			if (ModeForm == 44) {
				// This detail view shows one offer. StatusX indexes List directly rather than
				// through a page, so the counter reads StatusX + 1 of ListMax and the arrows
				// appear once there are two offers.
				DrawWindow(g, 220, 170, TYPE_TEST2, LT("依頼内容 <0>/<1>", (StatusX+1)+"\t"+ListMax));
				DrawBox(g, 17, 85, 223, 151);
				DrawBox4(g, 18, 153, 204, 41);
				
				if (ListMax >= 2) {
					GameView.AddTouch(g, 1, 24 - KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 214 + KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 1, 18);
				}
				
				
				// 売り上げデータ
				if (SigotoData[List[StatusX]] == 0) {
					// The same label image as in the list marks offers whose SigotoData is zero.
					g.DrawImage(imgInterface[0], 184f, 70f, 41, 192, 35, 12);
				}

				
				g.SetColor(60, 100, 200);
				g.DrawString(LF("11,,+1"), SigotoName[List[StatusX]], 120f, 70f, 2);
				
				// The title is centered on x 120, so its left edge is 120 minus half its measured
				// width, and the icon goes 20 pixels further left. A width of 60, for example,
				// puts the icon at x 70.
				g.DrawImage(imgInterface[18], 120 - font.StringWidth(SigotoName[List[StatusX]]) / 2 - 20, 70f, 0, 16 * SigotoIcon[List[StatusX]], 14, 14);
				
				g.DrawString(LF("11,,+1"), Language.TranslateText("報酬", true)/*報酬*/, 126f, 160f);
				
				// Japanese text and other languages use different positions, widths and trailing
				// layout arguments for the memo box.
				if (Jp()) {
					g.SetColor(30, 30, 30);
					// 紹介文
					TextLayout.Draw(g, SigotoMemo[List[StatusX]], 31f, 94f, 185f, 111f, Graphics.GetColorOfRGB(30, 30, 30), 6, 17);
				} else {
					TextLayout.Draw(g, SigotoMemo[List[StatusX]], 27f, 90f, 188f, 111f, Graphics.GetColorOfRGB(30, 30, 30), 4, 17);
				}

				g.DrawString(YEN("万", SigotoHousyu[List[StatusX]], true), 186f, 176f, 4);

				// 依頼主アイコン
				g.DrawImage(imgIrai, 195f, 160f, 20 * (SigotoIrai[List[StatusX]] % 12), 28 * (SigotoIrai[List[StatusX]] / 12), 20, 28);
				
				// 必要なパラメータ数値
				data_x = 26;
				data_y = 170;
				// An offer that consumes data shows a single consumption line. Otherwise each of
				// the four SigotoPara values above zero gets its own row.
				if (SigotoData[List[StatusX]] > 0) {
					// 必要なデータ
					g.SetColor(60, 100, 200);
					g.DrawString(LF("11,,+1"), Language.TranslateText("消費資料", true)/*消費資料*/, 30f, 160f);
					g.DrawImage(imgDataIcon2, data_x + 28, data_y + 18 - 14, 105, 0, 21, 17);
					DrawYen(g, 98, data_y + 18 - 10, SigotoData[List[StatusX]], 0, 1, 0);
				} else {
					// row_num advances only for nonzero entries, so the shown values pack upward
					// without gaps. SigotoPara [0, 3, 0, 5] draws entries 1 and 3 at data_y and
					// data_y + 18.
					int row_num = 0;
					for (i = 0; i < 4; i++) {
						if (SigotoPara[List[StatusX]][i] > 0) {
							g.DrawImage(imgDataIcon2, data_x - 1 - 1, data_y + 18 * row_num - 14, 21 * i, 0, 21, 17);
							g.SetColor(204, 221, 247);
							// The label is drawn twice, first one pixel right and down in a pale
							// color and then in blue, which gives a drop shadow.
							g.DrawString(LF("10,,+1"), LT(dataName2[i]), data_x + 21 + 1, data_y + 18 * row_num - 10 - 2 + 1, 1);
							g.SetColor(44, 116, 221);
							g.DrawString(LF("10,,+1"), LT(dataName2[i]), data_x + 21, data_y + 18 * row_num - 10 - 2, 1);
							DrawYen2(g, data_x + 85 + 3, data_y + 18 * row_num - 11, SigotoPara[List[StatusX]][i], 1, 1 + i / 4);
							row_num++;
						}
					}
				}

				
				// The highlight rectangle of the action button matches the touch area added after
				// its label.
				g.SetColor(156, 216, 255);
				g.FillRect(83f, 197f, 74f, 14f);
				g.DrawImage(imgMain, 156 + KeyAnimeT / 4 % 3 - 2, 199f, 66, 0, 16, 10);
				
				g.SetColor(30, 30, 30);
				if (SigotoData[List[StatusX]] > 0) {
					// 発売
					g.SetColor(30, 30, 30);
					// When SigotoData exceeds StudioData the label turns red, but it is still
					// drawn and the same touch area is still added.
					if (SigotoData[List[StatusX]] > StudioData) {
						// 資料不足
						g.SetColor(255, 30, 30);
					}
					g.DrawString(Language.TranslateText("発売する", true)/*発売する*/, 120f, 190 + 8, 2);
				} else {
					g.DrawString(Language.TranslateText("引き受ける", true)/*引き受ける*/, 120f, 190 + 8, 2);
				}

				GameView.AddTouch(g, 3, 83, 197, 74, 14, 131072);
				
			}
			
			// 仕事選択
			if (ModeForm == 45) {
			}
			
			// FormPageNow picks the title. Pages 1 and 2 both show arrows and take HeroIndex from
			// HeroList[StatusX], and page 3 shows a completion title. Page 0 draws no window here
			// and keeps HeroIndex as it already is.
			if (ModeForm == 46) { // 雇用確認
				if (FormPageNow == 1) {
					DrawWindow(g, 220, 170, TYPE_TEST2, LT("キャラの詳細 <0>/<1>", (StatusX+1)+"\t"+HeroListMax));
					// HeroList maps StatusX to a hero index, as List does on the other screens,
					// and everything below reads HeroIndex.
					HeroIndex = HeroList[StatusX];
					GameView.AddTouch(g, 1, 24 - KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 214 + KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 1, 18);
				} else if (FormPageNow == 2) {
					DrawWindow(g, 220, 170, TYPE_TEST2,LT("主人公を決める <0>/<1>", (StatusX+1)+"\t"+HeroListMax));
					HeroIndex = HeroList[StatusX];
					GameView.AddTouch(g, 1, 24 - KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 214 + KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 1, 18);
				} else if (FormPageNow == 3) {
					DrawWindow(g, 220, 170, TYPE_TEST2, Language.TranslateText("主人公が完成", true)/*主人公が完成*/);
				}
				
				DrawBox(g, 17, 85, 223, 195);
				
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,+10,+2"), HeroName[HeroIndex], 66f, 70f, 2);
				
				// On page 0, StatusY 0 highlights the name row and 1 highlights the start button;
				// any other value highlights nothing.
				if (FormPageNow == 0) {
					g.SetColor(156, 216, 255);
					if (StatusY == 0) {
						g.FillRect(77f, 69f, 86f, 14f);
						g.DrawImage(imgMain, 162 + KeyAnimeT / 4 % 3 - 2, 71f, 66, 0, 16, 10);
					} else if (StatusY == 1) {
						g.FillRect(89f, 197f, 62f, 14f);
						g.DrawImage(imgMain, 120 + KeyAnimeT / 4 % 3 + 30 - 2, 199f, 66, 0, 16, 10);
					}
					
					g.SetColor(30, 30, 30);
					g.DrawString(Language.TranslateText("制作開始", true)/*制作開始*/, 120f, 190 + 8, 2);
					// 名前変更
					g.SetColor(30, 30, 30);
					g.DrawString(NewHeroName, 120f, 70f, 2);
				}
				
				// A negative HeroButai is shown as the pre-debut text. Otherwise ButaiGraph turns
				// the stage into its image index.
				if (HeroButai[HeroIndex] >= 0) {
					g.DrawImage(imgButai[ButaiGraph[HeroButai[HeroIndex]]], 28f, 94f, 0, 0, 72, 42);
				} else {
					g.SetColor(30, 30, 30);
					g.DrawString(Language.TranslateText("デビュー前", true)/*デビュー前*/, 64f, 94f, 2);
				}

				DrawHero(g, 50, 112, HeroFace[HeroIndex], HeroBody[HeroIndex]);
				
				// 人気
				if (HeroLevel[HeroIndex] >= 1) {
					// The popularity icon and value appear from level 1, and level 5 or above also
					// adds the star badge.
					g.DrawImage(imgMain, 171f, 72f, 108, 16, 14, 10);
					DrawYen(g, 201, 71, HeroLevel[HeroIndex], 0, 1, 0);
				}
				
				// 実績星がついた場合
				if (HeroLevel[HeroIndex] >= 5) {
					g.DrawImage(imgDataIcon, 202f, 72f, 0, 51, 25, 10);
				}
				
				// There are five personality rows, 20 pixels apart, and each takes its icon from
				// row i of the sprite strip.
				for (i = 0; i < 5; i++) {
					g.DrawImage(imgInterface[17], 110f, 106f + 20 * i - 13, 0, 16 * i, 16, 16);
					g.SetColor(60, 100, 200);
					g.DrawString(LF("10,,+2"), SeikakuName[i] + " ", 132f, (float)(106 + 20 * i) - 12);
					// Outside Japanese, the value column shifts right by 10.
					DrawYen2(g, 202 +  (!Jp()?10:0), 106 + 20 * i - 11, HeroSeikaku[HeroIndex][i], 1, 1);

				}
				
				g.SetColor(60, 100, 200);
				g.DrawString(LF("11,,"),Language.TranslateText("市場価値", true)/*市場価値*/, 28f, 158f);
				g.SetColor(30, 30, 30);
				g.DrawString(YEN((long)HeroSougaku(HeroIndex), true), 100f, 174f, 4);

				// 新キャラのみ
				if (FormPageNow == 2) {
					g.SetColor(156, 216, 255);
					g.FillRect(59f, 197f, 122f, 14f);
					g.DrawImage(imgMain, 180 + KeyAnimeT / 4 % 3 - 2, 199f, 66, 0, 16, 10);
					g.SetColor(30, 30, 30);
					g.DrawString(LF("11,,+1"), Language.TranslateText("今回の主人公にする", true)/*今回の主人公にする*/, 120f, 190 + 8, 2);
					GameView.AddTouch(g, 3, 59, 197, 122, 14, 131072);
				} else if (FormPageNow == 3) {
					// best keeps the first maximum, because the comparison is strict: values [3,
					// 5, 5, 1, 2] give best 1.
					int best = 0;
					for (i = 0; i < 5; i++) {
						if (HeroSeikaku[HeroIndex][best] < HeroSeikaku[HeroIndex][i]) {
							best = i;
						}
					}
					g.SetColor(60, 100, 200);
					g.DrawString(LT("<0>が良い感じです", SeikakuName[best]), 126f, 190 + 8, 2);
					
					// The clip stops the figure from drawing below y 214. It is cleared right
					// after, so later drawing is not limited.
					g.SetClip(0, 0, 240, 214);
					DrawHuman(g, 26, 194, ZyuminFace[ZyuminIndex], ZyuminBody[ZyuminIndex], 3);
					g.ClearClip();
				} else {
					g.SetColor(60, 100, 200);
					// A HeroLastDay of zero means no appearance yet. Otherwise it counts 4 units
					// per month and 48 per year, so 100 reads as year 100 / 48 + 1 = 3 and month
					// 100 / 4 % 12 + 1 = 2.
					if (HeroLastDay[HeroIndex] == 0) {
						g.DrawString(Language.TranslateText("まだデビューしていません", true)/*まだデビューしていません*/, 126f, 190 + 8, 2);
					} else {
						g.DrawString(LT("最後の出演 <0>年 <1>月", (HeroLastDay[HeroIndex] / 48 + 1)+"\t"+(HeroLastDay[HeroIndex] / 4 % 12 + 1)), 126f, 190 + 8, 2);
					}
				}
				
				
			}
			
			// ドラマ
			if (ModeForm == 47) {
				// The stage list has five entries per page, with 18-pixel rows starting at
				// baseline 128.
				DrawWindow(g, 220, 170, TYPE_TEST2, LT("脚本制作 <0>/<1>", (FormX+1)+"\t"+((ListMax - 1) / 5 + 1)));
				DrawBox3(g, 17, 110, 207, 99);
				if ((ListMax - 1) / 5 + 1 >= 2) {
					GameView.AddTouch(g, 1, 24 - KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 214 + KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 1, 18);
				}
				g.SetColor(156, 216, 255);
				g.FillRect(20f, 128 + 18 * StatusY - 13, 200f, 14f);
				
				g.SetColor(30, 30, 30);
				g.DrawString(LF("10,,+1"), Language.TranslateText("物語の舞台を選びます", true)/*物語の舞台を選びます*/, 98f, 74f);
				g.SetColor(60, 100, 200);
				
				g.DrawString(LF("10,-10,+1"), Language.TranslateText("人気", true)/*人気*/, 136f, 94f);
				g.DrawString(LF("10,+5,+1"), Language.TranslateText("費用", true)/*費用*/, 204f, 94f, 4);
				
				
				
				for (i = 0; i < 5; i++) {
					if (FormX * 5 + i < ListMax) {
						// Unlike the advert and offer lists, the touch value here carries only the
						// row i, without scrollValue_.
						GameView.AddTouch(g, 11, 20, 128 + 18 * i - 13 - 2, 200, 18, 131072 | i, TouchOption.Create().Margin(20, 20, 0, 0));
						g.SetColor(30, 30, 30);
						g.DrawString(LF("10,,+1"), ButaiName[List[FormX * 5 + i]], 26f, (float)(128 + 18 * i) - 12);
						// The cost shown is ButaiHiyou scaled by the TVKeisu percentage of the
						// chosen station, using integer division. 300 at 120 shows 360, and 250 at
						// 33 shows 82.
						g.DrawString(LF("10,,+1"), YEN("万", ButaiHiyou[List[FormX * 5 + i]] * TVKeisu[AnimeDevTVIndex] / 100, true), 210f, (float)(128 + 18 * i) - 12, 4);
						
						// A ButaiNinki of 1 or lower reads as low, 2 or 3 as medium, and 4 and
						// above as high.
						if (ButaiNinki[List[FormX * 5 + i]] <= 1) {
							g.DrawString(LF("10,,+1"), Language.TranslateText("低", true)/*低*/, 142f, (float)(128 + 18 * i) - 12);
						} else if (ButaiNinki[List[FormX * 5 + i]] <= 3) {
							g.DrawString(LF("10,,+1"), Language.TranslateText("中", true)/*中*/, 142f, (float)(128 + 18 * i) - 12);
						} else {
							g.DrawString(LF("10,,+1"), Language.TranslateText("高", true)/*高*/, 142f, (float)(128 + 18 * i) - 12);
						}
						
						// 使われた回数が0回の時
						if (ButaiTime[List[FormX * 5 + i]] == 0) {
							// A stage that has never been used is marked in red, and the next row
							// resets the color.
							g.SetColor(255, 30, 30);
							g.DrawString(LF("10,,+1"), Language.TranslateText(" 初 ", true)/*初 */, 122f, (float)(128 + 18 * i) - 12, 4);
						} else {
							g.DrawString(LF("10,+8,+1"), LT("<0>回", ButaiTime[List[FormX * 5 + i]]), 118 - 2, (float)(128 + 18 * i) - 12, 4);
						}
					}
				}
				
				g.DrawImage(imgMain, 214 + KeyAnimeT / 4 % 3 - 2, 128 + 18 * StatusY - 10, 66, 0, 16, 10);

				// 選択肢に表示
				if (FormX * 5 +StatusY < ListMax) {
					// The preview shows the stage image of the cursor row, but only when that row
					// exists.
					g.DrawImage(imgButai[ButaiGraph[List[FormX * 5 + StatusY]]], 17f, 68f, 0, 0, 72, 42);
				}
				
			}
			
			// ドラマ設定
			if (ModeForm == 48) {
				if (FormPageNow == 3) {
					// The character grid holds eight slots per page in 4 columns and 2 rows. The
					// page count is (HeroMax - 1) / 8 + 1, and slot i on page FormX is hero FormX
					// * 8 + i.
					DrawWindow(g, 220, 170, TYPE_TEST2, LT("誰を起用しますか <0>/<1>", (FormX+1)+"\t"+((HeroMax - 1)/ 8 + 1)));
				} else {
					DrawWindow(g, 220, 170, TYPE_TEST2, LT("キャラクター図鑑 <0>/<1>", (FormX+1)+"\t"+((HeroMax - 1)/ 8 + 1)));
				}

				
				DrawBox3(g, 14, 67, 214, 130);

				if ((HeroMax - 1) / 8 + 1 >= 2) {
					GameView.AddTouch(g, 1, 24 - KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 214 + KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 1, 18);
				}
				
				if (FormPageNow == 3) {
					g.SetColor(30, 30, 30);
					g.SetColor(60, 100, 200);
					// The symbols sit at 6-pixel steps from x 24, one step apart between Japanese
					// and other languages, around the three names drawn next.
					g.DrawString("+", 24 + 6 * (!Jp() ? 8 : 9), 199f);
					g.DrawString("(", 24 + 6 * (!Jp() ? 10 : 11), 199f);
					g.DrawString("+", 150f, 199f);
					g.DrawString(")", 24 + 6 * (!Jp() ? 32 : 31), 199f);
					
					g.SetColor(30, 30, 30);
					g.DrawString(LF("10,,+2"), ButaiName[AnimeDevButai], 48 - (!Jp() ? 5 : 0), 199f, 2);
					g.DrawString(LF("10,,+2"), SetteiName[AnimeDevSettei[0]], 120f, 199f, 2);
					g.DrawString(LF("10,,+2"), SetteiName[AnimeDevSettei[1]], 186f, 199f, 2);
					
				} else if (FormPageNow == 2) {
					// 移動先
					g.SetColor(30, 30, 30);
					g.DrawString(Language.TranslateText("どのスロットに移動しますか", true)/*どのスロットに移動しますか*/, 120f, 200f, 2);
				} else if (FormPageNow == 4) {
					
					// どこに保管しますか
					g.SetColor(30, 30, 30);
					g.DrawString(Language.TranslateText("どこに保存しますか", true)/*どこに保存しますか*/, 120f, 200f, 2);
					
				} else if (HeroBody[FormX * 8 + StatusY * 4 + StatusX] >= 0) {
					// タッチで詳細表示
					g.SetColor(60, 100, 200);
					// The cursor slot is FormX * 8 + StatusY * 4 + StatusX. A HeroBody of 0 or
					// more marks an occupied slot, and an empty slot switches the hint to new
					// character creation.
					g.DrawString(Language.TranslateText("タッチで詳細が見れます", true)/*タッチで詳細が見れます*/, 120f, 200f, 2);
				} else {
					g.SetColor(30, 30, 255);
					g.DrawString(Language.TranslateText("タッチで新キャラを制作", true)/*タッチで新キャラを制作*/, 120f, 200f, 2);
				}
				
				
				for (i = 0; i < 8; i++) {
					// Slot i sits at column i % 4 and row i / 4, with slots 50 pixels across and
					// 54 down: slot 6 is column 2, row 1.
					DrawBox4(g, 26 + i % 4 * 50 - 6, 98 + i / 4 * 54 - 6, 48, 43);
					
					// ドラマに使われた舞台
					if (HeroBody[FormX * 8 + i] >= 0 && HeroButai[FormX * 8 + i] >= 0) {
						// The stage tile is drawn only for an occupied slot whose hero has a
						// stage.
						g.DrawImage(imgButai[ButaiGraph[HeroButai[FormX * 8 + i]]], 26 + i % 4 * 50 - 6 + 2, 98 + i / 4 * 54 - 6 + 2, 12, 2, 43, 38);
					}
					
					// ふきだし
					int bob = 0;
					// On page 2 the selected character bobs, and bob lifts both the speech bubble
					// and the figure by the same amount.
					if (FormPageNow == 2 && HeroIndex == FormX * 8 + i) {
						// bob alternates between 0 and 1 every 10 counts of KeyAnimeT.
						bob = KeyAnimeT / 10 % 2;
						DrawFuki2(g, 28 + i % 4 * 50 + 18, 102 + i / 4 * 54 - 20 - bob, 36);
					}
					
					
					// DrawHero is called for every slot, empty ones included, with that slot's
					// HeroFace and HeroBody.
					DrawHero(g, 20 + i % 4 * 50, 106 + i / 4 * 54 - bob, HeroFace[FormX * 8 + i], HeroBody[FormX * 8 + i]);
					
					if (HeroBody[FormX * 8 + i] >= 0) {
						if (HeroLevel[FormX * 8 + i] >= 1) {
							g.DrawImage(imgMain, 36 + i % 4 * 50 + 4, 67 + i / 4 * 54 + 27, 108, 16, 14, 10);
							DrawYen(g, 32 + i % 4 * 50 + 32, 66 + i / 4 * 54 + 28, HeroLevel[FormX * 8 + i], 0, 1, 0);
						} else {
							g.DrawImage(imgMain, 36 + i % 4 * 50 + 4, 67 + i / 4 * 54 + 27, 23, 49, 23, 12);
						}
					}
					
					// 空きスロット
					if (FormPageNow == 0 && HeroBody[FormX * 8 + i] == -1 && FormX * 8 + i == FormX * 8 + StatusX + StatusY * 4) {
						// The index test reduces to i == StatusX + StatusY * 4. Only the cursor
						// slot, when it is empty on page 0, flashes between two sprites 23 pixels
						// apart.
						g.DrawImage(imgMain, 33 + i % 4 * 50, 67 + i / 4 * 54 + 27, 0 + 23 * (KeyAnimeT / 10 % 2), 49, 23, 12);
					}
					
					// The touch value ORs in the slot number i.
					GameView.AddTouch(g, 3, 26 + i % 4 * 50 - 6, 98 + i / 4 * 54 - 6, 48, 43, 131072 | i, TouchOption.Create(16).Margin(2, 2, 6, 6));
				}
				
				// 移動先
				if (FormPageNow == 2) {
					// Marks HeroIndex's slot on page 2. The column uses HeroIndex % 4, which
					// matches the on-page column because a page holds eight slots. The row uses
					// the offset from the page start: HeroIndex 13 on page 1 is column 1, row 1.
					g.DrawImage(imgMain, 28 + HeroIndex % 4 * 50 + 30, 106 + (HeroIndex - FormX * 8) / 4 * 54 + 6 - 8, 66, 0, 16, 10);
				}
				
				// カーソル
				g.DrawImage(imgMain, 28 + StatusX * 50 + 30 + KeyAnimeT / 4 % 3 - 2, 112 + StatusY * 54 + 6, 66, 0, 16, 10);
				
				// An occupied cursor slot shows its hero name; an empty one shows the empty slot
				// label.
				if (HeroBody[FormX * 8 + StatusY * 4 + StatusX] >= 0) {
					g.SetColor(30, 30, 30);
					g.DrawString(HeroName[FormX * 8 + StatusY * 4 + StatusX], 120f, 72f, 2);
				} else {
					g.SetColor(30, 30, 30);
					g.DrawString(Language.TranslateText("空きスロット", true)/*空きスロット*/, 120f, 72f, 2);
				}

			}
			
			// テレビ局
			if (ModeForm == 49) {
				// This screen shows one station at a time, indexed through List by StatusX, with
				// arrows once there are two.
				DrawWindow(g, 220, 170, TYPE_TEST2, LT("テレビ局 <0>/<1>", (StatusX+1)+"\t"+ListMax));
				
				DrawBox3(g, 17, 85, 207, 70);
				DrawBox4(g, 17, 158, 207, 38);

				if (ListMax >= 2) {
					GameView.AddTouch(g, 1, 24 - KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 214 + KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 1, 18);
				}
				
				// In Japanese the memo is a single string. Other languages lay it out with
				// TextLayout.
				if (Jp()) {
					g.SetColor(30, 30, 30);
					g.DrawString(TVMemo[List[StatusX]], 26f, 162f);
				} else {
					TextLayout.Draw(g, TVMemo[List[StatusX]], 22f, 163f, 177f, 28f, Graphics.GetColorOfRGB(30, 30, 30), 4, 33);
				}
				
				// リストにデータ表示
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,-9,+2"), Language.TranslateText("視聴者", true)/*視聴者*/, 90f, 94f);
				g.DrawString(LF("10,-9,+2"), Language.TranslateText("仲の良さ", true)/*仲の良さ*/, 90f, 130f);
				g.SetColor(30, 30, 30);
				g.DrawImage(imgInterface[18], 18f, 68f, 0, 0, 14, 14);
				g.DrawString(LF("10,-5,+2"), TVName[List[StatusX]], 40f, 70f);
				// When TVPoint equals 11, the station shows unlimited viewers and uses
				// distribution wording in place of broadcast wording throughout.
				if (TVPoint[List[StatusX]] == 11) {
					g.DrawString("∞", 202f, 94f, 4);
				} else {
					// TVNinzu is divided by 10000 to show it in units of 万 people, and the integer
					// division drops the remainder: 1234567 shows 123.
					g.DrawString(LF("10,,+2"), LT("<0>万人", Unit(TVNinzu[List[StatusX]] / 10000, true)), 216 - 2, 94f, 4);
				}
				
				// A station with no broadcasts shows "--". Otherwise it shows one icon per
				// TVFriend point, stepping 13 pixels left from x 202, so TVFriend 3 draws at 202,
				// 189 and 176.
				if (TVTime[List[StatusX]] == 0) {
					// 一度も放送されていない
					g.DrawString("--", 202f, 130f, 4);
				} else {
					for (i = 0; i < TVFriend[List[StatusX]]; i++) {
						g.DrawImage(imgDataIcon, 202f - 13 * i, 132f, 127, 35, 11, 10);
					}
				}
				
				// The star depends on TVFriend alone and is drawn even when TVTime is zero.
				if (TVFriend[List[StatusX]] >= 4) {
					// 実績星がついた場合
					g.DrawImage(imgDataIcon, 176f, 138f, 0, 51, 25, 10);
				}
				
				// 放送権
				if (TVEnabled[List[StatusX]] == 2) {
					// TVEnabled 2 is the state whose messages say the rights are not yet held, and
					// it shows the rights cost TVKenriHiyou under a red label. Any other value
					// shows the regular cost TVHiyou.
					g.SetColor(255, 30, 30);
					if (TVPoint[List[StatusX]] == 11) {
						g.DrawString(LF("10,-9,+2"), Language.TranslateText("参入費用", true)/*参入費用*/, 90f, 112f);
					} else {
						g.DrawString(LF("10,-9,+2"), Language.TranslateText("放送権", true)/*放送権*/, 90f, 112f);
					}
					g.SetColor(30, 30, 30);
					g.DrawString(LF("10,,+2"), YEN(TVKenriHiyou[List[StatusX]], true), 216 - 2, 112f, 4);
				} else {
					g.SetColor(60, 100, 200);
					if (TVPoint[List[StatusX]] == 11) {
						g.DrawString(LF("10,-9,+2"), Language.TranslateText("配給費用", true)/*配給費用*/, 90f, 112f);
					} else {
						g.DrawString(LF("10,-9,+2"), Language.TranslateText("放送費用", true)/*放送費用*/, 90f, 112f);
					}
					g.SetColor(30, 30, 30);
					g.DrawString(LF("10,,+2"), YEN(TVHiyou[List[StatusX]], true), 216 - 2, 112f, 4);
				}

				// アイコン
				g.DrawImage(imgBill[TVGraph[List[StatusX]]], 26f, 94f, 0, 0, 52, 50);
				// imgIrai is a sheet 12 icons wide with 20 by 28 cells: TVIraiGraph 14 picks
				// column 2, row 1, which is source (40, 28). The client icon on the offer detail
				// uses the same indexing.
				g.DrawImage(imgIrai, 196f, 162f, 20 * (TVIraiGraph[List[StatusX]] % 12), 28 * (TVIraiGraph[List[StatusX]] / 12), 20, 28);
				
				// ドラマの回数
				g.SetColor(30, 30, 30);
				if (TVTime[List[StatusX]] == 0) {
					// 放送無し
					g.DrawString(LF("10,,+2"), Language.TranslateText("放送なし", true)/*放送なし*/, 210f, 70f, 4);
				} else {
					g.DrawString(LF("10,,+2"), LT("放送 <0>回", TVTime[List[StatusX]]), 216 + 2 - 2, 70f, 4);
				}
				
				// アニメ制作ボタン
				if (FormPageNow == 0) {
					// Only page 0 adds a button and touch area: acquire rights when TVEnabled is
					// 2, confirm otherwise. Other pages show only a status line.
					if (TVEnabled[List[StatusX]] == 2) {
						g.SetColor(156, 216, 255);
						g.FillRect(74f, 199f, 92f, 14f);
						g.DrawImage(imgMain, 120 + KeyAnimeT / 4 % 3 + 45 - 2, 201f, 66, 0, 16, 10);
						g.SetColor(30, 30, 30);
						if (TVPoint[List[StatusX]] == 11) {
							g.DrawString(LF("10,,+1"), Language.TranslateText("配給権獲得", true)/*配給権獲得*/, 120f, 200f, 2);
						} else {
							g.DrawString(LF("10,,+1"), Language.TranslateText("放送権獲得", true)/*放送権獲得*/, 120f, 200f, 2);
						}

						GameView.AddTouch(g, 3, 74, 199, 92, 14, 131072);
					} else {
						g.SetColor(156, 216, 255);
						g.FillRect(89f, 199f, 62f, 14f);
						g.DrawImage(imgMain, 120 + KeyAnimeT / 4 % 3 + 30 - 2, 201f, 66, 0, 16, 10);
						g.SetColor(30, 30, 30);
						g.DrawString(LF("10,,+1"), Language.TranslateText("決定", true)/*決定*/, 120f, 200f, 2);
						GameView.AddTouch(g, 3, 89, 199, 62, 14, 131072);
					}
				} else {
					// 配給権を持っていないかどうか表示
					if (TVEnabled[List[StatusX]] == 2) {
						g.SetColor(60, 100, 200);
						if (TVPoint[List[StatusX]] == 11) {
							g.DrawString(LF("10,,+1"), Language.TranslateText("配給権を取得していません", true)/*配給権を取得していません*/, 120f, 200f, 2);
						} else {
							g.DrawString(LF("10,,+1"), Language.TranslateText("放送権を取得していません", true)/*放送権を取得していません*/, 120f, 200f, 2);
						}
					} else {
						g.SetColor(60, 100, 200);
						if (TVPoint[List[StatusX]] == 11) {
							g.DrawString(LF("10,,+1"), Language.TranslateText("配給権を取得済みです", true)/*配給権を取得済みです*/, 120f, 200f, 2);
						} else {
							g.DrawString(LF("10,,+1"), Language.TranslateText("放送権を取得済みです", true)/*放送権を取得済みです*/, 120f, 200f, 2);
						}
					}
				}
				
			}
			
		}
	}
	
}
