namespace form {
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using bririlin.unity.surface;

	public partial class SubForm : MyFormBase {
        private void _draw2(Graphics g) {
			int num2;
			int num3;
			int num4;
			int num5;
			int num6;
			int num7;
			Font font = g.GetFont(null);
			if (ModeForm == 0x14) {
				DrawWindow(g, 220, 170, TYPE_TEST2, Language.TranslateText("作品が完成", true));
				DrawBox(g, 17, 85, 0xdf, 0xc3);
				g.SetColor(30, 30, 30);
				g.DrawString(LF("11,,"), WorkName[WorkIndex], 120f, 70f, 2);
				g.DrawImage(imgButai[ButaiGraph[AnimeDevButai]], 32f, 107f, 0, 0, 0x48, 0x2a);
				DrawHero(g, 0x20, 0x79, HeroFace[AnimeDevHero], HeroBody[AnimeDevHero]);
				if (Jp()) {
					g.SetColor(30, 30, 30);
					g.DrawString(HeroName[AnimeDevHero], 170f, 96f, 2);
				}
				else {
					TextLayout.Draw(LF("11,,"), g, HeroName[AnimeDevHero], 120f, 96f, 100f, 12f, Graphics.GetColorOfRGB(30, 30, 30), 4, 0x22);
				}
				g.SetColor(60, 100, 200);
				g.DrawString(LF("11,,"), ButaiName[AnimeDevButai], 70f, 92f, 2);
				for (num2 = 0; num2 < 2; num2++) {
					g.SetColor(30, 30, 30);
					g.DrawImage(imgDataIcon, 124f, (float) (0x74 + (0x12 * num2)), 160, 0, TITLE_HEIGHT, TITLE_HEIGHT);
					g.DrawString(LF("11,,"), SetteiName[AnimeDevSettei[num2]], 176f, (float) ((130 + (0x12 * num2)) - TYPE_SAVE_MENU), 2);
				}
				int num8 = 0x1a;
				int num9 = 170;
				for (num2 = 0; num2 < 4; num2++) {
					g.DrawImage(imgDataIcon2, (float) ((((num8 - 1) + (0x62 * (num2 % 2))) - 2)), (float) (((num9 + (0x12 * (num2 / 2))) - 14) + (4 * (num2 / 4))), 0x15 * num2, 0, 0x15, 0x11);
					g.SetColor(0xcc, 0xdd, 0xf7);
					g.DrawString(LF("10,,+1"), LT(dataName2[num2]), (float) (((num8 + 0x15) + (0x62 * (num2 % 2))) + 1), (float) (((((num9 + (0x12 * (num2 / 2))) - TYPE_TEST) + (4 * (num2 / 4))) - 2) + 1), 1);
					g.SetColor(0x2c, 0x74, 0xdd);
					g.DrawString(LF("10,,+1"), LT(dataName2[num2]), (float) ((num8 + 0x15) + (0x62 * (num2 % 2))), (float) ((((num9 + (0x12 * (num2 / 2))) - TYPE_TEST) + (4 * (num2 / 4))) - 2), 1);
					DrawYen2(g, ((num8 + 90) + (0x62 * (num2 % 2))), ((num9 + (0x12 * (num2 / 2))) - TYPE_TEST2) + (4 * (num2 / 4)), AnimeDevPara[num2], 1, 1 + (num2 / 4));
					if (((WorkMax > 1) && (StudioMaxPara[num2] < AnimeDevPara[num2])) && (((KeyAnimeT / 20) % 2) == 0)) {
						g.DrawImage(imgMain, ((num8 + 0x15) + (0x62 * (num2 % 2))) - (!Jp() ? 5 : 0), ((num9 + (0x12 * (num2 / 2))) - TYPE_SAVE_MENU) + (4 * (num2 / 4)), 0x91, !Jp() ? 20 : 0x13, !Jp() ? 0x29 : 0x1d, !Jp() ? TYPE_SAVE_MENU : 14);
					}
				}
				g.SetColor(0x9c, 0xd8, 0xff);
				g.FillRect(((0x4e + (0x54 * StatusX)) - 30) - 1, 197f, 62f, 14f);
				g.DrawImage(imgMain, (float) ((((0x4e + (0x54 * StatusX)) + ((KeyAnimeT / 4) % 3)) + 30) - 2), 199f, 66, 0, TITLE_HEIGHT, TYPE_TEST);
				g.SetColor(30, 30, 30);
				g.DrawString(LF("11,,"), Language.TranslateText("ﾀｲﾄﾙ変更", true), 78f, 198f, 2);
				g.DrawString(LF("11,,"), Language.TranslateText("放送する", true), 162f, 198f, 2);
				surface.GameView.AddTouch(g, 3, 0x2f, 0xc5, 0x3e, 14, 0xf0000);
				surface.GameView.AddTouch(g, 3, 0x83, 0xc5, 0x3e, 14, 0xf0001);
			}
			if (ModeForm == 0x15) {
				DrawWindow(g, 220, 170, TYPE_TEST2, LT("スタジオ情報 <0>/3", (long) (FormX + 1)));
				surface.GameView.AddTouch(g, 1, 0x18 - ((KeyAnimeT / 4) % 3), 0x36, apdat_.resCom_.seb[0], 3, TITLE_HEIGHT);
				surface.GameView.AddTouch(g, 1, 0xd6 + ((KeyAnimeT / 4) % 3), 0x36, apdat_.resCom_.seb[0], 1, 0x12);
				if (FormX == 0) {
					DrawBox(g, 17, 85, 0xdf, 0xc3);
					g.DrawImage(imgInterface[TYPE_TEST], 26f, 68f, TITLE_HEIGHT * OfficeMode, 0, TITLE_HEIGHT, TITLE_HEIGHT);
					if (Jp()) {
						g.SetColor(60, 100, 200);
						g.DrawString(StudioName, 120f, 70f, 2);
					}
					else {
						TextLayout.Draw(g, StudioName, 45f, 70f, 170f, 12f, Graphics.GetColorOfRGB(60, 100, 200), 4, 2);
					}
					num3 = 0;
					for (num2 = 0; num2 < HumanMax; num2++) {
						if ((HumanEnabled[num2] > 0) && (HumanSyurui[num2] == 0)) {
							num3++;
						}
					}
					g.SetColor(60, 100, 200);
					g.DrawString(LF("10,,+1"), Language.TranslateText("社員", true), 28f, 94f);
					g.DrawImage(imgInterface[0], 28f, 115f, 0x29, 0xa4, 0x29, 13);
					g.DrawImage(imgInterface[0], 28f, 135f, 0x53, 0xa4, 0x26, 13);
					g.DrawString(LF("10,,+1"), Language.TranslateText("最高視聴者", true), 28f, 154f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("今期の利益", true), 28f, 174f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("ファン数", true), 126f, 94f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("舞台", true), 126f, 114f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("内容", true), 126f, 134f);
					g.SetColor(30, 30, 30);
					g.DrawString(LF("10,,+1"), LT("", (long) num3), 118f, 94f, 4);
					g.DrawString(LF("10,,+1"), StudioBurando + "", 106f, 114f, 4);
					g.DrawString(LF("10,,+1"), StudioTimeido + "", 106f, 134f, 4);
					num3 = 0;
					for (num2 = 0; num2 < 5; num2++) {
						num3 += StudioFan[num2];
					}
					DrawYen(g, 0xd4, 0x60, num3, 0, 1, 0);
					num3 = 0;
					for (num2 = 0; num2 < ButaiMax; num2++) {
						if (ButaiEnabled[num2] >= 2) {
							num3++;
						}
					}
					g.DrawString(LF("10,,+1"), LT("", (long) num3), 212f, 114f, 4);
					num3 = 0;
					for (num2 = 0; num2 < SetteiMax; num2++) {
						if (SetteiEnabled[num2] >= 2) {
							num3++;
						}
					}
					g.DrawString(LF("10,,+1"), LT("", (long) num3), 212f, 134f, 4);
					g.SetColor(0x9c, 0xd8, 0xff);
					g.FillRect(120f, (0x6a + (20 * (3 + StatusY))) - 13, 96f, 14f);
					g.DrawImage(imgMain, (float) ((0xd4 + ((KeyAnimeT / 4) % 3)) - 2), (float) (((0x6a + ((StatusY + 3) * 20)) - TYPE_SAVE_MENU) + 1), 66, 0, TITLE_HEIGHT, TYPE_TEST);
					surface.GameView.AddTouch(g, 3, 0x78, 0x99, 0x60, 14, 0x20000, TouchOption.Create(0x100).Margin(20, 20, 20, 20));
					surface.GameView.AddTouch(g, 3, 0x78, 0xad, 0x60, 14, 0x20001, TouchOption.Create(0x100).Margin(20, 20, 20, 20));
					num3 = 0;
					for (num2 = 0; num2 < SyusiList.Length; num2++) {
						num3 += SyusiList[num2][0][0];
						num3 -= SyusiList[num2][1][0];
					}
					if (num3 >= 0) {
						g.SetColor(30, 30, 30);
					}
					else {
						g.SetColor(0xff, 30, 30);
					}
					g.DrawString(LF("10,,+1"), YEN("万", (long) num3, true), 212f, 174f, 4);
					g.SetColor(30, 30, 30);
					g.DrawString(LF("10,,+1"), LT("<0>人", Unit(StudioBestWorkKazu, true)), 212f, 154f, 4);
					g.SetColor(30, 30, 30);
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
					DrawBox(g, 17, 85, 0xdf, 0xc3);
					g.SetColor(60, 100, 200);
					g.DrawString(Language.TranslateText("コンプリート辞典", true), 120f, 70f, 2);
					int[] numArray = new int[5];
					for (num2 = 0; num2 < 5; num2++) {
						if (num2 == 0) {
							num4 = 0;
							for (num3 = 0; num3 < ButaiMax; num3++) {
								if (SysButaiZiten[num3] > 0) {
									num4++;
								}
							}
							numArray[num2] = (num4 * 100) / ButaiMax;
						}
						else if (num2 == 1) {
							num4 = 0;
							for (num3 = 0; num3 < SetteiMax; num3++) {
								if (SysSetteiZiten[num3] > 0) {
									num4++;
								}
							}
							numArray[num2] = (num4 * 100) / (SetteiMax - 1);
						}
						else if (num2 == 2) {
							num4 = 0;
							for (num3 = 0; num3 < DDHeroFaceMax; num3++) {
								if (SysNewHeroFace[num3] > 0) {
									num4++;
								}
							}
							numArray[num2] = (num4 * 100) / DDHeroFaceMax;
						}
						else if (num2 == 3) {
							num4 = 0;
							for (num3 = 0; num3 < DDHeroBodyMax; num3++) {
								if (SysNewHeroBody[num3] > 0) {
									num4++;
								}
							}
							numArray[num2] = (num4 * 100) / DDHeroBodyMax;
						}
						else if (num2 == 4) {
							num4 = 0;
							for (num3 = 0; num3 < SigotoMax; num3++) {
								if (SysSigotoZiten[num3] > 0) {
									num4++;
								}
							}
							numArray[num2] = (num4 * 100) / SigotoMax;
						}
						g.SetColor(30, 30, 30);
						g.DrawString(LF("10,,+1"), numArray[num2] + "%", 118f, (float) (((0x6a + (20 * num2)) - TYPE_SAVE_MENU)), 4);
						num7 = (numArray[num2] * 80) / 100;
						g.DrawImage(imgBar, 124f, (float) (((0x6a + (20 * num2)) - TYPE_TEST)), 0, TYPE_TEST, 80, 8);
						g.DrawImage(imgBar, 204f, (float) (((0x6a + (20 * num2)) - TYPE_TEST)), 0, TYPE_TEST, 1, 8);
						g.DrawImage(imgBar, 124f, (float) (((0x6a + (20 * num2)) - TYPE_TEST)), 0, 0x12, num7, 8);
						g.DrawImage(imgBar, (float) ((0x7c + num7)), (float) (((0x6a + (20 * num2)) - TYPE_TEST)), 0, TYPE_TEST, 1, 8);
					}
					g.DrawString(LT("合計 <0>%になっています", (long) ((((numArray[0] + numArray[1]) + numArray[2]) + numArray[3]) + numArray[4]) / 5), 120f, 198f, 2);
					g.SetColor(30, 30, 30);
					g.DrawString(LF("10,,+1"), Language.TranslateText("舞台の数", true), 34f, 94f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("内容の数", true), 34f, 114f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("顔ﾃﾞｻﾞｲﾝ", true), 34f, 134f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("体ﾃﾞｻﾞｲﾝ", true), 34f, 154f);
					g.DrawString(LF("10,,+1"), Language.TranslateText("商品ｵﾌｧｰ", true), 34f, 174f);
				}
			}
			if (ModeForm == 0x16) {
				DrawWindow(g, 220, 170, TYPE_TEST2, LT("作品詳細 <0>/<1>", ((StatusX + 1) + "\t") + WorkListMax));
				if (WorkListMax > 1) {
					surface.GameView.AddTouch(g, 1, 0x18 - ((KeyAnimeT / 4) % 3), 0x36, apdat_.resCom_.seb[0], 3, TITLE_HEIGHT);
					surface.GameView.AddTouch(g, 1, 0xd6 + ((KeyAnimeT / 4) % 3), 0x36, apdat_.resCom_.seb[0], 1, 0x12);
				}
				DrawBox(g, 17, 85, 0xdf, 0xc3);
				WorkIndex = WorkList[StatusX];
				g.SetColor(30, 30, 30);
				g.DrawString(LF("10,,+1"), WorkName[WorkIndex], 28f, 70f);
				g.DrawString(LF("10,+8,+1"), LT("<0>年 <1>月 放送", (((WorkDate[WorkIndex] / 0x30) + 1) + "\t") + (((WorkDate[WorkIndex] / 4) % TYPE_SAVE_MENU) + 1)), 212f, 198f, 4);
				g.DrawImage(imgButai[ButaiGraph[WorkButai[WorkIndex]]], 32f, 107f, 0, 0, 0x48, 0x2a);
				DrawHero(g, 0x20, 0x79, WorkHeroFace[WorkIndex], WorkHeroBody[WorkIndex]);
				for (num2 = 0; num2 < 2; num2++) {
					g.SetColor(30, 30, 30);
					g.DrawImage(imgDataIcon, 24f, (float) (0x9c + (0x12 * num2)), 160, 0, TITLE_HEIGHT, TITLE_HEIGHT);
					g.DrawString(LF("10,,+1"), SetteiName[WorkSettei[WorkIndex][num2]], 76f, (float) ((170 + (0x12 * num2)) - TYPE_SAVE_MENU), 2);
				}
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,,+1"), ButaiName[WorkButai[WorkIndex]], 70f, 92f, 2);
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,,+1"), TVName[WorkTV[WorkIndex]], 26f, 198f);
				int num10 = 0x90;
				int num11 = 0x64;
				if (WorkTokuten[WorkIndex] >= 100) {
					g.DrawImage(imgNum[6], (float) ((((num10 - 20) - (!Jp() ? 5 : 0)))), (float) num11, 20 * ((WorkTokuten[WorkIndex] / 100) % TYPE_TEST), 0, 20, 0x17);
				}
				if (WorkTokuten[WorkIndex] >= TYPE_TEST) {
					g.DrawImage(imgNum[6], (float) ((num10 - (!Jp() ? 5 : 0))), (float) num11, 20 * ((WorkTokuten[WorkIndex] / TYPE_TEST) % TYPE_TEST), 0, 20, 0x17);
				}
				g.DrawImage(imgNum[6], (float) ((((num10 + 20) - (!Jp() ? 5 : 0)))), (float) num11, 20 * (WorkTokuten[WorkIndex] % TYPE_TEST), 0, 20, 0x17);
				g.DrawImage(imgInterface[0], ((num10 + 20) + 20) - (!Jp() ? 5 : 0), (num11 + 0x17) - TYPE_TEST2, 0x29, 0x72, 9 + (!Jp() ? 4 : 0), TYPE_TEST2);
				if (WorkTokuten[WorkIndex] >= 80) {
					g.DrawImage(imgInterface[0], (float) ((num10 + 0x34)), 90f, 0xbd, 0xa6, 0x20, 0x21);
				}
				g.DrawString(LF("10,,+1"), Language.TranslateText("最高視聴率", true), 118f, 132f);
				g.DrawString(LF("10,,+1"), Language.TranslateText("制作費", true), 118f, 152f);
				g.DrawString(LF("10,,+1"), Language.TranslateText("収入", true), 118f, 172f);
				g.SetColor(30, 30, 30);
				g.DrawString(LF("10,,+1"), LT("<0>人", Unit(WorkHanbaiKazu[WorkIndex], true)), 211f, 70f, 4);
				g.DrawString(LF("10,,+1"), ((WorkSaikoPer[WorkIndex] / TYPE_TEST) + ".") + (WorkSaikoPer[WorkIndex] % TYPE_TEST) + "%", 211f, 132f, 4);
				g.DrawString(LF("10,,+1"), YEN("万", (long) WorkHiyou[WorkIndex], true), 211f, 152f, 4);
				g.DrawString(LF("10,,+1"), YEN("万", (long) WorkRieki[WorkIndex], true), 211f, 172f, 4);
			}
			if (ModeForm == 0x17) {
				DrawWindow(g, 220, 170, TYPE_TEST2, Language.TranslateText("試写会の結果", true));
				DrawBox(g, 17, 85, 0xdf, 0xc3);
				g.SetColor(30, 30, 30);
				g.DrawString(Language.TranslateText("楽しかった", true), 88f, 108f, 4);
				g.DrawString(Language.TranslateText("感動した", true), 88f, 124f, 4);
				g.DrawString(Language.TranslateText("すごかった", true), 88f, 140f, 4);
				g.DrawString(Language.TranslateText("迫力がある", true), 88f, 156f, 4);
				g.DrawString(Language.TranslateText("つまらない", true), 88f, 172f, 4);
				g.DrawString(Language.TranslateText("その他", true), 88f, 188f, 4);
				DrawYen(g, 0x76, 0x62, 0x63, 0, 1);
				DrawYen(g, 0x76, 0x72, 0x2b, 0, 1);
				DrawYen(g, 0x76, 130, TYPE_SAVE_MENU, 0, 1);
				DrawYen(g, 0x76, 0x92, 0x29, 0, 1);
				DrawYen(g, 0x76, 0xa2, 7, 0, 1);
				DrawYen(g, 0x76, 0xb2, 0x63, 0, 1);
				g.DrawImage(imgBar, 130f, 100f, 0, 0, 80, 5);
				g.DrawImage(imgBar, 130f, 116f, 0, 0, 80, 5);
				g.DrawImage(imgBar, 130f, 132f, 0, 0, 80, 5);
				g.DrawImage(imgBar, 130f, 148f, 0, 0, 80, 5);
				g.DrawImage(imgBar, 130f, 164f, 0, 0, 80, 5);
				g.DrawImage(imgBar, 130f, 180f, 0, 0, 80, 5);
			}
			if (ModeForm == 0x18) {
				DrawWindow(g, 0xd6, 0xb0, TYPE_TEST2, Language.TranslateText("はじめから", true));
				DrawBox(g, 20, 0x42, 220, 0xc6);
				DrawEvent(g, 30, 0x4b, EventGraphic);
				g.SetClip(31f, 76f, 178f, 78f);
				DrawHuman(g, 0x3a, 120, 0, 100, 3 + (0x12 * ((KeyAnimeT / TYPE_TEST) % 2)));
				DrawHuman(g, 80, 120, 0, 0x65, 3 + (0x12 * (((KeyAnimeT + 5) / TYPE_TEST) % 2)));
				FormTime2++;
				num3 = 220 - (FormTime2 * 1);
				num4 = 6 + WalkAnime[(FormTime2 / 5) % 4];
				if (num3 < 0x8c) {
					num3 = 0x8c;
					num4 = 6 + (TITLE_HEIGHT * ((KeyAnimeT / TYPE_TEST) % 2));
				}
				DrawHuman(g, num3, 120, ZyuminFace[(int) HumanZyumin[0]], ZyuminBody[(int) HumanZyumin[0]], num4);
				num3 = 0xf2 - (FormTime2 * 1);
				num4 = 6 + WalkAnime[((FormTime2 + 5) / 5) % 4];
				if (num3 < 0xa2) {
					num3 = 0xa2;
					num4 = 6 + (TITLE_HEIGHT * (((KeyAnimeT + 5) / TYPE_TEST) % 2));
				}
				DrawHuman(g, num3, 120, ZyuminFace[(int) HumanZyumin[1]], ZyuminBody[(int) HumanZyumin[1]], num4);
				if ((FormTime2 >= 100) && (FormTime2 < 140)) {
					DrawFuki2(g, 0x58, 99, 0x36);
				}
				if ((FormTime2 >= 150) && (FormTime2 < 190)) {
					DrawFuki2(g, 0x94, 99, 0x35);
				}
				g.ClearClip();
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,-5,+2"), Language.TranslateText("スタジオ名", true), 32f, 160f);
				g.DrawString(LF("10,-5,+2"), Language.TranslateText("好きなアニメ", true), 32f, 178f);
				g.SetColor(0x9c, 0xd8, 0xff);
				if (StatusY <= 1) {
					g.FillRect((float) ((((Jp() ? 0x20 : 0x16) + 0x7e) - 0x30) - 2), (float) ((0x9f + (StatusY * 0x12))), 100 + (!Jp() ? TYPE_TEST : 0), 14f);
					g.DrawImage(imgMain, (float) ((0xd0 - (KeyAnimeT / 5) % 3)), (float) ((0x9f + (StatusY * 0x12)) + 2), 66, 0, TITLE_HEIGHT, TYPE_TEST);
				}
				else {
					g.FillRect(84f, 200f, 72f, 14f);
					g.DrawImage(imgMain, (float) ((0x9c - ((KeyAnimeT / 5) % 3)) - 2), 202f, 66, 0, TITLE_HEIGHT, TYPE_TEST);
				}
				surface.GameView.AddTouch(g, 3, 0x6c, 0x9f, 100, 14, 0x20000, TouchOption.Create(0x100).Margin(20, 20, 20, 20));
				surface.GameView.AddTouch(g, 3, 0x6c, 0xb1, 100, 14, 0x20001, TouchOption.Create(0x100).Margin(20, 20, 20, 20));
				if (Jp()) {
					g.SetColor(30, 30, 30);
					g.DrawString(StudioName, 158f, 160f, 2);
					g.DrawString(StudioLoveAnime, 158f, 178f, 2);
				}
				else {
					TextLayout.Draw(LF("10,,"), g, StudioName, 96f, 160f, 112f, 12f, Graphics.GetColorOfRGB(30, 30, 30), 4, 0x22);
					TextLayout.Draw(LF("10,,"), g, StudioLoveAnime, 96f, 178f, 112f, 12f, Graphics.GetColorOfRGB(30, 30, 30), 4, 0x22);
				}
				surface.GameView.AddTouch(g, 3, 0x54, 200, 0x48, 14, 0x20002, TouchOption.Create(0x100).Margin(20, 20, 20, 20));
				g.DrawString(LF("10,,"), Language.TranslateText("ゲーム開始", true), 120f, 202f, 2);
			}
			if (ModeForm == 0x19) {
				if (FormPageNow == 0) {
					DrawWindow(g, 220, 0x9a, 2, Language.TranslateText("脚本の執筆", true));
					g.SetColor(60, 100, 200);
					g.DrawString(LF("11,,+1"), LT("<0>さんが構想中", ZyuminName[(int) HumanZyumin[HumanIndex]]), 120f, 68f, 2);
				}
				else if (FormPageNow == 1) {
					DrawWindow(g, 220, 0x9a, 2, Language.TranslateText("キャラクター活躍中", true));
					g.SetColor(60, 100, 200);
					g.DrawString(LT("『<0>』", HeroName[HeroIndex]), 120f, 68f, 2);
				}
				else if (FormPageNow == 2) {
					DrawWindow(g, 220, 0x9a, 2, LT("クライマックスの制作"));
				}
				else if (FormPageNow == 3) {
					DrawWindow(g, 220, 0x9a, 2, Language.TranslateText("キャラクター制作", true));
				}
				DrawBox(g, 17, 0x54, 0xdf, 0xb2);
				g.SetClip(0f, 86f, 240f, 90f);
				g.DrawImage(imgEvent[0], 20f, 90f, 0, 0, 200, 80);
				if ((FormPageNow == 0) || (FormPageNow == 2)) {
					num3 = 0x20;
					num4 = 0x6c;
					num5 = OfficeDesk();
					g.DrawImage(imgItem[0], (float) num3, (float) num4, 0x36 * (num5 / 5), 0x30 * (num5 % 5), 0x36, 0x30);
					g.DrawImage(imgItem[5], (float) ((num3 + 0x15)), (float) ((num4 + 20)), 1, TITLE_HEIGHT + (14 * ((FormTime2 / 5) % 3)), 30, 13);
					num6 = 0x2b;
					if (KikakuUpTime > 0) {
						FormTime2++;
						num6 = 0x2b + DrawAnime[(FormTime / 2) % DrawAnime.Length];
					}
					DrawHuman(g, (num3 + 9), (num4 + 13), ZyuminFace[(int) HumanZyumin[HumanIndex]], ZyuminBody[(int) HumanZyumin[HumanIndex]], num6);
					num5 = OfficeChair();
					g.DrawImage(imgItem[1], (float) ((num3 + 6)), (float) ((num4 + 27)), 0x13, 20 * (num5 % 8), 0x13, 20);
				}
				else if (FormPageNow == 1) {
					num3 = 0x15;
					num4 = 0x6a;
					g.DrawImage(imgButai[ButaiGraph[AnimeDevButai]], (float) num3, (float) num4, 0, 0, 0x48, 0x2a);
					num5 = 0;
					if (KikakuUpTime > 0) {
						num5 = (KeyAnimeT / 3) % 2;
					}
					DrawHero(g, num3 + 0x16, (num4 + TYPE_SAVE_MENU) + num5, HeroFace[HeroIndex], HeroBody[HeroIndex]);
					if (KikakuUpTime > 0) {
						g.DrawImage(imgEffect[6], (float) ((num3 + 0x16)), (float) ((num4 + TYPE_SAVE_MENU)), 30 * ((FormTime / 4) % 4), 0, 30, 0x25);
					}
				}
				num3 = 50;
				num4 = 0x72;
				for (num2 = 0; num2 < GaichuUpMode.Length; num2++) {
					if (GaichuUpMode[num2] != 0) {
						if (GaichuUpMode[num2] == 1) {
							num3 = 50;
							g.DrawImage(imgDataIcon2, (float) num3, (float) ((num4 + GaichuUpY[num2])), 0x15 * GaichuUpIndex[num2], 0, 0x15, 0x11);
						}
						else if (GaichuUpMode[num2] == 2) {
							num3 = 0x62;
							g.DrawImage(imgDataIcon2, (float) ((num3 + (30 * GaichuUpIndex[num2]))), (float) ((num4 + GaichuUpY[num2])), 0x15 * GaichuUpIndex[num2], 0, 0x15, 0x11);
						}
					}
				}
				num3 = 0x62;
				num4 = 120;
				num5 = 0;
				int[] numArray2 = new int[] { 0, 1, 2, 3, 3, 2, 1, 0 };
				for (num2 = 0; num2 < 4; num2++) {
					num5 = 0;
					if (GaichuParaTime[num2] > 0) {
						num5 = numArray2[GaichuParaTime[num2] - 1];
					}
					g.DrawImage(imgDataIcon2, (float) ((num3 + ((30 * num2) - (0x2d * (num2 / 4))))), (float) (((num4 + 4) + (0x13 * (num2 / 4)) - 1)), 0x15 * num2, 0, 0x15, 0x11);
					DrawYen2(g, (((num3 + 0x13) + (30 * num2)) - (0x2d * (num2 / 4))), ((num4 + 0x19) + (0x12 * (num2 / 4))) + num5, DevParaUpTemp[num2], 1, 1);
				}
				g.ClearClip();
				g.SetColor(30, 30, 30);
				g.DrawString(GaichuComment, 120f, 182f, 2);
				g.SetColor(60, 100, 200);
				if (FormPageNow == 0) {
					if (FormUnload == 1) {
						g.DrawString(Language.TranslateText("完了", true), 160f, 104f, 2);
					}
					else if (KikakuUpKaisu >= 2) {
						g.DrawString(LT("<0>枚目", (long) KikakuUpKaisu), 160f, 104f, 2);
					}
				}
				else if (FormPageNow == 1) {
					g.DrawImage(imgInterface[0], 126f, 98f, 160, 0xa7, 0x1c, 0x13);
					g.DrawString(LT("<0>個", (long) KikakuUpKaisu), 168f, 104f, 2);
				}
				if ((FormUnload == 1) && (((KeyAnimeT / 8) % 2) == 0)) {
					g.DrawImage(imgMain, 216f, 191f, 60, 0, 6, 3);
				}
				surface.GameView.AddTouch(2);
			}
			if (ModeForm == 0x1d) {
				string ev_caption = EventCaption;
				if (ev_caption.Equals(string.Empty)) {
					ev_caption = Language.TranslateText("イベント", true);
				}
				DrawWindow(g, 0xd6, 0xb0, TYPE_TEST2, ev_caption);
				DrawBox(g, 20, 0x42, 220, 0xd4);
				DrawEvent(g, 30, 0x4b, EventGraphic);
				g.SetColor(0xff, 0xff, 0xff);
				g.FillRect(28f, 156f, 182f, 50f);
				num3 = EventTextTime * 2;
				if (num3 >= 0x41) {
					num3 = 70;
				}
				g.SetClip(20f, 148f, 200f, num3);
				int num12 = 0;
				if ((KaiwaPage < ((KaiwaMax - 1) / 3)) || (EventYesNo < 0)) {
					if ((KaiwaLine[(KaiwaPage * 3) + 1] == string.Empty) && (KaiwaLine[(KaiwaPage * 3) + 2] == string.Empty)) {
						num12 = TITLE_HEIGHT;
					}
					else if (KaiwaLine[(KaiwaPage * 3) + 2] == string.Empty) {
						num12 = 8;
					}
				}
				for (num2 = 0; num2 < 3; num2++) {
					g.SetColor(220, 240, 0xff);
					g.DrawString(KaiwaLine[(KaiwaPage * 3) + num2], 120f, (float) ((((108 + (TITLE_HEIGHT * (4 + num2))) + num12) + 1) - TYPE_SAVE_MENU), 2);
					g.SetColor(30, 70, 170);
					g.DrawString(KaiwaLine[(KaiwaPage * 3) + num2], 120f, (float) (((108 + (TITLE_HEIGHT * (4 + num2))) + num12) - TYPE_SAVE_MENU), 2);
				}
				if ((KaiwaPage >= ((KaiwaMax - 1) / 3)) && (EventYesNo >= 0)) {
					FormUnload = 1;
					g.SetColor(0x9c, 0xd8, 0xff);
					g.FillRect((float) (70 + (60 * EventYesNo)), 191f, 40f, 14f);
					surface.GameView.AddTouch(g, 3, 70, 0xbf, 40, 14, 0xe0000);
					surface.GameView.AddTouch(g, 3, 130, 0xbf, 40, 14, 0xe0001);
					g.DrawImage(imgMain, (float) (((0x6c + (60 * EventYesNo)) - 1) + ((KeyAnimeT / 6) % 2)), 194f, 66, 0, TITLE_HEIGHT, TYPE_TEST);
					g.SetColor(30, 30, 30);
					g.DrawString(Language.TranslateText("はい", true), 90f, 192f, 2);
					g.DrawString(Language.TranslateText("いいえ", true), 150f, 192f, 2);
				}
				else {
					if (EventTextTime >= 0x23) {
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
