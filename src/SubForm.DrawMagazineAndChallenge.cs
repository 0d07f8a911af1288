/*
 * Draws one of the sub-screens for ModeForm 50 to 59 on the given Graphics each frame. Each value
 * has its own if block, and each block both paints its screen and registers touch regions through
 * surface.GameView.AddTouch, so the hit areas always match what was drawn this frame. The blocks
 * read shared state that other code sets, such as the StatusX/StatusY cursor, FormX/FormY paging,
 * FormPageNow, the FormTime animation counter, the KeyAnimeT blink counter and the List/ListMax
 * entry list. Some blocks also write state: mode 57 syncs scrollValue_ and select_ and briefly
 * swaps a skill index, mode 58 advances FormTime2, and modes 58 and 59 set FormUnload, while mode
 * 59 also sets TokutenTemp. Sound cues play only on the frame where FormTime equals a given value.
 */
using System.Collections.Generic;
using bririlin.common.cfg;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace form
{
    public partial class SubForm : MyFormBase
    {
        // フォーム５
        private void DrawMagazineAndChallengeScreens(Graphics g)
        {
            // i and i2 are shared loop counters. Mode 58 also reuses i for sprite indices, a pose
            // number and a slide offset, so its value only holds within one step there.
            int i, i2, paraNow;
            int x, y;
            Font f = g.GetFont();

            if (ModeForm == 50)  // 教育 メニュー
            {

                surface.GameView.AddTouch(4, 22, TouchOption.Create(2));

                string[] LIST = { Language.TranslateText("教育する"), Language.TranslateText("ﾚﾍﾞﾙｱｯﾌﾟ") };
                // Subtracting the camera offset turns the world-space pointer position into a
                // screen position, which anchors the menu where the pointer is.
                x = -CameraX + PointerX;
                y = -CameraY + PointerY;
                // Keeps the menu above a 45 px bottom margin. The menu is 3 px plus 26 px per
                // entry, so two entries need 55 px, and with a game height of 320 the y value is
                // capped at 220.
                if (y + 3 + LIST.Length * 26 > view_.GetGameHeight() - 45)
                {
                    y = view_.GetGameHeight() - 45 - (3 + LIST.Length * 26);
                }
                // The menu is 80 px wide, so x is pulled left until its right edge fits inside the
                // game width.
                if (x + 80 > view_.GetGameWidth())
                {
                    x = view_.GetGameWidth() - 80;
                }
                // The position trace is written to the log only when Config.PRINT is set.
                if (Config.PRINT)
                {
                    Log.Info(x + "," + view_.GetGameWidth());
                }
                DrawMenu(g, LIST, x, y, 80, StatusY);
            }
            if (ModeForm == 51)  // ファンレター
            {
                if (ModeCaption == 5)
                {
                    // Six lines fit on a page, so the page count is (KaiwaMax - 1) / 6 + 1.
                    // KaiwaMax 13 gives 3 pages and 12 gives 2. KaiwaMax 0 gives 1, because C#
                    // integer division truncates -1 / 6 to 0. The tab separates the values that
                    // fill the <0> and <1> placeholders.
                    DrawWindow(g, 192, 186, TYPE_TEST2, LT("ｱﾆｽﾀﾏｶﾞｼﾞﾝ <0>/<1>", (KaiwaPage + 1) + "\t" + ((KaiwaMax - 1) / 6 + 1)));
                }
                else
                {
                    DrawWindow(g, 192, 186, TYPE_TEST2, LT("ファンレター <0>/<1>", (KaiwaPage + 1) + "\t" + ((KaiwaMax - 1) / 6 + 1)));
                }
                // ModeCaption 5 uses a different window title and a different header strip from
                // imgInterface[11], but the same letter layout otherwise.
                surface.GameView.AddTouch(2);
                // ページめくり
                surface.GameView.AddTouch(g, 1, 40 - KeyAnimeT / 4 % 3, 46, apdat_.resCom_.seb[0], 3, 16);
                // KeyAnimeT / 4 % 3 moves each arrow 0 to 2 px outward and back. The left arrow
                // moves left and the right arrow moves right.
                surface.GameView.AddTouch(g, 1, 198 + KeyAnimeT / 4 % 3, 46, apdat_.resCom_.seb[0], 1, 18);

                DrawBox(g, 31, 90, 209, 216);
                if (ModeCaption == 5)
                {
                    g.DrawImage(imgInterface[11], 27, 60, 0, 0, 187, 28);
                }
                else
                {
                    g.DrawImage(imgInterface[11], 27, 60, 0, 28, 187, 25);
                }
                g.SetColor(30, 30, 30);
                g.DrawString(NewsTitle + "", 120, 68, 2);
                g.SetColor(30, 30, 30);
                // Shows the six lines of page KaiwaPage. The bound check leaves a short last page
                // partly empty and avoids reading past KaiwaMax.
                for (i = 0; i < 6; i++)
                {
                    if (KaiwaMax > KaiwaPage * 6 + i)
                    {
                        g.DrawString(LF("11,,"), KaiwaLine[KaiwaPage * 6 + i], 42, 114 + 18 * i - 12);
                    }
                }
            }
            if (ModeForm == 52)
            {
            }
            if (ModeForm == 53)  // 求人メニュー
            {
                DrawWindow(g, 220, 170, TYPE_TEST2, Language.TranslateText("社員募集"));

                DrawBox(g, 17, 85, 223, 195);

                g.SetColor(60, 100, 200);
                g.DrawString(Language.TranslateText("方法"), 48, 70);
                g.DrawString(Language.TranslateText("費用"), 200, 70, 4);

                g.SetColor(156, 216, 255);
                // The highlight bar and the bobbing cursor arrow follow StatusY on a 16 px row
                // pitch, matching the row layout below.
                g.FillRect(24, 106 + 16 * StatusY - 13, 189, 14);
                g.DrawImage(imgMain, 213 - KeyAnimeT / 5 % 3, 108 + 16 * StatusY - 13 + 2, 66, 0, 16, 10);
                // Draws at most six rows. Rows at or past ListMax get no drawing and no touch
                // region.
                for (i = 0; i < 6; i++)
                {
                    if (i < ListMax)
                    {
                        // Because + binds tighter than |, the touch value is 131072 |
                        // (scrollValue_ + i), so the constant is combined with the scrolled row
                        // index rather than the raw row.
                        surface.GameView.AddTouch(g, 11, 24, 106 + 16 * i - 13 - 1, 189, 16, 131072 | scrollValue_ + i, TouchOption.Create(16).Margin(20, 20, 0, 0));

                        // Row i takes its icon from the 16 px slice at y = 16 * i of the icon
                        // sheet, so the icon depends on the screen row.
                        g.DrawImage(imgInterface[15], 26, 106 + 16 * i - 13, 0, 16 * i, 16, 16);
                        g.SetColor(30, 30, 30);
                        // List maps a display row to the index used for BosyuName, BosyuHiyou and
                        // BosyuMemo.
                        g.DrawString(LF("10,,+1"), BosyuName[List[i]] + "", 48, 106 + 16 * i - 12);
                        // A cost above the current Shikin turns the price red. SetColor at the
                        // start of each row resets the colour for the next one.
                        if (BosyuHiyou[List[i]] > Shikin)
                        {
                            g.SetColor(255, 30, 30);
                        }
                        g.DrawString(LF("10,,+1"), YEN("万", (long)BosyuHiyou[List[i]], true), 212, 106 + 16 * i - 12, 4);
                    }
                }
                // The memo line is shown only while StatusY points at an existing row, which keeps
                // List[StatusY] in range.
                if (StatusY < ListMax)
                {
                    g.SetColor(60, 100, 200);
                    g.DrawString(LF("10,,+1"), BosyuMemo[List[StatusY]], 120, 198, 2);
                }
                // スクロールボタン
                g.DrawImage(imgInterface[11], 18, 209, 188, 21, 19, 5);
                // The two scroll buttons blink on KeyAnimeT / 10 % 2. The +10 on the first one
                // puts the up and down frames out of phase.
                g.DrawImage(imgInterface[11], 18, 188 + (KeyAnimeT + 10) / 10 % 2, 188, 0, 19, 21);
                g.DrawImage(imgInterface[11], 203, 208, 188, 47, 19, 6);
                g.DrawImage(imgInterface[11], 203, 188 + KeyAnimeT / 10 % 2, 188, 27, 19, 20);
            }
            if (ModeForm == 54)  // アニメキャラランキング票配分
            {
                // FormX selects one of four ranking columns, and every KyaraRank and KyaraTen
                // lookup below uses it as the second index.
                DrawWindow(g, 220, 204, TYPE_TEST2, LT("好きなアニメキャラ <0>/4", FormX + 1));

                DrawBox(g, 17, 68, 223, 212);

                surface.GameView.AddTouch(g, 1, 24 - KeyAnimeT / 4 % 3, 37, apdat_.resCom_.seb[0], 3, 16);
                surface.GameView.AddTouch(g, 1, 214 + KeyAnimeT / 4 % 3, 37, apdat_.resCom_.seb[0], 1, 18);

                g.SetColor(60, 100, 200);
                g.DrawString(RankName[FormX], 120, 53, 2);
                int FlgJishaPos = -1;
                // Finds the highest rank held by an own-company character (KyaraZisya >= 0) whose
                // vote count is above 10. It stays -1 when there is none, and that value
                // picks the "out of ranking" message below.
                for (i = 0; i < KyaraRank.Length; i++)
                {
                    // KyaraRank[i][FormX] gives the character at rank i in this column, and
                    // KyaraTen[i][FormX] gives the votes for that rank. KyaraZisya is indexed by
                    // character.
                    if (KyaraZisya[KyaraRank[i][FormX]] >= 0 && KyaraTen[i][FormX] > 10)
                    {
                        FlgJishaPos = i;
                        break;
                    }
                }
                // Shows five consecutive ranks starting at FormY, which acts as the scroll offset.
                // Rank labels are therefore FormY + i + 1.
                for (i = 0; i < 5; i++)
                {
                    // Each row is clipped to its 26 px cell so the character sprite and long names
                    // cannot spill into the next row.
                    g.SetClip(26, 73 + 27 * i, 189, 26);
                    g.SetColor(255, 255, 255);
                    g.FillRect(26, 73 + 27 * i, 189, 26);
                    DrawHero(g, 26, 73 + 27 * i - 3, KyaraFace[KyaraRank[FormY + i][FormX]], KyaraBody[KyaraRank[FormY + i][FormX]]);
                    if (KyaraZisya[KyaraRank[FormY + i][FormX]] >= 0)
                    {
                        g.SetColor(30, 30, 255);
                    }
                    else
                    {
                        g.SetColor(30, 30, 30);
                    }
                    // Japanese shows rank and name in one string. Other languages draw the rank
                    // first and then fit the name into a 95 px box with TextLayout, keeping the
                    // blue/dark colour split.
                    if (Jp())
                    {
                        g.DrawString(LF("10,,+2"), LT("<0>位 <1>", (FormY + i + 1) + "\t" + KyaraName[KyaraRank[FormY + i][FormX]]), 60, 92 + 27 * i - 12);
                    }
                    else
                    {
                        g.DrawString(LF("10,,"), LT("<0>位 ", (FormY + i + 1)), 60, 92 + 27 * i - 6, 32);
                        if (KyaraZisya[KyaraRank[FormY + i][FormX]] >= 0)
                        {
                            TextLayout.Draw(LF("10,,"), g, LT("<0>", KyaraName[KyaraRank[FormY + i][FormX]]), 78, 92 + 27 * i - 12, 95, 12, Graphics.GetColorOfRGB(30, 30, 255), 4, 32);
                        }
                        else
                        {
                            TextLayout.Draw(LF("10,,"), g, LT("<0>", KyaraName[KyaraRank[FormY + i][FormX]]), 78, 92 + 27 * i - 12, 95, 12, Graphics.GetColorOfRGB(30, 30, 30), 4, 32);
                        }
                    }
                    g.DrawString(LF("10,,+2"), LT("<0>票", KyaraTen[FormY + i][FormX]), 212, 92 + 27 * i - 12, 4);
                    // The clip is cleared before the own-company marker is drawn. The marker
                    // starts at x 212 to 214 and is 16 px wide, which runs past the row clip's
                    // right edge at 215.
                    g.ClearClip();
                    if (KyaraZisya[KyaraRank[FormY + i][FormX]] >= 0)
                    {
                        g.DrawImage(imgMain, 220 + KeyAnimeT / 4 % 3 - 8, 89 + 27 * i - 12 + 1 + 3, 66, 0, 16, 10);
                    }
                }
                g.SetColor(30, 30, 30);
                // There are three outcomes. -1 gives the out-of-ranking line. Ranks 1 to 5 give a
                // rank message. Lower ranks name the character and its votes; for example,
                // FlgJishaPos 7 names the rank-8 character.
                if (FlgJishaPos == -1)
                {
                    g.DrawString(LF("10,,+1"), Language.TranslateText("自社キャラは圏外でした"), 120, 215, 2);
                }
                else if (FlgJishaPos + 1 <= 5)
                {
                    g.SetColor(30, 30, 255);
                    g.DrawString(LF("10,,+1"), LT("<0>位にランクインしています!!", (FlgJishaPos + 1)), 120, 215, 2);
                }
                else
                {
                    g.DrawString(LF("10,,+1"), LT("自社最高は「<0>」<1>票", KyaraName[KyaraRank[FlgJishaPos][FormX]] + "\t" + KyaraTen[FlgJishaPos][FormX]), 120, 215, 2);
                }
            }
            if (ModeForm == 55)  // 新キャラ制作
            {
                // ウィンドウ
                DrawWindow(g, 220, 170, TYPE_TEST2, Language.TranslateText("新キャラ制作モード"));
                DrawBox3(g, 14, 67, 214, 130);
                DrawBox2(g, 49, 70, 141, 20);
                DrawBox4(g, 19, 91, 205, 100);
                // 社員たち
                g.SetClip(0, 0, 240, 194);
                // The clip limits the screen to y 194 so the standing figures are cut at the
                // window's lower area.
                DrawHuman(g, 30, 170, 0, 100, 3);  // 話す人
                DrawHuman(g, 52, 170, 0, 101, 3);  // 聞く人
                for (i = 0; i < StudioStaffMax; i++)
                {
                    // Spacing narrows as the staff count grows: 22 px below 6, 18 px for 6 or 7,
                    // and 15 px for 8 or more. With 8 staff the figures run from x 190 down to x
                    // 85.
                    int spacing = 22;
                    if (StudioStaffMax >= 8)
                    {
                        spacing = 15;
                    }
                    else if (StudioStaffMax >= 6)
                    {
                        spacing = 18;
                    }

                    DrawHuman(g, 190 - spacing * i, 170, ZyuminFace[StaffZyumin[i]], ZyuminBody[StaffZyumin[i]], 6);
                }
                g.ClearClip();
                // 機材
                g.DrawImage(imgButaiEdu[1], 28, 102, 0, 6, 72, 58);
                g.DrawImage(imgButaiEdu[1], 28, 102, 0, 0, 72, 1);
                // 見本
                DrawHero(g, 50, 122, NewHeroFaceIndex, NewHeroBodyIndex);
                // The four touch values 131072 to 131075 line up with StatusY 0 to 3. The first
                // three boxes sit at y 103, 123 and 143, and the fourth is the confirm button at y
                // 199.
                surface.GameView.AddTouch(g, 3, 113, 103, 92, 14, 131072, TouchOption.Create(256).Margin(10, 10, 4, 4));
                surface.GameView.AddTouch(g, 3, 113, 123, 92, 14, 131073, TouchOption.Create(256).Margin(10, 10, 4, 4));
                surface.GameView.AddTouch(g, 3, 113, 143, 92, 14, 131074, TouchOption.Create(256).Margin(10, 10, 4, 4));
                surface.GameView.AddTouch(g, 3, 89, 199, 62, 14, 131075, TouchOption.Create(256).Margin(20, 20, 20, 20));
                g.SetColor(156, 216, 255);
                // StatusY 0 to 2 highlight a setting row on a 20 px pitch. That gives y 103, 123
                // and 143, the same as the touch boxes. Any higher value highlights the confirm
                // button.
                if (StatusY <= 2)
                {
                    g.FillRect(113, 116 + 20 * StatusY - 12 - 1, 92, 14);
                    g.DrawImage(imgMain, 204 + KeyAnimeT / 4 % 3 - 2, 116 + 20 * StatusY - 12 + 1, 66, 0, 16, 10);
                }
                else
                {
                    g.FillRect(89, 199, 62, 14);
                    g.DrawImage(imgMain, 120 + KeyAnimeT / 4 % 3 + 30 - 2, 201, 66, 0, 16, 10);
                }
                g.SetColor(30, 30, 30);
                g.DrawString(LF("10,-3,+2"), Language.TranslateText("顔 No."), 132, 104);
                g.DrawString(LF("10,-3,+2"), Language.TranslateText("体 No."), 132, 124);
                if (Jp())
                {
                    g.SetColor(30, 30, 30);
                    g.DrawString(NewHeroName, 156, 144, 2);
                }
                else
                {
                    TextLayout.Draw(LF("10,,"), g, NewHeroName, 111, 144, 92, 12, Graphics.GetColorOfRGB(30, 30, 30), 4, 34);
                }
                // Face and body numbers are shown 1-based. Outside Japanese they are shifted 13 px
                // right to clear the wider labels.
                DrawYen(g, 180 + (!Jp() ? 13 : 0), 106, NewHeroFaceIndex + 1, 0, -1);
                DrawYen(g, 180 + (!Jp() ? 13 : 0), 126, NewHeroBodyIndex + 1, 0, -1);
                g.SetColor(30, 30, 30);
                // The design cost turns red when ChosenHiyou exceeds the available Shikin.
                if (ChosenHiyou > Shikin)
                {
                    g.SetColor(255, 30, 30);
                }
                g.DrawString(LF(",+8,"), YEN(ChosenHiyou, true), 176, 74, 4);
                g.SetColor(60, 100, 200);
                g.DrawString(LF(",-8,"), Language.TranslateText("ﾃﾞｻﾞｲﾝ費"), 63, 74);
                g.SetColor(30, 30, 30);
                g.DrawString(Language.TranslateText("制作決定"), 120, 200, 2);
            }
            if (ModeForm == 56)  // 見本デザイン
            {
                // The title shows the total page count: 9 for faces (page 0) and 8 for bodies.
                if (FormPageNow == 0)
                {
                    DrawWindow(g, 220, 204, TYPE_TEST2, LT("新キャラデザイン <0>/9", FormX + 1));
                }
                else
                {
                    DrawWindow(g, 220, 204, TYPE_TEST2, LT("新キャラデザイン <0>/8", FormX + 1));
                }
                g.SetColor(60, 100, 200);
                DrawBox(g, 17, 85, 223, 226);

                surface.GameView.AddTouch(g, 1, 24 - KeyAnimeT / 4 % 3, 38, apdat_.resCom_.seb[0], 3, 16);
                surface.GameView.AddTouch(g, 1, 214 + KeyAnimeT / 4 % 3, 38, apdat_.resCom_.seb[0], 1, 18);

                if (FormPageNow == 0)
                {
                    // The highlighted design index is FormX * 18 + StatusY * 6 + StatusX, for 18
                    // designs per page in a 6 by 3 grid. FormX 2, StatusX 4 and StatusY 1 give 36
                    // + 6 + 4 = 46.
                    if (DDHeroFaceMax > FormX * 18 + StatusX + StatusY * 6)
                    {
                        // A value of 1 or more in SysNewHeroFace shows the design. Below that the
                        // preview is replaced by a message.
                        if (SysNewHeroFace[FormX * 18 + StatusX + StatusY * 6] >= 1)
                        {
                            g.SetColor(60, 100, 200);
                            g.DrawString(Language.TranslateText("顔デザインを決めます"), 136, 62, 2);
                            DrawHero(g, 26, 50, FormX * 18 + StatusX + StatusY * 6, NewHeroBodyIndex);
                            // When CheckBit is false for this face and the current body, a small
                            // marker is drawn over the preview. zh-CN uses a wider sprite from a
                            // different spot on imgMain.
                            if (DDHeroFaceMax > FormX * 18 + StatusX + StatusY * 6 && !CheckBit(FormX * 18 + StatusX + StatusY * 6, NewHeroBodyIndex))
                            {
                                if (Language.GetLanguageCode() == "zh-CN")
                                {
                                    g.DrawImage(imgMain, 54, 54, 23, 49, 23, 12);
                                }
                                else
                                {
                                    g.DrawImage(imgMain, 54, 54, 0, 61, 16, 7);
                                }
                            }
                        }
                        else
                        {
                            g.SetColor(60, 100, 200);
                            g.DrawString(Language.TranslateText("顔が発見されていません"), 120, 62, 2);
                        }
                    }
                }
                else
                {
                    // The body page works like the face page, but it pairs the chosen body with
                    // the current NewHeroFaceIndex.
                    if (DDHeroBodyMax > FormX * 18 + StatusX + StatusY * 6)
                    {
                        if (SysNewHeroBody[FormX * 18 + StatusX + StatusY * 6] >= 1)
                        {
                            g.SetColor(60, 100, 200);
                            g.DrawString(Language.TranslateText("体デザインを決めます"), 136, 62, 2);
                            DrawHero(g, 26, 50, NewHeroFaceIndex, FormX * 18 + StatusX + StatusY * 6);
                            if (DDHeroBodyMax > FormX * 18 + StatusX + StatusY * 6 && !CheckBit(NewHeroFaceIndex, FormX * 18 + StatusX + StatusY * 6))
                            {
                                if (Language.GetLanguageCode() == "zh-CN")
                                {
                                    g.DrawImage(imgMain, 54, 54, 23, 49, 23, 12);
                                }
                                else
                                {
                                    g.DrawImage(imgMain, 54, 54, 0, 61, 16, 7);
                                }
                            }
                        }
                        else
                        {
                            g.SetColor(60, 100, 200);
                            g.DrawString(Language.TranslateText("体が発見されていません"), 120, 62, 2);
                        }
                    }
                }
                // The selection cell is 33 by 36 px on a 32 px column and 44 px row pitch,
                // matching the grid cells below.
                g.SetColor(230, 220, 255);
                g.FillRect(24 + StatusX * 32, 95 + StatusY * 44 - 2, 33, 36);
                for (i = 0; i < 18; i++)
                {
                    // Cells past the face or body maximum for the current page are skipped, so the
                    // last page can be partly empty and has no touch regions there.
                    if ((FormPageNow == 0 && FormX * 18 + i < DDHeroFaceMax) || (FormPageNow == 1 && FormX * 18 + i < DDHeroBodyMax))
                    {
                        int design = FormX * 18 + i;
                        int kan2 = 0;
                        int kan3 = 0;
                        int kan4 = 0;
                        if (FormPageNow == 0)
                        {
                            if (SysNewHeroFace[FormX * 18 + i] >= 1)
                            {
                                // Face sheets hold 84 faces each in 20 px cells, with
                                // 12 faces per row. For example, face 90 is on sheet 1
                                // at slot 6.
                                g.DrawImage(imgHeroFace[design / 84], 24 + i % 6 * 32 + 5 + kan3, 95 + i / 6 * 44 + kan4 + 7, design % 84 % 12 * 20, design % 84 / 12 * 20, 20, 20);
                            }
                            else
                            {
                                g.SetColor(100, 100, 100);
                                g.DrawString("？", 24 + i % 6 * 32 + 16 + kan3, 95 + i / 6 * 44 + kan4 + 30 - 12, 2);
                            }
                            // Only the exact value 1 adds the extra badge. Larger values show the
                            // design without it.
                            if (SysNewHeroFace[FormX * 18 + i] == 1)
                            {
                                if (Language.GetLanguageCode() == "zh-CN")
                                {
                                    g.DrawImage(imgMain, 24 + i % 6 * 32 + 8 - 5, 94 + i / 6 * 44 + 31 - 1, 23, 49, 23, 12);
                                }
                                else
                                {
                                    g.DrawImage(imgMain, 24 + i % 6 * 32 + 8, 94 + i / 6 * 44 + 31, 0, 61, 16, 7);
                                }
                            }
                        }
                        else
                        {
                            if (SysNewHeroBody[FormX * 18 + i] >= 1)
                            {
                                // Body sheets hold 56 bodies each in 30 by 21 px cells, 8 per row.
                                // Body 60 is on sheet 1 at slot 4, which is source x 120 and y 0.
                                g.DrawImage(imgHeroBody[design / 56], 24 + i % 6 * 32, 94 + i / 6 * 44 + kan2 + 11, design % 56 % 8 * 30, design % 56 / 8 * 21, 30, 21);
                            }
                            else
                            {
                                g.SetColor(100, 100, 100);
                                g.DrawString("？", 24 + i % 6 * 32 + 16 + kan3, 95 + i / 6 * 44 + kan4 + 30 - 12, 2);
                            }
                            if (SysNewHeroBody[FormX * 18 + i] == 1)
                            {
                                if (Language.GetLanguageCode() == "zh-CN")
                                {
                                    g.DrawImage(imgMain, 24 + i % 6 * 32 + 8 - 5, 94 + i / 6 * 44 + 31 - 1, 23, 49, 23, 12);
                                }
                                else
                                {
                                    g.DrawImage(imgMain, 24 + i % 6 * 32 + 8, 94 + i / 6 * 44 + 31, 0, 61, 16, 7);
                                }
                            }
                        }
                        // Both sides share FormX * 18, so this holds when i equals StatusX +
                        // StatusY * 6. The selected cell's number is drawn with the extra style
                        // argument 1.
                        if (FormX * 18 + StatusX + StatusY * 6 == FormX * 18 + i)
                        {
                            DrawYen(g, 42 + i % 6 * 32, 94 + i / 6 * 44 + kan2, FormX * 18 + i + 1, 0, -1, 1);
                        }
                        else
                        {
                            DrawYen(g, 42 + i % 6 * 32, 94 + i / 6 * 44 + kan2, FormX * 18 + i + 1, 0, -1);
                        }
                        // The touch value carries the cell index within the page (131072 | i), not
                        // the global design index.
                        surface.GameView.AddTouch(g, 3, 24 + i % 6 * 32, 95 + i / 6 * 44 - 2, 33, 36, 131072 | i, TouchOption.Create(16).Margin(0, 0, 4, 4));
                    }
                }

                // The cursor arrow sits under the selected cell and bobs 0 to 2 px with KeyAnimeT.
                g.DrawImage(imgMain, 52 + StatusX * 32 + KeyAnimeT / 4 % 3, 112 + StatusY * 44, 66, 0, 16, 10);
            }

            if (ModeForm == 57)  // 社員の転職（スキル習得）
            {
                // The left panel compares the four stats before and after changing to the
                // highlighted skill, and the right list picks that skill.
                DrawWindow(g, 220, 170, TYPE_TEST2, LT("<0>さんが転職", ZyuminName[ZyuminIndex]));

                x = 140;
                y = 106;
                DrawBox(g, x - 8, 85, x - 8 + 92, 195);
                for (i = 0; i < 4; i++)
                {
                    g.DrawImage(imgDataIcon, 140, y + 17 * i - 14, 17 * i, 34, 17, 17);
                    // Temporarily overwrites this staff member's skill index with the highlighted
                    // list entry, so ZyuminParaNow_ returns the stats they would have after the
                    // change. realSkill keeps the real index and paraNow keeps the current value for
                    // comparison.
                    int realSkill = ZyuminSkillIndex[ZyuminIndex];
                    // paraNow is read before any swap, so it holds the value under the real skill.
                    paraNow = ZyuminParaNow_(ZyuminIndex, i);
                    DrawYen(g, 180, y + 17 * i - 10, paraNow, 0, 1);
                    // A preview is drawn only when the highlighted list entry exists. Otherwise
                    // only the current value is shown.
                    if (FormY + StatusY < ListMax)
                    {
                        ZyuminSkillIndex[ZyuminIndex] = (sbyte)List[FormY + StatusY];
                        // A rise draws the up icon and style 1, a drop draws the down icon and
                        // style 2, and an equal value is drawn plain.
                        if (ZyuminParaNow_(ZyuminIndex, i) > paraNow)
                        {
                            DrawYen(g, 216, y + 17 * i - 10, ZyuminParaNow_(ZyuminIndex, i), 0, 1, 1);
                            g.DrawImage(imgDataIcon, 182, y + 17 * i - 10, 0, 62, 6, 9);
                        }
                        else if (ZyuminParaNow_(ZyuminIndex, i) < paraNow)
                        {
                            g.DrawImage(imgDataIcon, 182, y + 17 * i - 10, 0, 71, 6, 9);
                            DrawYen(g, 216, y + 17 * i - 10, ZyuminParaNow_(ZyuminIndex, i), 0, 1, 2);
                        }
                        else
                        {
                            DrawYen(g, 216, y + 17 * i - 10, ZyuminParaNow_(ZyuminIndex, i), 0, 1);
                        }
                    }
                    // The real index is restored on every pass, even when no swap happened, so the
                    // next stat and the code after the loop always see the real skill.
                    ZyuminSkillIndex[ZyuminIndex] = (sbyte)realSkill;
                }
                g.SetColor(60, 100, 200);
                g.DrawString(LF("10,-15,+1"), Language.TranslateText("能力変化"), 154, 70);
                g.SetColor(30, 30, 30);
                // level is the current level of the real skill. The index was
                // restored inside the loop, so this reads the unchanged skill.
                int level = ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]];
                g.DrawString(LF("10,-10,+1"), LT("<0> Lv.<1>から", SkillName[ZyuminSkillIndex[ZyuminIndex]] + "\t" + level), 27, 70);

                x = 27;
                y = 122;
                DrawBox(g, x - 27 + 5 + 12, 85, x - 27 + 216 - 12 - 5 + 12 + 8 - 96, y - 122 + 183 + 12);
                // Keeps scrollValue_ and select_ in step with FormY and StatusY. select_ holds the
                // absolute index; for example, FormY 3 and StatusY 2 give scrollValue_ 3 and
                // select_ 5.
                if (StatusY != select_ - scrollValue_ || FormY != scrollValue_)
                {
                    scrollValue_ = FormY;
                    select_ = StatusY + scrollValue_;
                }
                // The scroll touch is passed ListMax and 5, which matches the five rows drawn
                // below.
                surface.GameView.AddTouch(g, 12, 123, 86, 3, 107, 262144, TouchOption.Create(new[] { ListMax, 5, 131072 }).Flag(4));
                g.SetColor(200, 222, 255);
                g.FillRect(x, 106 + 20 * StatusY - 13, 90, 14);
                for (i = 0; i < 5; i++)
                {
                    if (FormY + i < ListMax)
                    {
                        g.SetColor(70, 50, 90);
                        g.DrawString(LF("10,,+2"), SkillName[List[FormY + i]], x, 106 + 20 * i - 12);
                        // A level above 0 shows the number. Its style is level / 5 * 3, so levels
                        // 1 to 4 use 0, 5 to 9 use 3 and 10 uses 6. Level 0 shows a red label
                        // instead.
                        if (ZyuminSkillLevel[ZyuminIndex][List[FormY + i]] > 0)
                        {
                            DrawYen(g, x + 85, 106 + 20 * i - 11, ZyuminSkillLevel[ZyuminIndex][List[FormY + i]], 0, 1, 0 + (ZyuminSkillLevel[ZyuminIndex][List[FormY + i]] / 5 * 3));
                            g.DrawImage(imgMain, x + 56, 106 + 20 * i - 10, 108, 16, 14, 10);
                        }
                        else
                        {
                            g.SetColor(255, 55, 55);
                            g.DrawString(LF("10,,+2"), Language.TranslateText("初"), x + 66 + 3 - 1, 106 + 20 * i - 12);
                        }
                        surface.GameView.AddTouch(g, 11, x, 106 + 20 * i - 13, 90, 14, 131072 | scrollValue_ + i, TouchOption.Create(16).Margin(20, 20, 0, 0));
                    }
                }
                g.DrawImage(imgMain, x + 84 + KeyAnimeT / 4 % 3, 106 + 20 * StatusY - 13 + 2, 66, 0, 16, 10);
                // The figure's frame switches between 6 and 22 every 10 ticks of KeyAnimeT.
                DrawHuman(g, 180, 184, ZyuminFace[ZyuminIndex], ZyuminBody[ZyuminIndex], 6 + 16 * (KeyAnimeT / 10 % 2));
                DrawFuki2(g, 188, 166, 31);
            }
            if (ModeForm == 58)  // スキルチャレンジ
            {
                DrawWindow(g, 220, 154, 2, Language.TranslateText("クオリティアップに挑戦"));

                DrawBox(g, 17, 85, 219, 178);
                g.SetColor(30, 30, 30);
                g.DrawString(LF("11,,+1"), LT("<0>さんの挑戦\u3000\u3000<1>", ZyuminName[ZyuminIndex] + "\t" + YEN("万", ChosenHiyou, true)), 120, 70, 2);

                // Pages 0 and 1 share the desk, staff and current-skill panel. Page 2 draws its
                // own scene.
                if (FormPageNow == 0 || FormPageNow == 1)
                {
                    g.DrawImage(imgButaiEdu[1], 35, 102, 0, 0, 72, 64);
                    DrawHuman(g, 53, 129, ZyuminFace[ZyuminIndex], ZyuminBody[ZyuminIndex], 3 + 18 * (KeyAnimeT / 10 % 2));
                    // Skill icons are on a 4-column sheet of 42 by 30 px cells, so skill 5 is at
                    // column 1, row 1.
                    g.DrawImage(imgSkill, 48, 129, 42 * (ZyuminSkillIndex[ZyuminIndex] % 4), 30 * (ZyuminSkillIndex[ZyuminIndex] / 4), 42, 30);
                    g.SetColor(216, 255, 216);
                    g.FillRect(26, 94, 90, 17);
                    g.SetColor(60, 100, 200);
                    g.DrawString(LF("10,,+1"), SkillName[ZyuminSkillIndex[ZyuminIndex]], 28, 94 + 2);
                    DrawYen(g, 113, 97, (int)ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]], 0, 1, 0 + (ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]] / 5 * 3));
                    g.DrawImage(imgMain, 84, 98, 108, 16, 14, 10);
                }
                if (FormPageNow == 0)  // 資料を使うか？
                {
                    x = 128;
                    y = 108;
                    for (i = 0; i < 4; i++)
                    {
                        g.DrawImage(imgDataIcon, x, y + 18 * i - 14, 17 * i, 34, 17, 17);
                        g.SetColor(204, 221, 247);
                        // Each stat name is drawn twice, a light copy 1 px down-right and then the
                        // coloured one, to give a shadow.
                        g.DrawString(LF("10,,+1"), LT(dataName[i]), x + 21 - 2 + 1, y + 18 * i - 10 - 2 + 1, 1);
                        g.SetColor(44, 116, 221);
                        g.DrawString(LF("10,,+1"), LT(dataName[i]), x + 21 - 2, y + 18 * i - 10 - 2, 1);
                        DrawYen(g, x + 80, y + 18 * i - 10, ZyuminParaNow_(ZyuminIndex, i), 0, 1);
                    }
                    g.SetColor(156, 216, 255);
                    // StatusX 0 or 1 moves the highlight between the two buttons at x 59 and x
                    // 131, the same boxes as the two touch regions below.
                    g.FillRect(84 + 72 * StatusX - 24 - 1, 181, 50, 14);
                    g.DrawImage(imgMain, 84 + 72 * StatusX + KeyAnimeT / 4 % 3 + 24 - 2, 183, 66, 0, 16, 10);
                    g.SetColor(30, 30, 30);
                    g.DrawString(Language.TranslateText(" はい "), 84, 182, 2);
                    g.DrawString(Language.TranslateText("いいえ"), 156, 182, 2);

                    surface.GameView.AddTouch(g, 3, 59, 181, 50, 14, 983040);  // YES
                    surface.GameView.AddTouch(g, 3, 131, 181, 50, 14, 983041);  // NO
                }
                else if (FormPageNow == 1)  // 何点ならOKのクオリティアップか選択
                {
                    g.SetColor(60, 100, 200);
                    g.DrawString(LF("10,-3,+1"), Language.TranslateText("使う資料ﾎﾟｲﾝﾄ"), 130, 96);

                    // The two arrow touches sit on either side of the ChosenData counter and are
                    // drawn with a small KeyAnimeT bob.
                    surface.GameView.AddTouch(g, 28, 132 - KeyAnimeT / 6 % 3, 128, 0, 8, 131073, TouchOption.Create().ExtendValues(65552).Margin(75, 25, 15, 15));
                    surface.GameView.AddTouch(g, 27, 200 + KeyAnimeT / 6 % 3, 128, 0, 8, 131073, TouchOption.Create().ExtendValues(65554).Margin(25, 75, 15, 15));
                    g.DrawImage(imgInterface[0], 142, 122, 160, 120, 54, 22);
                    DrawYen(g, 190, 128, ChosenData, 0, 1);
                    g.SetColor(30, 30, 30);

                    // The success rate is red at 20 or below, blue at 80 or above, and dark
                    // otherwise. ChosenPer() is called again for each check and for the text.
                    if (ChosenPer() <= 20)
                    {
                        g.SetColor(255, 30, 30);
                    }
                    else if (ChosenPer() >= 80)
                    {
                        g.SetColor(30, 30, 255);
                    }
                    g.DrawString(LF("11,-15,"), LT("成功率  <0>%", ChosenPer()), 130, 159 - 3);
                    g.SetColor(156, 216, 255);
                    g.FillRect(58, 181, 124, 14);
                    surface.GameView.AddTouch(g, 3, 58, 181, 124, 14, 131072, TouchOption.Create(256).Margin(20, 20, 20, 20));
                    g.SetColor(30, 30, 30);
                    g.DrawString(LF("11,,"), Language.TranslateText("タッチで挑戦します"), 120, 182, 2);
                }
                else if (FormPageNow == 2)  // 成功失敗
                {
                    DrawBox(g, 17, 84, 223, 178);
                    // 背景
                    g.SetClip(0, 86, 240, 90);
                    g.DrawImage(imgEvent[0], 20, 90, 0, 0, 200, 80);  // 背景
                    x = 30 + 2;
                    y = 108;

                    // 社員
                    i = StDeskGraph[HumanStDesk[HumanIndex]];
                    // The desk sheet stacks 5 desks per column in 54 by 48 px cells. Desk graph 7
                    // is therefore column 1, row 2.
                    g.DrawImage(imgItem[0], x, y, 54 * (i / 5), 48 * (i % 5), 54, 48);
                    g.DrawImage(imgItem[5], x + 21, y + 20, 1, 16 + 14 * (FormTime2 / 5 % 3), 30, 13);  // 手
                    i = 43;  // 手渡しアニメ
                    // For the first 60 frames FormTime2 advances the hand animation and the pose
                    // cycles through DrawAnime every 2 frames, with an effect overlay. After that
                    // the pose stays at 43 and the hands stop.
                    if (FormTime < 60)
                    {
                        FormTime2++;
                        i = 43 + DrawAnime[FormTime / 2 % DrawAnime.Length];
                        g.DrawImage(imgEffect[1], x + 9 - 3, y + 13 - 21, 26 * (KeyAnimeT / 3 % 3), 0, 26, 55);
                    }
                    DrawHuman(g, x + 9, y + 13, ZyuminFace[HumanZyumin[HumanIndex]], ZyuminBody[HumanZyumin[HumanIndex]], i);
                    // 椅子
                    i = StChairGraph[HumanStChair[HumanIndex]];
                    g.DrawImage(imgItem[1], x + 6, y + 27, 19, 20 * (i % 8), 19, 20);
                    // The bar fills 56 px over 60 frames and then stays full. FormTime 30 gives 28
                    // px.
                    int per = FormTime;
                    if (per > 60)
                    {
                        per = 60;
                    }
                    int fill = per * 56 / 60;
                    g.DrawImage(imgBar, 131, y - 195 + 195 + 9, 0, 10, 56, 8);
                    g.DrawImage(imgBar, 131, y - 195 + 195 + 9, 0, 18, fill, 8);  // バー
                    g.DrawImage(imgBar, 131 + 56, y - 195 + 195 + 9, 0, 10, 1, 8);
                    // Timeline: the in-progress label shows up to frame 70, nothing shows from 71
                    // to 89, and the result shows from frame 90. Its sound plays only on frame 90.
                    if (FormTime <= 70)
                    {
                        g.SetColor(30, 30, 30);
                        g.DrawString(Language.TranslateText("挑戦中"), 159, 136, 2);
                    }
                    if (FormTime >= 90)
                    {
                        if (ChosenSuccess == 1)
                        {
                            if (FormTime == 90)
                            {
                                SoundPlay(1, 6);
                            }
                            g.SetColor(30, 30, 255);
                            g.DrawString(Language.TranslateText("大成功"), 159, 136, 2);
                        }
                        else
                        {
                            if (FormTime == 90)
                            {
                                SoundPlay(1, 7);
                            }
                            g.SetColor(255, 30, 30);
                            g.DrawString(Language.TranslateText("失敗!!"), 159, 136, 2);
                        }
                    }
                    if (FormTime <= 40)  // フキダシ
                    {
                        DrawFuki2(g, 51, 98, 26);
                    }
                    // From frame 110 the result bubble stays up and FormUnload is set to 1 on
                    // every frame.
                    if (FormTime >= 110)  // フキダシ
                    {
                        if (ChosenSuccess == 1)
                        {
                            if (ZyuminIndex % 4 == 0)
                            {
                                DrawFuki2(g, 51, 98, 52);
                            }
                            else
                            {
                                DrawFuki2(g, 51, 98, 52);
                            }
                        }
                        else
                        {
                            DrawFuki2(g, 51, 98, 8);
                        }
                        FormUnload = 1; // 確定
                    }

                    // 上がったパラメータ
                    x = 18;
                    y = 175;
                    g.ClearClip();
                    // The stat icons slide down by 2 px per frame from frame 110, capped at
                    // 16. Before frame 110 the offset is negative, which keeps them
                    // above the clip.
                    i = (FormTime - 110) * 2;
                    if (i > 16)
                    {
                        i = 16;
                    }  // 進行度
                    g.SetClip(0, y + 4, 240, 16);
                    // A positive fifth entry in DevParaUpTemp is shown alone, with a red label at
                    // x 78. Otherwise each of the first four positive entries is shown at 50 px
                    // steps from x 18.
                    if(DevParaUpTemp[4] > 0)
                    {
                        x = 78;
                        g.DrawImage(imgDataIcon2, x, y + 4 - 16 + i, 84, 0, 21, 17);
                        g.SetColor(255, 139, 139);
                        g.DrawString(LF("10,,+1"), LT(dataName2[4]), x + 19 + 1, y + 8 - 16 + i - 2 + 1, 1);
                        g.SetColor(255, 0, 0);
                        g.DrawString(LF("10,,+1"), LT(dataName2[4]), x + 19, y + 8 - 16 + i - 2, 1);
                        DrawYen(g, x + 19 + 40 + 16, y + 8 - 16 + i, DevParaUpTemp[4], 2, 0, 2);
                    }
                    else
                    {
                        for (i2 = 0; i2 < 4; i2++)
                        {
                            if (DevParaUpTemp[i2] > 0)
                            {
                                g.DrawImage(imgDataIcon2, x + 50 * i2, y + 4 - 16 + i, 21 * i2, 0, 21, 17);
                                DrawYen(g, x + 50 * i2 + 19, y + 8 - 16 + i, DevParaUpTemp[i2], 2, 0);
                            }
                        }
                    }
                    g.ClearClip();
                    // Once FormUnload is set, the touch triangle blinks, 8 ticks on and 8 off.
                    if (FormUnload == 1 && KeyAnimeT / 8 % 2 == 0)
                    {
                        g.DrawImage(imgMain, 216, 191, 60, 0, 6, 3);  // タッチ三角
                    }
                    surface.GameView.AddTouch(2);
                }
            }
            if (ModeForm == 59)  // 記者レビュー
            {
                int t = 0;
                // While FormUnload is 0 the title has no page numbers. After it is set, paging and
                // the page arrows become available.
                if (FormUnload == 0)  // 作品選択
                {
                    DrawWindow(g, 192 + (!Jp() ? 14 : 0), 186, TYPE_TEST2, Language.TranslateText("アニメ誌レビュー"));
                }
                else  // レビュー全部読める
                {
                    surface.GameView.AddTouch(2);
                    // Five lines fit on a page, so the count is (TextLineMax - 1) / 5 + 1. The
                    // arrows are added only when that gives 2 or more pages.
                    DrawWindow(g, 192 + (!Jp() ? 14 : 0), 186, TYPE_TEST2, LT("アニメ誌レビュー <0>/<1>", (FormX + 1) + "\t" + ((TextLineMax - 1) / 5 + 1)));
                    if ((TextLineMax - 1) / 5 + 1 >= 2)
                    {
                        surface.GameView.AddTouch(g, 1, 36 - KeyAnimeT / 4 % 3, 46, apdat_.resCom_.seb[0], 3, 16);
                        surface.GameView.AddTouch(g, 1, 202 + KeyAnimeT / 4 % 3, 46, apdat_.resCom_.seb[0], 1, 18);
                    }
                }
                if (Jp())
                {
                    DrawBox(g, 31, 90, 209, 198);
                }
                else
                {
                    DrawBox(g, 24, 90, 216, 198);
                }
                g.DrawImage(imgInterface[11], 33, 63, 0, 54, 175, 24);
                g.DrawImage(imgInterface[11], 104, 200, 176, 55, 20, 21);
                g.DrawImage(imgInterface[11], 28, 202, 197, 57, 15, 18);
                g.SetColor(148, 61, 23);
                g.FillRect(123, 193, 90, 29);
                g.SetColor(254, 186, 68);
                g.FillRect(124, 194, 88, 27);
                g.SetColor(254, 227, 139);
                g.FillRect(125, 195, 86, 25);
                if (Jp())
                {
                    g.SetColor(60, 100, 200);
                    g.DrawString(WorkName[WorkIndex], 120, 68, 2);
                }
                else
                {
                    TextLayout.Draw(g, WorkName[WorkIndex], 58, 68, 125, 12, Graphics.GetColorOfRGB(60, 100, 200), 4, 34);
                }
                g.SetColor(60, 100, 200);
                g.DrawString(LF("10,-4,+2"), Language.TranslateText("敏腕記者"), 52, 204);
                g.SetColor(30, 30, 30);

                // The review text is revealed 2 px per frame through a growing clip and is fully
                // shown at 98 px from frame 49.
                int l = FormTime * 2;
                if (l >= 98)
                {
                    l = 98;
                }
                g.SetClip(0, 98, 240, l);
                if (Jp())
                {
                    for (i = 0; i < 5; i++)
                    {
                        if (TextLineMax > FormX * 5 + i)
                        {
                            g.DrawString(TextLine[FormX * 5 + i], 42, 114 + 18 * i - 12);
                        }
                    }
                }
                else
                {
                    for (i = 0; i < 5; i++)
                    {
                        if (TextLineMax > FormX * 5 + i)
                        {
                            g.DrawString(TextLine[FormX * 5 + i], 29, 114 + 18 * i - 12);
                        }
                    }
                }

                g.ClearClip();
                // For scores of 80 or more the burst plays from frame 86. t / 3 steps through
                // three sprites: t 1 to 2, 3 to 5 and 6 to 8. From t 9 onward only the base image
                // remains.
                if (WorkTokuten[WorkIndex] >= 80 && FormTime > 85)
                {
                    g.DrawImage(imgInterface[0], 29, 57, 189, 166, 32, 33);
                    t = FormTime - 85;
                    if (t / 3 == 0)
                    {
                        g.DrawImage(imgDataIcon, 33, 65, 81, 114, 21, 21);
                    }
                    if (t / 3 == 1)
                    {
                        g.DrawImage(imgDataIcon, 26, 58, 103, 107, 35, 35);
                    }
                    if (t / 3 == 2)
                    {
                        g.DrawImage(imgDataIcon, 25, 57, 139, 107, 39, 36);
                    }
                }

                // l grows 5 px per frame from frame 61 and is capped at 23. Frame 62 gives 10, and
                // frame 65 on gives the full 23, with the digits resting at y 196.
                l = (FormTime - 60) * 5;
                if (l >= 23)
                {
                    l = 23;
                }
                // At frame 60 the sound depends on the score band: below 50, 50 to 79, or 80 and
                // above.
                if (FormTime == 60)
                {
                    if (WorkTokuten[WorkIndex] < 50)
                    {
                        SoundPlay(1, 1);  // 駄作効果音
                    }
                    else if (WorkTokuten[WorkIndex] < 80)
                    {
                        SoundPlay(1, 6);  // 佳作効果音
                    }
                    else
                    {
                        SoundPlay(1, 0);  // 話題期待の効果音
                    }
                }
                if (l > 0)
                {
                    g.SetClip(0, 196, 240, l);
                    // The hundreds digit is drawn only for 100 or more, and the tens digit only at
                    // 10 or more, so leading zeros are hidden.
                    if (WorkTokuten[WorkIndex] >= 100)
                    {
                        g.DrawImage(imgNum[6], 127, 173 + l, 20 * (WorkTokuten[WorkIndex] / 100 % 10), 0, 20, 23);
                    }
                    if (WorkTokuten[WorkIndex] >= 10)
                    {
                        g.DrawImage(imgNum[6], 147, 173 + l, 20 * (WorkTokuten[WorkIndex] / 10 % 10), 0, 20, 23);
                    }
                    g.DrawImage(imgNum[6], 167, 173 + l, 20 * (WorkTokuten[WorkIndex] % 10), 0, 20, 23);
                    g.DrawImage(imgInterface[0], 187, 185 + l, 41, 114, 9 + (!Jp() ? 4 : 0), 11);  // 点
                    g.ClearClip();
                }
                else
                {
                    // Before the real score slides in, for the first 30 frames a random
                    // placeholder score is re-rolled every third frame and drawn in the score box.
                    l = 23;
                    if (FormTime < 30)
                    {
                        if (FormTime % 3 == 0)
                        {
                            TokutenTemp = 10 + Rndm(90);
                        }
                        g.SetClip(0, 196, 240, l);
                        if (TokutenTemp >= 10)
                        {
                            g.DrawImage(imgNum[6], 147, 219 - l, 20 * (TokutenTemp / 10 % 10), 0, 20, 23);
                        }
                        g.DrawImage(imgNum[6], 167, 219 - l, 20 * (TokutenTemp % 10), 0, 20, 23);
                        g.DrawImage(imgInterface[0], 187, 185 + l, 41, 114, 9 + (!Jp() ? 4 : 0), 11);  // 点
                        g.ClearClip();
                    }
                }

                // A record effect plays when a previous best exists and this score beats it. It
                // starts after frame 75, plays its sound on frame 76 and uses the same three-step
                // burst timing.
                if (StudioTokutenMax > 0 && StudioTokutenMax < WorkTokuten[WorkIndex] && FormTime > 75)
                {
                    if (FormTime == 76)
                    {
                        SoundPlay(1, 6);
                    }
                    g.DrawImage(imgMain, 182 - (!Jp() ? 5 : 0), 188, 145, !Jp() ? 20 : 19, !Jp() ? 41 : 29, !Jp() ? 12 : 14);  // 歓声紙吹雪
                    t = FormTime - 75;
                    if (t / 3 == 0)
                    {
                        g.DrawImage(imgDataIcon, 186, 183, 81, 114, 21, 21);
                    }
                    if (t / 3 == 1)
                    {
                        g.DrawImage(imgDataIcon, 179, 176, 103, 107, 35, 35);
                    }
                    if (t / 3 == 2)
                    {
                        g.DrawImage(imgDataIcon, 178, 175, 139, 107, 39, 36);
                    }
                }

                x = 114;
                y = 173;
                if (FormTime < 40)
                {
                    DrawFuki2(g, x, y, 18);
                }  // フキダシ
                // Between frames 61 and 89 the critic bubble is chosen by score band in steps of
                // ten from 40 to 90. Scores below 40 get the last bubble.
                if (FormTime > 60 && FormTime < 90)
                {
                    if (WorkTokuten[WorkIndex] >= 90)
                    {
                        DrawFuki2(g, x, y, 20);
                    }
                    else if (WorkTokuten[WorkIndex] >= 80)
                    {
                        DrawFuki2(g, x, y, 22);
                    }
                    else if (WorkTokuten[WorkIndex] >= 70)
                    {
                        DrawFuki2(g, x, y, 19);
                    }
                    else if (WorkTokuten[WorkIndex] >= 60)
                    {
                        DrawFuki2(g, x, y, 23);
                    }
                    else if (WorkTokuten[WorkIndex] >= 50)
                    {
                        DrawFuki2(g, x, y, 21);
                    }
                    else if (WorkTokuten[WorkIndex] >= 40)
                    {
                        DrawFuki2(g, x, y, 24);
                    }
                    else
                    {
                        DrawFuki2(g, x, y, 25);
                    }
                }

                // Moves the fireworks with the score's width: 6 px left for three digits and 10 px
                // right for one digit.
                int dx = 0;  // 話題なら点数横ずらし
                if (WorkTokuten[WorkIndex] >= 100)
                {
                    dx = -6;
                }
                if (WorkTokuten[WorkIndex] < 10)
                {
                    dx = 10;
                }
                // The fireworks run for frames 60 to 73, passing t values 0 to 13.
                t = FormTime - 60;
                if (t >= 0 && t < 14)
                {
                    DrawHanabi(g, 167 + dx, 206, t, 2);
                }

                // FormUnload is set after frame 90 and stays set on later frames.
                if (FormTime > 90)
                {
                    FormUnload = 1;
                }  // 掲載以降で作品一覧可能
            }
        }
    }
}
