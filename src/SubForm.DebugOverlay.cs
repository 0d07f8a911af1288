/*
 * Paints debug overlays over the form, with each section gated separately by ModeForm, DM_On[1]
 * and DebugTargetPaint, so several sections can draw in one call. ModeForm 98 shows a gallery of
 * DrawHuman poses paged by DebugScrollBar. DM_On[1] set to 1 adds white bands above and below the
 * 240x240 area for pointer, object and route-node data, and DM_On[1] set to 2 prints averaged
 * frame timings. A combination readout appears on some forms when DebugTargetPaint is 1, and
 * ModeForm 99 draws a paged debug menu. The method itself assigns only locals and reads game state
 * for display.
 */
namespace form
{
    public partial class SubForm : MyFormBase
    {
        private void DrawDebugOverlay(bririlin.unity.ui.Graphics g)
        {
            // These locals are scratch shared by the independent sections below, and each section
            // assigns them before reading them.
            string _formula;
            int _devcount;
            int _s;
            int _tempX;
            int _tempY;
            bririlin.unity.ui.Font _font = g.GetFont(null);
            // Pose gallery window. DebugScrollBar picks the page: 0 shows body DebugBodyIndex,
            // while 1 and 2 show body 100 or 101 (100 + DebugScrollBar - 1).
            if (ModeForm == 98)
            {
                DrawWindow(g, 238, 238, 0, "ﾃﾞﾊﾞｯｸﾞ 人の絵の確認");
                DrawBox(g, 8, 28, 232, 230);
                DrawScrollBarY(g, 232, 33, 192, 1, DebugScrollBar, 8);
                if (DebugScrollBar == 0)
                {
                    // Poses 0 to 12-1 go three to a row, 18 px apart across and 29 px
                    // apart down, so pose 4 lands at (34, 69).
                    for (_devcount = 0; _devcount < 12; _devcount++)
                        DrawHuman(g, 16 + 18 * (_devcount % 3), 40 + 29 * (_devcount / 3), DebugFaceIndex, DebugBodyIndex, _devcount, DebugHumanFire);
                    // Poses 12 to 19 sit in two columns at x 70 and 88 (16 + 18 * 3 and 16 + 18 *
                    // 4), four rows deep.
                    for (_devcount = 0; _devcount < 8; _devcount++)
                        DrawHuman(g, 16 + 18 * (3 + _devcount % 2), 40 + 29 * (_devcount / 2), DebugFaceIndex, DebugBodyIndex, 12 + _devcount, DebugHumanFire);
                    for (_devcount = 0; _devcount < 4; _devcount++)
                        DrawHuman(g, 106, 40 + 29 * _devcount, DebugFaceIndex, DebugBodyIndex, 20 + _devcount, DebugHumanFire);
                    // Poses 40 to 49 fill two columns of five, at x 130 and 153 with rows 30 px
                    // apart, so pose 46 lands at (153, 70).
                    for (_devcount = 0; _devcount < 10; _devcount++)
                        DrawHuman(g, 130 + 23 * (_devcount / 5), 40 + 30 * (_devcount % 5), DebugFaceIndex, DebugBodyIndex, 40 + _devcount, DebugHumanFire);
                    DrawHuman(g, 153, 190, DebugFaceIndex, DebugBodyIndex, 50, DebugHumanFire);
                    DrawHuman(g, 176, 40, DebugFaceIndex, DebugBodyIndex, 60, DebugHumanFire);
                    DrawHuman(g, 176, 70, DebugFaceIndex, DebugBodyIndex, 61, DebugHumanFire);
                    DrawHuman(g, 176, 100, DebugFaceIndex, DebugBodyIndex, 62, DebugHumanFire);
                    // Live walk preview: the pose is direction * 3 plus a WalkAnime step, and the
                    // step index advances once every 6 KeyAnimeT ticks and wraps after 4.
                    DrawHuman(g, 206, 70, DebugFaceIndex, DebugBodyIndex, DebugHumanDirec * 3 + WalkAnime[(KeyAnimeT / 6) % 4], DebugHumanFire);
                    DrawHuman(g, 16, 160, DebugFaceIndex, DebugBodyIndex, 30, DebugHumanFire);
                    DrawHuman(g, 41, 160, DebugFaceIndex, DebugBodyIndex, 31, DebugHumanFire);
                    _tempX = 180;
                    _tempY = 134;
                    g.SetColor(156, 216, 255);
                    // Row highlight behind the selected status line. Rows are 14 px apart, so
                    // DebugStatusY 2 highlights y 162.
                    g.FillRect(_tempX - 2, _tempY + DebugStatusY * 14, 40, 14);
                    // The left and right arrow images move outward by (KeyAnimeT / 5) % 3, which
                    // is 0 to 2 px, so they bob as the counter runs.
                    g.DrawImage(imgInterface[0], _tempX - 4 - 7 - (KeyAnimeT / 5) % 3, _tempY + DebugStatusY * 14, 0, 89, 8, 12);
                    g.DrawImage(imgInterface[0], _tempX + 36 + 4 + (KeyAnimeT / 5) % 3, _tempY + DebugStatusY * 14, 8, 89, 8, 12);
                    g.SetColor(0, 0, 0);
                    // Text rows step 14 px from y 134, and the "+ 12 - 12" terms cancel out.
                    g.DrawString("顔 " + DebugFaceIndex, _tempX, (_tempY + 12 - 12));
                    g.DrawString("体 " + DebugBodyIndex, _tempX, (_tempY + 14 + 12 - 12));
                    // An aura value of 0 gets its own label instead of the number.
                    if (DebugHumanFire == 0)
                        g.DrawString("ｵｰﾗ ﾅｼ ", _tempX, (_tempY + 28 + 12 - 12));
                    else
                        g.DrawString("ｵｰﾗ " + DebugHumanFire, _tempX, (_tempY + 28 + 12 - 12));
                    g.DrawString("向き " + DebugHumanDirec, _tempX, (_tempY + 42 + 12 - 12));
                    g.DrawString("体", 16, (202));
                    if (DebugVisNumber == 0)
                        g.DrawString("数字ｵﾌ", _tempX, (_tempY + 56 + 12 - 12), 2);
                    else
                        g.DrawString("数字ON", _tempX, (_tempY + 56 + 12 - 12), 2);
                    if (DebugHumanAlpha == 0)
                        g.DrawString("ｱﾙﾌｧｵﾌ", _tempX, (_tempY + 70 + 12 - 12), 2);
                    else
                        g.DrawString("ｱﾙﾌｧON", _tempX, (_tempY + 70 + 12 - 12), 2);
                }
                else if (DebugScrollBar == 1 || DebugScrollBar == 2)
                {
                    // The same 16 px column pitch is used on both body pages.
                    for (_devcount = 0; _devcount < 12; _devcount++)
                    {
                        DrawHuman(g, 16 + 16 * (_devcount % 3), 40 + 29 * (_devcount / 3), DebugFaceIndex, 100 + DebugScrollBar - 1, _devcount, DebugHumanFire);
                    }
                    for (_devcount = 0; _devcount < 4; _devcount++)
                    {
                        DrawHuman(g, 80, 40 + 29 * _devcount, DebugFaceIndex, 100 + DebugScrollBar - 1, 20 + _devcount, DebugHumanFire);
                    }
                    // These four loops place poses 30 to 32, 35 to 37, 40 to 42 and 45 to 47 in
                    // columns 6 to 8 (x 112, 128, 144), one row each. _devcount / 3 is always 0
                    // here.
                    for (_devcount = 0; _devcount < 3; _devcount++)
                    {
                        DrawHuman(g, 16 + 16 * (6 + _devcount % 3), 40 + 29 * (0 + _devcount / 3), DebugFaceIndex, 100 + DebugScrollBar - 1, 30 + _devcount, DebugHumanFire);
                    }
                    for (_devcount = 0; _devcount < 3; _devcount++)
                    {
                        DrawHuman(g, 16 + 16 * (6 + _devcount % 3), 40 + 29 * (1 + _devcount / 3), DebugFaceIndex, 100 + DebugScrollBar - 1, 35 + _devcount, DebugHumanFire);
                    }
                    for (_devcount = 0; _devcount < 3; _devcount++)
                    {
                        DrawHuman(g, 16 + 16 * (6 + _devcount % 3), 40 + 29 * (2 + _devcount / 3), DebugFaceIndex, 100 + DebugScrollBar - 1, 40 + _devcount, DebugHumanFire);
                    }
                    for (_devcount = 0; _devcount < 3; _devcount++)
                    {
                        DrawHuman(g, 16 + 16 * (6 + _devcount % 3), 40 + 29 * (3 + _devcount / 3), DebugFaceIndex, 100 + DebugScrollBar - 1, 45 + _devcount, DebugHumanFire);
                    }
                    // With % 3 and / 3, poses 50 to 52 fill row 4 and pose 53 wraps to row 5 at
                    // (16, 185).
                    for (_devcount = 0; _devcount < 4; _devcount++)
                    {
                        DrawHuman(g, 16 + 16 * (_devcount % 3), 40 + 29 * (4 + _devcount / 3), DebugFaceIndex, 100 + DebugScrollBar - 1, 50 + _devcount, DebugHumanFire);
                    }
                    // Jump height table of 25 ticks. It is 0 at tick 0 and at ticks 20 to 24, and
                    // peaks at 16 on ticks 9 to 11.
                    int[] _height = { 0, 3, 5, 8, 10, 12, 13, 14, 15, 16, 16, 16, 15, 14, 13, 12, 10, 8, 5, 3, 0, 0, 0, 0, 0 };
                    int _pose;
                    int _jump;
                    _pose = 6;
                    // FormTime % 25 gives 0 to 24, so the clamp to 24 only matters if the table
                    // length changes. Example: FormTime 53 gives tick 3, height 8, figure at y 63.
                    int _tick = FormTime % _height.Length;
                    if (_tick >= _height.Length - 1)
                        _tick = _height.Length - 1;
                    _jump = _height[_tick];
                    // Pose 30 is used while airborne and pose 6 while resting.
                    if (_jump > 0)
                        _pose = 30;
                    // The ground shadow strip stays at y 98, while the figure is raised by _jump
                    // pixels above its rest line at 71.
                    g.DrawImage(imgMain, 172, 98, 91, 0, 13, 2);
                    DrawHuman(g, 171, 71 - _jump, 0, 100 + DebugScrollBar - 1, _pose);
                    if (DebugScrollBar == 2)
                    {
                        // Page 2 adds poses 55 to 58 in a row at y 185, 20 px apart.
                        for (_devcount = 0; _devcount < 4; _devcount++)
                        {
                            DrawHuman(g, 48 + 20 * _devcount, 185, DebugFaceIndex, 100 + DebugScrollBar - 1, 55 + _devcount, DebugHumanFire);
                        }
                        _pose = 6;
                        _tick = FormTime % _height.Length;
                        if (_tick >= _height.Length - 1)
                            _tick = _height.Length - 1;
                        // The second jumper rises twice as high, up to 32 px. Its height and tick
                        // are printed beside it.
                        _jump = _height[_tick] * 2;
                        g.SetColor(50, 50, 50);
                        g.DrawString(_jump + " " + _tick, 196, 98);
                        if (_jump > 0)
                        {
                            // Airborne ticks 1 to 4 use pose 30; later ticks cycle poses 55 to 58
                            // by FormTime % 4. Example: FormTime 35 gives tick 10, height 32 and
                            // pose 58.
                            if (_tick > 4)
                                _pose = 55 + FormTime % 4;
                            else
                                _pose = 30;
                        }
                        // Ticks 16 to 21 force pose 30 whatever was chosen above, which includes
                        // ticks 20 and 21, where the height is already 0.
                        if (_tick == 16 || _tick == 17 || _tick == 18 || _tick == 19 || _tick == 20 || _tick == 21)
                            _pose = 30;
                        g.DrawImage(imgMain, 198, 98, 91, 0, 13, 2);
                        DrawHuman(g, 197, 71 - _jump, 0, 100 + DebugScrollBar - 1, _pose);
                    }
                }
            }
            if (DM_On[1] == 1)
            {
                // The clip is widened to 24 px above and below the 240x240 area so the white info
                // bands can be painted outside it.
                g.SetClip(0, -24, 240, 288);
                g.SetColor(255, 255, 255);
                g.FillRect(0, -24, 240, 24);
                g.FillRect(0, 240, 240, 24);
                if (DebugTargetPaint == 1)
                {
                    g.SetColor(50, 50, 50);
                    g.DrawString(string.Empty + AnimeDevMode + " " + AnimeDevNow + "/" + AnimeDevMax, 100, 0);
                    g.DrawString(DebugMSMode + string.Empty, 209, 0, 4);
                    g.DrawString(DebugZenkaiMS + "ms", 239, 0, 4);
                    g.DrawString(PointerX + "," + PointerY, 0, -12);
                    // For an object whose ObjecOption is 0, ObjecData is used as an index into the
                    // Human arrays.
                    if (PointerObjec >= 0 && ObjecOption[PointerObjec] == 0)
                    {
                        int _human = ObjecData[PointerObjec];
                        if (HumanEnabled[_human] > 0)
                        {
                            // Human details go into the bottom band at y 252 and 264.
                            g.DrawString(_human + ZyuminName[HumanZyumin[_human]] + string.Empty, 0, 252);
                            g.DrawString("Mode" + HumanMode[_human] + " Time" + HumanTime[_human] + " Stop" + HumanStop[_human] + " Deg" + HumanDegree[_human], 240, 252, 4);
                            g.DrawString("H=" + HumanX[_human] + "," + HumanY[_human] + " O=" + ObjecX[HumanObjec[_human]] + "," + ObjecY[HumanObjec[_human]] + " " + HumanFireNow[_human] + " " + HumanBallMode[_human] + " " + HumanBallWait[_human] + " " + HumanBallTime[_human] + " " + HumanEffectTime[_human] + " G" + HumanGoalPoint[_human] + " L" + HumanMeetLock[_human], 0, 264);
                        }
                    }
                    g.ClearClip();
                }
                else if (DebugTargetPaint == 2 && ModeForm == 0 && MainMode == 0)
                {
                    // Node-graph view, drawn only when ModeForm and MainMode are both 0.
                    g.SetClip(0, -24, 240, 288);
                    g.SetColor(255, 255, 255);
                    g.FillRect(0, -24, 240, 24);
                    g.FillRect(0, 240, 240, 24);
                    g.SetColor(30, 30, 30);
                    g.DrawString(PointerX + "," + PointerY, 0, -12);
                    g.ClearClip();
                    // _hovered stays -1 when no node is near the pointer. If several nodes qualify, the
                    // last one in array order wins.
                    int _hovered = -1;
                    // The hit test compares node positions with PointerX and PointerY without the
                    // camera offset, unlike the drawing below. Example: TargetX 1234 scales to
                    // 123, which is a hit for PointerX 120 to 128.
                    for (_devcount = 0; _devcount < TargetX.Length; _devcount++)
                    {
                        // A node at (0, 0) counts as an empty slot and is skipped here and in the
                        // drawing loop.
                        if (TargetX[_devcount] != 0 || TargetY[_devcount] != 0)
                        {
                            // Nodes are stored scaled by 10. The hit box runs from -3 to +5
                            // px around the scaled point.
                            if (TargetX[_devcount] / 10 - 3 <= PointerX && TargetX[_devcount] / 10 + 5 >= PointerX && TargetY[_devcount] / 10 - 3 <= PointerY && TargetY[_devcount] / 10 + 5 >= PointerY)
                            {
                                _hovered = _devcount;
                            }
                        }
                    }
                    for (_devcount = 0; _devcount < TargetX.Length; _devcount++)
                    {
                        if (TargetX[_devcount] != 0 || TargetY[_devcount] != 0)
                        {
                            // Each node draws a line to each of its first TargetCombineMax linked
                            // nodes. A line turns blue when either end is the hovered node.
                            for (_s = 0; _s < TargetCombineMax[_devcount]; _s++)
                            {
                                if (_hovered == _devcount || _hovered == TargetCombine[_devcount][_s])
                                {
                                    g.SetColor(30, 30, 255);
                                }
                                else
                                {
                                    g.SetColor(30, 30, 30);
                                }
                                // Screen position is the node position divided by 10, minus
                                // the camera offset.
                                g.DrawLine(-CameraX + TargetX[_devcount] / 10, -CameraY + TargetY[_devcount] / 10, -CameraX + TargetX[TargetCombine[_devcount][_s]] / 10, -CameraY + TargetY[TargetCombine[_devcount][_s]] / 10, 1);
                            }
                            if (_hovered == _devcount)
                            {
                                g.SetColor(30, 255, 30);
                                // The hovered node gets a 5x5 green square, 2 px up and left,
                                // under the 3x3 red dot drawn next.
                                g.FillRect(-CameraX + TargetX[_devcount] / 10 - 1 - 1, -CameraY + TargetY[_devcount] / 10 - 1 - 1, 5, 5);
                            }
                            g.SetColor(255, 30, 30);
                            g.FillRect(-CameraX + TargetX[_devcount] / 10 - 1, -CameraY + TargetY[_devcount] / 10 - 1, 3, 3);
                            // _tempY adds 18 and the call subtracts 15, so the node number from
                            // DrawYen sits 3 px below the dot and 1 px right.
                            _tempX = -CameraX + TargetX[_devcount] / 10;
                            _tempY = -CameraY + TargetY[_devcount] / 10 + 18;
                            DrawYen(g, _tempX + 1, _tempY - 15, _devcount, 0, -1);
                        }
                    }
                    if (PointerObjec >= 0 && ObjecOption[PointerObjec] == 0)
                    {
                        int _human = ObjecData[PointerObjec];
                        if (HumanEnabled[_human] > 0)
                        {
                            // For a human in mode 1, the route in HumanPList is drawn node to
                            // node. Each segment is drawn at +1 and +2 px to make a 2 px thick red
                            // line.
                            if (HumanMode[_human] == 1)
                            {
                                if (HumanPMax[_human] > 1)
                                {
                                    // A route of HumanPMax entries has HumanPMax - 1 segments, so
                                    // a route of one node draws nothing.
                                    for (_s = 0; _s < HumanPMax[_human] - 1; _s++)
                                    {
                                        g.SetColor(255, 30, 30);
                                        g.DrawLine(-CameraX + TargetX[HumanPList[_human][_s]] / 10, -CameraY + TargetY[HumanPList[_human][_s]] / 10 + 1, -CameraX + TargetX[HumanPList[_human][_s + 1]] / 10, -CameraY + TargetY[HumanPList[_human][_s + 1]] / 10 + 1, 1);
                                        g.DrawLine(-CameraX + TargetX[HumanPList[_human][_s]] / 10, -CameraY + TargetY[HumanPList[_human][_s]] / 10 + 2, -CameraX + TargetX[HumanPList[_human][_s + 1]] / 10, -CameraY + TargetY[HumanPList[_human][_s + 1]] / 10 + 2, 1);
                                    }
                                }
                            }
                        }
                    }
                    // The DebugTargetX/Y marker switches between bright and dark blue every 3
                    // KeyAnimeT ticks.
                    if ((KeyAnimeT / 3) % 2 == 0)
                    {
                        g.SetColor(30, 30, 255);
                    }
                    else
                    {
                        g.SetColor(30, 30, 155);
                    }
                    g.FillRect(-CameraX + DebugTargetX / 10 - 1, -CameraY + DebugTargetY / 10 - 1, 3, 3);
                }
            }
            else if (DM_On[1] == 2)
            {
                g.SetColor(255, 255, 255);
                g.FillRect(0, 0, 84, 12);
                g.FillRect(156, 0, 84, 12);
                g.SetColor(50, 50, 50);
                // Averages the 8 DTime3 samples with integer division.
                g.DrawString(string.Empty + ((DTime3[0] + DTime3[1] + DTime3[2] + DTime3[3] + DTime3[4] + DTime3[5] + DTime3[6] + DTime3[7]) / 8) + "ms", 1, 12);
                g.DrawString(string.Empty + ((DTime2[0] + DTime2[1] + DTime2[2] + DTime2[3] + DTime2[4] + DTime2[5] + DTime2[6] + DTime2[7]) / 8), 31, 12);
                // The frame rate is shown only when the DTime2 average is above 0, which avoids
                // dividing by zero. Example: samples summing to 264 average 33, which shows F30.
                if ((DTime2[0] + DTime2[1] + DTime2[2] + DTime2[3] + DTime2[4] + DTime2[5] + DTime2[6] + DTime2[7]) / 8 > 0)
                    g.DrawString("F" + (1000 / ((DTime2[0] + DTime2[1] + DTime2[2] + DTime2[3] + DTime2[4] + DTime2[5] + DTime2[6] + DTime2[7]) / 8)), 55, 12);
                g.DrawString(TempDebugTime[0] + " " + TempDebugTime[1] + " " + TempDebugTime[2] + " " + TempDebugTime[3], 240, 12, 4);
            }
            if (DebugTargetPaint == 1)
            {
                // Combination readout for forms 13, 22, 47 and 31. Form 22 takes the entry at
                // WorkIndex, and the others take the AnimeDev values.
                if (ModeForm == 13 || ModeForm == 22 || ModeForm == 47 || ModeForm == 31)
                {
                    int _butai = 0;
                    int[] _settei = new int[2];
                    if (ModeForm == 22)
                    {
                        _butai = WorkButai[WorkIndex];
                        _settei[0] = WorkSettei[WorkIndex][0];
                        _settei[1] = WorkSettei[WorkIndex][1];
                    }
                    else
                    {
                        _butai = AnimeDevButai;
                        _settei[0] = AnimeDevSettei[0];
                        _settei[1] = AnimeDevSettei[1];
                    }
                    // Builds "name + (A + B" and adds the closing parenthesis when drawing. A zero
                    // setting is left out, so a zero first setting with a nonzero second one gives
                    // "( + B".
                    _formula = ButaiName[_butai] + " + (";
                    if (_settei[0] > 0)
                        _formula = _formula + string.Empty + SetteiName[_settei[0]];
                    if (_settei[1] > 0)
                        _formula = _formula + " + " + SetteiName[_settei[1]];
                    g.SetColor(255, 255, 255);
                    g.FillRect(0, 0, 204, 60);
                    g.SetColor(30, 30, 255);
                    // Line one shows the CallKumi result for all three values. The lines below
                    // show the pairwise table lookups, and these use index 0 too when a setting is
                    // 0.
                    g.DrawString(_formula + ") = " + DebugKumiName[CallKumi(_butai, _settei[0], _settei[1], 0)], 2, 12);
                    g.DrawString(ButaiName[_butai] + " + " + SetteiName[_settei[0]] + " = " + DebugKumiName[ButaiSetteiKumi[_butai][_settei[0]]], 2, 26);
                    g.DrawString(ButaiName[_butai] + " + " + SetteiName[_settei[1]] + " = " + DebugKumiName[ButaiSetteiKumi[_butai][_settei[1]]], 2, 40);
                    g.DrawString(SetteiName[_settei[0]] + " + " + SetteiName[_settei[1]] + " = " + DebugKumiName[SetteiSetteiKumi[_settei[0]][_settei[1]]], 2, 54);
                }
            }
            if (ModeForm == 99)
            {
                g.SetColor(30, 30, 30);
                g.FillRect(0, 0, 240, 240);
                g.SetColor(255, 255, 255);
                // The page number is shown one-based, so DebugFormY 0 shows as 1.
                g.DrawString("ﾃﾞﾊﾞｯｸﾞｳｨﾝﾄﾞｳ " + (DebugFormY + 1), 120, 24, 2);
                // The row highlight is 15 px tall from y 35, following DebugStatusY, and is hidden
                // when DebugFormY is 99.
                if (DebugFormY != 99)
                {
                    g.SetColor(65, 65, 145);
                    g.FillRect(10, 35 + 15 * DebugStatusY, 220, 15);
                }
                if (DebugFormY == 0)
                {
                    for (_s = 0; _s < 2; _s++)
                    {
                        g.SetColor(145, 65, 65);
                        // The red box sits under ON at x 139 when DM_On is 1, or under OFF at x
                        // 175 when it is 0. The label row is at y 53 + 15 * _s.
                        g.FillRect(139 + 36 * (1 - DM_On[_s]), 50 + 15 * _s, 24, 15);
                        g.SetColor(255, 255, 255);
                        g.DrawString("ON    OFF", 142, (65 + 15 * _s - 12));
                    }
                    // A value of 0 shows a text-only label, and any other value shows the track
                    // number minus one.
                    if (DM_On[3] == 0)
                        g.DrawString("< 消す >", 70, 83);
                    else
                        g.DrawString("< bgm" + (DM_On[3] - 1) + " >", 70, 83);
                    g.SetColor(255, 255, 255);
                    if (DM_On[4] == 0)
                        g.DrawString("< 消す >", 70, 98);
                    else
                        g.DrawString("< se" + (DM_On[4] - 1) + " >", 70, 98);
                    g.SetColor(255, 255, 255);
                    g.DrawString("▼画像更新 [0]ｷｰ", 20, 38);
                    g.DrawString("各種処理", 20, 53);
                    g.DrawString("描画系測定", 20, 68);
                    g.DrawString("BGM", 20, 83);
                    g.DrawString("効果音", 20, 98);
                    g.DrawString("<<                      >>", 20, 113);
                    // The rows with << >> cycle their middle label by an index. An index outside
                    // the listed cases draws no middle label.
                    if (DebugZougakuX == 0)
                        g.DrawString("資金増額", 38, 113);
                    else if (DebugZougakuX == 1)
                        g.DrawString("資料ﾎﾟｲﾝﾄ最大", 38, 113);
                    else if (DebugZougakuX == 2)
                        g.DrawString("顔ﾃﾞｻﾞｲﾝ全部", 38, 113);
                    else if (DebugZougakuX == 3)
                        g.DrawString("体ﾃﾞｻﾞｲﾝ全部", 38, 113);
                    g.DrawString("<<                      >>", 20, 128);
                    if (DebugEventX == 0)
                        g.DrawString("喜びイベント表示", 38, 128);
                    else if (DebugEventX == 1)
                        g.DrawString("悲しみイベント表示", 38, 128);
                    else if (DebugEventX == 2)
                        g.DrawString("業界新聞の発行", 38, 128);
                    else if (DebugEventX == 3)
                        g.DrawString("ファンレター到着", 38, 128);
                    else if (DebugEventX == 4)
                        g.DrawString("放送事故　小", 38, 128);
                    else if (DebugEventX == 5)
                        g.DrawString("放送事故　打ち切り", 38, 128);
                    g.DrawString("人の絵の確認", 38, 143);
                    g.DrawString("<<                          >>", 20, 158);
                    if (DebugHikkosiX == 0)
                        g.DrawString("お引越し[小規模オフィス]", 38, 158);
                    else if (DebugHikkosiX == 1)
                        g.DrawString("お引越し[中規模オフィス]", 38, 158);
                    else if (DebugHikkosiX == 2)
                        g.DrawString("お引越し[大富豪オフィス]", 38, 158);
                    g.DrawString("主人公制作モード", 20, 173);
                    // Shows the speech-balloon index out of FUKIDASHI_END with a preview of that
                    // balloon drawn beside it.
                    g.DrawString("フキダシ" + fukiIndex_ + "/" + FUKIDASHI_END, 20, 188);
                    DrawFuki2(g, 150, 180, fukiIndex_);
                }
                else if (DebugFormY == 1)
                {
                    g.SetColor(255, 255, 255);
                    g.DrawString("募集で全員表示", 20, 38);
                    g.DrawString("テナント全出現", 20, 53);
                    g.DrawString("舞台を全表示", 20, 68);
                    g.DrawString("内容を全表示", 20, 83);
                    g.DrawString("テレビ局を全表示", 20, 98);
                    g.DrawString("引っ越しの誘い", 20, 113);
                    g.DrawString("アニメデミー賞へ", 20, 128);
                    g.DrawString("エンディング突入", 20, 143);
                    g.DrawString("依頼オファー全追加", 20, 158);
                    g.DrawString("引っ越しオファー", 20, 173);
                    g.DrawString("減<<年月を操作する>>増", 20, 188);
                }
            }
        }
    }
}
