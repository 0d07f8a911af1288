/*
 * Draws the staff, production, dialogue, message, tenant, level-up and training windows of
 * SubForm. Each call picks one block by MyFormBase.ModeForm, from 10 to 19; any other value draws
 * nothing. Every block reads shared static state on MyFormBase: chiefly the cursor fields StatusX
 * and StatusY, the page or view switch FormY, the sub-page FormPageNow, and the frame counters
 * FormTime and KeyAnimeT, which it never advances. Besides drawing, the blocks register touch
 * regions through GameView.AddTouch. They also write a few values back, such as ZyuminIndex,
 * SetubiIndex, the clamped KaiwaTime, FormUnload and the scroll cache scrollValue_ and select_.
 */
using java.lang;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;
using surface;

namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// Called with the frame's Graphics. The ModeForm checks are independent ifs rather than
        /// else-ifs, but no block changes ModeForm, so at most one block runs per call. Each block
        /// repeats the same shadowed-label and highlighted-button patterns with its own hard-coded
        /// coordinates, so a layout change has to be made in every block that uses it.
        /// </summary>
        private void DrawStaffScreens(Graphics g) {
            // The font is only used in the ModeForm 19 block, where it measures the discovery
            // message so the icon can be placed just left of the text.
            Font font = g.GetFont(null);
            // Staff picker shared by several tasks: FormPageNow picks the caption, the list
            // browsed and the action footer at the bottom. Page 0 browses List, counted by
            // ListMax; every other page browses ZyuminList, counted by ZyuminListMax. Pages 6 and
            // 7 fall to the generic caption, but page 7 still gets its own level-up footer further
            // down.
            if (MyFormBase.ModeForm == 10) {
                if (MyFormBase.FormPageNow == 0) {
                    // The counter is 1-based: StatusX 2 with ListMax 5 reads "3/5". Setting
                    // ZyuminIndex here is what makes every later step of this block show the entry
                    // under the cursor, so this assignment must come before any of them.
                    MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("社員を雇う ", true) + (MyFormBase.StatusX + 1) + "/" + MyFormBase.ListMax);
                    MyFormBase.ZyuminIndex = MyFormBase.List[MyFormBase.StatusX];
                }
                else if (MyFormBase.FormPageNow == 1) {
                    // Pages 1 to 3 share the director-nomination footer and hide the salary; only
                    // their captions differ.
                    MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("監督を選ぶ ", true) + (MyFormBase.StatusX + 1) + "/" + MyFormBase.ZyuminListMax);
                    MyFormBase.ZyuminIndex = MyFormBase.ZyuminList[MyFormBase.StatusX];
                }
                else if (MyFormBase.FormPageNow == 2) {
                    MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("ｷｬﾗｸﾀｰﾃﾞｻﾞｲﾝ ", true) + (MyFormBase.StatusX + 1) + "/" + MyFormBase.ZyuminListMax);
                    MyFormBase.ZyuminIndex = MyFormBase.ZyuminList[MyFormBase.StatusX];
                }
                else if (MyFormBase.FormPageNow == 3) {
                    MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("ｸﾗｲﾏｯｸｽｼｰﾝ ", true) + (MyFormBase.StatusX + 1) + "/" + MyFormBase.ZyuminListMax);
                    MyFormBase.ZyuminIndex = MyFormBase.ZyuminList[MyFormBase.StatusX];
                }
                else if (MyFormBase.FormPageNow == 4) {
                    MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("社員教育 ", true) + (MyFormBase.StatusX + 1) + "/" + MyFormBase.ZyuminListMax);
                    MyFormBase.ZyuminIndex = MyFormBase.ZyuminList[MyFormBase.StatusX];
                }
                else if (MyFormBase.FormPageNow == 5) {
                    // Page 5 is the dismissal list. It hides the stamina row and shows a fixed
                    // excuse line per employee, plus a dismiss button in the parameter view.
                    MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("誰を解雇しますか ", true) + (MyFormBase.StatusX + 1) + "/" + MyFormBase.ZyuminListMax);
                    MyFormBase.ZyuminIndex = MyFormBase.ZyuminList[MyFormBase.StatusX];
                }
                else if (MyFormBase.FormPageNow == 8) {
                    MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("誰が転職しますか ", true) + (MyFormBase.StatusX + 1) + "/" + MyFormBase.ZyuminListMax);
                    MyFormBase.ZyuminIndex = MyFormBase.ZyuminList[MyFormBase.StatusX];
                }
                else if (MyFormBase.FormPageNow == 9) {
                    // Page 9 is view-only: its footer draws a label and registers no action touch.
                    MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("自社の社員 ", true) + (MyFormBase.StatusX + 1) + "/" + MyFormBase.ZyuminListMax);
                    MyFormBase.ZyuminIndex = MyFormBase.ZyuminList[MyFormBase.StatusX];
                }
                else if (MyFormBase.FormPageNow == 10) {
                    MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("デザイン担当 ", true) + (MyFormBase.StatusX + 1) + "/" + MyFormBase.ZyuminListMax);
                    MyFormBase.ZyuminIndex = MyFormBase.ZyuminList[MyFormBase.StatusX];
                }
                else {
                    // Any page not matched above, including 6 and 7, uses this generic caption.
                    MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("社員選択 ", true) + (MyFormBase.StatusX + 1) + "/" + MyFormBase.ZyuminListMax);
                    MyFormBase.ZyuminIndex = MyFormBase.ZyuminList[MyFormBase.StatusX];
                }
                // The left and right arrows are registered only when the list this page browses is
                // non-empty; page 0 checks ListMax, the other pages ZyuminListMax. KeyAnimeT / 4 %
                // 3 cycles 0, 1, 2 every four ticks, so the left arrow drifts left and the right
                // arrow drifts right by up to 2 pixels.
                if (!((MyFormBase.FormPageNow == 0 && MyFormBase.ListMax == 0) || (MyFormBase.FormPageNow != 0 && MyFormBase.ZyuminListMax == 0))) {
                    GameView.AddTouch(g, 1, 24 - MyFormBase.KeyAnimeT / 4 % 3, 55, apdat_.resCom_.seb[0], 3, 16);
                    GameView.AddTouch(g, 1, 214 + MyFormBase.KeyAnimeT / 4 % 3, 55, apdat_.resCom_.seb[0], 1, 18);
                }
                MyFormBase.DrawBox(g, 17, 85, 219, 195);
                // Keeps scrollValue_ as the cached FormY and select_ as the absolute row, which is
                // the cursor row plus the scroll offset. Both are recomputed whenever StatusY or
                // FormY no longer matches the cache. Example: FormY 3 and StatusY 2 give
                // scrollValue_ 3 and select_ 5. The list screens build their touch codes from
                // scrollValue_.
                if (MyFormBase.StatusY != this.select_ - this.scrollValue_ || MyFormBase.FormY != this.scrollValue_) {
                    this.scrollValue_ = MyFormBase.FormY;
                    this.select_ = MyFormBase.StatusY + this.scrollValue_;
                }
                // This narrow strip along the right edge of the box is registered on every page
                // and in both views.
                GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { 2, 1, 131072 }).Flag(4));
                // Here FormY works as a two-way view switch: 0 shows the parameter view, and any
                // other value shows the skill-history grid. In the ModeForm 12 list the same field
                // is a scroll offset instead.
                if (MyFormBase.FormY == 0) {
                    int paraX = 128;
                    int paraY = 108;
                    // Four parameter rows, 18 pixels apart; each icon comes from column 17 * i of
                    // row 34 in imgDataIcon. Each label is drawn twice, first 1 pixel down and
                    // right in a pale color, then in the darker blue, which gives it a drop
                    // shadow.
                    for (int i = 0; i < 4; ++i) {
                        g.DrawImage(MyFormBase.imgDataIcon, (float)paraX, (float)(paraY + 18 * i - 14), 17 * i, 34, 17, 17);
                        g.SetColor(204, 221, 247);
                        g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT(this.dataName[i]), (float)(paraX + 21 - 2 + 1), (float)(paraY + 18 * i - 10 - 2 + 1), 1);
                        g.SetColor(44, 116, 221);
                        g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT(this.dataName[i]), (float)(paraX + 21 - 2), (float)(paraY + 18 * i - 10 - 2), 1);
                        MyFormBase.DrawYen(g, paraX + 80, paraY + 18 * i - 10, this.ZyuminParaNow_(MyFormBase.ZyuminIndex, i), 0, 1);
                    }
                    // The backdrop is drawn first, then the figure and the skill badge on top of
                    // it, so this order decides which layer covers which.
                    g.DrawImage(MyFormBase.imgButaiEdu[1], 35.0f, 102.0f, 0, 0, 72, 64);
                    // The pose value alternates between 3 and 21 every 10 ticks of KeyAnimeT,
                    // giving a two-frame idle loop.
                    this.DrawHuman(g, 53, 129, MyFormBase.ZyuminFace[MyFormBase.ZyuminIndex], MyFormBase.ZyuminBody[MyFormBase.ZyuminIndex], 3 + 18 * (MyFormBase.KeyAnimeT / 10 % 2));
                    // The skill sheet has 4 columns of 42x30 cells: skill index 5 maps to column
                    // 1, row 1, which is source (42, 30).
                    g.DrawImage(MyFormBase.imgSkill, 48.0f, 129.0f, 42 * (MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex] % 4), 30 * (MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex] / 4), 42, 30);
                    g.SetColor(216, 255, 216);
                    g.FillRect(26.0f, 94.0f, 90.0f, 17.0f);
                    g.SetColor(60, 100, 200);
                    g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.SkillName[MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex]], 28.0f, 96.0f);
                    // The last DrawYen argument is level / 5 * 3 in integer math. Levels 0 to 4
                    // pass 0 and level 5 passes 3, so a maxed skill gets a different number style.
                    MyFormBase.DrawYen(g, 113, 97, MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminIndex][MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex]], 0, 1, 0 + MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminIndex][MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex]] / 5 * 3);
                    g.DrawImage(MyFormBase.imgMain, 84.0f, 98.0f, 108, 16, 14, 10);
                    // Salary is hidden on the three director-nomination pages.
                    if (MyFormBase.FormPageNow != 1 && MyFormBase.FormPageNow != 2 && MyFormBase.FormPageNow != 3) {
                        g.SetColor(60, 100, 200);
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("年俸", true), 156.0f, 70.0f, 4);
                        g.SetColor(30, 30, 30);
                        g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.YEN("万", MyFormBase.ZyuminKyuyo[MyFormBase.ZyuminIndex], true), 212.0f, 70.0f, 4);
                    }
                    // The attitude icon is skipped on the hiring page and on page 7. Its sprite
                    // row is 112 - 16 * rank: rank 0 reads from y 112, and each higher rank moves
                    // up one 16-pixel row. A rank above 7 would give a negative source row.
                    if (MyFormBase.FormPageNow != 0 && MyFormBase.FormPageNow != 7) {
                        g.SetColor(30, 30, 30);
                        g.SetColor(60, 100, 200);
                        g.DrawString(MyFormBase.LF("11,,"), Language.TranslateText("勤務態度", true), 178.0f, 172.0f, 4);
                        g.DrawImage(MyFormBase.imgInterface[8], (float)(paraX + 80 - 16), (float)(paraY + 72 - 10), 0, 112 - 16 * this.ZyuminTaidoRank(MyFormBase.ZyuminIndex), 16, 16);
                    }
                    // The stamina row appears on every page except 0, 5 and 7. Both current and
                    // maximum are shown divided by 10 in integer math, so 85 displays as 8.
                    if (MyFormBase.FormPageNow != 0 && MyFormBase.FormPageNow != 5 && MyFormBase.FormPageNow != 7) {
                        g.SetColor(245, 245, 245);
                        g.FillRect(21.0f, 170.0f, 100.0f, 17.0f);
                        MyFormBase.DrawYen(g, 88, 174, MyFormBase.ZyuminTairyokuNow[MyFormBase.ZyuminIndex] / 10, 0, 1, 0);
                        MyFormBase.DrawYen(g, 118, 174, this.ZyuminTairyokuMax_(MyFormBase.ZyuminIndex) / 10, 0, 1, 0);
                        g.SetColor(60, 100, 200);
                        g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT("体力"), 23.0f, 172.0f, 1);
                        // The gauge frame is current * 11 / max. Current 600 with max 800 gives
                        // 6600 / 800 = 8, read from y 88 of the gauge strip; a full bar is frame
                        // 11. Multiplying before dividing keeps small ratios from truncating to 0.
                        // ZyuminTairyokuMax_ must return a nonzero value.
                        int gaugeFrame = MyFormBase.ZyuminTairyokuNow[MyFormBase.ZyuminIndex] * 11 / this.ZyuminTairyokuMax_(MyFormBase.ZyuminIndex);
                        g.DrawImage(MyFormBase.imgInterface[14], 51.0f, 174.0f, 0, 11 * gaugeFrame, 17, 10);
                        g.DrawImage(MyFormBase.imgNum[0], 91.0f, 174.0f, 117, 0, 9, 10);
                    }
                }
                else {
                    // History view: the header label takes the place of the salary, and the grid
                    // below lists the skill slots.
                    g.SetColor(60, 100, 200);
                    g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("職業履歴", true), 212.0f, 70.0f, 4);
                    // Eight skill slots in two columns 96 pixels apart and rows 23 pixels apart; j
                    // % 2 picks the column and j / 2 the row. Slots 0 to 3 always show; slots 4 to
                    // 7 appear only once the employee has a level above 0 in them. The current
                    // skill gets a green box, learned skills get blue text and unlearned ones
                    // grey.
                    for (int j = 0; j < 8; ++j) {
                        if (j < 4 || MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminIndex][j] > 0) {
                            if (MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex] == j) {
                                g.SetColor(216, 255, 216);
                            }
                            else {
                                g.SetColor(245, 245, 245);
                            }
                            g.FillRect(26 + 96 * (j % 2), 112 + 23 * (j / 2) - 14, 90.0f, 17.0f);
                            if (MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminIndex][j] > 0) {
                                g.SetColor(60, 100, 200);
                            }
                            else {
                                g.SetColor(128, 128, 128);
                            }
                            // Overrides the blue or grey text color just chosen, so the current
                            // skill's name is dark even when its level is 0.
                            if (MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex] == j) {
                                g.SetColor(30, 30, 30);
                            }
                            g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.SkillName[j], (float)(28 + 96 * (j % 2)), (float)(112 + 23 * (j / 2) - 12));
                            // The level number and its badge are drawn only for learned skills;
                            // the badge sits 56 pixels into the cell and the number 85.
                            if (MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminIndex][j] > 0) {
                                MyFormBase.DrawYen(g, 28 + 96 * (j % 2) + 70 + 15, 112 + 23 * (j / 2) - 11, MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminIndex][j], 0, 1, 0 + MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminIndex][j] / 5 * 3);
                                g.DrawImage(MyFormBase.imgMain, (float)(28 + 96 * (j % 2) + 56), (float)(112 + 23 * (j / 2) - 10), 108, 16, 14, 10);
                            }
                        }
                    }
                }
                // The name is placed differently in each view. In the history view a small copy of
                // the figure is drawn beside it, clipped to a 19-pixel band from y 66 so only its
                // upper part shows. ClearClip must follow, or all later drawing would stay
                // clipped.
                if (MyFormBase.FormY == 0) {
                    g.SetColor(30, 30, 30);
                    g.DrawString(MyFormBase.LF("11,,"), MyFormBase.ZyuminName[MyFormBase.ZyuminIndex] + string.Empty, 71.0f, 70.0f, 2);
                }
                else {
                    g.SetColor(30, 30, 30);
                    g.DrawString(MyFormBase.LF("11,,"), MyFormBase.ZyuminName[MyFormBase.ZyuminIndex] + string.Empty, 46.0f, 70.0f);
                    g.SetClip(0.0f, 66.0f, 240.0f, 19.0f);
                    this.DrawHuman(g, 26, 66, MyFormBase.ZyuminFace[MyFormBase.ZyuminIndex], MyFormBase.ZyuminBody[MyFormBase.ZyuminIndex], 3);
                    g.ClearClip();
                }
                // Footer area: each page draws its own action button, and the touch rectangle
                // registered with it covers the highlighted box. Single-button pages use code
                // 131072.
                if (MyFormBase.FormPageNow == 0) {
                    if (MyFormBase.FormY == 0) {
                        g.SetColor(30, 30, 30);
                        g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.ZyuminMemo[MyFormBase.ZyuminIndex] + string.Empty, 120.0f, 174.0f, 2);
                        g.SetColor(60, 100, 200);
                        g.DrawString(MyFormBase.LF("10,-5,+1"), Language.TranslateText("契約金", true), 26.0f, 198.0f);
                        g.SetColor(30, 30, 30);
                        // The contract fee is drawn red when Shikin is below it; being exactly
                        // equal counts as affordable.
                        if (MyFormBase.Shikin < MyFormBase.ZyuminKeiyaku[MyFormBase.ZyuminIndex]) {
                            g.SetColor(255, 30, 30);
                        }
                        g.DrawString(MyFormBase.LF("10,+10,+1"), MyFormBase.YEN("万", MyFormBase.ZyuminKeiyaku[MyFormBase.ZyuminIndex], true), 116.0f, 198.0f, 4);
                    }
                    else {
                        // In the history view the fee line is replaced by maximum stamina, divided
                        // by 10. Jp() moves the number from x 110 to x 100.
                        g.SetColor(60, 100, 200);
                        g.DrawString(MyFormBase.LF("10,-5,+1"), Language.TranslateText("最大体力", true), 26.0f, 198.0f);
                        MyFormBase.DrawYen(g, MyFormBase.Jp() ? 100 : 110, 200, this.ZyuminTairyokuMax_(MyFormBase.ZyuminIndex) / 10, 0, 1, 0);
                    }
                    g.SetColor(156, 216, 255);
                    // The button box depends on Jp(). With Jp it starts at x = 214 - 72 - 1 = 141
                    // with width 62; otherwise at x = 214 - 42 - 1 = 171 with width 32. The touch
                    // rectangle registered below is fixed at x 141, width 62.
                    g.FillRect(214 - 6 * (MyFormBase.Jp() ? 12 : 7) - 1, 197.0f, 6 * (MyFormBase.Jp() ? 10 : 5) + 2, 14.0f);
                    g.DrawImage(MyFormBase.imgMain, (float)(214 + MyFormBase.KeyAnimeT / 4 % 3 - 18 + 2), 199.0f, 66, 0, 16, 10);
                    g.SetColor(30, 30, 30);
                    g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("採用する", true), 196.0f, 198.0f, 4);
                    GameView.AddTouch(g, 3, 141, 197, 62, 14, 131072);
                }
                else if (MyFormBase.FormPageNow == 1 || MyFormBase.FormPageNow == 2 || MyFormBase.FormPageNow == 3) {
                    g.SetColor(156, 216, 255);
                    g.FillRect(59.0f, 197.0f, 122.0f, 14.0f);
                    g.DrawImage(MyFormBase.imgMain, (float)(120 + MyFormBase.KeyAnimeT / 4 % 3 + 60 - 2), 199.0f, 66, 0, 16, 10);
                    g.SetColor(30, 30, 30);
                    g.DrawString(MyFormBase.LF("11,,"), Language.TranslateText("監督に指名する", true), 120.0f, 198.0f, 2);
                    GameView.AddTouch(g, 3, 59, 197, 122, 14, 131072);
                }
                else if (MyFormBase.FormPageNow == 5) {
                    g.SetColor(30, 30, 30);
                    int excuseIndex = MyFormBase.ZyuminIndex % 9;
                    if (excuseIndex == 0) {
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("先月家を買っちゃいました…", true), 120.0f, 198.0f, 2);
                    }
                    else if (excuseIndex == 1) {
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("先月新車を買っちゃいました…", true), 120.0f, 198.0f, 2);
                    }
                    else if (excuseIndex == 2) {
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("来月から実力を発揮する予定です", true), 120.0f, 198.0f, 2);
                    }
                    else if (excuseIndex == 3) {
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("フフフ、私を切れるかな…", true), 120.0f, 198.0f, 2);
                    }
                    else if (excuseIndex == 4) {
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("ちょっと心の準備ができてません", true), 120.0f, 198.0f, 2);
                    }
                    else if (excuseIndex == 5) {
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("考え直してみると良いでしょう", true), 120.0f, 198.0f, 2);
                    }
                    else if (excuseIndex == 6) {
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("困ります、とても困ります…!!", true), 120.0f, 198.0f, 2);
                    }
                    else if (excuseIndex == 7) {
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("住宅ローンが30年残ってます", true), 120.0f, 198.0f, 2);
                    }
                    else if (excuseIndex == 8) {
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("わたし以外の人を切って下さい", true), 120.0f, 198.0f, 2);
                    }
                    // The dismiss button and its touch exist only in the parameter view; in the
                    // history view this page offers no action.
                    if (MyFormBase.FormY == 0) {
                        g.SetColor(156, 216, 255);
                        g.FillRect(41.0f, 171.0f, 62.0f, 14.0f);
                        g.DrawImage(MyFormBase.imgMain, (float)(102 + MyFormBase.KeyAnimeT / 4 % 3 - 2), 173.0f, 66, 0, 16, 10);
                        g.SetColor(255, 30, 30);
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("解雇", true), 72.0f, 172.0f, 2);
                        GameView.AddTouch(g, 3, 41, 171, 62, 14, 131072);
                    }
                }
                else if (MyFormBase.FormPageNow == 4) {
                    g.SetColor(156, 216, 255);
                    g.FillRect(89.0f, 197.0f, 62.0f, 14.0f);
                    g.DrawImage(MyFormBase.imgMain, (float)(120 + MyFormBase.KeyAnimeT / 4 % 3 + 30 - 2), 199.0f, 66, 0, 16, 10);
                    g.SetColor(30, 30, 30);
                    g.DrawString(Language.TranslateText("教育する", true), 120.0f, 198.0f, 2);
                    GameView.AddTouch(g, 3, 89, 197, 62, 14, 131072);
                }
                else if (MyFormBase.FormPageNow == 7) {
                    // Page 7 checks the level of the current skill. At 5 or more it shows the
                    // maxed message and a pointer to another facility, and registers no button.
                    // Below 5 it shows the point cost and a level-up button.
                    if (MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminIndex][MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex]] >= 5) {
                        if (MyFormBase.FormY == 0) {
                            g.SetColor(30, 30, 255);
                            g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("最高レベルに達しています!!", true), 120.0f, 172.0f, 2);
                        }
                        g.SetColor(30, 30, 30);
                        g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("｢転職研究所｣で転職できます", true), 120.0f, 198.0f, 2);
                    }
                    else {
                        if (MyFormBase.FormY == 0) {
                            g.DrawImage(MyFormBase.imgDataIcon2, 104.0f, 169.0f, 105, 0, 21, 17);
                            // The cost is read from SkillLvUpData, indexed first by skill and then
                            // by current level: skill 2 at level 3 reads SkillLvUpData[2][3]. When
                            // StudioData is below the cost, it is drawn with style 2, the same
                            // style the training menu uses when stamina falls short.
                            int needPoint = MyFormBase.SkillLvUpData[MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex]][MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminIndex][MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex]]];
                            g.SetColor(60, 100, 200);
                            g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("資料ﾎﾟｲﾝﾄを", true), 98.0f, 172.0f, 4);
                            g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("使います", true), 156.0f, 172.0f);
                            if (MyFormBase.StudioData >= needPoint) {
                                MyFormBase.DrawYen(g, 141, 174, needPoint, 0, -1);
                            }
                            else {
                                MyFormBase.DrawYen(g, 141, 174, needPoint, 0, -1, 2);
                            }
                        }
                        g.SetColor(156, 216, 255);
                        g.FillRect(89.0f, 197.0f, 62.0f, 14.0f);
                        g.DrawImage(MyFormBase.imgMain, (float)(120 + MyFormBase.KeyAnimeT / 4 % 3 + 30 - 2), 199.0f, 66, 0, 16, 10);
                        g.SetColor(30, 30, 30);
                        g.DrawString(Language.TranslateText("ﾚﾍﾞﾙｱｯﾌﾟ", true), 120.0f, 198.0f, 2);
                        GameView.AddTouch(g, 3, 89, 197, 62, 14, 131072);
                    }
                }
                else if (MyFormBase.FormPageNow == 9) {
                    g.SetColor(60, 100, 200);
                    g.DrawString(MyFormBase.LT("<0>の社員", MyFormBase.StudioName), 120.0f, 198.0f, 2);
                }
                else {
                    g.SetColor(156, 216, 255);
                    g.FillRect(89.0f, 197.0f, 62.0f, 14.0f);
                    g.DrawImage(MyFormBase.imgMain, (float)(120 + MyFormBase.KeyAnimeT / 4 % 3 + 30 - 2), 199.0f, 66, 0, 16, 10);
                    g.SetColor(30, 30, 30);
                    g.DrawString(Language.TranslateText("決定", true), 120.0f, 198.0f, 2);
                    GameView.AddTouch(g, 3, 89, 197, 62, 14, 131072);
                }
            }
            // Production status window: stage image, optional hero, broadcaster line, two content
            // settings and five development parameters, plus a broadcast button.
            if (MyFormBase.ModeForm == 11) {
                MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("現在制作中", true));
                MyFormBase.DrawBox(g, 17, 85, 223, 195);
                // ButaiGraph maps the selected stage to its image index, so AnimeDevButai must be
                // a valid index into both ButaiGraph and ButaiName.
                g.DrawImage(MyFormBase.imgButai[MyFormBase.ButaiGraph[MyFormBase.AnimeDevButai]], 32.0f, 107.0f, 0, 0, 72, 42);
                // A negative AnimeDevHero means no hero is assigned, so the hero figure and name
                // are skipped.
                if (MyFormBase.AnimeDevHero >= 0) {
                    this.DrawHero(g, 32, 121, MyFormBase.HeroFace[MyFormBase.AnimeDevHero], MyFormBase.HeroBody[MyFormBase.AnimeDevHero]);
                    g.SetColor(30, 30, 30);
                    g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.HeroName[MyFormBase.AnimeDevHero], 170.0f, 96.0f, 2);
                }
                g.SetColor(60, 100, 200);
                g.DrawString(MyFormBase.LF("11,,"), MyFormBase.LT("<0>で放送予定", MyFormBase.TVName[MyFormBase.AnimeDevTVIndex]), 120.0f, 70.0f, 2);
                g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.ButaiName[MyFormBase.AnimeDevButai], 70.0f, 92.0f, 2);
                // Two content rows, 18 pixels apart. Each uses the same icon (column 160 of
                // imgDataIcon) and takes its name from SetteiName through AnimeDevSettei.
                for (int k = 0; k < 2; ++k) {
                    g.SetColor(30, 30, 30);
                    g.DrawImage(MyFormBase.imgDataIcon, 124.0f, (float)(116 + 18 * k), 160, 0, 16, 16);
                    g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.SetteiName[MyFormBase.AnimeDevSettei[k]], 176.0f, (float)(130 + 18 * k - 12), 2);
                }
                int paraX = 26;
                int paraY = 170;
                // Five parameters in a two-column grid: i % 2 picks the column (98 pixels apart)
                // and i / 2 the row (18 pixels apart). i / 4 adds 4 extra pixels only for the last
                // entry, so i = 4 lands in column 0, row 2, 4 pixels lower. That entry also gets
                // red label colors and style 1 + i / 4 = 2 in DrawYen2 instead of 1.
                for (int i = 0; i < 5; ++i) {
                    g.DrawImage(MyFormBase.imgDataIcon2, (float)(paraX - 1 + 98 * (i % 2) - 1), (float)(paraY + 18 * (i / 2) - 14 + 4 * (i / 4)), 21 * i, 0, 21, 17);
                    if (i == 4) {
                        g.SetColor(255, 139, 139);
                    }
                    else {
                        g.SetColor(204, 221, 247);
                    }
                    g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT(this.dataName2[i]), (float)(paraX + 21 + 98 * (i % 2) + 1), (float)(paraY + 18 * (i / 2) - 10 + 4 * (i / 4) - 2 + 1), 1);
                    if (i == 4) {
                        g.SetColor(255, 0, 0);
                    }
                    else {
                        g.SetColor(44, 116, 221);
                    }
                    g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT(this.dataName2[i]), (float)(paraX + 21 + 98 * (i % 2)), (float)(paraY + 18 * (i / 2) - 10 + 4 * (i / 4) - 2), 1);
                    this.DrawYen2(g, paraX + 90 + 98 * (i % 2), paraY + 18 * (i / 2) - 11 + 4 * (i / 4), MyFormBase.AnimeDevPara[i], 1, 1 + i / 4);
                }
                // Broadcast button, using the same touch code 131072 as the single-button pages of
                // the staff picker.
                g.SetColor(156, 216, 255);
                g.FillRect(137.0f, 197.0f, 62.0f, 14.0f);
                g.DrawImage(MyFormBase.imgMain, (float)(168 + MyFormBase.KeyAnimeT / 4 % 3 + 30 - 2), 199.0f, 66, 0, 16, 10);
                g.SetColor(30, 30, 30);
                g.DrawString(MyFormBase.LF("11,,+1"), Language.TranslateText("放送する", true), 168.0f, 198.0f, 2);
                GameView.AddTouch(g, 3, 137, 197, 62, 14, 131072);
            }
            // Staff list with two tabs. StatusX 0 shows name, job and salary; StatusX 1 shows
            // stamina, the four parameters and attitude. Eight rows fit on screen; FormY is the
            // index of the first visible entry and StatusY the cursor row.
            if (MyFormBase.ModeForm == 12) {
                MyFormBase.DrawWindow(g, 220, 202, SubForm.TYPE_TEST2, Language.TranslateText("社員一覧 ", true) + (MyFormBase.StatusX + 1) + "/2");
                GameView.AddTouch(g, 1, 24 - MyFormBase.KeyAnimeT / 4 % 3, 38, apdat_.resCom_.seb[0], 3, 16);
                GameView.AddTouch(g, 1, 214 + MyFormBase.KeyAnimeT / 4 % 3, 38, apdat_.resCom_.seb[0], 1, 18);
                MyFormBase.DrawBox(g, 17, 69, 223, 211);
                g.SetColor(200, 222, 255);
                // The cursor bar sits at y = 106 + 16 * StatusY - 29, so row 0 is at 77 and each
                // row is 16 pixels lower.
                g.FillRect(24.0f, 106 + 16 * MyFormBase.StatusY - 13 - 16, 189.0f, 14.0f);
                if (MyFormBase.StatusX == 0) {
                    g.SetColor(60, 100, 200);
                    g.DrawString(MyFormBase.LF("10,-5,+1"), Language.TranslateText("名前", true), 48.0f, 54.0f);
                    g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("職業", true), 90.0f, 54.0f);
                    g.DrawString(MyFormBase.LF("10,+10,+1"), Language.TranslateText("年俸", true), 206.0f, 54.0f, 4);
                    g.DrawImage(MyFormBase.imgMain, 146.0f, 56.0f, 108, 16, 14, 10);
                }
                else if (MyFormBase.StatusX == 1) {
                    g.SetColor(60, 100, 200);
                    g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT("体力"), 36.0f, 54.0f, 2);
                    g.SetColor(60, 100, 200);
                    g.DrawString(MyFormBase.LF("10,,+1"), Language.TranslateText("勤務", true), 216.0f, 54.0f, 4);
                    for (int i = 0; i < 4; ++i) {
                        g.DrawImage(MyFormBase.imgDataIcon, (float)(60 + 33 * i), 52.0f, 17 * i, 34, 17, 17);
                    }
                }
                // Rows past the end of ZyuminList stay blank and get no touch. The touch code is
                // 131072 | (scrollValue_ + row), because + binds tighter than |. scrollValue_ is
                // read here but not refreshed in this block; only the sync step in the ModeForm 10
                // block updates it.
                for (int row = 0; row < 8; ++row) {
                    if (MyFormBase.FormY + row < MyFormBase.ZyuminListMax) {
                        GameView.AddTouch(g, 11, 24, 106 + 16 * row - 13 - 16 - 1, 189, 16, 131072 | this.scrollValue_ + row, TouchOption.Create().Margin(20, 20, 0, 0));
                        if (MyFormBase.StatusX == 0) {
                            // The head is clipped to an 18-pixel band per row so the figure does
                            // not spill into neighbouring rows. The name is then clipped to a
                            // column 24 pixels wide for Jp and 36 otherwise, so long names are cut
                            // off before the job column.
                            g.SetClip(0.0f, 90 + 16 * row - 13 - 4, 240.0f, 18.0f);
                            this.DrawHuman(g, MyFormBase.Jp() ? 26 : 21, 106 + 16 * row - 13 - 4 - 16, MyFormBase.ZyuminFace[MyFormBase.ZyuminList[MyFormBase.FormY + row]], MyFormBase.ZyuminBody[MyFormBase.ZyuminList[MyFormBase.FormY + row]], 3);
                            g.ClearClip();
                            g.SetColor(30, 30, 30);
                            g.SetClip(MyFormBase.Jp() ? 48 : 41, 0.0f, MyFormBase.Jp() ? 24 : 36, 240.0f);
                            g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.ZyuminName[MyFormBase.ZyuminList[MyFormBase.FormY + row]], (float)(MyFormBase.Jp() ? 48 : 41), (float)(90 + 16 * row - 12));
                            g.ClearClip();
                            g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.SkillName[MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminList[MyFormBase.FormY + row]]], 90.0f, (float)(90 + 16 * row - 12));
                            MyFormBase.DrawYen(g, 157, 90 + 16 * row - 11, MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminList[MyFormBase.FormY + row]][MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminList[MyFormBase.FormY + row]]], 0, 1);
                            g.SetColor(30, 30, 30);
                            g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.YEN("万", MyFormBase.ZyuminKyuyo[MyFormBase.ZyuminList[MyFormBase.FormY + row]]), 212.0f, (float)(90 + 16 * row - 12), 4);
                        }
                        else {
                            // Same current * 11 / max gauge frame as in the staff picker, computed
                            // for each visible entry.
                            int gaugeFrame = MyFormBase.ZyuminTairyokuNow[MyFormBase.ZyuminList[MyFormBase.FormY + row]] * 11 / this.ZyuminTairyokuMax_(MyFormBase.ZyuminList[MyFormBase.FormY + row]);
                            g.DrawImage(MyFormBase.imgInterface[14], 28.0f, (float)(90 + 16 * row - 11), 0, 11 * gaugeFrame, 17, 10);
                            // The four parameters sit 33 pixels apart, under the header icons
                            // drawn at 60 + 33 * i.
                            for (int para = 0; para < 4; ++para) {
                                MyFormBase.DrawYen(g, 78 + 33 * para, 90 + 16 * row - 11, this.ZyuminParaNow_(MyFormBase.ZyuminList[MyFormBase.FormY + row], para), 0, 1);
                            }
                            g.DrawImage(MyFormBase.imgInterface[8], 196.0f, (float)(105 + 16 * row - 13 - 4 - 12), 0, 112 - 16 * this.ZyuminTaidoRank(MyFormBase.ZyuminList[MyFormBase.FormY + row]), 16, 16);
                        }
                    }
                }
                // The cursor arrow drifts by KeyAnimeT / 5 % 3 pixels and follows StatusY with the
                // same offset as the bar.
                g.DrawImage(MyFormBase.imgMain, (float)(213 - MyFormBase.KeyAnimeT / 5 % 3), (float)(106 + 16 * MyFormBase.StatusY - 13 - 16 + 2), 66, 0, 16, 10);
                // The summary line under the box shows what the current tab hides: name plus
                // stamina and attitude on tab 0, or name plus job and level on tab 1. It is
                // skipped when the cursor row is past the end of the list.
                if (MyFormBase.FormY + MyFormBase.StatusY < MyFormBase.ZyuminListMax) {
                    g.SetColor(60, 100, 200);
                    g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.ZyuminName[MyFormBase.ZyuminList[MyFormBase.FormY + MyFormBase.StatusY]], 26.0f, 214.0f);
                    if (MyFormBase.StatusX == 0) {
                        g.SetColor(60, 100, 200);
                        g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT("体力"), 148.0f, 214.0f, 1);
                        int gaugeFrame = MyFormBase.ZyuminTairyokuNow[MyFormBase.ZyuminList[MyFormBase.FormY + MyFormBase.StatusY]] * 11 / this.ZyuminTairyokuMax_(MyFormBase.ZyuminList[MyFormBase.FormY + MyFormBase.StatusY]);
                        g.DrawImage(MyFormBase.imgInterface[14], 178.0f, 216.0f, 0, 11 * gaugeFrame, 17, 10);
                        g.DrawImage(MyFormBase.imgInterface[8], 204.0f, 212.0f, 0, 112 - 16 * this.ZyuminTaidoRank(MyFormBase.ZyuminList[MyFormBase.FormY + MyFormBase.StatusY]), 16, 16);
                    }
                    else {
                        g.SetColor(30, 30, 30);
                        g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.SkillName[MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminList[MyFormBase.FormY + MyFormBase.StatusY]]], 126.0f, 214.0f);
                        g.DrawImage(MyFormBase.imgMain, 182.0f, 216.0f, 108, 16, 14, 10);
                        MyFormBase.DrawYen(g, 211, 215, MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminList[MyFormBase.FormY + MyFormBase.StatusY]][MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminList[MyFormBase.FormY + MyFormBase.StatusY]]], 0, 1);
                    }
                }
            }
            // Anime proposal form. StatusY selects one of four fields: 0 the broadcaster, 1 the
            // stage, 2 the two content rows treated as one tall field, and 3 the confirm button.
            // The highlight box is sized to match the selected field.
            if (MyFormBase.ModeForm == 13) {
                MyFormBase.DrawWindow(g, 220, 180, SubForm.TYPE_TEST2, Language.TranslateText("新規アニメ企画書", true));
                this.DrawBox3(g, 14, 62, 214, 140);
                this.DrawBox2(g, 49, 65, 141, 20);
                this.DrawBox4(g, 19, 86, 205, 110);
                g.SetColor(156, 216, 255);
                // Row 0 gets the wider 94-pixel box and row 2 a 34-pixel-high box spanning both
                // content lines. The StatusY < 3 branch can only be reached by 1, which gets the
                // plain 64x14 box. Any StatusY of 3 or more highlights the confirm button.
                if (MyFormBase.StatusY == 0) {
                    g.FillRect(116.0f, 104 + 20 * MyFormBase.StatusY - 12 - 1 + 3, 94.0f, 14.0f);
                    g.DrawImage(MyFormBase.imgMain, (float)(214 + MyFormBase.KeyAnimeT / 4 % 3 - 8), (float)(104 + 20 * MyFormBase.StatusY - 12 + 1 + 3), 66, 0, 16, 10);
                }
                else if (MyFormBase.StatusY == 2) {
                    g.FillRect(146.0f, 104 + 20 * MyFormBase.StatusY - 12 - 1 + 3, 64.0f, 34.0f);
                    g.DrawImage(MyFormBase.imgMain, (float)(214 + MyFormBase.KeyAnimeT / 4 % 3 - 8), (float)(104 + 20 * MyFormBase.StatusY - 12 + 1 + 3), 66, 0, 16, 10);
                }
                else if (MyFormBase.StatusY < 3) {
                    g.FillRect(146.0f, 104 + 20 * MyFormBase.StatusY - 12 - 1 + 3, 64.0f, 14.0f);
                    g.DrawImage(MyFormBase.imgMain, (float)(214 + MyFormBase.KeyAnimeT / 4 % 3 - 8), (float)(104 + 20 * MyFormBase.StatusY - 12 + 1 + 3), 66, 0, 16, 10);
                }
                else {
                    g.FillRect(89.0f, 204.0f, 62.0f, 14.0f);
                    g.DrawImage(MyFormBase.imgMain, (float)(148 + MyFormBase.KeyAnimeT / 4 % 3), 206.0f, 66, 0, 16, 10);
                }
                // Touch codes 131072 to 131075 follow the same order as StatusY 0 to 3, one per
                // field, and differ only in their low bits. The confirm button gets a larger
                // margin than the three fields.
                GameView.AddTouch(g, 3, 116, 94, 94, 14, 131072, TouchOption.Create(256).Margin(10, 10, 4, 4));
                GameView.AddTouch(g, 3, 146, 114, 64, 14, 131073, TouchOption.Create(256).Margin(10, 10, 4, 4));
                GameView.AddTouch(g, 3, 146, 134, 64, 34, 131074, TouchOption.Create(256).Margin(10, 10, 4, 4));
                GameView.AddTouch(g, 3, 89, 204, 62, 14, 131075, TouchOption.Create(256).Margin(20, 20, 20, 20));
                g.SetColor(196, 222, 182);
                g.DrawImage(MyFormBase.imgButai[MyFormBase.ButaiGraph[MyFormBase.AnimeDevButai]], 26.0f, 124.0f, 0, 0, 72, 42);
                g.SetColor(229, 242, 231);
                g.FillRect(22.0f, 108.0f, 198.0f, 1.0f);
                g.FillRect(102.0f, 128.0f, 118.0f, 1.0f);
                g.FillRect(102.0f, 148.0f, 118.0f, 1.0f);
                g.FillRect(102.0f, 168.0f, 118.0f, 1.0f);
                g.SetColor(60, 100, 200);
                g.DrawString(MyFormBase.LF("11,,+1"), Language.TranslateText("放送局", true), 48.0f, 95.0f);
                g.DrawString(MyFormBase.LF("10,+4,+1"), Language.TranslateText("舞台", true), 130.0f, 115.0f, 4);
                g.DrawString(MyFormBase.LF("10,+4,+1"), Language.TranslateText("内容1", true), 136.0f, 135.0f, 4);
                g.DrawString(MyFormBase.LF("10,+4,+1"), "2", 136.0f, 155.0f, 4);
                g.DrawString(MyFormBase.LF("11,,"), Language.TranslateText("制作費", true), 67.0f, 69.0f);
                g.SetColor(30, 30, 30);
                // The production cost from CallHiyou(0) is drawn red when it exceeds Shikin.
                if (this.CallHiyou(0) > MyFormBase.Shikin) {
                    g.SetColor(255, 30, 30);
                }
                g.DrawString(MyFormBase.LF("11,,"), MyFormBase.YEN(this.CallHiyou(0), true), 172.0f, 69.0f, 4);
                // Clipping to y < 194 keeps the staff figures out of the confirm-button area. Two
                // fixed figures (face 0, bodies 100 and 101) stand on the left; the studio staff
                // are placed from the right edge leftward.
                g.SetClip(0.0f, 0.0f, 240.0f, 194.0f);
                this.DrawHuman(g, 30, 172, 0, 100, 3);
                this.DrawHuman(g, 52, 172, 0, 101, 3);
                // Spacing shrinks as the staff count grows: 22 pixels below 6, 18 for 6 or 7, and
                // 15 for 8 or more. With 8 staff the last one stands at 190 - 15 * 7 = 85.
                // StaffZyumin maps each staff slot to its index in ZyuminFace and ZyuminBody.
                for (int i = 0; i < MyFormBase.StudioStaffMax; ++i) {
                    int spacing = 22;
                    if (MyFormBase.StudioStaffMax >= 8) {
                        spacing = 15;
                    }
                    else if (MyFormBase.StudioStaffMax >= 6) {
                        spacing = 18;
                    }
                    this.DrawHuman(g, 190 - spacing * i, 172, MyFormBase.ZyuminFace[MyFormBase.StaffZyumin[i]], MyFormBase.ZyuminBody[MyFormBase.StaffZyumin[i]], 6);
                }
                g.ClearClip();
                g.SetColor(30, 30, 30);
                g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.TVName[MyFormBase.AnimeDevTVIndex], 162.0f, 95.0f, 2);
                g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.ButaiName[MyFormBase.AnimeDevButai], 178.0f, 115.0f, 2);
                g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.SetteiName[MyFormBase.AnimeDevSettei[0]], 178.0f, 135.0f, 2);
                g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.SetteiName[MyFormBase.AnimeDevSettei[1]], 178.0f, 155.0f, 2);
                g.SetColor(30, 30, 30);
                g.DrawString(MyFormBase.LF("11,,"), Language.TranslateText("制作決定", true), 120.0f, 205.0f, 2);
            }
            // Dialogue window with typewriter text. Page KaiwaPage uses lines KaiwaPage * 4 to
            // KaiwaPage * 4 + 3 of KaiwaLine, and KaiwaTime is the number of characters revealed
            // so far across those four lines. DebugCode is set to increasing values as the block
            // passes each stage.
            if (MyFormBase.ModeForm == 14) {
                MyFormBase.DebugCode = 905000;
                // KaiwaTime is clamped to the total length of the page's four lines. A counter
                // that ran past the end therefore stops at the full text, and the per-line split
                // below never reaches past the last line.
                if (MyFormBase.KaiwaTime > StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4] + MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 1] + MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 2] + MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 3])) {
                    MyFormBase.KaiwaTime = StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4] + MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 1] + MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 2] + MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 3]);
                }
                MyFormBase.DebugCode = 905010;
                MyFormBase.DrawWindow(g, 204, 132, 0, Language.TranslateText("会話ウィンドウ", true));
                MyFormBase.DrawBox(g, 25, 81, 214, 158);
                // KaiwaFaceG chooses the speaker image. A value of -1 or above is passed to
                // DrawHuman as a face; -2 draws a fixed figure (face 0, body 101). -3 takes a
                // 20x28 cell from imgIrai, a sheet 12 cells wide, so KaiwaBodyG 14 gives column 2,
                // row 1. Values below -3 draw no speaker.
                if (MyFormBase.KaiwaFaceG >= -1) {
                    this.DrawHuman(g, 182, 152, MyFormBase.KaiwaFaceG, MyFormBase.KaiwaBodyG, 6 + 16 * (MyFormBase.KeyAnimeT / 12 % 2));
                }
                else if (MyFormBase.KaiwaFaceG == -2) {
                    this.DrawHuman(g, 182, 152, 0, 101, 6 + 16 * (MyFormBase.KeyAnimeT / 12 % 2));
                }
                else if (MyFormBase.KaiwaFaceG == -3) {
                    g.DrawImage(MyFormBase.imgIrai, 185.0f, 155.0f, 20 * (MyFormBase.KaiwaBodyG % 12), 28 * (MyFormBase.KaiwaBodyG / 12), 20, 28);
                }
                MyFormBase.DebugCode = 905020;
                g.DrawImage(MyFormBase.imgMain, 170.0f, 155.0f, 115, 0, 7, 6);
                // Splits KaiwaTime over the four lines: lines already passed are shown whole, and
                // the line being typed gets the remainder. Example: lengths 10, 8, 12 and 5 with
                // KaiwaTime 20 fall in the third branch, giving 10, 8, 2 and 0. Lines not yet
                // reached stay 0 because a new int array starts zeroed.
                int[] lineLength = new int[4];
                if (MyFormBase.KaiwaTime <= StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4])) {
                    lineLength[0] = MyFormBase.KaiwaTime;
                }
                else if (MyFormBase.KaiwaTime <= StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4]) + StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 1])) {
                    lineLength[0] = StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4]);
                    lineLength[1] = MyFormBase.KaiwaTime - StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4]);
                }
                else if (MyFormBase.KaiwaTime <= StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4]) + StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 1]) + StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 2])) {
                    lineLength[0] = StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4]);
                    lineLength[1] = StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 1]);
                    lineLength[2] = MyFormBase.KaiwaTime - StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4]) - StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 1]);
                }
                else {
                    lineLength[0] = StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4]);
                    lineLength[1] = StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 1]);
                    lineLength[2] = StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 2]);
                    lineLength[3] = MyFormBase.KaiwaTime - StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4]) - StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 1]) - StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 2]);
                }
                MyFormBase.DebugCode = 905030;
                g.SetColor(30, 30, 30);
                // Each line is drawn with SubstringJ up to its revealed length, 16 pixels apart.
                // Lines start at x 36 for Jp and x 33 otherwise.
                for (int i = 0; i <= 3; ++i) {
                    g.DrawString(MyFormBase.LF("11,,"), StringEx.SubstringJ(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + i], 0, lineLength[i]), (float)(42 - (MyFormBase.Jp() ? 6 : 9)), (float)(102 + 16 * i - 12));
                }
                // The continue marker appears only once the whole page is revealed. Its height
                // alternates between 0 and 3 every 8 ticks, so it blinks.
                if (StringEx.Length(MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4] + MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 1] + MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 2] + MyFormBase.KaiwaLine[MyFormBase.KaiwaPage * 4 + 3]) <= MyFormBase.KaiwaTime) {
                    g.DrawImage(MyFormBase.imgMain, 197.0f, 149.0f, 60, 0, 6, 3 * (MyFormBase.KeyAnimeT / 8 % 2));
                }
                g.SetColor(60, 100, 200);
                g.DrawString(MyFormBase.KaiwaName, 104.0f, 166.0f, 2);
                MyFormBase.DebugCode = 905040;
                // This single-argument AddTouch takes no rectangle, unlike the calls above; the
                // same call backs the OK buttons of the message, level-up and training windows.
                GameView.AddTouch(2);
                MyFormBase.DebugCode = 905050;
            }
            // Message box. ModeCaption picks the text through independent ifs, so an unmatched
            // value draws an empty box with its buttons. Values below 150 are notices with a
            // single OK; 150 and above are questions with yes and no.
            if (MyFormBase.ModeForm == 15) {
                MyFormBase.DrawWindow(g, 200, 110, 0, Language.TranslateText("メッセージ", true));
                MyFormBase.DrawBox(g, 26, 90, 213, 148);
                g.SetColor(30, 30, 30);
                if (MyFormBase.ModeCaption == 1) {
                    g.DrawString(Language.TranslateText("このデータは既に", true), 120.0f, 105.0f, 2);
                    g.DrawString(Language.TranslateText("登録されています", true), 120.0f, 121.0f, 2);
                }
                if (MyFormBase.ModeCaption == 2) {
                    g.DrawString(Language.TranslateText("ランキングに登録を", true), 120.0f, 105.0f, 2);
                    g.DrawString(Language.TranslateText("先に行って下さい", true), 120.0f, 121.0f, 2);
                }
                if (MyFormBase.ModeCaption == 3) {
                    g.DrawString(Language.TranslateText("通信を許可し電波状況", true), 120.0f, 105.0f, 2);
                    g.DrawString(Language.TranslateText("を確認して下さい", true), 120.0f, 121.0f, 2);
                }
                if (MyFormBase.ModeCaption == 4) {
                    g.DrawString(Language.TranslateText("ロードできるデータ", true), 120.0f, 105.0f, 2);
                    g.DrawString(Language.TranslateText("がありません", true), 120.0f, 121.0f, 2);
                }
                if (MyFormBase.ModeCaption == 5) {
                    g.DrawString(Language.TranslateText("アニスタマガジン最新号が", true), 120.0f, 105.0f, 2);
                    g.DrawString(Language.TranslateText("発行されました", true), 120.0f, 121.0f, 2);
                }
                if (MyFormBase.ModeCaption == 6) {
                    g.DrawString(Language.TranslateText("ファンレターが届きました", true), 120.0f, 114.0f, 2);
                }
                if (MyFormBase.ModeCaption == 50) {
                    g.DrawString(Language.TranslateText("ゲームセーブ中", true), 120.0f, 113.0f, 2);
                }
                if (MyFormBase.ModeCaption == 51) {
                    g.DrawString(Language.TranslateText("ゲームセーブ完了", true), 120.0f, 113.0f, 2);
                }
                if (MyFormBase.ModeCaption == 52) {
                    g.DrawString(Language.TranslateText("資金が足りません", true), 120.0f, 113.0f, 2);
                }
                if (MyFormBase.ModeCaption == 58) {
                    g.DrawString(Language.TranslateText("0人は登録できません", true), 120.0f, 113.0f, 2);
                }
                if (MyFormBase.ModeCaption == 59) {
                    g.DrawString(Language.TranslateText("0万円は登録できません", true), 120.0f, 113.0f, 2);
                }
                if (MyFormBase.ModeCaption == 150) {
                    g.DrawString(Language.TranslateText("ゲームを終了します", true), 120.0f, 114.0f, 2);
                }
                if (MyFormBase.ModeCaption == 151) {
                    g.DrawString(Language.TranslateText("ゲームを終了して", true), 120.0f, 105.0f, 2);
                    g.DrawString(Language.TranslateText("カイロパークへ接続します", true), 120.0f, 123.0f, 2);
                }
                if (MyFormBase.ModeCaption == 153) {
                    // LT fills <0>, <1> and <2> from the tab-separated parts. From SlotTimeDay,
                    // the year is day / 48 + 1 and the month is day / 4 - day / 48 * 12 + 1. Day
                    // 100 gives year 3 and month 25 - 24 + 1 = 2.
                    g.DrawString(MyFormBase.LT("<0> <1>年 <2>月", MyFormBase.SlotName[MyFormBase.StatusY] + "\t" + (MyFormBase.SlotTimeDay[MyFormBase.StatusY] / 48 + 1) + "\t" + (MyFormBase.SlotTimeDay[MyFormBase.StatusY] / 4 - MyFormBase.SlotTimeDay[MyFormBase.StatusY] / 48 * 12 + 1)), 120.0f, 105.0f, 2);
                    g.DrawString(Language.TranslateText("に上書き保存します", true), 120.0f, 123.0f, 2);
                }
                if (MyFormBase.ModeCaption == 154) {
                    g.DrawString(Language.TranslateText("制作を中止します…", true), 120.0f, 114.0f, 2);
                }
                if (MyFormBase.ModeCaption == 155) {
                    g.DrawString(MyFormBase.LT("『<0>』を", MyFormBase.HeroName[MyFormBase.HeroIndex]), 120.0f, 105.0f, 2);
                    g.DrawString(Language.TranslateText("本当に引退させますか", true), 120.0f, 123.0f, 2);
                }
                if (MyFormBase.ModeCaption == 156) {
                    g.DrawString(Language.TranslateText("採用を終了します", true), 120.0f, 114.0f, 2);
                }
                if (MyFormBase.ModeCaption == 157) {
                    g.DrawString(MyFormBase.LT("<0>さんを", MyFormBase.ZyuminName[MyFormBase.ZyuminIndex]), 120.0f, 105.0f, 2);
                    g.DrawString(Language.TranslateText("解雇しますか？", true), 120.0f, 123.0f, 2);
                }
                if (MyFormBase.ModeCaption == 158) {
                    g.DrawString(MyFormBase.LT("<0>での放送権を", MyFormBase.TVName[MyFormBase.TVIndex]), 120.0f, 105.0f, 2);
                    g.DrawString(MyFormBase.LT("<0>で獲得します", MyFormBase.YEN(MyFormBase.TVKenriHiyou[MyFormBase.TVIndex], true)), 120.0f, 123.0f, 2);
                }
                if (MyFormBase.ModeCaption == 159) {
                    g.DrawString(MyFormBase.LT("<0>を", MyFormBase.SetubiName[MyFormBase.SetubiIndex]), 120.0f, 105.0f, 2);
                    g.DrawString(Language.TranslateText("本当に撤去しますか", true), 120.0f, 123.0f, 2);
                }
                if (MyFormBase.ModeCaption == 160) {
                    g.DrawString(Language.TranslateText("まだNGシーンが", true), 120.0f, 105.0f, 2);
                    g.DrawString(Language.TranslateText("ありますが放送します", true), 120.0f, 123.0f, 2);
                }
                if (MyFormBase.ModeCaption == 161) {
                    g.DrawString(Language.TranslateText("ゲームを終了します", true), 120.0f, 114.0f, 2);
                }
                // Notice captions get one OK box and the rectangle-free touch.
                if (MyFormBase.ModeCaption < 150) {
                    g.SetColor(156, 216, 255);
                    g.FillRect(101.0f, 155.0f, 38.0f, 14.0f);
                    g.SetColor(0, 0, 0);
                    g.DrawString(Language.TranslateText("了解", true), 120.0f, 156.0f, 2);
                    GameView.AddTouch(2);
                }
                else {
                    g.SetColor(156, 216, 255);
                    // The highlight follows YesNoX: 0 puts it at x 59 under yes, and 1 at x 131
                    // under no. The two touch codes differ by one: 851968 for yes and 851969 for
                    // no.
                    g.FillRect(59 + MyFormBase.YesNoX * 72, 154.0f, 50.0f, 16.0f);
                    GameView.AddTouch(g, 3, 65, 155, 38, 14, 851968);
                    GameView.AddTouch(g, 3, 137, 155, 38, 14, 851969);
                    g.SetColor(0, 0, 0);
                    // Jp draws both choices as one spaced string. Other languages place each word
                    // at its own x, 84 and 156, which match the centers of the two touch
                    // rectangles.
                    if (MyFormBase.Jp()) {
                        g.DrawString(Language.TranslateText(" はい 　　　いいえ", true), 120.0f, 156.0f, 2);
                    }
                    else {
                        g.DrawString(Language.TranslateText("はい", true), 84.0f, 156.0f, 2);
                        g.DrawString(Language.TranslateText("いいえ", true), 156.0f, 156.0f, 2);
                    }
                }
            }
            // Tenant window. Page 0 browses tenants that can be added; page 1 shows one already
            // placed, with its running cost and the staff at their desks.
            if (MyFormBase.ModeForm == 16) {
                if (MyFormBase.FormPageNow == 0) {
                    // SetubiIndex is set from the cursor before anything is drawn, so every lookup
                    // below uses the entry under the cursor.
                    MyFormBase.SetubiIndex = MyFormBase.List[MyFormBase.StatusX];
                    MyFormBase.DrawWindow(g, 214, 176, SubForm.TYPE_TEST2, MyFormBase.LT("テナント導入 <0>/<1>", (MyFormBase.StatusX + 1) + "\t" + MyFormBase.ListMax));
                    MyFormBase.DrawBox(g, 20, 66, 220, 198);
                    this.DrawEvent(g, 30, 75, MyFormBase.EventGraphic);
                    // Arrows appear only when ListMax - 1 > 1, that is with 3 or more entries;
                    // with exactly 2 entries there are no arrows.
                    if (MyFormBase.ListMax - 1 > 1) {
                        GameView.AddTouch(g, 1, 24 - MyFormBase.KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 3, 16);
                        GameView.AddTouch(g, 1, 214 + MyFormBase.KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 1, 18);
                    }
                    g.SetColor(30, 30, 30);
                    g.DrawString(MyFormBase.SetubiName[MyFormBase.SetubiIndex], 38.0f, 160.0f);
                    if (MyFormBase.Shikin < MyFormBase.SetubiHiyou[MyFormBase.SetubiIndex]) {
                        g.SetColor(255, 30, 30);
                    }
                    g.DrawString(MyFormBase.YEN("万", MyFormBase.SetubiHiyou[MyFormBase.SetubiIndex], true), 202.0f, 160.0f, 4);
                    g.SetColor(60, 100, 200);
                    g.DrawString(MyFormBase.SetubiMemo[MyFormBase.SetubiIndex], 120.0f, 178.0f, 2);
                    g.DrawString(Language.TranslateText("価格", true), 148.0f, 160.0f, 4);
                    int itemX = 74;
                    int itemY = 106;
                    g.SetClip(74.0f, 83.0f, 94.0f, 64.0f);
                    // Preview objects: each entry of the SetubiOb arrays whose SetubiObSetubiP
                    // matches the tenant's SetubiPoint is drawn at its own offset and sprite
                    // rectangle. The preview is clipped to a 94x64 area starting at (74, 83).
                    for (int i = 0; i < MyFormBase.SetubiObMax; ++i) {
                        if (MyFormBase.SetubiObSetubiP[i] == MyFormBase.SetubiPoint[MyFormBase.SetubiIndex]) {
                            g.DrawImage(MyFormBase.imgItem[MyFormBase.SetubiObGraph[i]], (float)(itemX + MyFormBase.SetubiObX[i]), (float)(itemY + MyFormBase.SetubiObY[i]), MyFormBase.SetubiObCX[i], MyFormBase.SetubiObCY[i], MyFormBase.SetubiObWX[i], MyFormBase.SetubiObWY[i]);
                        }
                    }
                    g.ClearClip();
                    g.SetColor(156, 216, 255);
                    g.FillRect(89.0f, 200.0f, 62.0f, 14.0f);
                    g.DrawImage(MyFormBase.imgMain, (float)(150 + MyFormBase.KeyAnimeT / 4 % 3 - 2), 202.0f, 66, 0, 16, 10);
                    g.SetColor(30, 30, 30);
                    g.DrawString(Language.TranslateText("導入する", true), 120.0f, 201.0f, 2);
                    GameView.AddTouch(g, 3, 89, 200, 62, 14, 131072);
                }
                else if (MyFormBase.FormPageNow == 1) {
                    MyFormBase.DrawWindow(g, 224, 176, SubForm.TYPE_TEST2, MyFormBase.LT("テナント <0>", MyFormBase.SetubiName[MyFormBase.SetubiIndex]));
                    MyFormBase.DrawBox(g, 15, 66, 225, 198);
                    g.DrawImage(MyFormBase.imgEvent[0], 25.0f, 75.0f, 0, 0, 190, 80);
                    g.SetColor(30, 30, 30);
                    // CallHiyou(2) is the cost shown here, red when Shikin is below it. The label
                    // says yearly fee when SetubiUse is 0 and per-use fee for any other value.
                    if (MyFormBase.Shikin < this.CallHiyou(2)) {
                        g.SetColor(255, 30, 30);
                    }
                    g.DrawString(MyFormBase.LF(",+15,"), MyFormBase.YEN("万", this.CallHiyou(2), true), 180.0f, 160.0f, 4);
                    g.SetColor(60, 100, 200);
                    g.DrawString(MyFormBase.SetubiMemo[MyFormBase.SetubiIndex], 120.0f, 178.0f, 2);
                    if (MyFormBase.SetubiUse[MyFormBase.SetubiIndex] == 0) {
                        g.DrawString(MyFormBase.LF(",-15,"), Language.TranslateText("年間利用料", true), 60.0f, 160.0f);
                    }
                    else {
                        g.DrawString(MyFormBase.LF(",-15,"), Language.TranslateText("一回利用料", true), 60.0f, 160.0f);
                    }
                    // Same object preview as page 0, shifted right to x 111 to leave room for the
                    // desk figures on the left.
                    int itemX = 117;
                    int itemY = 106;
                    g.SetClip(111.0f, 83.0f, 94.0f, 64.0f);
                    for (int i = 0; i < MyFormBase.SetubiObMax; ++i) {
                        if (MyFormBase.SetubiObSetubiP[i] == MyFormBase.SetubiPoint[MyFormBase.SetubiIndex]) {
                            g.DrawImage(MyFormBase.imgItem[MyFormBase.SetubiObGraph[i]], (float)(itemX + MyFormBase.SetubiObX[i]), (float)(itemY + MyFormBase.SetubiObY[i]), MyFormBase.SetubiObCX[i], MyFormBase.SetubiObCY[i], MyFormBase.SetubiObWX[i], MyFormBase.SetubiObWY[i]);
                        }
                    }
                    g.ClearClip();
                    // Desks with a negative DeskHuman are empty. Positions wrap after four desks:
                    // x = 26 + 20 * desk - desk / 4 * 70 and y = 114 + desk / 4 * 8, so desk 4
                    // lands at (36, 122). Adding desk * 3 to KeyAnimeT staggers the idle frames so
                    // the figures do not move in step.
                    for (int desk = 0; desk < MyFormBase.OfficeDeskMax; ++desk) {
                        if (MyFormBase.DeskHuman[desk] >= 0) {
                            int zyumin = MyFormBase.HumanZyumin[MyFormBase.DeskHuman[desk]];
                            this.DrawHuman(g, 26 + 20 * desk - desk / 4 * 70, 114 + desk / 4 * 8, MyFormBase.ZyuminFace[zyumin], MyFormBase.ZyuminBody[zyumin], 3 + 18 * ((MyFormBase.KeyAnimeT + desk * 3) / 8 % 2));
                        }
                    }
                    // While TenantKouziTime for TenantIndex is positive, the footer shows only the
                    // construction text and registers no touch.
                    if (MyFormBase.TenantKouziTime[MyFormBase.TenantIndex] > 0) {
                        g.SetColor(255, 30, 30);
                        g.DrawString(Language.TranslateText("建築工事中です", true), 120.0f, 201.0f, 2);
                    }
                    else if (MyFormBase.SetubiUse[MyFormBase.SetubiIndex] == 1) {
                        g.SetColor(156, 216, 255);
                        g.FillRect(78 + 84 * MyFormBase.StatusX - 30 - 1, 200.0f, 62.0f, 14.0f);
                        g.DrawImage(MyFormBase.imgMain, (float)(78 + 84 * MyFormBase.StatusX + MyFormBase.KeyAnimeT / 4 % 3 + 30 - 2), 202.0f, 66, 0, 16, 10);
                        g.SetColor(30, 30, 30);
                        g.DrawString(Language.TranslateText("撤去する", true), 78.0f, 201.0f, 2);
                        g.DrawString(Language.TranslateText("利用する", true), 162.0f, 201.0f, 2);
                        GameView.AddTouch(g, 3, 47, 200, 62, 14, 983040);
                        GameView.AddTouch(g, 3, 131, 200, 62, 14, 983041);
                    }
                    else {
                        g.SetColor(156, 216, 255);
                        g.FillRect(89.0f, 200.0f, 62.0f, 14.0f);
                        g.DrawImage(MyFormBase.imgMain, (float)(150 + MyFormBase.KeyAnimeT / 4 % 3 - 2), 202.0f, 66, 0, 16, 10);
                        g.SetColor(30, 30, 30);
                        g.DrawString(Language.TranslateText("撤去する", true), 120.0f, 201.0f, 2);
                        GameView.AddTouch(g, 3, 89, 200, 62, 14, 131072);
                    }
                }
            }
            // Level-up result window, driven by FormX and FormTime. FormX 0 plays a looping effect
            // with an in-progress caption. FormX 1 plays the result timeline: each of the four
            // parameters reveals its change in turn, and the figure hops three times.
            if (MyFormBase.ModeForm == 17) {
                MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("レベルアップ", true));
                MyFormBase.DrawBox(g, 17, 85, 224, 195);
                g.SetColor(30, 30, 30);
                g.DrawString(MyFormBase.LT("<0>さん", MyFormBase.ZyuminName[MyFormBase.ZyuminIndex]), 120.0f, 70.0f, 2);
                g.DrawImage(MyFormBase.imgButaiEdu[1], 28.0f, 94.0f, 0, 0, 72, 64);
                // In FormX 1, parameter i switches to its new value at FormTime 18 + 20 * i, so
                // the four rows update at 18, 38, 58 and 78. A gain is drawn with style 1 and a
                // loss with style 2.
                for (int i = 0; i < 4; ++i) {
                    int paraValue = this.ZyuminParaNow_(MyFormBase.ZyuminIndex, i);
                    int colorType = 0;
                    if (MyFormBase.FormX == 1 && MyFormBase.FormTime >= 18 + 20 * i) {
                        if (MyFormBase.EventParaUp[i] > 0) {
                            colorType = 1;
                        }
                        else if (MyFormBase.EventParaUp[i] < 0) {
                            colorType = 2;
                        }
                        else {
                            colorType = 0;
                        }
                        paraValue = this.ZyuminParaNow_(MyFormBase.ZyuminIndex, i) + MyFormBase.EventParaUp[i];
                    }
                    g.DrawImage(MyFormBase.imgDataIcon, 108.0f, (float)(108 + 18 * i - 14), 17 * i, 34, 17, 17);
                    g.SetColor(204, 221, 247);
                    g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT(this.dataName[i]), 128.0f, (float)(108 + 18 * i - 10 - 2 + 1), 1);
                    g.SetColor(44, 116, 221);
                    g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT(this.dataName[i]), 127.0f, (float)(108 + 18 * i - 10 - 2), 1);
                    // Bounce offsets for the 8 frames after the update are 1, 2, 3, 3, 2, 2, 1, 1
                    // pixels upward. They apply only to parameters whose change is nonzero.
                    int jump = 0;
                    if (MyFormBase.FormX == 1 && MyFormBase.EventParaUp[i] != 0) {
                        if (MyFormBase.FormTime == 18 + 20 * i) {
                            jump = 1;
                        }
                        if (MyFormBase.FormTime == 18 + 20 * i + 1) {
                            jump = 2;
                        }
                        if (MyFormBase.FormTime == 18 + 20 * i + 2) {
                            jump = 3;
                        }
                        if (MyFormBase.FormTime == 18 + 20 * i + 3) {
                            jump = 3;
                        }
                        if (MyFormBase.FormTime == 18 + 20 * i + 4 || MyFormBase.FormTime == 18 + 20 * i + 5) {
                            jump = 2;
                        }
                        if (MyFormBase.FormTime == 18 + 20 * i + 6 || MyFormBase.FormTime == 18 + 20 * i + 7) {
                            jump = 1;
                        }
                    }
                    MyFormBase.DrawYen(g, 190, 108 + 18 * i - 10 - jump, paraValue, 0, 1, colorType);
                }
                // Equality checks on FormTime like this one make each sound fire on a single
                // frame.
                if (MyFormBase.FormX == 0 && MyFormBase.FormTime == 1) {
                    SoundPlay(1, 4);
                }
                // Each change number slides down from 15 pixels above its row, with slide =
                // (FormTime - 10 - 20 * i) * 2 capped at 15. Before 10 + 20 * i the number lies
                // entirely above the 15-pixel clip band, so it stays hidden. Row 1 starts sliding
                // at FormTime 30 and settles at 38, the same frame its value updates. Only gains
                // and zero changes are drawn here, not losses.
                if (MyFormBase.FormX == 1 && MyFormBase.FormTime >= 10) {
                    for (int i = 0; i < 4; ++i) {
                        g.SetClip(0.0f, 108 + 18 * i - 10 + 15 - 15, 240.0f, 15.0f);
                        int slide = 0;
                        slide = (MyFormBase.FormTime - 10 - 20 * i) * 2;
                        if (slide > 15) {
                            slide = 15;
                        }
                        if (MyFormBase.EventParaUp[i] > 0) {
                            if (MyFormBase.FormX == 1 && MyFormBase.FormTime - 10 - 20 * i == 0) {
                                SoundPlay(1, 6);
                            }
                            MyFormBase.DrawYen(g, 196, 108 + 18 * i - 10 - 15 + slide, MyFormBase.EventParaUp[i], 2, 0, 1);
                        }
                        else if (MyFormBase.EventParaUp[i] == 0) {
                            MyFormBase.DrawYen(g, 196, 108 + 18 * i - 10 - 15 + slide, MyFormBase.EventParaUp[i], 2, 0, 0);
                        }
                    }
                    g.ClearClip();
                }
                // Icons listed in GaichuUpMode are drawn at x 53, each with its own GaichuUpY
                // offset, clipped to the band y 95 to 157. Modes 1 and 2 draw the same way, and 0
                // draws nothing.
                int iconX = 50;
                int iconY = 120;
                g.SetClip(0.0f, 95.0f, 240.0f, 62.0f);
                for (int i = 0; i < MyFormBase.GaichuUpMode.Length; ++i) {
                    if (MyFormBase.GaichuUpMode[i] != 0) {
                        if (MyFormBase.GaichuUpMode[i] == 1) {
                            iconX = 53;
                            g.DrawImage(MyFormBase.imgDataIcon2, (float)iconX, (float)(iconY + MyFormBase.GaichuUpY[i]), 21 * MyFormBase.GaichuUpIndex[i], 0, 21, 17);
                        }
                        else if (MyFormBase.GaichuUpMode[i] == 2) {
                            iconX = 53;
                            g.DrawImage(MyFormBase.imgDataIcon2, (float)iconX, (float)(iconY + MyFormBase.GaichuUpY[i]), 21 * MyFormBase.GaichuUpIndex[i], 0, 21, 17);
                        }
                    }
                }
                g.ClearClip();
                // The hop table has 25 heights that rise to 16 and fall back, ending with 5 frames
                // at 0. With frame = (FormTime - 12) % 25, the figure hops three times between
                // FormTime 12 and 86, starting at 12, 37 and 62, and each firework burst starts
                // with its hop. The clamp only touches frame 24, which is already 0. Pose 61 is
                // used while airborne.
                if (MyFormBase.FormX == 1 && MyFormBase.FormTime >= 12 && MyFormBase.FormTime < 87) {
                    int pose = 3;
                    int hop = 0;
                    int[] hopTable = { 0, 3, 5, 8, 10, 12, 13, 14, 15, 16, 16, 16, 15, 14, 13, 12, 10, 8, 5, 3, 0, 0, 0, 0, 0 };
                    int frame = (MyFormBase.FormTime - 12) % hopTable.Length;
                    if (frame >= hopTable.Length - 1) {
                        frame = hopTable.Length - 1;
                    }
                    hop = hopTable[frame];
                    if (hop > 0) {
                        pose = 61;
                    }
                    g.DrawImage(MyFormBase.imgMain, 58.0f, 152.0f, 91, 0, 13, 2);
                    this.DrawHuman(g, 56, 124 - hop, MyFormBase.ZyuminFace[MyFormBase.ZyuminIndex], MyFormBase.ZyuminBody[MyFormBase.ZyuminIndex], pose);
                    if (MyFormBase.FormTime >= 12 && MyFormBase.FormTime < 26) {
                        this.DrawHanabi(g, 64, 122, MyFormBase.FormTime - 12, 2);
                    }
                    if (MyFormBase.FormTime >= 37 && MyFormBase.FormTime < 51) {
                        this.DrawHanabi(g, 64, 122, MyFormBase.FormTime - 37, 2);
                    }
                    if (MyFormBase.FormTime >= 62 && MyFormBase.FormTime < 76) {
                        this.DrawHanabi(g, 64, 122, MyFormBase.FormTime - 62, 2);
                    }
                }
                else {
                    this.DrawHuman(g, 56, 124, MyFormBase.ZyuminFace[MyFormBase.ZyuminIndex], MyFormBase.ZyuminBody[MyFormBase.ZyuminIndex], 3 + MyFormBase.KeyAnimeT / 10 % 2 * 18);
                }
                if (MyFormBase.FormX == 1) {
                    // The bubble slot first shows an icon growing 3 pixels a frame up to 12, full
                    // from FormTime 4. From FormTime 107 the speech bubble 50 replaces it.
                    if (MyFormBase.FormTime >= 107) {
                        MyFormBase.DrawFuki2(g, 64, 104, 50);
                    }
                    else {
                        int height = MyFormBase.FormTime * 3;
                        if (height > 12) {
                            height = 12;
                        }
                        g.DrawImage(MyFormBase.imgDataIcon, 40.0f, (float)(116 - height), 0, 0, 49, height);
                    }
                }
                if (MyFormBase.FormX == 0 && MyFormBase.FormTime >= 15) {
                    g.DrawImage(MyFormBase.imgEffect[6], 49.0f, 118.0f, 30 * ((MyFormBase.FormTime - 15) / 4 % 4), 0, 30, 37);
                }
                // Resetting KeyAnimeT at FormTime 87 restarts the idle animations from frame 0
                // once the hop sequence has ended.
                if (MyFormBase.FormTime == 87) {
                    MyFormBase.KeyAnimeT = 0;
                }
                // Bottom caption. During FormX 0 the in-progress text slides in while
                // GaichuEndTime is 0. During FormX 1 the level reached is shown until FormTime 87;
                // after that, a salary-rise message appears if any parameter changed and their sum
                // is positive.
                if (MyFormBase.FormX == 0 && MyFormBase.GaichuEndTime == 0) {
                    g.SetClip(0.0f, 172.0f, 240.0f, 15.0f);
                    int slide = MyFormBase.FormTime * 3;
                    if (slide > 15) {
                        slide = 15;
                    }
                    g.SetColor(30, 30, 255);
                    g.DrawString(Language.TranslateText("新技術を習得中", true), 120.0f, (float)(169 + slide - 12), 2);
                    g.ClearClip();
                }
                else if (MyFormBase.FormX == 1 && MyFormBase.FormTime < 87) {
                    if (MyFormBase.FormX == 1 && MyFormBase.FormTime == 1) {
                        SoundPlay(1, 1);
                    }
                    // A level of 5 or more counts as mastered and shows the blue mastered text
                    // instead of the new level.
                    if (MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminIndex][MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex]] >= 5) {
                        g.SetColor(30, 30, 255);
                        g.DrawString(MyFormBase.LT("<0>を極めました!!", MyFormBase.SkillName[MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex]]), 120.0f, 172.0f, 2);
                    }
                    else {
                        g.SetColor(30, 30, 30);
                        g.DrawString(MyFormBase.LT("<0> Lv.<1>になりました!!", MyFormBase.SkillName[MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex]] + "\t" + MyFormBase.ZyuminSkillLevel[MyFormBase.ZyuminIndex][MyFormBase.ZyuminSkillIndex[MyFormBase.ZyuminIndex]]), 120.0f, 172.0f, 2);
                    }
                }
                else if (MyFormBase.FormX == 1 && MyFormBase.FormTime >= 87 && (MyFormBase.EventParaUp[0] != 0 || MyFormBase.EventParaUp[1] != 0 || MyFormBase.EventParaUp[2] != 0 || MyFormBase.EventParaUp[3] != 0) && MyFormBase.EventParaUp[0] + MyFormBase.EventParaUp[1] + MyFormBase.EventParaUp[2] + MyFormBase.EventParaUp[3] > 0) {
                    g.SetClip(0.0f, 172.0f, 240.0f, 15.0f);
                    // The slide is (FormTime - 87) * 3 - 3: -3 at 87, 0 at 88 and capped at 15
                    // from 93. The rise message therefore starts one frame later than the training
                    // window's result caption.
                    int slide = (MyFormBase.FormTime - 87) * 3 - 3;
                    if (slide > 15) {
                        slide = 15;
                    }
                    g.SetColor(30, 30, 30);
                    g.DrawString(MyFormBase.LT("年俸が<0>%アップしました!!", (long)MyFormBase.LevelKyuyoUp), 120.0f, (float)(169 + slide - 12), 2);
                    g.ClearClip();
                }
                // The OK button appears only once FormUnload is 1. This block reads the flag but
                // does not set it, unlike the training window below.
                if (MyFormBase.FormUnload == 1) {
                    g.SetColor(156, 216, 255);
                    g.FillRect(89.0f, 197.0f, 62.0f, 14.0f);
                    g.DrawImage(MyFormBase.imgMain, (float)(120 + MyFormBase.KeyAnimeT / 4 % 3 + 30 - 2), 199.0f, 66, 0, 16, 10);
                    g.SetColor(30, 30, 30);
                    g.DrawString(Language.TranslateText("了解", true), 120.0f, 198.0f, 2);
                    GameView.AddTouch(2);
                }
            }
            // Training menu: six courses per page, with FormX as the page and StatusY as the
            // cursor row. Entry i of page FormX is List[FormX * 6 + i]. The right panel previews
            // how the course under the cursor raises each parameter.
            if (MyFormBase.ModeForm == 18) {
                // The page count is (ListMax - 1) / 6 + 1 with C# truncation toward zero: 13
                // courses give 3 pages, 6 give 1, and 0 gives (-1) / 6 = 0, so still 1 page.
                // Arrows are registered only when there is more than one page.
                MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, MyFormBase.LT("どの教育をしますか <0>/<1>", (MyFormBase.FormX + 1) + "\t" + ((MyFormBase.ListMax - 1) / 6 + 1)));
                if ((MyFormBase.ListMax - 1) / 6 + 1 > 1) {
                    GameView.AddTouch(g, 1, 24 - MyFormBase.KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 3, 16);
                    GameView.AddTouch(g, 1, 214 + MyFormBase.KeyAnimeT / 4 % 3, 54, apdat_.resCom_.seb[0], 1, 18);
                }
                MyFormBase.DrawBox(g, 17, 85, 148, 195);
                MyFormBase.DrawBox(g, 154, 85, 224, 195);
                g.SetColor(30, 30, 30);
                g.DrawString(MyFormBase.LT("<0>さん", MyFormBase.ZyuminName[MyFormBase.ZyuminIndex]), 120.0f, 70.0f, 2);
                g.SetColor(156, 216, 255);
                g.FillRect(24.0f, 106 + 16 * MyFormBase.StatusY - 13, 115.0f, 14.0f);
                g.DrawImage(MyFormBase.imgMain, (float)(139 - MyFormBase.KeyAnimeT / 5 % 3), (float)(106 + 16 * MyFormBase.StatusY - 13 + 2), 66, 0, 16, 10);
                for (int i = 0; i < 6; ++i) {
                    if (MyFormBase.FormX * 6 + i < MyFormBase.ListMax) {
                        // Same touch-code scheme as the staff list: 131072 | (scrollValue_ + i).
                        GameView.AddTouch(g, 11, 24, 106 + 16 * i - 13 - 1, 115, 16, 131072 | this.scrollValue_ + i, TouchOption.Create(16).Margin(20, 20, 0, 0));
                        g.SetColor(30, 30, 30);
                        g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.EduName[MyFormBase.List[MyFormBase.FormX * 6 + i]], 26.0f, (float)(106 + 16 * i - 12));
                        // A course fee above Shikin is drawn red; being exactly equal counts as
                        // affordable.
                        if (MyFormBase.EduHiyou[MyFormBase.List[MyFormBase.FormX * 6 + i]] > MyFormBase.Shikin) {
                            g.SetColor(255, 30, 30);
                        }
                        g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.YEN("万", MyFormBase.EduHiyou[MyFormBase.List[MyFormBase.FormX * 6 + i]], true), 138.0f, (float)(106 + 16 * i - 12), 4);
                    }
                }
                for (int i = 0; i < 4; ++i) {
                    g.DrawImage(MyFormBase.imgDataIcon, 162.0f, (float)(106 + 17 * i - 14), 17 * i, 34, 17, 17);
                    MyFormBase.DrawYen(g, 204, 106 + 17 * i - 10, this.ZyuminParaNow_(MyFormBase.ZyuminIndex, i), 0, 1);
                    // For the course under the cursor, each parameter with a positive EduParaPlus
                    // gets an arrow. Gains of 1 to 2 use sprite x 0, 3 to 4 use x 9, 5 to 6 use x
                    // 18, and 7 or more alternates between 9 and 18 every 5 ticks. A cursor row
                    // past the end of the list shows no arrows.
                    if (MyFormBase.FormX * 6 + MyFormBase.StatusY < MyFormBase.ListMax && MyFormBase.EduParaPlus[MyFormBase.List[MyFormBase.FormX * 6 + MyFormBase.StatusY]][i] > 0) {
                        if (MyFormBase.EduParaPlus[MyFormBase.List[MyFormBase.FormX * 6 + MyFormBase.StatusY]][i] <= 2) {
                            g.DrawImage(MyFormBase.imgDataIcon, 207.0f, (float)(106 + 17 * i - 12), 0, 124, 9, 12);
                        }
                        else if (MyFormBase.EduParaPlus[MyFormBase.List[MyFormBase.FormX * 6 + MyFormBase.StatusY]][i] <= 4) {
                            g.DrawImage(MyFormBase.imgDataIcon, 207.0f, (float)(106 + 17 * i - 12), 9, 124, 9, 12);
                        }
                        else if (MyFormBase.EduParaPlus[MyFormBase.List[MyFormBase.FormX * 6 + MyFormBase.StatusY]][i] <= 6) {
                            g.DrawImage(MyFormBase.imgDataIcon, 207.0f, (float)(106 + 17 * i - 12), 18, 124, 9, 12);
                        }
                        else {
                            g.DrawImage(MyFormBase.imgDataIcon, 207.0f, (float)(106 + 17 * i - 12), 9 * (1 + MyFormBase.KeyAnimeT / 5 % 2), 124, 9, 12);
                        }
                    }
                }
                this.DrawHuman(g, 180, 184, MyFormBase.ZyuminFace[MyFormBase.ZyuminIndex], MyFormBase.ZyuminBody[MyFormBase.ZyuminIndex], 6 + 16 * (MyFormBase.KeyAnimeT / 10 % 2));
                g.SetColor(60, 100, 200);
                g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT("体力"), 28.0f, 198.0f, 1);
                int gaugeFrame = MyFormBase.ZyuminTairyokuNow[MyFormBase.ZyuminIndex] * 11 / this.ZyuminTairyokuMax_(MyFormBase.ZyuminIndex);
                g.DrawImage(MyFormBase.imgInterface[14], 58.0f, 200.0f, 0, 11 * gaugeFrame, 17, 10);
                // The figure's bubble depends on current stamina: below 8 after dividing by 10
                // gives bubble 14, otherwise 31.
                if (MyFormBase.ZyuminTairyokuNow[MyFormBase.ZyuminIndex] / 10 < 8) {
                    MyFormBase.DrawFuki2(g, 188, 166, 14);
                }
                else {
                    MyFormBase.DrawFuki2(g, 188, 166, 31);
                }
                // Current stamina is drawn in style 2 when it is below the selected course's
                // EduTairyoku, compared after dividing by 10. The course's stamina cost is then
                // shown beside it as a negative number.
                if (MyFormBase.FormX * 6 + MyFormBase.StatusY < MyFormBase.ListMax && MyFormBase.ZyuminTairyokuNow[MyFormBase.ZyuminIndex] / 10 < MyFormBase.EduTairyoku[MyFormBase.List[MyFormBase.FormX * 6 + MyFormBase.StatusY]]) {
                    MyFormBase.DrawYen(g, 106, 200, MyFormBase.ZyuminTairyokuNow[MyFormBase.ZyuminIndex] / 10, 0, 1, 2);
                }
                else {
                    MyFormBase.DrawYen(g, 106, 200, MyFormBase.ZyuminTairyokuNow[MyFormBase.ZyuminIndex] / 10, 0, 1, 0);
                }
                if (MyFormBase.FormX * 6 + MyFormBase.StatusY < MyFormBase.ListMax) {
                    MyFormBase.DrawYen(g, 120, 200, -MyFormBase.EduTairyoku[MyFormBase.List[MyFormBase.FormX * 6 + MyFormBase.StatusY]], 2, 0, 2);
                }
            }
            // Training progress window driven by FormTime. Timeline: sound at 1, effect loop up to
            // 47, progress bar up to 57, course caption from 1 to 45, change numbers from 60, new
            // values with a bounce from 69 to 76, result caption from 87, OK button from 107.
            // EduKekka selects the outcome: 0 normal, 1 the boosted result, 2 a new content
            // discovery.
            if (MyFormBase.ModeForm == 19) {
                MyFormBase.DrawWindow(g, 220, 170, SubForm.TYPE_TEST2, Language.TranslateText("教育中", true));
                MyFormBase.DrawBox(g, 17, 85, 224, 195);
                g.SetColor(30, 30, 30);
                g.DrawString(MyFormBase.LT("<0>さん", MyFormBase.ZyuminName[MyFormBase.ZyuminIndex]), 120.0f, 70.0f, 2);
                g.DrawImage(MyFormBase.imgButaiEdu[MyFormBase.EduGraph[MyFormBase.EduIndex]], 28.0f, 94.0f, 0, 0, 72, 64);
                for (int i = 0; i < 4; ++i) {
                    g.SetColor(30, 30, 30);
                    int paraValue = this.ZyuminParaNow_(MyFormBase.ZyuminIndex, i);
                    int colorType = 0;
                    // From FormTime 69 all four rows show their value after the change at once,
                    // unlike the level-up window's staggered reveal.
                    if (MyFormBase.FormTime >= 69) {
                        if (MyFormBase.EventParaUp[i] > 0) {
                            colorType = 1;
                        }
                        else if (MyFormBase.EventParaUp[i] < 0) {
                            colorType = 2;
                        }
                        else {
                            colorType = 0;
                        }
                        paraValue = this.ZyuminParaNow_(MyFormBase.ZyuminIndex, i) + MyFormBase.EventParaUp[i];
                    }
                    g.DrawImage(MyFormBase.imgDataIcon, 108.0f, (float)(108 + 18 * i - 14), 17 * i, 34, 17, 17);
                    g.SetColor(204, 221, 247);
                    g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT(this.dataName[i]), 128.0f, (float)(108 + 18 * i - 10 - 2 + 1), 1);
                    g.SetColor(44, 116, 221);
                    g.DrawString(MyFormBase.LF("10,,+1"), MyFormBase.LT(this.dataName[i]), 127.0f, (float)(108 + 18 * i - 10 - 2), 1);
                    // Same 8-frame bounce as the level-up window, here fixed to FormTime 69 to 76.
                    int jump = 0;
                    if (MyFormBase.EventParaUp[i] != 0) {
                        if (MyFormBase.FormTime == 69) {
                            jump = 1;
                        }
                        if (MyFormBase.FormTime == 70) {
                            jump = 2;
                        }
                        if (MyFormBase.FormTime == 71) {
                            jump = 3;
                        }
                        if (MyFormBase.FormTime == 72) {
                            jump = 3;
                        }
                        if (MyFormBase.FormTime == 73 || MyFormBase.FormTime == 74) {
                            jump = 2;
                        }
                        if (MyFormBase.FormTime == 75 || MyFormBase.FormTime == 76) {
                            jump = 1;
                        }
                    }
                    MyFormBase.DrawYen(g, 190, 108 + 18 * i - 10 - jump, paraValue, 0, 1, colorType);
                }
                if (MyFormBase.FormTime == 1) {
                    SoundPlay(1, 8);
                }
                if (MyFormBase.FormTime == 60 && (MyFormBase.EventParaUp[0] != 0 || MyFormBase.EventParaUp[1] != 0 || MyFormBase.EventParaUp[2] != 0 || MyFormBase.EventParaUp[3] != 0)) {
                    SoundPlay(1, 1);
                }
                // From FormTime 60, gains slide down from 15 pixels above their row at 2 pixels a
                // frame and settle by 68. Losses are drawn at their final place with no slide, in
                // style 2.
                if (MyFormBase.FormTime >= 60) {
                    for (int i = 0; i < 4; ++i) {
                        g.SetClip(0.0f, 108 + 18 * i - 10 + 15 - 15, 240.0f, 15.0f);
                        int slide = 0;
                        slide = (MyFormBase.FormTime - 60) * 2;
                        if (slide > 15) {
                            slide = 15;
                        }
                        if (MyFormBase.EventParaUp[i] > 0) {
                            MyFormBase.DrawYen(g, 196, 108 + 18 * i - 10 - 15 + slide, MyFormBase.EventParaUp[i], 2, 0, 1);
                        }
                        else if (MyFormBase.EventParaUp[i] < 0) {
                            MyFormBase.DrawYen(g, 196, 108 + 18 * i - 10, MyFormBase.EventParaUp[i], 2, 0, 2);
                        }
                    }
                    g.ClearClip();
                }
                // noChange marks the case where nothing changed and no discovery happened; it
                // suppresses the result bubble and result captions further down. It has to be set
                // before those checks run.
                int noChange = 0;
                if (MyFormBase.FormTime >= 80 && MyFormBase.EduKekka != 2 && MyFormBase.EventParaUp[0] == 0 && MyFormBase.EventParaUp[1] == 0 && MyFormBase.EventParaUp[2] == 0 && MyFormBase.EventParaUp[3] == 0) {
                    g.DrawString(Language.TranslateText("特に変化がありませんでした…", true), 120.0f, 172.0f, 2);
                    noChange = 1;
                }
                // The bar fills FormTime * 72 / EduTimeMax pixels, capped at 72: EduTimeMax 40 at
                // FormTime 20 gives 36. EduTimeMax must be nonzero.
                if (MyFormBase.FormTime <= 57) {
                    g.DrawImage(MyFormBase.imgBar, 28.0f, 158.0f, 0, 10, 72, 8);
                    int barWidth = MyFormBase.FormTime * 72 / MyFormBase.EduTimeMax;
                    if (barWidth > 72) {
                        barWidth = 72;
                    }
                    g.DrawImage(MyFormBase.imgBar, 28.0f, 158.0f, 0, 18, barWidth, 8);
                    g.DrawImage(MyFormBase.imgBar, 99.0f, 158.0f, 0, 10, 1, 8);
                }
                if (MyFormBase.FormTime > 0 && MyFormBase.FormTime <= 45) {
                    g.SetColor(60, 100, 200);
                    g.DrawString(MyFormBase.LT("教育中 <0>", MyFormBase.EduName[MyFormBase.EduIndex]), 120.0f, 174.0f, 2);
                }
                if (MyFormBase.FormTime >= 55 && MyFormBase.FormTime < 88 && MyFormBase.EduKekka == 1) {
                    g.SetColor(30, 30, 255);
                    g.DrawString(Language.TranslateText("ｽｰﾊﾟｰｱｯﾌﾟ能力ｱｯﾌﾟ!!", true), 120.0f, 172.0f, 2);
                }
                // Each outcome gets at most one hop. EduKekka 1 hops from FormTime 60 to 84,
                // EduKekka 2 from 93 to 117, and EduKekka 0 never hops. Each window is 25 frames,
                // the table length, so the modulo never wraps here. The fireworks at 60 to 73 can
                // only show in the EduKekka 1 window.
                if ((MyFormBase.FormTime >= 60 && MyFormBase.FormTime < 85 && MyFormBase.EduKekka == 1) || (MyFormBase.FormTime >= 93 && MyFormBase.FormTime < 118 && MyFormBase.EduKekka == 2)) {
                    int pose = 3;
                    int hop = 0;
                    int[] hopTable = { 0, 3, 5, 8, 10, 12, 13, 14, 15, 16, 16, 16, 15, 14, 13, 12, 10, 8, 5, 3, 0, 0, 0, 0, 0 };
                    int frame = (MyFormBase.FormTime - 60) % hopTable.Length;
                    if (MyFormBase.EduKekka == 2) {
                        frame = (MyFormBase.FormTime - 93) % hopTable.Length;
                    }
                    if (frame >= hopTable.Length - 1) {
                        frame = hopTable.Length - 1;
                    }
                    hop = hopTable[frame];
                    if (hop > 0) {
                        pose = 61;
                    }
                    g.DrawImage(MyFormBase.imgMain, 58.0f, 152.0f, 91, 0, 13, 2);
                    this.DrawHuman(g, 56, 124 - hop, MyFormBase.ZyuminFace[MyFormBase.ZyuminIndex], MyFormBase.ZyuminBody[MyFormBase.ZyuminIndex], pose);
                    if (MyFormBase.FormTime >= 60 && MyFormBase.FormTime < 74) {
                        this.DrawHanabi(g, 64, 122, MyFormBase.FormTime - 60, 2);
                    }
                }
                else {
                    this.DrawHuman(g, 56, 124, MyFormBase.ZyuminFace[MyFormBase.ZyuminIndex], MyFormBase.ZyuminBody[MyFormBase.ZyuminIndex], 3 + MyFormBase.KeyAnimeT / 10 % 2 * 18);
                }
                // The effect loop steps through 4 frames, each 30 pixels wide, advancing every 4
                // ticks of FormTime.
                if (MyFormBase.FormTime >= 0 && MyFormBase.FormTime < 48) {
                    g.DrawImage(MyFormBase.imgEffect[6], 49.0f, 118.0f, 30 * (MyFormBase.FormTime / 4 % 4), 0, 30, 37);
                }
                // Result bubble from FormTime 107. Outcome 0 uses 7 unless nothing changed.
                // Outcome 1 uses 52 when ZyuminIndex % 5 == 0 and 51 otherwise. Outcome 2 waits
                // until 112 and uses 50.
                if (MyFormBase.FormTime >= 107) {
                    if (MyFormBase.EduKekka == 0) {
                        if (noChange == 0) {
                            MyFormBase.DrawFuki2(g, 64, 104, 7);
                        }
                    }
                    else if (MyFormBase.EduKekka == 1) {
                        if (MyFormBase.ZyuminIndex % 5 == 0) {
                            MyFormBase.DrawFuki2(g, 64, 104, 52);
                        }
                        else {
                            MyFormBase.DrawFuki2(g, 64, 104, 51);
                        }
                    }
                    else if (MyFormBase.EduKekka == 2 && MyFormBase.FormTime >= 112) {
                        MyFormBase.DrawFuki2(g, 64, 104, 50);
                    }
                }
                if (MyFormBase.FormTime == 87) {
                    MyFormBase.KeyAnimeT = 0;
                }
                if (MyFormBase.FormTime >= 87) {
                    g.SetClip(0.0f, 170.0f, 240.0f, 16.0f);
                    // The result caption slides in 3 pixels a frame from FormTime 87 and reaches
                    // its final place at 92.
                    int slide = (MyFormBase.FormTime - 87) * 3;
                    if (slide > 15) {
                        slide = 15;
                    }
                    if (MyFormBase.EduKekka == 0) {
                        if (noChange == 0) {
                            g.SetColor(30, 30, 30);
                            g.DrawString(Language.TranslateText("能力がアップしました!!", true), 120.0f, (float)(169 + slide - 12), 2);
                        }
                    }
                    else if (MyFormBase.EduKekka == 1) {
                        if (noChange == 0) {
                            if (MyFormBase.FormTime == 88) {
                                SoundPlay(1, 6);
                            }
                            g.SetColor(30, 30, 255);
                            g.DrawString(Language.TranslateText("能力がｽｰﾊﾟｰｱｯﾌﾟしました!!", true), 120.0f, (float)(169 + slide - 12), 2);
                        }
                    }
                    else if (MyFormBase.EduKekka == 2) {
                        // The discovery icon is placed from the measured text width at x = 120 -
                        // width / 2 - 10. The text is drawn at x 132 instead of 120, which leaves
                        // room for the icon on its left.
                        if (MyFormBase.FormTime == 88) {
                            SoundPlay(1, 4);
                        }
                        g.SetColor(30, 30, 255);
                        string text = MyFormBase.LT("内容『<0>』を新発見!!", MyFormBase.SetteiName[MyFormBase.SetteiIndex]);
                        g.DrawImage(MyFormBase.imgDataIcon, (float)(120 - font.StringWidth(text) / 2 - 22 + 12), (float)(155 + slide), 160, 0, 16, 16);
                        g.DrawString(text, 132.0f, (float)(169 + slide - 12), 2);
                    }
                    g.ClearClip();
                }
                // Setting FormUnload at FormTime 107 or later is what makes the OK button and its
                // touch appear in the same frame.
                if (MyFormBase.FormTime >= 107) {
                    MyFormBase.FormUnload = 1;
                }
                if (MyFormBase.FormUnload == 1) {
                    g.SetColor(156, 216, 255);
                    g.FillRect(89.0f, 197.0f, 62.0f, 14.0f);
                    g.DrawImage(MyFormBase.imgMain, (float)(120 + MyFormBase.KeyAnimeT / 4 % 3 + 30 - 2), 199.0f, 66, 0, 16, 10);
                    g.SetColor(30, 30, 30);
                    g.DrawString(Language.TranslateText("了解", true), 120.0f, 198.0f, 2);
                    GameView.AddTouch(2);
                }
            }
        }
    }
}
