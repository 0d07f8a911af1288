/*
 * Turns one frame of key input into state changes for the menu screens chosen by ModeForm. Cursor
 * fields (StatusX, StatusY, FormX, FormY, FormPageNow) move with wrap. Confirm and back keys spend
 * money through Calcu, edit studio data such as fans, characters, staff and debug switches, and
 * queue dialogue with AddKaiwa. A screen that opens a sub-screen usually calls SaveForm first, so
 * the back key there can restore its cursor with LoadForm. A money shortage or a yes/no question
 * hands over to screen 15 with a ModeCaption, after ModeFormBack has recorded the screen to return
 * to. Most celebrations pass EventGraphic to GameForm.EventGChange and end on screen 29.
 */
namespace form
{
	using violet;
	using bririlin.unity.ui;
	public partial class SubForm : MyFormBase
	{
            /// <summary>
            /// Per-frame key handler for menu screens 40 to 99, dispatched on ModeForm; every
            /// branch that handles its screen returns true so later screens are not checked in the
            /// same frame. Screens 59 and 62 only return true when FormUnload is 1 (59 also needs
            /// no earlier key to have changed ModeForm), and 100 never returns, so those fall
            /// through to the final return.
            /// </summary>
            public bool UpdateCharactersAndRecords()
            {
                // Screen 40: browse-only grid with six rows per column. StatusY wraps over 0..5
                // and FormX over the column count (ListMax - 1) / 6, so 13 entries give columns
                // 0..2.
                if (ModeForm == 40)
                {
                    // Up and down wrap the row inside one column without changing FormX.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        // Stepping up from row 0 takes the cursor to row 5 below. FormX is never
                        // touched by the vertical keys, so a wrap always stays inside the current
                        // column and never moves to the previous one.
                        StatusY--;
                        if (StatusY < 0)
                        {
                            StatusY = 5 - 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        // Stepping down from row 5 goes back to row 0 of the same column. The row
                        // range is fixed at six and not limited by ListMax, so on a short last
                        // column the cursor can rest on an empty cell.
                        StatusY++;
                        if (StatusY > 5 - 0)
                        {
                            StatusY = 0;
                        }
                    }
                    // Right and left step whole columns. The cell index is FormX * 6 + StatusY;
                    // the last column can be partly empty, so any confirm on this grid has to
                    // check the index against ListMax.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                    {
                        // Example: ListMax 13 gives (13 - 1) / 6 = 2, so FormX runs 0, 1, 2 and
                        // then back to 0. ListMax 6 gives a limit of 0, so the column never
                        // changes. ListMax 0 gives -1 / 6, which C# truncates toward zero, also 0.
                        FormX++;
                        if (FormX > (ListMax - 1) / 6)
                        {
                            FormX = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        FormX--;
                        // Left from column 0 jumps to the last column, using the same (ListMax -
                        // 1) / 6 limit as the right key, so both directions agree on the column
                        // count.
                        if (FormX < 0)
                        {
                            FormX = (ListMax - 1) / 6;
                        }
                    }
                    // In this handler screen 40 reads only the four direction keys. It returns
                    // true whether or not any key was pressed.
                    return true;
                }
                // Screen 41: promotion picker on the same six-row grid as screen 40, with a
                // purchase on confirm.
                if (ModeForm == 41)
                {
                    // The four direction keys below repeat screen 40's movement exactly: rows wrap
                    // over 0..5 and columns over 0..(ListMax - 1) / 6. The cell under the cursor
                    // is FormX * 6 + StatusY.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        StatusY--;
                        if (StatusY < 0)
                        {
                            StatusY = 5 - 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        StatusY++;
                        if (StatusY > 5 - 0)
                        {
                            StatusY = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                    {
                        // Example: with 8 promotions, (8 - 1) / 6 is 1, so there are two columns.
                        // The second holds only cells 6 and 7, and rows 2 to 5 there fail the
                        // bound check on confirm.
                        FormX++;
                        if (FormX > (ListMax - 1) / 6)
                        {
                            FormX = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        FormX--;
                        if (FormX < 0)
                        {
                            FormX = (ListMax - 1) / 6;
                        }
                    }
                    // The bound check stops a confirm on an empty cell of the last column from
                    // reading List past ListMax.
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && (FormX * 6 + StatusY) < ListMax)
                    {
                        // List maps a grid cell to a promotion index. For example, FormX 1 with
                        // StatusY 2 reads List[8], and every promotion table below is then read
                        // through SendenIndex.
                        SendenIndex = List[FormX * 6 + StatusY];
                        // Too little money opens the shared caption screen 15 with caption 52, and
                        // ModeFormBack records where to return.
                        if (Shikin < SendenHiyou[SendenIndex])
                        {
                            // ModeFormBack is written before ModeForm is overwritten. In the other
                            // order the number of this screen would be lost before it could be
                            // recorded.
                            ModeFormBack = ModeForm;
                            ModeForm = 15;
                            // Caption 52 is the same caption used at every money shortage in this
                            // method. The promotion is not bought and no state other than the
                            // three screen fields changes.
                            ModeCaption = 52;
                        }
                        else
                        {
                            // Saves the screen state before the spend so it can be restored when
                            // the result screen returns here.
                            SaveForm();
                            // Running a promotion adds Rndm(2) to StudioTimeido.
                            StudioTimeido = StudioTimeido + Rndm(2);
                            // The cost reaches Calcu negated, as every spend in this method does.
                            // The second argument differs per kind of spend: 4 here, 3 for
                            // recruiting and job changes, 5 for furniture, and 0 for challenges
                            // and new characters.
                            Calcu(-SendenHiyou[SendenIndex], 4);
                            // The printed line joins the promotion name and its SendenFanMax with
                            // no separator between them.
                            Print(SendenName[SendenIndex] + SendenFanMax[SendenIndex]);
                            // Works out the fan change for each of the five fan groups. The base
                            // is SendenFanPlus (the * 100 / 100 leaves it as is), plus a random
                            // bonus of up to 70% of it, then damped by how close the group already
                            // is to SendenFanMax.
                            for (int i = 0; i < 5; i++)
                            {
                                FanHenka[i] = SendenFanPlus[SendenIndex][i] * 100 / 100;
                                // The bonus only applies when 70% of the base is at least 1, so
                                // Rndm is never called with 0 or less; with a base of 1, 1 * 70 /
                                // 100 is 0 and no bonus is added.
                                if ((SendenFanPlus[SendenIndex][i] * 70 / 100) > 0)
                                {
                                    FanHenka[i] = FanHenka[i] + Rndm(SendenFanPlus[SendenIndex][i] * 70 / 100);
                                }
                                // Below 80% of the cap the full change applies. From 80% to 100%
                                // it is scaled to 30–59%. From 100% to 120% it is a flat Rndm(3).
                                // At 120% or more it is 0. Example: cap 1000 and 900 fans, a
                                // change of 50 becomes 15 to 29.
                                if (StudioFan[i] < (SendenFanMax[SendenIndex] * 80 / 100))
                                {
                                }
                                else if (StudioFan[i] < (SendenFanMax[SendenIndex] * 100 / 100))
                                {
                                    // Example: a change of 50 with Rndm(30) returning 10 gives 50
                                    // * 40 / 100 = 20. Multiplying before dividing keeps small
                                    // changes from truncating straight to zero.
                                    FanHenka[i] = FanHenka[i] * (30 + Rndm(30)) / 100;
                                }
                                else if (StudioFan[i] < (SendenFanMax[SendenIndex] * 120 / 100))
                                {
                                    // In this band the computed change is replaced, not scaled. A
                                    // group between 100% and 120% of the cap gets the same small
                                    // random value however large SendenFanPlus is.
                                    FanHenka[i] = Rndm(3);
                                }
                                else
                                {
                                    // With a cap of 1000, a group holding 1200 fans or more gets
                                    // nothing from this promotion, even though the money has
                                    // already been spent.
                                    FanHenka[i] = 0;
                                }
                                // One log line per group shows current fans, the cap, the base
                                // change and the final FanHenka, the four values the damping above
                                // works from.
                                Print(i + " 現状" + StudioFan[i] + " 最大" + SendenFanMax[SendenIndex] + " 変化" + SendenFanPlus[SendenIndex][i] + " 結果" + FanHenka[i]);
                            }
                            // Counts the groups whose fans actually change.
                            int changedCount = 0;
                            // The count runs in a separate pass after the first loop has finished.
                            // It therefore sees the final, damped values, where the 120% band can
                            // have zeroed groups.
                            for (int i = 0; i < 5; i++)
                            {
                                if (FanHenka[i] != 0)
                                {
                                    changedCount++;
                                }
                            }
                            // When no group changes, HelpTalk[9] is set to 1.
                            if (changedCount == 0)
                            {
                                // Only the all-zero case writes this flag. A promotion that moves
                                // at least one group leaves HelpTalk[9] as it was.
                                HelpTalk[9] = 1;
                            }
                            // HenkaBackForm records this screen so the fan change screen 30 can
                            // come back here; page 1 is its first page.
                            HenkaBackForm = ModeForm;
                            // The assignment expression passes 30 to GotoForm. FormPageNow is
                            // written after the call, so page 1 wins over whatever page GotoForm
                            // leaves behind.
                            GotoForm(ModeForm = 30);
                            FormPageNow = 1;
                            // ModeForm is already 30 here, so the dialogue is tied to the fan
                            // change screen, not to the promotion grid.
                            AddKaiwa(LT("宣伝広告の|<0>を行いました。", SendenName[SendenIndex]), ModeForm);
                        }
                    }
                    return true;
                }
                // Screen 43: contract job list with five rows per column, so StatusY wraps over
                // 0..4 and FormX over (ListMax - 1) / 5.
                if (ModeForm == 43)
                {
                    // The movement below follows the same pattern as screen 40 with five rows
                    // instead of six. The cell under the cursor is FormX * 5 + StatusY.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        StatusY--;
                        if (StatusY < 0)
                        {
                            // 5 - 1 is row 4, the bottom of a five-row column, so up from row 0
                            // lands there.
                            StatusY = 5 - 1;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        StatusY++;
                        if (StatusY > 5 - 1)
                        {
                            StatusY = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                    {
                        FormX++;
                        // Example: ListMax 11 gives (11 - 1) / 5 = 2, so there are columns 0..2.
                        // The third column holds only entry 10 in its top row.
                        if (FormX > (ListMax - 1) / 5)
                        {
                            FormX = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        FormX--;
                        if (FormX < 0)
                        {
                            FormX = (ListMax - 1) / 5;
                        }
                    }
                    // Confirm opens the detail screen 44 with StatusX set to the flat index FormX
                    // * 5 + StatusY of the chosen entry.
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && (FormX * 5 + StatusY) < ListMax)
                    {
                        int listIndex = FormX * 5 + StatusY;
                        // SaveForm runs while ModeForm is still 43, before the switch to 44. The
                        // back key on screen 44 pairs with it by calling LoadForm after returning
                        // to 43.
                        SaveForm();
                        // StatusX is assigned after GotoForm, so any value GotoForm gives StatusX
                        // is replaced by the chosen index.
                        GotoForm(ModeForm = 44);
                        StatusX = listIndex;
                    }
                    return true;
                }
                // Screen 44: job details, stepping one entry at a time through List with wrap.
                // Back returns to 43 and restores its saved cursor.
                if (ModeForm == 44)
                {
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                    {
                        // Here StatusX is a flat index into List, not a column. Right steps to the
                        // next job; with ListMax 11 it goes from 10 back to 0.
                        StatusX++;
                        if (StatusX > ListMax - 1)
                        {
                            StatusX = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        StatusX--;
                        // Left from the first job wraps to ListMax - 1, the last entry in List.
                        if (StatusX < 0)
                        {
                            StatusX = ListMax - 1;
                        }
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        GotoForm(ModeForm = 43);
                        // LoadForm is called after GotoForm, so the cursor it restores is the one
                        // left in place when the screen opens.
                        LoadForm();
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                    {
                        // A job with a positive SigotoData cost is paid with data points and
                        // finishes at once. A job with no data cost becomes the current
                        // subcontract production.
                        SigotoIndex = List[StatusX];
                        if (SigotoData[SigotoIndex] > 0)
                        {
                            // A shortage of data points only posts a message. Nothing is spent,
                            // and ModeForm is passed unchanged, so the detail screen stays open.
                            if (StudioData < SigotoData[SigotoIndex])
                            {
                                AddKaiwa(LT("資料ﾎﾟｲﾝﾄが足りません…"), ModeForm);
                            }
                            else
                            {
                                // Data points are spent before the reward is booked, and
                                // SigotoEnabled 3 marks the job as taken.
                                StudioData = StudioData - SigotoData[SigotoIndex];
                                // The reward reaches Calcu as a positive amount with code 2. No
                                // money is checked on this path; only data points are.
                                Calcu(SigotoHousyu[SigotoIndex], 2);
                                SigotoEnabled[SigotoIndex] = 3;
                                // Clears all five fan changes, then sets the job's own group and
                                // its two neighbours.
                                for (int i = 0; i < 5; i++)
                                {
                                    FanHenka[i] = 0;
                                }
                                // The job's group gets SigotoFanPlus plus Rndm(3). Each neighbour
                                // gets a third of it plus a random part of up to half.
                                FanHenka[SigotoFanIndex[SigotoIndex]] = SigotoFanPlus[SigotoIndex] + Rndm(3);
                                // The lower neighbour is skipped when the job's group is 0. The
                                // upper neighbour's test is always true when the index is not
                                // negative, so this line writes FanHenka[index + 1] even for the
                                // last group.
                                if ((SigotoFanIndex[SigotoIndex] - 1) >= 0)
                                {
                                    FanHenka[SigotoFanIndex[SigotoIndex] - 1] = SigotoFanPlus[SigotoIndex] / 3 + Rndm(SigotoFanPlus[SigotoIndex] / 2);
                                }
                                if ((SigotoFanIndex[SigotoIndex] + 1) >= 0)
                                {
                                    FanHenka[SigotoFanIndex[SigotoIndex] + 1] = SigotoFanPlus[SigotoIndex] / 3 + Rndm(SigotoFanPlus[SigotoIndex] / 2);
                                }
                                // EventGraphic is handed to GameForm.EventGChange(0, ...) right
                                // after it is set, the same pairing used on the other paths here
                                // that lead to screen 29.
                                EventGraphic = 1;
                                GameForm.EventGChange(0, EventGraphic);
                                // The trailing arguments 0, 0, 15, 3 match most of the other
                                // messages in this method that end on screen 29.
                                AddKaiwa(LT("スタジオから資料を提供し|<0>が実現しました!!", SigotoName[SigotoIndex]), 0, 0, 15, 3);
                                SoundPlay(1, 4);
                                // This path uses GotoForm to reach 29, while several other paths
                                // to 29 in this method only assign ModeForm.
                                GotoForm(ModeForm = 29);
                            }
                        }
                        else if (AnimeDevNow > 0 && AnimeDevMode != 5)
                        {
                            // Any running production in a mode other than 5 blocks a new job. Only
                            // a message is posted, and the selected job is not marked taken.
                            AddKaiwa(LT("現在、自社作品を制作中です、下請けを制作するのは終わってからにしましょう。"), 0);
                        }
                        else if (AnimeDevNow > 0 && AnimeDevMode == 5)
                        {
                            // The message names AnimeDevSigoto, the job already being made, not
                            // SigotoIndex, the one just selected.
                            AddKaiwa(LT("現在、下請けの『<0>』の制作を進めています。完了するまでしばらく待ちましょう。", SigotoName[AnimeDevSigoto]), 0);
                        }
                        else
                        {
                            // Starts a subcontract production: mode 5, target length 1500 * 5 =
                            // 7500, stop timer reset, and every production stat and event counter
                            // cleared.
                            AnimeDevMode = 5;
                            // SigotoIndex was taken from List[StatusX] above. Storing it in
                            // AnimeDevSigoto keeps the running job apart from whatever the cursor
                            // selects later.
                            AnimeDevSigoto = SigotoIndex;
                            // The job is marked taken with 3, the same value the data-point path
                            // writes, so both ways of accepting leave the job in one state.
                            SigotoEnabled[SigotoIndex] = 3;
                            // AnimeDevNow 1 marks a production as running; the two branches above
                            // test it with > 0 to refuse a second job.
                            AnimeDevNow = 1;
                            AnimeDevMax = 1500 * 5;
                            AnimeDevStopTime = 0;
                            // Both clearing loops use the arrays' own Length, so they reset every
                            // slot whatever size the arrays have.
                            for (int i = 0; i < AnimeDevPara.Length; i++)
                            {
                                AnimeDevPara[i] = 0;
                            }
                            for (int i = 0; i < AnimeDevEvent.Length; i++)
                            {
                                AnimeDevEvent[i] = 0;
                            }
                            AddKaiwa(LT("<0>のお仕事を請けました。頑張って制作しましょう!!", SigotoName[AnimeDevSigoto]), 0);
                            // InfoTarget is given 1 here; the review screen 59 gives it 2 when it
                            // closes.
                            InfoTarget = 1;
                        }
                    }
                    return true;
                }
                if (ModeForm == 45)
                {
                    // Screen 45 reads no keys here but still returns true, so no later screen
                    // check runs in the same frame.
                    return true;
                }
                // Screen 46: character detail pages. Page 1 is the roster with retire, page 2
                // picks the lead for a new production, page 3 is information only.
                if (ModeForm == 46)
                {
                    // heroCount is declared for the whole screen but only filled when the retire
                    // key is pressed on page 1.
                    int heroCount;
                    if (FormPageNow == 1)
                    {
                        // Left and right walk HeroList, which screen 48 built from the occupied
                        // slots, and wrap at HeroListMax.
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                        {
                            // Only StatusX moves here; HeroIndex is not changed by these keys in
                            // this handler.
                            StatusX++;
                            if (StatusX > HeroListMax - 1)
                            {
                                StatusX = 0;
                            }
                        }
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                        {
                            StatusX--;
                            if (StatusX < 0)
                            {
                                StatusX = HeroListMax - 1;
                            }
                        }
                        // Retire key: first counts the occupied character slots, which HeroBody >=
                        // 0 marks.
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT1))
                        {
                            heroCount = 0;
                            for (int i = 0; i < HeroMax; i++)
                            {
                                if (HeroBody[i] >= 0)
                                {
                                    heroCount++;
                                }
                            }
                            // A character cannot be retired while it is the lead of a production
                            // in modes 0–4, and the last remaining character cannot be retired
                            // either. Otherwise a yes/no prompt opens on caption 155 with the
                            // cursor on X = 1.
                            if (AnimeDevNow > 0 && AnimeDevMode <= 4 && AnimeDevHero == HeroIndex)
                            {
                                // The check compares AnimeDevHero with HeroIndex, the character
                                // whose detail was opened from screen 48. Moving StatusX through
                                // HeroList does not change which character the retire acts on
                                // here.
                                AddKaiwa(LT("現在制作中のアニメに登場しているキャラは引退できません。"), ModeForm);
                            }
                            else if (heroCount <= 1)
                            {
                                // Example: with HeroBody >= 0 in slots 2 and 5 only, heroCount is
                                // 2 and retiring is allowed; with only slot 2 filled it is 1 and
                                // refused.
                                AddKaiwa(LT("最後の一体は引退できません。"), ModeForm);
                            }
                            else
                            {
                                ModeFormBack = ModeForm;
                                ModeForm = 15;
                                ModeCaption = 155;
                                // YesNoX 1 starts the prompt on the second choice. Screen 48's
                                // page 3 prompt does the same, while the broadcaster purchase
                                // starts on 0.
                                YesNoX = 1;
                            }
                        }
                        // Back goes to the character grid 48 and restores its saved cursor.
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                        {
                            // Back assigns ModeForm directly instead of calling GotoForm, then
                            // restores the grid cursor that screen 48 saved with SaveForm before
                            // opening this screen.
                            ModeForm = 48;
                            LoadForm();
                        }
                    }
                    else if (FormPageNow == 2)
                    {
                        // Page 2 walks HeroList with wrap exactly as page 1 does. With HeroListMax
                        // 3, StatusX cycles 0, 1, 2, 0.
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                        {
                            StatusX++;
                            if (StatusX > HeroListMax - 1)
                            {
                                StatusX = 0;
                            }
                        }
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                        {
                            StatusX--;
                            if (StatusX < 0)
                            {
                                StatusX = HeroListMax - 1;
                            }
                        }
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                        {
                            ModeForm = 48;
                            LoadForm();
                        }
                        // Confirm makes HeroIndex the production lead and stores the stage on the
                        // character.
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                        {
                            // As on page 1, the lead is HeroIndex, the slot picked on screen 48
                            // page 3; StatusX is only a position in HeroList.
                            AnimeDevHero = HeroIndex;
                            // HeroButai keeps the AnimeDevButai the stage picker on screen 47
                            // stored, so the character carries the stage of this production.
                            HeroButai[HeroIndex] = AnimeDevButai;
                            Print("主人公決定処理 - 内容のレベルアップ加算 " + SetteiTempMax);
                            // Each chosen setting at level 10 or higher gains the lead's
                            // values of the up to two personality traits it needs. The sum is
                            // capped at SetteiSeikakuLevel for its tier, SetteiLevel / 10.
                            for (int i = 0; i < SetteiTempMax; i++)
                            {
                                // Only positive setting ids are counted; a slot holding 0 or less
                                // is skipped like an empty one.
                                if (AnimeDevSettei[i] > 0)
                                {
                                    int settei = AnimeDevSettei[i];
                                    Print("設定1 " + SetteiName[settei] + " 現在値" + SetteiHaveSeikaku[settei]);
                                    // Settings below 10 are tier 0 and gain nothing.
                                    if (SetteiLevel[settei] < 10)
                                    {
                                        continue;
                                    }
                                    // Each setting has two trait slots, so a setting can gain from
                                    // at most two of the lead's traits.
                                    for (int j = 0; j < 2; j++)
                                    {
                                        // A negative trait id means an empty slot. The tier must
                                        // be 4 or less because it is used as an index into
                                        // SetteiSeikakuLevel.
                                        if (SetteiNeedSeikaku[settei][j] >= 0 && SetteiLevel[settei] / 10 <= 4)
                                        {
                                            int seikaku = SetteiNeedSeikaku[settei][j];
                                            Print("\t加算 + " + SeikakuName[seikaku] + "分 " + HeroSeikaku[HeroIndex][seikaku]);
                                            SetteiHaveSeikaku[settei] += HeroSeikaku[HeroIndex][seikaku];
                                            // Example: SetteiLevel 25 is tier 2. If
                                            // SetteiSeikakuLevel[2] is 40, a setting at 35 that
                                            // gains 10 from the lead stops at 40.
                                            if (SetteiHaveSeikaku[settei] > SetteiSeikakuLevel[SetteiLevel[settei] / 10])
                                            {
                                                SetteiHaveSeikaku[settei] = SetteiSeikakuLevel[SetteiLevel[settei] / 10];
                                            }
                                            Print("\t最終結果 + " + SetteiHaveSeikaku[settei]);
                                        }
                                    }
                                }
                            }
                            // The two prints mark a step with nothing between them, so nothing
                            // runs in between.
                            Print("BGM変更開始");
                            Print("BGM変更終了");
                            // Production starts with full planning power and the four stat boosts
                            // cleared, then moves on to screen 25, page 1.
                            KikakuPowerPer = 100;
                            for (int i = 0; i < 4; i++)
                            {
                                DevParaUpTemp[i] = 0;
                            }
                            Print("画像読み込み開始");
                            // EventGChange(0, 15) runs before the switch to screen 25, so that
                            // picture is already in place when the production screen opens.
                            GameForm.EventGChange(0, 15);
                            GotoForm(ModeForm = 25);
                            // FormPageNow is written after GotoForm, so the production screen
                            // opens on page 1 whatever GotoForm leaves.
                            FormPageNow = 1;
                            Print("画像読み込み完了");
                        }
                    }
                    else if (FormPageNow == 3)
                    {
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2) || canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                        {
                            // Page 3 closes straight to screen 0 on either key, with no LoadForm,
                            // so screen 48's saved cursor is not restored here.
                            ModeForm = 0;
                        }
                    }
                    return true;
                }
                // Screen 47: stage picker on a five-row grid. Both back and confirm return to
                // screen 13; confirm stores the chosen stage first.
                if (ModeForm == 47)
                {
                    // Five rows per column again, so StatusY wraps over 0..4 and the stage under
                    // the cursor is FormX * 5 + StatusY.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        StatusY--;
                        if (StatusY < 0)
                        {
                            StatusY = 5 - 1;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        StatusY++;
                        if (StatusY > 5 - 1)
                        {
                            StatusY = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                    {
                        FormX++;
                        // Example: 7 stages give (7 - 1) / 5 = 1, two columns; the second holds
                        // stages 5 and 6 in rows 0 and 1.
                        if (FormX > (ListMax - 1) / 5)
                        {
                            FormX = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        FormX--;
                        if (FormX < 0)
                        {
                            FormX = (ListMax - 1) / 5;
                        }
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        // Back returns to 13 with the same GotoForm and LoadForm pair as confirm
                        // but skips SaveForm, and AnimeDevButai is left as it was.
                        GotoForm(ModeForm = 13);
                        LoadForm();
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && (FormX * 5 + StatusY) < ListMax)
                    {
                        // The state is saved before leaving, so the LoadForm that follows on
                        // screen 13 gets screen 13's own saved cursor back.
                        SaveForm();
                        // Example: FormX 1 and StatusY 3 read List[8]; the bound check above has
                        // already confirmed that 8 is below ListMax.
                        AnimeDevButai = List[FormX * 5 + StatusY];
                        GotoForm(ModeForm = 13);
                        LoadForm();
                    }
                    return true;
                }
                // Screen 48: character grid with eight slots per page, arranged as two rows of
                // four. The slot index is FormX * 8 + StatusY * 4 + StatusX.
                if (ModeForm == 48)
                {
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        // Only two rows exist, so up from row 0 goes to row 1 and down from row 1
                        // back to row 0.
                        StatusY--;
                        if (StatusY < 0)
                        {
                            StatusY = 2 - 1;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        StatusY++;
                        if (StatusY > 2 - 1)
                        {
                            StatusY = 0;
                        }
                    }
                    // Moving off the right or left edge of a row also changes the page, so the
                    // cursor moves through slots in order; the page count is (HeroMax - 1) / 8.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                    {
                        // Example: HeroMax 20 gives (20 - 1) / 8 = 2, so there are three pages.
                        // Right from StatusX 3 on page 2 goes to column 0 of page 0 in the same
                        // row.
                        StatusX++;
                        if (StatusX > 4 - 1)
                        {
                            StatusX = 0;
                            FormX++;
                            if (FormX > (HeroMax - 1) / 8)
                            {
                                FormX = 0;
                            }
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        // Left from column 0 moves to column 3 of the previous page. On page 0 it
                        // moves to the last page, (HeroMax - 1) / 8.
                        StatusX--;
                        if (StatusX < 0)
                        {
                            StatusX = 4 - 1;
                            FormX--;
                            if (FormX < 0)
                            {
                                FormX = (HeroMax - 1) / 8;
                            }
                        }
                    }
                    // FormPageNow decides what confirm does on this grid. Page 0 opens or creates
                    // a character, page 2 moves one, and page 3 opens the lead picker on page 2 of
                    // screen 46.
                    if (FormPageNow == 0)
                    {
                        // On page 0 this key does nothing.
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT1))
                        {

                        }
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                        {
                            // Back on page 0 closes to screen 0 without LoadForm.
                            ModeForm = 0;
                        }
                        // An occupied slot opens its detail screen. An empty slot starts making a
                        // new character.
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                        {
                            // HeroIndex is set before the occupied test, so it names the slot even
                            // when it is empty. Screen 62 later passes that HeroIndex to AddHero
                            // as the new character's slot.
                            HeroIndex = FormX * 8 + StatusY * 4 + StatusX;
                            if (HeroBody[FormX * 8 + StatusY * 4 + StatusX] >= 0)
                            {
                                // SaveForm runs while ModeForm is still 48, which is what screen
                                // 46's back key restores with LoadForm.
                                SaveForm();
                                GotoForm(ModeForm = 46);
                                // Rebuilds HeroList from the occupied slots in index order, and
                                // puts the detail cursor on the chosen character's place in that
                                // list.
                                HeroListMax = 0;
                                for (int i = 0; i < HeroMax; i++)
                                {
                                    if (HeroBody[i] >= 0)
                                    {
                                        if (i == HeroIndex)
                                        {
                                            StatusX = HeroListMax;
                                            Print("フォーカス " + StatusX);
                                        }
                                        HeroList[HeroListMax++] = i;
                                    }
                                }
                                // The log line is written only when Config.PRINT is on; the list
                                // itself is built either way.
                                if (bririlin.common.cfg.Config.PRINT)
                                {
                                    bririlin.unity.util.Log.Info("HeroMax = " + HeroMax, null);
                                }
                                // Page 1 of screen 46 is the roster page with the retire key.
                                FormPageNow = 1;
                            }
                            else
                            {
                                // SaveForm runs even if no designer is found below. In that case
                                // the grid simply stays open with the message.
                                SaveForm();
                                int designerCount = 0;
                                // Making a character needs at least one staff member whose job
                                // index is 3.
                                for (int i = 0; i < StudioStaffMax; i++)
                                {
                                    // StaffZyumin maps a staff slot to a resident id, and
                                    // ZyuminSkillIndex is read by that id, not by the staff slot.
                                    if (ZyuminSkillIndex[StaffZyumin[i]] == 3)
                                    {
                                        designerCount++;
                                    }
                                }
                                if (designerCount == 0)
                                {
                                    AddKaiwa(LT("新キャラを生み出すには職業が『ｷｬﾗﾃﾞｻﾞｲﾝ』の人が必要ですが…現在スタジオ内にいないようです。/社員を転職させるか、新規募集をしてみましょう!!"), ModeForm);
                                }
                                else
                                {
                                    // The default name is numbered from the count of characters
                                    // the studio has made, and making one costs 1000.
                                    NewHeroName = LT("新キャラ <0>", HeroStudioMakeMax + 1);
                                    // The name is set before GotoForm, so screen 55 opens with it
                                    // already filled in.
                                    GotoForm(ModeForm = 55);
                                    // ChosenHiyou is set here to 1000. Screen 55 checks Shikin
                                    // against it and screen 62 charges it.
                                    ChosenHiyou = 1000;
                                    AddKaiwa(LT("新しいキャラを制作します。デザインと名前を決めましょう。"), ModeForm);
                                }
                            }
                        }
                    }
                    else if (FormPageNow == 2)
                    {
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                        {
                            // Back on page 2 leaves move mode for page 0 without moving any
                            // character.
                            FormPageNow = 0;
                        }
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                        {
                            // HeroMove gets HeroIndex, the character chosen earlier, as the source
                            // and the slot under the cursor as the destination. The page then
                            // returns to 0 whatever the move did.
                            HeroMove(HeroIndex, FormX * 8 + StatusY * 4 + StatusX);
                            FormPageNow = 0;
                        }
                        // The four stat boosts are cleared on every frame this page is shown,
                        // whether or not a key was pressed.
                        for (int i = 0; i < 4; i++)
                        {
                            DevParaUpTemp[i] = 0;
                        }
                    }
                    else if (FormPageNow == 3)
                    {
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                        {
                            // The yes/no prompt is caption 154 with the cursor on X = 1, and 48 is
                            // recorded as the screen to return to.
                            ModeFormBack = ModeForm;
                            ModeForm = 15;
                            ModeCaption = 154;
                            YesNoX = 1;
                        }
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                        {
                            // On page 3 confirm only reacts to an occupied slot; an empty one does
                            // nothing.
                            if (HeroBody[FormX * 8 + StatusY * 4 + StatusX] >= 0)
                            {
                                HeroIndex = FormX * 8 + StatusY * 4 + StatusX;
                                SaveForm();
                                GotoForm(ModeForm = 46);
                                // HeroList is rebuilt the same way as on page 0, so StatusX ends
                                // on the chosen character's place in the list.
                                HeroListMax = 0;
                                for (int i = 0; i < HeroMax; i++)
                                {
                                    if (HeroBody[i] >= 0)
                                    {
                                        if (i == HeroIndex)
                                        {
                                            StatusX = HeroListMax;
                                        }
                                        HeroList[HeroListMax++] = i;
                                    }
                                }
                                // Page 2 of screen 46 is the lead picker, so this path is how a
                                // production's lead gets chosen.
                                FormPageNow = 2;
                            }
                        }
                    }
                    return true;
                }
                // Screen 49: broadcaster picker. StatusY wraps over four rows while StatusX
                // indexes List.
                if (ModeForm == 49)
                {
                    // StatusY wraps over rows 0..3 but plays no part in what confirm picks; only
                    // StatusX selects the entry.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        StatusY--;
                        if (StatusY < 0)
                        {
                            StatusY = 4 - 1;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        StatusY++;
                        if (StatusY > 4 - 1)
                        {
                            StatusY = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                    {
                        // StatusX steps one broadcaster at a time; with ListMax 5 it cycles 0..4
                        // and back to 0.
                        StatusX++;
                        if (StatusX > ListMax - 1)
                        {
                            StatusX = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        StatusX--;
                        if (StatusX < 0)
                        {
                            StatusX = ListMax - 1;
                        }
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        // Back returns to screen 13 only on page 0; on any other page it closes to
                        // screen 0.
                        if (FormPageNow == 0)
                        {
                            // On page 0 back returns to the production screen 13 and restores its
                            // saved cursor.
                            GotoForm(ModeForm = 13);
                            LoadForm();
                        }
                        else
                        {
                            ModeForm = 0;
                        }
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                    {
                        if (FormPageNow == 0)
                        {
                            // TVIndex comes from List[StatusX] alone, so the row under StatusY
                            // does not matter here.
                            TVIndex = List[StatusX];
                            // SaveForm runs before both the purchase prompt and the direct pick,
                            // while ModeForm is still 49.
                            SaveForm();
                            // A broadcaster with TVEnabled 2 has to be bought first. Too little
                            // money opens caption 52; otherwise the purchase is confirmed on
                            // caption 158 with the cursor on X = 0.
                            if (TVEnabled[TVIndex] == 2)
                            {
                                if (Shikin < TVKenriHiyou[TVIndex])
                                {
                                    // The shortage path records 49 in ModeFormBack and shows
                                    // caption 52, as the other purchases in this method do.
                                    ModeFormBack = ModeForm;
                                    ModeForm = 15;
                                    ModeCaption = 52;
                                }
                                else
                                {
                                    ModeFormBack = ModeForm;
                                    ModeForm = 15;
                                    ModeCaption = 158;
                                    // YesNoX 0 starts this prompt on the first choice, unlike the
                                    // two prompts above that start on 1.
                                    YesNoX = 0;
                                }
                            }
                            else
                            {
                                // Any other broadcaster is assigned to the production straight
                                // away.
                                AnimeDevTVIndex = TVIndex;
                                // A broadcaster that needs no purchase goes back to screen 13 at
                                // once, with its saved cursor restored.
                                GotoForm(ModeForm = 13);
                                LoadForm();
                            }
                        }
                    }
                    return true;
                }
                // Screen 50: staff actions. StatusY only wraps over 0..1, so the StatusY == 2
                // branch cannot be reached from these keys.
                if (ModeForm == 50)
                {
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        StatusY--;
                        if (StatusY < 0)
                        {
                            StatusY = 2 - 1;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        StatusY++;
                        if (StatusY > 2 - 1)
                        {
                            StatusY = 0;
                        }
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                    {
                        if (StatusY == 0)
                        {
                            // Both actions open the staff list (screen 10) on the studio's
                            // staff, with the cursor on the current staff member. Page 4 sets
                            // EduBackForm and page 7 sets ModeFormBack.
                            EduBackForm = 0;
                            // EduBackForm is written before the switch, and page 4 is set after
                            // GotoForm, so the staff list opens on page 4.
                            GotoForm(ModeForm = 10);
                            FormPageNow = 4;
                            // ZyuminList is rebuilt from StaffZyumin in staff order. StatusX lands
                            // on ZyuminIndex's place, or keeps its old value if ZyuminIndex is not
                            // on staff.
                            ZyuminListMax = 0;
                            for (int i = 0; i < StudioStaffMax; i++)
                            {
                                if (StaffZyumin[i] == ZyuminIndex)
                                {
                                    StatusX = ZyuminListMax;
                                }
                                ZyuminList[ZyuminListMax++] = StaffZyumin[i];
                            }
                        }
                        else if (StatusY == 1)
                        {
                            // This action writes ModeFormBack 0 where the one above writes
                            // EduBackForm, and the list opens on page 7.
                            ModeFormBack = 0;
                            GotoForm(ModeForm = 10);
                            FormPageNow = 7;
                            ZyuminListMax = 0;
                            for (int i = 0; i < StudioStaffMax; i++)
                            {
                                if (StaffZyumin[i] == ZyuminIndex)
                                {
                                    StatusX = ZyuminListMax;
                                }
                                ZyuminList[ZyuminListMax++] = StaffZyumin[i];
                            }
                        }
                        else if (StatusY == 2)
                        {
                            GotoForm(ModeForm = 35);
                        }
                    }
                    return true;
                }
                // Screen 51: paged message log, six lines per page.
                if (ModeForm == 51)
                {
                    // Right or confirm turns the page. Confirm on the last page wraps to page 0
                    // and also sets KeyFlag to 6.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                    {
                        // Example: KaiwaMax 13 gives (13 - 1) / 6 = 2, so pages 0..2. Right or
                        // confirm on page 2 returns to page 0.
                        KaiwaPage++;
                        if (KaiwaPage > (KaiwaMax - 1) / 6)
                        {
                            KaiwaPage = 0;
                            // The pulse is tested again inside, so only confirm sets KeyFlag on
                            // the wrap; the right key just wraps.
                            if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                            {
                                KeyFlag = 6;
                            }
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        // Left from page 0 wraps to the last page, using the same (KaiwaMax - 1) /
                        // 6 limit.
                        KaiwaPage--;
                        if (KaiwaPage < 0)
                        {
                            KaiwaPage = (KaiwaMax - 1) / 6;
                        }
                    }
                    // Closing the log applies a pending fan change result. With any non-zero
                    // change, the studio-wide message depends on the sign of the total when
                    // HenkaMode is 1.
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        // ModeForm is set to 0 first and replaced by 29 only when there is a fan
                        // change to report.
                        ModeForm = 0;
                        int anyChange = 0;
                        int totalChange = 0;
                        for (int i = 0; i < 5; i++)
                        {
                            if (FanHenka[i] != 0)
                            {
                                totalChange = totalChange + FanHenka[i];
                                anyChange = 1;
                            }
                        }
                        if (anyChange == 1)
                        {
                            // With HenkaMode 0 the text stays empty, so AddKaiwa gets an empty
                            // string; only mode 1 picks a message. Any other HenkaMode leaves the
                            // sound and EventGraphic untouched.
                            string text = string.Empty;
                            switch (HenkaMode)
                            {
                                case 0:
                                    SoundPlay(1, 0);
                                    EventGraphic = 1;
                                    break;
                                case 1:
                                    // Example: changes of +20 and -30 sum to -10, giving sound 5
                                    // and picture 9. A total of exactly 0 takes the other branch.
                                    if (totalChange < 0)
                                    {
                                        SoundPlay(1, 5);
                                        EventGraphic = 9;
                                        text = LT("全国で<0>の|ﾌｧﾝが減少傾向にあります…", StudioName);
                                    }
                                    else
                                    {
                                        SoundPlay(1, 1);
                                        EventGraphic = 1;
                                        text = LT("全国で<0>の|ﾌｧﾝが増えているようです!!", StudioName);
                                    }
                                    break;
                            }
                            // HenkaMode is cleared after use, so the next close falls back to mode
                            // 0 unless it is set again.
                            HenkaMode = 0;
                            GameForm.EventGChange(0, EventGraphic);
                            AddKaiwa(text, 0, 0, 15, 3);
                            ModeForm = 29;
                        }
                        // The page is reset whether or not a change was reported, so the log opens
                        // on page 0 next time.
                        KaiwaPage = 0;
                        // KeyTime -999 is set together with leaving the screen, as in screens 59
                        // and 99.
                        KeyTime = -999;
                    }
                    return true;
                }
                // Screen 52: staff furniture. Page 0 handles desks and page 1 handles chairs, over
                // List.
                if (ModeForm == 52)
                {
                    // StatusX steps through List one item at a time with wrap at ListMax; the page
                    // decides whether the items are desks or chairs.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                    {
                        StatusX++;
                        if (StatusX > ListMax - 1)
                        {
                            StatusX = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        StatusX--;
                        if (StatusX < 0)
                        {
                            StatusX = ListMax - 1;
                        }
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        // Back returns to screen 35 and restores its cursor. No purchase or
                        // equipping happens.
                        ModeForm = 35;
                        LoadForm();
                    }
                    // Confirm always goes back to screen 35. An item the staff member does not own
                    // yet is bought and thanked for first; an owned one is just equipped.
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                    {
                        // ModeForm is already 35 before the purchase, so the thank-you dialogue
                        // below is tied to screen 35.
                        ModeForm = 35;
                        if (FormPageNow == 0)
                        {
                            // Ownership is kept per staff member and per item, so an item bought
                            // for one person is still unowned for another.
                            if (ZyuminHaveStDesk[ZyuminIndex][List[StatusX]] == 0)
                            {
                                ZyuminHaveStDesk[ZyuminIndex][List[StatusX]] = 1;
                                // The desk price is charged with code 5 only on the first
                                // purchase; equipping an owned desk costs nothing.
                                Calcu(-StDeskHiyou[List[StatusX]], 5);
                                string text = LT("ありがとうございます!!|新しい机で作業もグングンはかどりそうです。");
                                AddKaiwa(text, ModeForm, 1, (!Jp()) ? 15 : 14, 4, LT("<0>さん", ZyuminName[ZyuminIndex]), ZyuminFace[ZyuminIndex], ZyuminBody[ZyuminIndex]);
                            }
                            // The chosen item is set on the staff member's human slot whether it
                            // was just bought or already owned.
                            HumanStDesk[ZyuminHuman[ZyuminIndex]] = (sbyte)List[StatusX];
                        }
                        else if (FormPageNow == 1)
                        {
                            // Page 1 mirrors page 0 with the chair ownership table, chair prices
                            // and the chair slot.
                            if (ZyuminHaveStChair[ZyuminIndex][List[StatusX]] == 0)
                            {
                                ZyuminHaveStChair[ZyuminIndex][List[StatusX]] = 1;
                                Calcu(-StChairHiyou[List[StatusX]], 5);
                                string text = LT("ありがとうございます!!|新しい椅子で作業もガンガンはかどりそうです。");
                                AddKaiwa(text, ModeForm, 1, (!Jp()) ? 15 : 14, 4, LT("<0>さん", ZyuminName[ZyuminIndex]), ZyuminFace[ZyuminIndex], ZyuminBody[ZyuminIndex]);
                            }
                            // HumanStChair holds sbyte values, so the List entry is narrowed; it
                            // is stored on the human slot from ZyuminHuman, not on the resident
                            // id.
                            HumanStChair[ZyuminHuman[ZyuminIndex]] = (sbyte)List[StatusX];
                        }
                        // LoadForm runs once ModeForm is 35, restoring that screen's cursor after
                        // either page.
                        LoadForm();
                    }
                    return true;
                }
                // Screen 53: recruiting options, six rows with no columns, so StatusY itself is
                // the index and is checked against ListMax.
                if (ModeForm == 53)
                {
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        // Six fixed rows wrap over 0..5 with no columns, so StatusY can point past
                        // a shorter list.
                        StatusY--;
                        if (StatusY < 0)
                        {
                            StatusY = 5 - 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        StatusY++;
                        if (StatusY > 5 - 0)
                        {
                            StatusY = 0;
                        }
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && StatusY < ListMax)
                    {
                        BosyuZikkoIndex = List[StatusY];
                        // Example: with Shikin 300 and a cost of 500, caption 52 opens and nothing
                        // is spent or scheduled.
                        if (Shikin < BosyuHiyou[BosyuZikkoIndex])
                        {
                            ModeFormBack = ModeForm;
                            ModeForm = 15;
                            ModeCaption = 52;
                        }
                        else
                        {
                            // Recruiting is paid at once. BosyuZikkoWeek takes that option's week
                            // count, and the applicants arrive later.
                            Calcu(-BosyuHiyou[BosyuZikkoIndex], 3);
                            // The option's week count is copied at the moment of paying, so a
                            // later change to BosyuWeek does not affect this recruitment.
                            BosyuZikkoWeek = BosyuWeek[BosyuZikkoIndex];
                            AddKaiwa(LT("『<0>』を行います。しばらくすると優秀な方々から応募があると思います。", BosyuName[BosyuZikkoIndex]), 0);
                            // AddMessage adds a short log entry in addition to the dialogue above.
                            AddMessage(LT("社員の募集開始"));
                        }
                    }
                    return true;
                }
                // Screen 54: character ranking results. FormX only selects which of four
                // categories is shown.
                if (ModeForm == 54)
                {
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                    {
                        // FormX only picks one of four categories to show; it wraps over 0..3 and
                        // does not affect the points given on close.
                        FormX++;
                        if (FormX > 4 - 1)
                        {
                            FormX = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        FormX--;
                        if (FormX < 0)
                        {
                            FormX = 4 - 1;
                        }
                    }
                    // Closing the screen gives out ranking points. KyaraRank[j][i] is place j
                    // (0..4) in category i; only entries whose KyaraZisya is 0 or more count as
                    // the studio's own characters.
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        string text = string.Empty;
                        int rankedCount = 0;
                        for (int i = 0; i < 4; i++)
                        {
                            for (int j = 0; j < 5; j++)
                            {
                                // The hero slot read from KyaraZisya also indexes HeroName and
                                // HeroRankPoint below, so every studio entry is credited to that
                                // slot.
                                if (KyaraZisya[KyaraRank[j][i]] >= 0)
                                {
                                    // A separator goes before every entry but the first, so two
                                    // entries read as first entry, slash, second entry.
                                    if (rankedCount > 0)
                                    {
                                        text = text + "/";
                                    }
                                    // The word order of the message depends on the language, so
                                    // name and category swap places in the non-Japanese text.
                                    if (Jp())
                                    {
                                        // The tab joins the two values that LT fills into <0> and
                                        // <1>, the same way the page counters elsewhere join two
                                        // numbers.
                                        text += LT("<0> <1>位に|", RankName[i] + "\t" + (j + 1));
                                        text += LT("『<0>』が|ランクインしました!!", HeroName[KyaraZisya[KyaraRank[j][i]]]);
                                    }
                                    else
                                    {
                                        text += LT("<0> <1>位に|", HeroName[KyaraZisya[KyaraRank[j][i]]] + "\t" + (j + 1));
                                        text += LT("『<0>』が|ランクインしました!!", RankName[i]);
                                    }
                                    rankedCount++;
                                    int points = 0;
                                    // Points are 6 minus the index, so first place gets 6 and
                                    // fifth gets 2. Category 0 counts triple, giving 18 for its
                                    // first place.
                                    if (i == 0)
                                    {
                                        // Example: third place (j = 2) gives (6 - 2) * 3 = 12 in
                                        // category 0 and 4 in any other category.
                                        points = (6 - j) * 3;
                                    }
                                    else
                                    {
                                        points = (6 - j);
                                    }
                                    // Points add to the running total; nothing in this handler
                                    // resets HeroRankPoint.
                                    HeroRankPoint[KyaraZisya[KyaraRank[j][i]]] += points;
                                    Print(HeroName[KyaraZisya[KyaraRank[j][i]]] + "が" + RankName[i] + " " + (j + 1) + "位に入って" + points + "ﾎﾟｲﾝﾄｹﾞｯﾄ\u3000累計" + HeroRankPoint[KyaraZisya[KyaraRank[j][i]]]);
                                }
                            }
                        }
                        // Any entry gives the celebration screen 29. With none, a one-time
                        // explanation replaces the usual message, and HelpTalk[31] records that it
                        // was shown.
                        if (rankedCount > 0)
                        {
                            // The closing line is appended once after all entries, however many
                            // there are.
                            text += LT("/キャラクターの市場価値が|アップしましたよ。");
                            EventGraphic = 1;
                            GameForm.EventGChange(0, EventGraphic);
                            SoundPlay(1, 4);
                            AddKaiwa(text, 0, 0, 15, 3);
                            GotoForm(ModeForm = 29);
                        }
                        else
                        {
                            ModeForm = 0;
                            text = LT("今回はTOP5にランクインしてないようですね…また次回に期待しましょう!!");
                            // Once HelpTalk[31] is 1, later rankings with no studio entry get the
                            // short text instead of the long explanation.
                            if (HelpTalk[31] == 0)
                            {
                                HelpTalk[31] = 1;
                                text = LT("まだ自社キャラはランクインしていませんでしたね。/このランキングは作品に登場した主人公キャラの人気がアンケートはがきで毎年集計されています。/各部門にランクインするような人気キャラを生み出せると良いですね!!");
                            }
                            AddKaiwa(text, ModeForm);
                        }
                    }
                    return true;
                }
                // Screen 55: new character menu with rows for face, body, name and create.
                if (ModeForm == 55)
                {
                    // Four rows wrap over 0..3: face, body, name and create, in that order, as
                    // confirm below handles them.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        StatusY--;
                        if (StatusY < 0)
                        {
                            StatusY = 4 - 1;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        StatusY++;
                        if (StatusY > 4 - 1)
                        {
                            StatusY = 0;
                        }
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        // Back closes to screen 0. The chosen face, body and name remain in their
                        // fields for the next visit.
                        ModeForm = 0;
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                    {
                        if (StatusY == 0)
                        {
                            // SaveForm keeps this menu's cursor. The picker's confirm restores it
                            // with LoadForm after returning here.
                            SaveForm();
                            GotoForm(ModeForm = 56);
                            FormPageNow = 0;
                            // The picker grid has 18 cells per page, three rows of six. Example:
                            // index 25 gives page 1, column 1, row 1.
                            FormX = NewHeroFaceIndex / (3 * 6);
                            StatusX = NewHeroFaceIndex % 6;
                            StatusY = NewHeroFaceIndex / 6 % 3;
                        }
                        else if (StatusY == 1)
                        {
                            SaveForm();
                            GotoForm(ModeForm = 56);
                            FormPageNow = 1;
                            // The body row uses the same page, column and row mapping as the face
                            // row, starting from NewHeroBodyIndex.
                            FormX = NewHeroBodyIndex / (3 * 6);
                            StatusX = NewHeroBodyIndex % 6;
                            StatusY = NewHeroBodyIndex / 6 % 3;
                        }
                        else if (StatusY == 2)
                        {
                            // The name panel runs asynchronously. PanelMode 4 holds other input
                            // until the callback resets it, and a null name, the cancel case,
                            // keeps the old name.
                            PanelMode = 4;
                            // The panel starts with the current NewHeroName as its text; 4 is
                            // passed to MainPanel as given.
                            panel.MainPanel p = new panel.MainPanel(LT("キャラクター名"), NewHeroName, 4);
                            p.Show(canvas_, delegate (string name)
                            {
                                // ModeFormZenkai -1 forces a full redraw after the panel closes.
                                ModeFormZenkai = -1;
                                // DrawAllForms runs inside the callback, after ModeFormZenkai is
                                // reset, so the redraw happens when the panel has closed.
                                formMan_.DrawAllForms();
                                PanelMode = 0;
                                if (name != null)
                                {
                                    NewHeroName = name;
                                }
                            });
                        }
                        else if (StatusY == 3)
                        {
                            // Creating needs ChosenHiyou in money, then the staff list (screen
                            // 10) page 10 picks a designer from the staff with job index 3.
                            if (Shikin < ChosenHiyou)
                            {
                                // A shortage opens caption 52 and the staff list is not built.
                                ModeFormBack = ModeForm;
                                ModeForm = 15;
                                ModeCaption = 52;
                            }
                            else
                            {
                                SaveForm();
                                // The designer list is rebuilt here from the current staff, since
                                // screen 48 only counted designers before opening this menu.
                                ZyuminListMax = 0;
                                for (int i = 0; i < StudioStaffMax; i++)
                                {
                                    if (ZyuminSkillIndex[StaffZyumin[i]] == 3)
                                    {
                                        ZyuminList[ZyuminListMax++] = StaffZyumin[i];
                                    }
                                }
                                GotoForm(ModeForm = 10);
                                // The staff list opens on page 10, set after GotoForm so that page
                                // is the one shown.
                                FormPageNow = 10;
                                AddKaiwa(LT("制作担当者を選びましょう。職業がｷｬﾗﾃﾞｻﾞｲﾝの人を選べます。"), ModeForm);
                            }
                        }
                    }
                    return true;
                }
                // Screen 56: face (page 0) or body (page 1) picker on the 18-cell grid. Back
                // returns to 55 without changing the choice.
                if (ModeForm == 56)
                {
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        // Only three rows per page, so up from row 0 goes to row 2.
                        StatusY--;
                        if (StatusY < 0)
                        {
                            StatusY = 3 - 1;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        StatusY++;
                        if (StatusY > 3 - 1)
                        {
                            StatusY = 0;
                        }
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        // Unlike confirm below, back calls no LoadForm, so the face or body index
                        // keeps its old value.
                        GotoForm(ModeForm = 55);
                    }
                    // Moving past a row edge changes the page rather than the row. The page count
                    // comes from the face or body total, whichever the current page shows.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                    {
                        StatusX++;
                        // 2 * 3 - 1 is column 5, the last of six columns; one more step moves to
                        // column 0 of the next page.
                        if (StatusX > 2 * 3 - 1)
                        {
                            FormX++;
                            StatusX = 0;
                            if (FormPageNow == 0)
                            {
                                // Example: DDHeroFaceMax 40 gives (40 - 1) / 18 = 2, so pages
                                // 0..2; right from column 5 on page 2 returns to page 0.
                                if (FormX > (DDHeroFaceMax - 1) / (3 * 6))
                                {
                                    FormX = 0;
                                }
                            }
                            else if (FormX > (DDHeroBodyMax - 1) / (3 * 6))
                            {
                                FormX = 0;
                            }
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        StatusX--;
                        if (StatusX < 0)
                        {
                            // Left from column 0 goes to column 5 of the previous page, or to the
                            // last page when leaving page 0.
                            FormX--;
                            StatusX = 2 * 3 - 1;
                            if (FormPageNow == 0)
                            {
                                if (FormX < 0)
                                {
                                    FormX = (DDHeroFaceMax - 1) / (3 * 6);
                                }
                            }
                            else if (FormX < 0)
                            {
                                FormX = (DDHeroBodyMax - 1) / (3 * 6);
                            }
                        }
                    }
                    // Only cells inside the total and unlocked, with SysNewHero value 1 or more,
                    // can be chosen.
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                    {
                        if (FormPageNow == 0)
                        {
                            // Example: page 1, row 1, column 1 is 18 + 1 + 6 = 25. It is taken
                            // only if 25 < DDHeroFaceMax and SysNewHeroFace[25] >= 1.
                            if (DDHeroFaceMax > FormX * (3 * 6) + StatusX + StatusY * 6 && SysNewHeroFace[FormX * (3 * 6) + StatusX + StatusY * 6] >= 1)
                            {
                                NewHeroFaceIndex = FormX * (3 * 6) + StatusX + StatusY * 6;
                                GotoForm(ModeForm = 55);
                                // LoadForm restores screen 55's cursor, saved there before this
                                // picker opened, so the menu returns to the face row.
                                LoadForm();
                            }
                        }
                        else if (DDHeroBodyMax > FormX * (3 * 6) + StatusX + StatusY * 6 && SysNewHeroBody[FormX * (3 * 6) + StatusX + StatusY * 6] >= 1)
                        {
                            NewHeroBodyIndex = FormX * (3 * 6) + StatusX + StatusY * 6;
                            GotoForm(ModeForm = 55);
                            LoadForm();
                        }
                    }
                    return true;
                }
                // Screen 57: job change list showing five rows, where FormY is the top visible
                // entry and StatusY the row inside the window.
                if (ModeForm == 57)
                {
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        // At the top the window scrolls up. Past the first entry it wraps to the
                        // last, with FormY clamped to 0 when the list is shorter than five.
                        StatusY--;
                        if (StatusY < 0)
                        {
                            StatusY = 0;
                            FormY--;
                            if (FormY < 0)
                            {
                                StatusY = 5 - 1;
                                // Example: ListMax 8 gives FormY 3 with StatusY 4, so FormY +
                                // StatusY is 7, the last entry.
                                FormY = ListMax - 5 + 0;
                                if (FormY < 0)
                                {
                                    FormY = 0;
                                }
                            }
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        // At the bottom the window scrolls down. Past the end it wraps to the
                        // first entry.
                        StatusY++;
                        if (StatusY > 5 - 1)
                        {
                            StatusY = 5 - 1;
                            FormY++;
                            // Example: ListMax 8 allows FormY up to 3; one more step down returns
                            // to FormY 0 and row 0.
                            if (FormY > ListMax - 5 + 0)
                            {
                                StatusY = 0;
                                FormY = 0;
                            }
                        }
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        // Back returns to the staff list on screen 10 and restores its cursor.
                        GotoForm(ModeForm = 10);
                        LoadForm();
                    }
                    // A job change counts one use of the facility and pays CallHiyou(2). A job
                    // never used before starts at level 1.
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && (FormY + StatusY) < ListMax)
                    {
                        // The facility's use count rises before the cost is charged with code 3.
                        SetubiUseMax[SetubiIndex]++;
                        Calcu(-(CallHiyou(2)), 3);
                        // The job id from List is stored as an sbyte in ZyuminSkillIndex.
                        ZyuminSkillIndex[ZyuminIndex] = (sbyte)List[FormY + StatusY];
                        // Levels are kept per staff member and per job, so returning to an earlier
                        // job keeps the level already earned there.
                        if (ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]] == 0)
                        {
                            ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]] = 1;
                        }
                        string text = LT("ありがとうございます!!|今後は<0>の道を極めていけるよう頑張ります!!", SkillName[ZyuminSkillIndex[ZyuminIndex]]);
                        AddMessage(LT("<0>さん 転職成功", ZyuminName[ZyuminIndex]));
                        // The dialogue is given 0 as its screen, not ModeForm.
                        AddKaiwa(text, 0, 1, (!Jp()) ? 15 : 14, 4, LT("<0>さん", ZyuminName[ZyuminIndex]), ZyuminFace[ZyuminIndex], ZyuminBody[ZyuminIndex]);
                    }
                    return true;
                }
                // Screen 58: production challenge. Page 0 is yes/no, page 1 sets the data stake,
                // page 2 shows the result.
                if (ModeForm == 58)
                {
                    if (FormPageNow == 0)
                    {
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                        {
                            // Either horizontal key flips StatusX between 0 and 1 via (StatusX +
                            // 1) % 2.
                            StatusX++;
                            StatusX %= 2;
                        }
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                        {
                            // StatusX 0 goes on toward the stake page; 1 declines.
                            if (StatusX == 0)
                            {
                                // A challenge needs at least one data point and ChosenHiyou in
                                // money. The stake is then clamped to 1..StudioData.
                                if (StudioData <= 0)
                                {
                                    AddKaiwa(LT("挑戦に必要な資料ﾎﾟｲﾝﾄがありません…"), ModeForm);
                                }
                                else if (ChosenHiyou > Shikin)
                                {
                                    AddKaiwa(LT("挑戦に必要な資金が足りません…"), ModeForm);
                                }
                                else
                                {
                                    // Example: with StudioData 7 and a ChosenData of 12 from an
                                    // earlier challenge, the stake page opens at 7.
                                    if (ChosenData < 1)
                                    {
                                        ChosenData = 1;
                                    }
                                    if (ChosenData > StudioData)
                                    {
                                        ChosenData = StudioData;
                                    }
                                    FormPageNow = 1;
                                    // KeyRunOK is reset when the stake page opens. Once it reaches
                                    // 21 each step moves 10 instead of 1.
                                    KeyRunOK = 0;
                                }
                            }
                            else
                            {
                                // Declining calls CallFuki with HumanObjec[HumanIndex] and closes
                                // to screen 0 without any charge.
                                CallFuki(0, 17, 0, 40, HumanObjec[HumanIndex]);
                                ModeForm = 0;
                            }
                        }
                    }
                    else if (FormPageNow == 1)
                    {
                        // Up or right raises the stake and down or left lowers it; it always stays
                        // within 1..StudioData.
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_UP) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                        {
                            // Example: with KeyRunOK 25 and StudioData 40, one step from 35 gives
                            // 45, clamped to 40.
                            if (KeyRunOK < 21)
                            {
                                ChosenData++;
                            }
                            else
                            {
                                ChosenData += 10;
                            }
                            if (ChosenData > StudioData)
                            {
                                ChosenData = StudioData;
                            }
                        }
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                        {
                            if (KeyRunOK < 21)
                            {
                                ChosenData--;
                            }
                            else
                            {
                                // Example: from 6 with a step of 10 the stake goes to -4 and is
                                // clamped back to 1.
                                ChosenData -= 10;
                            }
                            if (ChosenData < 1)
                            {
                                ChosenData = 1;
                            }
                        }
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                        {
                            // Back returns to the yes/no page with the stake kept, and nothing has
                            // been spent yet.
                            FormPageNow = 0;
                        }
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                        {
                            // DebugCode is set at each step, marking how far this block has got.
                            DebugCode = 5000;
                            // Money and data are both taken before success is decided, so a failed
                            // challenge still costs both.
                            Calcu(-ChosenHiyou, 0);
                            StudioData = StudioData - ChosenData;
                            DebugCode = 5020;
                            ChosenSuccess = 0;

                            // Success when ChosenPer() + 5 is greater than Rndm(100).
                            if ((ChosenPer() + 5) > Rndm(100))
                            {
                                ChosenSuccess = 1;
                            }
                            // All boost slots, slot 4 included, are cleared before the new ones
                            // are written, so no value from a previous challenge survives.
                            for (int i = 0; i < DevParaUpTemp.Length; i++)
                            {
                                DevParaUpTemp[i] = 0;
                            }
                            // The first challenge always succeeds, because EventCall[17] counts
                            // challenges made.
                            if (EventCall[17] == 0)
                            {
                                // With the counter still at 0, a failed roll is overridden to
                                // success.
                                ChosenSuccess = 1;
                                Print("必ず成功させる");
                            }
                            // The counter rises after the forced-success check, so only the first
                            // challenge ever is forced.
                            EventCall[17]++;
                            DebugCode = 5040;
                            
                            if (ChosenSuccess == 1)
                            {
                                DebugCode = 5050;
                                for (int i = 0; i < 4; i++)
                                {
                                    DebugCode = 5055;
                                    // On success each of the four boosts is 4 + Rndm(3 + WorkMax *
                                    // 3 + 1). Above 30 it is replaced by 28–30, so it never goes
                                    // over 30.
                                    DevParaUpTemp[i] = (4 + Rndm(3 + WorkMax * 3 + 1));
                                    // Example: WorkMax 2 gives 4 + Rndm(10), while a large WorkMax
                                    // can go past 30, where the cap below applies.
                                    DebugCode = 5060;
                                    if (DevParaUpTemp[i] > 30)
                                    {
                                        DebugCode = 5065;
                                        DevParaUpTemp[i] = 28 + Rndm(3);
                                    }
                                }
                            }
                            else
                            {
                                // On failure only slot 4 is set, as 5 + Rndm(WorkMax * 3 + 1) +
                                // Rndm(5), with the same 30 cap.
                                DevParaUpTemp[4] = (5 + Rndm(WorkMax * 3 + 1) + Rndm(5));
                                if (DevParaUpTemp[4] > 30)
                                {
                                    DevParaUpTemp[4] = 28 + Rndm(3);
                                }
                            }

                            // ModeFormZenkai -1 requests a full redraw, as after the name panel,
                            // and FormTime starts again from 0 as page 2 opens.
                            ModeFormZenkai = -1;
                            FormTime = 0;
                            FormPageNow = 2;
                        }
                    }
                    else if (FormPageNow == 2)
                    {
                        // The result is applied only after FormUnload reaches 1, and FormUnload is
                        // cleared so it is applied once.
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && FormUnload == 1)
                        {
                            FormUnload = 0;
                            string text;
                            if (ChosenSuccess == 1)
                            {
                                // Success adds only slots 0..3 to AnimeDevPara, and failure only
                                // slot 4, matching the slots filled when the challenge was rolled.
                                for (int i = 0; i < 4; i++)
                                {
                                    AnimeDevPara[i] = AnimeDevPara[i] + DevParaUpTemp[i];
                                }
                                text = string.Empty;
                                // Rndm(2) picks one of two opening lines; both end with the same
                                // added sentence.
                                if (Rndm(2) == 0)
                                {
                                    text = LT("チャンスを頂き|ありがとうございました。");
                                }
                                else
                                {
                                    text = LT("ありがとうございました、我ながら良い働きができました。");
                                }
                                text += LT("|この作品の完成が楽しみですね!!");
                                AddKaiwa(text, 0, 1, (!Jp()) ? 15 : 14, 4, LT("<0>さん", ZyuminName[ZyuminIndex]), ZyuminFace[ZyuminIndex], ZyuminBody[ZyuminIndex]);
                            }
                            else
                            {
                                AnimeDevPara[4] = AnimeDevPara[4] + DevParaUpTemp[4];
                                // One of three lines is picked; any roll other than 0 or 1 takes
                                // the last.
                                int roll = Rndm(3);
                                if (roll == 0)
                                {
                                    text = LT("あわわわ…大変なことになってしまいました…今後の制作で盛り返します。/ごめんなさい。");
                                }
                                else if (roll == 1)
                                {
                                    text = LT("惜しかったですが…失敗してしまいました…/次回は頑張ります。");
                                }
                                else
                                {
                                    text = LT("ご、ごめんなさい!!このあと挽回できるよう頑張りますから!!");
                                }
                                AddKaiwa(text, 0, 1, (!Jp()) ? 15 : 14, 4, LT("<0>さん", ZyuminName[ZyuminIndex]), ZyuminFace[ZyuminIndex], ZyuminBody[ZyuminIndex]);
                            }
                        }
                    }
                    return true;
                }
                // Screen 59: review score text, five lines per page. It only takes keys once
                // FormUnload is 1.
                if (ModeForm == 59 && FormUnload == 1)
                {
                    // Example: TextLineMax 12 gives (12 - 1) / 5 = 2, so pages 0..2; confirm on
                    // page 2 wraps to 0 and sets KeyFlag to 6.
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                    {
                        FormX++;
                        if (FormX > (TextLineMax - 1) / 5)
                        {
                            FormX = 0;
                            if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                            {
                                KeyFlag = 6;
                            }
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        FormX--;
                        if (FormX < 0)
                        {
                            FormX = (TextLineMax - 1) / 5;
                        }
                    }
                    // Closing keeps the studio's best score, then checks the broadcaster's liked
                    // and disliked stages for this work.
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        // StudioTokutenMax only rises here, whatever band the score falls in.
                        if (StudioTokutenMax < WorkTokuten[WorkIndex]) { StudioTokutenMax = WorkTokuten[WorkIndex]; }
                        FormX = 0;
                        // Clearing FormUnload disables this screen's keys until it is set to 1
                        // again, since the screen test above requires it.
                        FormUnload = 0;
                        InfoTarget = 2;
                        ModeForm = 0;
                        KeyTime = -999;
                        // The likes and dislikes are only checked when WorkMax is above 1. Each of
                        // the two slots fires event 30 once, and TVOKLove or TVOKKirai record that
                        // it has fired.
                        if (WorkMax > 1)
                        {
                            // The liked slots form an if/else-if: when slot 0 matches, slot 1 is
                            // not checked, even if slot 0 has already fired.
                            if (TVLove[WorkTV[WorkIndex]][0] == WorkButai[WorkIndex])
                            {
                                if (TVOKLove[WorkTV[WorkIndex]][0] == 0)
                                {
                                    TVOKLove[WorkTV[WorkIndex]][0] = 1;
                                    AddEvent(30, WorkIndex, 0);
                                }
                            }
                            else if (TVLove[WorkTV[WorkIndex]][1] == WorkButai[WorkIndex] && TVOKLove[WorkTV[WorkIndex]][1] == 0)
                            {
                                TVOKLove[WorkTV[WorkIndex]][1] = 1;
                                AddEvent(30, WorkIndex, 0);
                            }
                            // Dislikes are checked independently of likes, so a single work can
                            // fire both events.
                            if (TVKirai[WorkTV[WorkIndex]][0] == WorkButai[WorkIndex])
                            {
                                if (TVOKKirai[WorkTV[WorkIndex]][0] == 0)
                                {
                                    TVOKKirai[WorkTV[WorkIndex]][0] = 1;
                                    // Dislike events pass 1 as the last argument where the like
                                    // checks pass 0.
                                    AddEvent(30, WorkIndex, 1);
                                }
                            }
                            else if (TVKirai[WorkTV[WorkIndex]][1] == WorkButai[WorkIndex] && TVOKKirai[WorkTV[WorkIndex]][1] == 0)
                            {
                                TVOKKirai[WorkTV[WorkIndex]][1] = 1;
                                AddEvent(30, WorkIndex, 1);
                            }
                        }
                        // A score of 80 or more makes it a hall-of-fame work. Lower scores get a
                        // comment by band: 75, 70, 65, 55, 45, 40 and below.
                        if (WorkTokuten[WorkIndex] >= 80)
                        {
                            SoundPlay(1, 3);
                            // StudioDendou counts the works that scored 80 or more.
                            StudioDendou++;
                            AddKaiwa(bririlin.unity.util.Language.TranslateText("殿堂アニメに認定されました!!|視聴率も期待が持てます", true), 0, 0, 14, 3);
                            EventGraphic = 1;
                            GameForm.EventGChange(0, EventGraphic);
                            // Only this path moves to screen 29. Lower scores stay on screen 0,
                            // and AddKaiwa there receives ModeForm, which is already 0.
                            ModeForm = 29;
                        }
                        else
                        {
                            string text = string.Empty;
                            if (WorkTokuten[WorkIndex] >= 75)
                            {
                                // Example: a score of 72 fails the 75 test and takes the 70 band's
                                // text.
                                text += LT("あと一歩で殿堂アニメでした!!|これだけの点数だと視聴率も期待が持てそうです。");
                            }
                            else if (WorkTokuten[WorkIndex] >= 70)
                            {
                                text += LT("かなり高得点でしたね!!|次の作品こそは殿堂アニメの認定を狙いましょう。");
                            }
                            else if (WorkTokuten[WorkIndex] >= 65)
                            {
                                text += LT("なかなかな点数ですね!!はたしてどのくらい視聴率が伸びるか楽しみです。");
                            }
                            else if (WorkTokuten[WorkIndex] >= 55)
                            {
                                text += LT("惜しい点数でしたね、|宣伝の具合によっては視聴率が上がるかもしれません…");
                            }
                            else if (WorkTokuten[WorkIndex] >= 45)
                            {
                                text += LT("ちょっと低い点数ですが…|まあレビュアーの好みもありますから、あまり気にせず放送を待ちましょう!!");
                            }
                            else if (WorkTokuten[WorkIndex] >= 40)
                            {
                                text += LT("ちょっと低い点数ですが…|もしかしたら視聴者の反響があるかもしれません。/人気が出ることを願いましょう!!");
                            }
                            else
                            {
                                text += LT("低い点数ですね…|社員の教育や企画の設定を見直し、次こそは高得点をめざしましょう!!");
                            }
                            AddKaiwa(text, ModeForm);
                        }
                    }
                }
                // Screen 60: stat boost sharing. Rows 0–4 are traits and row 5 is the confirm
                // button.
                if (ModeForm == 60)
                {
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        // Rows move without wrap here; the checks after the adjust keys bring them
                        // back into 0..5.
                        StatusY--;
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        StatusY++;
                    }
                    if (StatusY < 5)
                    {
                        // A point can only be added while a point is left and the trait would stay
                        // under 99. It can only be taken back from that trait's own added points,
                        // so the total stays the same.
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) && SeikakuPoint > 0 && (HeroSeikaku[HeroIndex][StatusY] + SeikakuUp[StatusY]) < 99)
                        {
                            // Example: a trait at 97 with 1 added is 98, still below 99, so one
                            // more point fits and brings it to 99; after that no more points can
                            // go in.
                            SeikakuPoint--;
                            SeikakuUp[StatusY]++;
                        }
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT) && SeikakuUp[StatusY] > 0)
                        {
                            SeikakuPoint++;
                            SeikakuUp[StatusY]--;
                        }
                    }
                    // The wrap check comes after the adjust check, so a row 6 at that point skips
                    // the adjust; a row of -1 never meets left or right here, since Update clears
                    // two direction keys held together.
                    if (StatusY > 5)
                    {
                        StatusY = 0;
                    }
                    if (StatusY < 0)
                    {
                        StatusY = 5;
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && StatusY == 5)
                    {
                        // Every point has to be given out before confirming.
                        if (SeikakuPoint > 0)
                        {
                            AddKaiwa(LT("まだポイントが残っていますよ。"), ModeForm);
                        }
                        else
                        {
                            // All five traits take their added points at once. SeikakuUp is not
                            // cleared in this handler.
                            for (int i = 0; i < 5; i++)
                            {
                                HeroSeikaku[HeroIndex][i] = HeroSeikaku[HeroIndex][i] + SeikakuUp[i];
                            }
                            EventGraphic = 1;
                            GameForm.EventGChange(0, EventGraphic);
                            AddKaiwa(LT("主人公の魅力がｱｯﾌﾟしました|商品オファーも増えるかも|しれません"), 0, 0, 15, 3);
                            SoundPlay(1, 4);
                            ModeForm = 29;
                        }
                    }
                    return true;
                }
                if (ModeForm == 61)
                {
                    // Confirm closes only once FormUnload is 1, and clears it again for the next
                    // use.
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && FormUnload == 1)
                    {
                        FormUnload = 0;
                        ModeForm = 0;
                    }
                    return true;
                }
                // Screen 62: final step of making a character, run once when FormUnload reaches 1.
                if (ModeForm == 62)
                {
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && FormUnload == 1)
                    {
                        FormUnload = 0;
                        // The ChosenHiyou set on screen 48 is charged here at the final step,
                        // although screen 55 only checked it earlier.
                        Calcu(-ChosenHiyou, 0);
                        int favouredTrait = Rndm(5);
                        int power = 0;
                        int totalPoints = 0;
                        // The maker's power is stat0 + 2 * stat1 + 2 * stat2 + stat3 / 2, raised
                        // by 20% for job 3 and 40% for job 5.
                        power = power + ZyuminParaNow_(ZyuminIndex, 0);
                        // Example: stats 50, 40, 30 and 20 give 50 + 80 + 60 + 10 = 200; a maker
                        // with job 3 then has 240.
                        power = power + ZyuminParaNow_(ZyuminIndex, 1) * 2;
                        power = power + ZyuminParaNow_(ZyuminIndex, 2) * 2;
                        power = power + ZyuminParaNow_(ZyuminIndex, 3) / 2;
                        if (ZyuminSkillIndex[ZyuminIndex] == 3)
                        {
                            power = power * 120 / 100;
                        }
                        if (ZyuminSkillIndex[ZyuminIndex] == 5)
                        {
                            power = power * 140 / 100;
                        }
                        // Total points: 20 at power 0, rising 15 per 200 power up to 65 at 600,
                        // then 15 per 500 power after that. Example: power 300 gives 35 + 100 * 15
                        // / 200 = 42.
                        if (power <= 200)
                        {
                            totalPoints = 20 + power * 15 / 200;
                        }
                        else if (power <= 400)
                        {
                            totalPoints = 35 + (power - 200) * 15 / 200;
                        }
                        else if (power <= 600)
                        {
                            totalPoints = 50 + (power - 400) * 15 / 200;
                        }
                        else
                        {
                            // Example: power 1100 gives 65 + 500 * 15 / 500 = 80.
                            totalPoints = 65 + (power - 600) * 15 / 500;
                        }
                        Print("キャラ制作者 " + ZyuminName[ZyuminIndex] + " POWER" + power);
                        Print("合計ポイントは " + totalPoints + " 割り振りの中心は " + favouredTrait);
                        // Points are handed out at random over the five traits. favouredTrait is in the
                        // list twice, so it is about twice as likely as each other trait.
                        TListMax = 0;
                        // TList is rebuilt from empty each time, so TListMax ends at 6: one entry
                        // for each trait plus the favoured one.
                        TList[TListMax++] = 0;
                        TList[TListMax++] = 1;
                        TList[TListMax++] = 2;
                        TList[TListMax++] = 3;
                        TList[TListMax++] = 4;
                        TList[TListMax++] = favouredTrait;
                        int[] traitPoints = new int[5];
                        // Each of the totalPoints points picks one of the six TList entries
                        // through Rndm(TListMax), so the favoured trait holds two of the six
                        // entries.
                        for (int i = 0; i < totalPoints; i++)
                        {
                            traitPoints[TList[Rndm(TListMax)]]++;
                        }
                        // The face and body are stored one-based, so the chosen index plus 1.
                        AddHero(HeroIndex, NewHeroName, NewHeroFaceIndex + 1, NewHeroBodyIndex + 1, traitPoints[0], traitPoints[1], traitPoints[2], traitPoints[3], traitPoints[4]);
                        // HeroStudioMakeMax numbers the default name that screen 48 gives the next
                        // new character.
                        HeroStudioMakeMax++;
                        EventGraphic = 4;
                        GameForm.EventGChange(0, EventGraphic);
                        // EventMiniYorokobi, EventHero and EventActionMode are set together with
                        // EventGraphic 4 before the switch to screen 29.
                        EventMiniYorokobi = 3;
                        EventHero = HeroIndex;
                        EventActionMode = 5;
                        AddKaiwa(LT("新キャラクター|『<0>』を|図鑑に登録しました!!", NewHeroName), 0, 0, 15, 3);
                        ModeForm = 29;
                    }
                }
                // Screen 91: two-way toggle. Back also sets StatusY to 2 on screen 0.
                if (ModeForm == 91)
                {
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                    {
                        // StatusX toggles between 0 and 1 in either direction.
                        StatusX++;
                        if (StatusX >= 2)
                        {
                            StatusX = 0;
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                    {
                        StatusX--;
                        if (StatusX < 0)
                        {
                            StatusX = 1;
                        }
                    }
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        ModeForm = 0;
                        StatusY = 2;
                    }
                    return true;
                }
                if (ModeForm == 100)
                {
                    if (NetTime == 0)
                    {
                    }
                }
                // Screen 98: debug viewer. Rows 0–5 change the display values and rows 1–7 of
                // DebugScrollBar step through a scroll bar.
                if (ModeForm == 98)
                {
                    if (DebugScrollBar == 0)
                    {
                        // Up wraps row 0 to row 4, while down continues to row 5 before handing
                        // focus to the scroll bar, so row 5 is only reached from below.
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                        {
                            DebugStatusY--;
                            if (DebugStatusY < 0)
                            {
                                DebugStatusY = 5 - 1;
                            }
                        }
                        // Moving down past row 5 moves focus onto the scroll bar instead of
                        // wrapping.
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                        {
                            DebugStatusY++;
                            if (DebugStatusY > 5)
                            {
                                DebugStatusY = 5;
                                DebugScrollBar = 1;
                            }
                        }
                        if (DebugStatusY == 0)
                        {
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                            {
                                DebugFaceIndex++;
                                // The face index wraps between 0 and DDFaceMax - 1.
                                if (DebugFaceIndex >= DDFaceMax)
                                {
                                    DebugFaceIndex = 0;
                                }
                            }
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                DebugFaceIndex--;
                                if (DebugFaceIndex < 0)
                                {
                                    DebugFaceIndex = DDFaceMax - 1;
                                }
                            }
                        }
                        if (DebugStatusY == 1)
                        {
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                            {
                                DebugBodyIndex++;
                                if (DebugBodyIndex >= DDBodyMax)
                                {
                                    DebugBodyIndex = 0;
                                }
                            }
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                DebugBodyIndex--;
                                if (DebugBodyIndex < 0)
                                {
                                    DebugBodyIndex = DDBodyMax - 1;
                                }
                            }
                        }
                        if (DebugStatusY == 2)
                        {
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                            {
                                // The fire value moves in steps of 3 from 0 to 30 with wrap.
                                DebugHumanFire += 3;
                                // Example: 27 + 3 is 30, still allowed; 30 + 3 wraps to 0.
                                if (DebugHumanFire > 30)
                                {
                                    DebugHumanFire = 0;
                                }
                            }
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                DebugHumanFire -= 3;
                                if (DebugHumanFire < 0)
                                {
                                    DebugHumanFire = 30;
                                }
                            }
                        }
                        if (DebugStatusY == 3)
                        {
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                            {
                                // The direction cycles 0..3 in both directions.
                                DebugHumanDirec++;
                                if (DebugHumanDirec >= 4)
                                {
                                    DebugHumanDirec = 0;
                                }
                            }
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                DebugHumanDirec--;
                                if (DebugHumanDirec < 0)
                                {
                                    DebugHumanDirec = 3;
                                }
                            }
                        }
                        if (DebugStatusY == 4)
                        {
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                // Either key flips DebugVisNumber between 0 and 1.
                                DebugVisNumber++;
                                DebugVisNumber %= 2;
                            }
                        }
                        if (DebugStatusY == 5)
                        {
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                DebugHumanAlpha++;
                                if (DebugHumanAlpha >= 2)
                                {
                                    DebugHumanAlpha = 0;
                                }
                            }
                        }
                    }
                    else if (DebugScrollBar == 1)
                    {
                        // On scroll bar steps 1 to 5 KeyAnimeT is held at 0 every frame; steps 6
                        // and 7 leave it running.
                        KeyAnimeT = 0;
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                        {
                            DebugScrollBar = 0;
                        }
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                        {
                            DebugScrollBar = 2;
                        }
                    }
                    else if (DebugScrollBar == 2)
                    {
                        KeyAnimeT = 0;
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                        {
                            DebugScrollBar = 1;
                        }
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                        {
                            DebugScrollBar = 3;
                        }
                    }
                    else if (DebugScrollBar == 3)
                    {
                        KeyAnimeT = 0;
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                        {
                            DebugScrollBar = 2;
                        }
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                        {
                            DebugScrollBar = 4;
                        }
                    }
                    else if (DebugScrollBar == 4)
                    {
                        KeyAnimeT = 0;
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                        {
                            DebugScrollBar = 3;
                        }
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                        {
                            DebugScrollBar = 5;
                        }
                    }
                    else if (DebugScrollBar == 5)
                    {
                        KeyAnimeT = 0;
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                        {
                            DebugScrollBar = 4;
                        }
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                        {
                            DebugScrollBar = 6;
                        }
                    }
                    else if (DebugScrollBar == 6)
                    {
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                        {
                            DebugScrollBar = 5;
                        }
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                        {
                            DebugScrollBar = 7;
                        }
                    }
                    else if (DebugScrollBar == 7)
                    {
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                        {
                            DebugScrollBar = 6;
                        }
                        // Down on step 7 does nothing, so 7 is the bottom of the scroll bar.
                        if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                        {
                        }
                    }
                    return true;
                }
                // Debug menu 99: two pages of ten rows each, in DebugFormY. Moving past the bottom
                // row opens the next page; moving past the top stays on the first page.
                if (ModeForm == 99)
                {
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                    {
                        // Example: up from row 0 on page 1 goes to row 9 of page 0; on page 0 it
                        // stays on page 0 at row 9.
                        DebugStatusY--;
                        if (DebugStatusY < 0)
                        {
                            DebugStatusY = 10 - 1;
                            DebugFormY--;
                            if (DebugFormY < 0)
                            {
                                DebugStatusY = 10 - 1;
                                DebugFormY = 0;
                            }
                        }
                    }
                    if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                    {
                        // Down from row 9 on page 1 goes to row 0 and stays on page 1.
                        DebugStatusY++;
                        if (DebugStatusY > 10 - 1)
                        {
                            DebugStatusY = 0;
                            DebugFormY++;
                            if (DebugFormY > 1)
                            {
                                DebugFormY = 1;
                            }
                        }
                    }
                    if (DebugFormY == 0)
                    {
                        if (DebugStatusY >= 1 && DebugStatusY <= 2)
                        {
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                // Rows 1 and 2 switch between 0 and 1.
                                DM_On[DebugStatusY - 1]++;
                                // DebugStatusY - 1 maps rows 1 and 2 to DM_On[0] and DM_On[1]; the
                                // rows below index DM_On by the row itself.
                                if (DM_On[DebugStatusY - 1] > 1)
                                {
                                    DM_On[DebugStatusY - 1] = 0;
                                }
                            }
                        }
                        if (DebugStatusY == 3)
                        {
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                            {
                                DM_On[DebugStatusY]++;
                                // On the sound rows 0 means off and 1..max picks a track, so the
                                // sound played is the value minus 1.
                                if (DM_On[DebugStatusY] > DDBGM)
                                {
                                    DM_On[DebugStatusY] = 0;
                                }
                            }
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                DM_On[DebugStatusY]--;
                                if (DM_On[DebugStatusY] < 0)
                                {
                                    // Left from 0 wraps to DDBGM, the highest value on this row.
                                    DM_On[DebugStatusY] = DDBGM;
                                }
                            }
                        }
                        if (DebugStatusY == 4)
                        {
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                            {
                                DM_On[DebugStatusY]++;
                                if (DM_On[DebugStatusY] > DDSE)
                                {
                                    DM_On[DebugStatusY] = 0;
                                }
                            }
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                DM_On[DebugStatusY]--;
                                if (DM_On[DebugStatusY] < 0)
                                {
                                    DM_On[DebugStatusY] = DDSE;
                                }
                            }
                        }
                        if (DebugStatusY == 5)
                        {
                            // choiceCount is local to each row: 7 choices here, of which 0..3 have
                            // a confirm action below.
                            int choiceCount = 7;
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                            {
                                DebugZougakuX++;
                                if (DebugZougakuX > (choiceCount - 1))
                                {
                                    DebugZougakuX = 0;
                                }
                            }
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                DebugZougakuX--;
                                if (DebugZougakuX < 0)
                                {
                                    DebugZougakuX = choiceCount - 1;
                                }
                            }
                        }
                        if (DebugStatusY == 6)
                        {
                            // Six event choices, one for each branch under confirm.
                            int choiceCount = 6;
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                            {
                                DebugEventX++;
                                if (DebugEventX > (choiceCount - 1))
                                {
                                    DebugEventX = 0;
                                }
                            }
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                DebugEventX--;
                                if (DebugEventX < 0)
                                {
                                    DebugEventX = choiceCount - 1;
                                }
                            }
                        }
                        if (DebugStatusY == 8)
                        {
                            // Three office choices; confirm stores the choice in OfficeMode.
                            int choiceCount = 3;
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                            {
                                DebugHikkosiX++;
                                if (DebugHikkosiX > (choiceCount - 1))
                                {
                                    DebugHikkosiX = 0;
                                }
                            }
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                DebugHikkosiX--;
                                if (DebugHikkosiX < 0)
                                {
                                    DebugHikkosiX = choiceCount - 1;
                                }
                            }
                        }
                        if (DebugStatusY == 9)
                        {
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                            {
                                // fukiIndex_ runs from 1 to FUKIDASHI_END and never takes 0.
                                fukiIndex_++;
                                if (fukiIndex_ > FUKIDASHI_END)
                                {
                                    fukiIndex_ = 1;
                                }
                            }
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                fukiIndex_--;
                                if (fukiIndex_ < 1)
                                {
                                    fukiIndex_ = FUKIDASHI_END;
                                }
                            }
                        }
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                        {
                            if (DebugStatusY == 0)
                            {
                                // Row 0 resets ResourceVersion and GameInstall and sets
                                // GameDownload, then returns to DebugBackForm through the check at
                                // the end of the confirm block.
                                ResourceVersion = 0;
                                GameInstall = 0;
                                GameDownload = 1;
                            }
                            if (DebugStatusY == 3)
                            {
                                // The volume is turned on if it was muted, then set to 0 when the
                                // value is 0.
                                if (SoundVolume[0] == 0)
                                {
                                    SoundVolume[0] = 3;
                                }
                                if (DM_On[DebugStatusY] == 0)
                                {
                                    SoundVolume[0] = 0;
                                }
                                // Example: value 1 plays track 0; value 0 mutes the volume and
                                // passes -1 to SoundPlay.
                                SoundBGM = DM_On[DebugStatusY] - 1;
                                SoundPlay(0, DM_On[DebugStatusY] - 1);
                            }
                            if (DebugStatusY == 4)
                            {
                                if (SoundVolume[1] == 0)
                                {
                                    // The effect volume is restored to 4 when it was muted; a
                                    // value of 0 then mutes it again.
                                    SoundVolume[1] = 4;
                                }
                                if (DM_On[DebugStatusY] == 0)
                                {
                                    SoundVolume[1] = 0;
                                }
                                SoundPlay(1, DM_On[DebugStatusY] - 1);
                            }
                            if (DebugStatusY == 5)
                            {
                                if (DebugZougakuX == 0)
                                {
                                    // Choice 0 adds 50000 to Shikin directly, without Calcu.
                                    Shikin += 50000;
                                }
                                else if (DebugZougakuX == 1)
                                {
                                    StudioData = StudioDataMax();
                                }
                                else if (DebugZougakuX == 2)
                                {
                                    for (int i = 0; i < DDHeroFaceMax; i++)
                                    {
                                        if (SysNewHeroFace[i] == 0)
                                        {
                                            // Only locked faces (0) become 1; values above 1 are
                                            // kept.
                                            SysNewHeroFace[i] = 1;
                                        }
                                    }
                                }
                                else if (DebugZougakuX == 3)
                                {
                                    for (int i = 0; i < DDHeroBodyMax; i++)
                                    {
                                        if (SysNewHeroBody[i] == 0)
                                        {
                                            SysNewHeroBody[i] = 1;
                                        }
                                    }
                                }
                            }
                            if (DebugStatusY == 6)
                            {
                                if (DebugEventX == 0)
                                {
                                    // Choices 0 and 1 use the same sound and picture pairs as
                                    // screen 51's close: sound 0 with picture 1, and sound 5 with
                                    // picture 9.
                                    EventGraphic = 1;
                                    GameForm.EventGChange(0, EventGraphic);
                                    SoundPlay(1, 0);
                                    AddKaiwa(LT("喜びの絵のテストです!!"), 0, 0, 15, 3);
                                    ModeForm = 29;
                                }
                                else if (DebugEventX == 1)
                                {
                                    EventGraphic = 9;
                                    GameForm.EventGChange(0, EventGraphic);
                                    SoundPlay(1, 5);
                                    AddKaiwa(LT("悲しみ絵のテストです…"), 0, 0, 15, 3);
                                    ModeForm = 29;
                                }
                                else if (DebugEventX == 2)
                                {
                                    // Choices 2 and 3 open caption screen 15 with screen 51
                                    // recorded as the screen to return to.
                                    ModeFormBack = 51;
                                    ModeForm = 15;
                                    ModeCaption = 5;
                                    AddKaiwa(LT("\u3000アニスタマガジンの創刊０号でござる。"), 0, 0, 13, 6);
                                }
                                else if (DebugEventX == 3)
                                {
                                    ModeFormBack = 51;
                                    ModeForm = 15;
                                    ModeCaption = 6;
                                    AddKaiwa(LT("\u3000熱烈ファンからのレターでござる。"), 0, 0, 13, 6);
                                }
                                else if (DebugEventX == 4)
                                {
                                    // Events 4 and 5 start event 23 for the first work whose
                                    // WorkEnabled is 1 and WorkHanbaiMode is 2, and set
                                    // WorkHanbaiEvent[i][1] to -1.
                                    for (int i = 0; i < WorkEnabled.Length; i++)
                                    {
                                        if (WorkEnabled[i] == 1 && WorkHanbaiMode[i] == 2)
                                        {
                                            AddEvent(23, 0, i);
                                            WorkHanbaiEvent[i][1] = -1;
                                            break;
                                        }
                                    }
                                    // Choices 4 and 5 close to screen 0 whether or not a matching
                                    // work was found.
                                    ModeForm = 0;
                                }
                                else if (DebugEventX == 5)
                                {
                                    for (int i = 0; i < WorkEnabled.Length; i++)
                                    {
                                        if (WorkEnabled[i] == 1 && WorkHanbaiMode[i] == 2)
                                        {
                                            AddEvent(23, 1, i);
                                            WorkHanbaiEvent[i][1] = -1;
                                            break;
                                        }
                                    }
                                    ModeForm = 0;
                                }
                            }
                            // Row 7 switches to debug viewer 98 and returns at once, so the rest
                            // of this handler does not run.
                            if (DebugStatusY == 7)
                            {
                                ModeForm = 98;
                                // The viewer opens with its cursor on row 4.
                                DebugStatusY = 4;
                                return true;
                            }
                            if (DebugStatusY == 8)
                            {
                                // OfficeMode takes the row 8 choice, and CallHikkosi(1) runs after
                                // the switch to screen 29.
                                OfficeMode = DebugHikkosiX;
                                EventGraphic = 1;
                                GameForm.EventGChange(0, EventGraphic);
                                AddKaiwa(LT("<0>に引越しました!!/雇える人数や|テナント数が増えました!!", OfficeName[OfficeMode]), 0, 0, 15, 3);
                                GotoForm(ModeForm = 29);
                                CallHikkosi(1);
                            }
                            if (DebugStatusY == 9)
                            {
                                GotoForm(ModeForm = 45);
                                AddKaiwa(LT("それではキャラクターのデザインを始めましょう。顔と体を選んで下さい。"), ModeForm);
                            }
                            // Every action row that opens no screen of its own returns to the
                            // screen that opened the debug menu.
                            if (DebugStatusY != 3 && DebugStatusY != 4 && DebugStatusY != 6 && DebugStatusY != 8 && DebugStatusY != 9)
                            {
                                // Rows 0, 1, 2 and 5 reach this line; rows 1 and 2 have no confirm
                                // action, so confirm there just leaves.
                                ModeForm = DebugBackForm;
                                KeyTime = -999;
                            }
                        }
                    }
                    else if (DebugFormY == 1)
                    {
                        if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
                        {
                            if (DebugStatusY == 0)
                            {
                                // List is refilled with the residents whose ZyuminEnabled is 2
                                // before screen 10 opens on page 0.
                                ListMax = 0;
                                for (int i = 0; i < ZyuminMax; i++)
                                {
                                    if (ZyuminEnabled[i] == 2)
                                    {
                                        List[ListMax++] = i;
                                    }
                                }
                                GotoForm(ModeForm = 10);
                                FormPageNow = 0;
                            }
                            else if (DebugStatusY == 1)
                            {
                                // Facilities in state 1 become 2; other states are left as they
                                // are.
                                for (int i = 0; i < SetubiMax; i++)
                                {
                                    if (SetubiEnabled[i] == 1)
                                    {
                                        SetubiEnabled[i] = 2;
                                    }
                                }
                                ModeForm = DebugBackForm;
                            }
                            else if (DebugStatusY == 2)
                            {
                                for (int i = 0; i < ButaiMax; i++)
                                {
                                    if (ButaiEnabled[i] == 1)
                                    {
                                        ButaiEnabled[i] = 2;
                                    }
                                }
                                ModeForm = DebugBackForm;
                            }
                            else if (DebugStatusY == 3)
                            {
                                for (int i = 0; i < SetteiMax; i++)
                                {
                                    // Only settings at state 1 or below with a positive
                                    // SetteiPoint are raised to 2.
                                    if (SetteiEnabled[i] <= 1 && SetteiPoint[i] > 0)
                                    {
                                        SetteiEnabled[i] = 2;
                                    }
                                }
                                ModeForm = DebugBackForm;
                            }
                            else if (DebugStatusY == 4)
                            {
                                for (int i = 0; i < TVMax; i++)
                                {
                                    if (TVEnabled[i] <= 1)
                                    {
                                        TVEnabled[i] = 2;
                                    }
                                }
                                ModeForm = DebugBackForm;
                            }
                            else if (DebugStatusY == 5)
                            {
                                AddEvent(14, 0, 0);
                                ModeForm = DebugBackForm;
                            }
                            else if (DebugStatusY == 6)
                            {
                                // DebugCheckMode 1 is set before event 13 is queued.
                                DebugCheckMode = 1;
                                AddEvent(13, 0, 0);
                                ModeForm = DebugBackForm;
                            }
                            else if (DebugStatusY == 7)
                            {
                                AddEvent(15, 0, 0);
                                ModeForm = DebugBackForm;
                            }
                            else if (DebugStatusY == 8)
                            {
                                for (int i = 0; i < SigotoMax; i++)
                                {
                                    if (SigotoEnabled[i] == 1)
                                    {
                                        SigotoEnabled[i] = 2;
                                    }
                                }
                                ModeForm = DebugBackForm;
                            }
                            else if (DebugStatusY == 9)
                            {
                                // Row 9 queues event 14 like row 5 but stays in the debug menu.
                                AddEvent(14, 0, 0);
                            }
                        }
                        // On the second page, row 0 moves TimeDay with no bounds.
                        if (DebugStatusY == 0)
                        {
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                            {
                                TimeDay++;
                            }
                            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                            {
                                TimeDay--;
                            }
                        }
                    }
                    else if (DebugFormY == 2)
                    {
                        for (int i = 0; i < SetubiMax; i++)
                        {
                            if (SetubiEnabled[i] == 1)
                            {
                                SetubiEnabled[i] = 2;
                            }
                        }
                    }
                    // Back from any debug page closes to screen 0, not to DebugBackForm.
                    if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
                    {
                        ModeForm = 0;
                        KeyTime = -999;
                    }
                }

                // This final return is also true, so every path through the method yields true.
                return true;
            }
	}
}
