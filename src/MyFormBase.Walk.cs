/*
 * Advances one walker, index t, by one tick over the parallel Human arrays. The walker follows a
 * route of points in HumanPList[t]: HumanPNow[t] is the cursor, HumanPMax[t] is the route length,
 * and HumanPX/HumanPY hold the current target. When the walker gets within HumanWidthDistan of the
 * target, it snaps onto the point and advances the cursor. It then either loads the next point
 * through NextTarget or, at the last point, picks a mode that depends on that point. On every tick
 * where it is off target, the heading turns toward the target at a limited rate, the walker steps
 * 7 units, and the animation frame is set from its step counter and heading.
 */
using bririlin.io.file;
using bririlin.audio;
using bririlin.media;
using cs;

namespace form
{
	public partial class MyFormBase
	{
        public void RunHumanWalk(int t)
        {
            DebugCode = 20;
            // 移動距離
            int walkOn = 1;
            int longRange = HumanWidthDistan; // 移動の限界の1秒毎の移動距離
            // && binds tighter than ||, so this holds either when the current point is 200, or
            // when it is 100 and the goal is 200. While it holds, the door object's ObjecCX is set
            // to 28 on every tick.
            if (HumanNowPoint[t] == 200 || HumanNowPoint[t] == 100 && HumanGoalPoint[t] == 200)
            {
                ObjecCX[StudioObjecDoor[0]] = 28; // ドア開放
            }
            // 現在地点とのの差を算出
            int x_dif = HumanPX[t] - HumanX[t]; // ｘ差分
            int y_dif = HumanPY[t] - HumanY[t]; // ｙ差分
            // The distance is truncated to an int, so offsets 30 and 40 give 50. It is compared
            // against three thresholds: 100 for the chair, longRange*18 for stopping at a meeting,
            // and longRange for arrival.
            int dif = (int)Sqrt(x_dif * x_dif + y_dif * y_dif); // 目標地点　maxはここ
            // 机前のイスに座る
            if (dif <= 100 && HumanPNow[t] + 1 == HumanPMax[t] && HumanPList[t][HumanPMax[t] - 1] == HumanDesk[t] &&
                HumanDesk[t] < OfficeDeskMax && HumanChairTime[t] == 0)
            {
                // This is set only on the last leg of a route that ends at this walker's desk,
                // with the desk index below OfficeDeskMax, and only while the flag is still 0.
                HumanChairTime[t] = 1;
            }
            // This check comes before the arrival check, so a meeting walker on its last leg stops
            // up to 18 times longRange short of the point, without snapping or advancing
            // HumanPNow.
            if (dif <= longRange * 18 && HumanMeetMode[t] == 1 && HumanPNow[t] + 1 == HumanPMax[t])
            {
                HumanMode[t] = 12;
                HumanTime[t] = 0; // 喋りが終わった時間をリセットする
                HumanNowPoint[t] = HumanPList[t][HumanPNow[t]];
            }
            else if (dif <= longRange) // 次の訪問地点
            {
                // Snapping onto the point leaves no remainder, so the next leg starts exactly from
                // the route point.
                HumanX[t] = (short)HumanPX[t];
                HumanY[t] = (short)HumanPY[t];
                // 現在地点を移動
                HumanNowPoint[t] = HumanPList[t][HumanPNow[t]];
                // The point is read before the cursor moves, so HumanPNow reaching HumanPMax means
                // the point just reached was the last one.
                HumanPNow[t]++;
                if (HumanNowPoint[t] == 101 && HumanGoalPoint[t] == HumanDesk[t] &&
                    HumanSyurui[t] != 2 && Rndm(100) <= 60)
                {
                    CallFukiMode = 1;
                    CallFuki(0, 28, 0, 30, HumanObjec[t]);
                }
                if (HumanNowPoint[t] == 101 && HumanGoalPoint[t] == 200 && Rndm(100) <= 60)
                {
                    if (HumanByte[t][0] == 1) // 激おこパターン
                    {
                        CallFukiMode = 1;
                        CallFuki(0, 33, 0, 30, HumanObjec[t]);
                    }
                    else
                    {
                        CallFukiMode = 1;
                        CallFuki(0, 29, 0, 30, HumanObjec[t]);
                    }
                }

                // ゴールとの距離が近いとき
                if (HumanPNow[t] >= HumanPMax[t])
                {
                    // 机
                    if (HumanNowPoint[t] == HumanDesk[t])
                    {
                        // 暇か忙しいかでランダム
                        if (HumanSyurui[t] == 0)
                        {
                            // HumanSyurui 0 can show a bubble here. Because the check below is a
                            // separate if, type 0 still ends in the final else, mode 11.
                            if (Rndm(100) <= 22) // 暇の時、吹き出しが出る確率
                            {
                                if (AnimeDevNow > 0)
                                {
                                    if (Rndm(10) <= 7)
                                        CallFuki(0, 31, 0, 40, HumanObjec[t]);
                                    else
                                        CallFuki(0, 9, 0, 40, HumanObjec[t]); // 暇モノ
                                }
                                else
                                    CallFuki(0, 9, 0, 40, HumanObjec[t]); // 暇モノ
                            }
                        }
                        if (HumanSyurui[t] == 1) // 暇
                        {
                            CallFuki(0, 9, 0, 40, HumanObjec[t]); // 暇モノ
                            HumanMode[t] = 8; // 閲覧（暇）
                        }
                        else if (HumanSyurui[t] == 2) // 暇
                            HumanMode[t] = 8; // 閲覧（暇）
                        else
                        {
                            HumanMode[t] = 11; // 憤慨モード
                            HumanTime[t] = 0;
                        }
                    }

                    // 研究員はココからやる　
                    else if (HumanNowPoint[t] == 200) // 住民入院
                    {
                        ZyuminTairyokuNow[HumanZyumin[t]] = (short)ZyuminTairyokuMax_(HumanZyumin[t]); // リセットする
                        ObjecVisible[HumanObjec[t]] = 0;
                        if (HumanByte[t][0] == 1) // 激おこパターン
                        {
                            HumanByte[t][0] = 0;
                            // 激ハドして止める
                            HumanStop[t] = 300;



                            Print("憤慨モード");
                        }
                        else
                        {
                            // 防御タイプの時、号泣　止めない
                            HumanStop[t] = (short)(10 + (5 - ZyuminTaidoRank(HumanZyumin[t])) * 50);
                            // For example, rank 5 gives 10 and rank 3 gives 110. A rank of 6 gives
                            // -40, which this clamps to 0.
                            if (HumanStop[t] < 0)
                                HumanStop[t] = 0;
                        }

                        HumanMode[t] = 0; // 表示しない
                        HumanFireNow[t] = 0;
                    }
                    else if (HumanNowPoint[t] == 40)
                    {
                        HumanMode[t] = 10;
                        HumanTime[t] = 0;
                    }
                    else
                    {
                        ZyuminTairyokuNow[HumanZyumin[t]] = (short)ZyuminTairyokuMax_(HumanZyumin[t]); // リセットする
                        HumanStop[t] = 10; // 止まるタイマー
                        HumanMode[t] = 7;
                    }
                }
                else
                {
                    // HumanPNow already points at the next entry, so this loads that point's
                    // coordinates as the new target.
                    NextTarget(HumanPList[t][HumanPNow[t]], t, 1);
                }
            }
            else
            {
                walkOn = 1;
            }

            // 住民歩行　普通に。方向調節

            // 歩行フラグ
            int walked = 0;

            // walkOn is always 1 here, so steering runs on every tick where the position differs from
            // the target.
            if (walkOn == 1)
            {
                if (HumanX[t] != HumanPX[t] || HumanY[t] != HumanPY[t])
                {
                    // 基本目標方向
                    int targetDeg = Atan2(HumanX[t], HumanY[t], HumanPX[t], HumanPY[t]);
                    HumanWalkLong[t]++;
                    // NextTarget resets HumanWalkLong to 0 outside mode 1, so the first step of a
                    // new leg faces the target at once instead of turning gradually.
                    if (HumanWalkLong[t] == 1)
                        HumanDegree[t] = (short)targetDeg;

                    int deg = (HumanDegree[t] + 360) % 360;
                    int tar = (targetDeg + 360) % 360;



                    // ぐるって回る
                    int dk = 0;
                    // The two ifs together leave dk as the clockwise gap from heading to target,
                    // in 0..359. For deg 10 and tar 50, the first if gives deg 370, and the second
                    // then runs too, giving tar 410 and dk 40. For deg 50 and tar 10, only the
                    // second runs, giving dk 320. Equal angles give dk 0.
                    if (deg < tar)
                    {
                        deg += 360;
                        dk = deg - tar;
                    }
                    if (deg > tar)
                    {
                        tar += 360;
                        dk = tar - deg;
                    }
                    int turn = 0;
                    int newDeg = HumanDegree[t];
                    int turnBack = 0;
                    // A clockwise gap turns by the whole gap, capped at HumanRange. Otherwise the
                    // walker turns counter-clockwise by a third of the remaining gap, also capped.
                    // For dk 300, the turn is 20, or HumanRange if that is smaller.
                    if (dk < 180)
                    {
                        turn = dk / 1;
                        if (turn >= HumanRange)
                            turn = HumanRange;
                        newDeg += turn;
                    }
                    else
                    {
                        turn = (360 - dk) / 3;
                        if (turn >= HumanRange)
                            turn = HumanRange;
                        turnBack = -turn;
                    }

                    newDeg += turnBack;
                    // This wraps the heading back into -90..269, the same range that Atan2
                    // returns.
                    if (newDeg < -90) // 北の方向が-90で扱われてるから調整
                        newDeg += 360;
                    else if (newDeg >= 270)
                        newDeg -= 360;
                    HumanDegree[t] = (short)newDeg;

                    HumanDegree[t] %= 360;
                    // 移動量
                    int stepLen = 7;

                    // (deg+450)*2/3 % 240 indexes a 1.5-degree table at angle deg+90. With
                    // StepTable's values, that gives x = 7cos(deg) and y = 7sin(deg), each
                    // truncated. Heading 0 reads index 60 and moves (7, 0); heading 90 reads index
                    // 120 and moves (0, 7).
                    int x = (sintbl[(HumanDegree[t] + 90 + 360) * 2 / 3 % 240]) * stepLen / 100;
                    int y = (costbl[(HumanDegree[t] + 90 + 360) * 2 / 3 % 240]) * stepLen / 100;
                    HumanX[t] += (short)(x);
                    HumanY[t] += (short)(y);
                    walked = 1;
                }
            }

            // 歩行アニメーション
            if (walked == 1)
            {
                HumanTempAnime[t]++;
                int size = 4;
                // The counter wraps at 48, and each of the 4 WalkAnime entries is held for 4
                // ticks.
                if (HumanTempAnime[t] >= size * 12) // 12は歩行アニメの配列長さ
                {
                    HumanTempAnime[t] = 0;
                }
                // The heading selects a row offset of 0, 3, 6 or 9. For example, 90 (south) gives
                // 0, 0 (east) gives 3, -90 (north) gives 6 and 180 (west) gives 9.
                HumanAnime[t] = (short)(0 + WalkAnime[HumanTempAnime[t] / size % 4] +
                                        (360 - HumanDegree[t] + 90) % 360 / 90 * 3);
            }
            else
            {
                // A walker that did not move shows the facing row with no walk frame added.
                HumanAnime[t] = (short)((360 - HumanDegree[t] + 90) % 360 / 90 * 3);
            }
        }

        /// <summary>
        /// Square root, for distances.
        /// </summary>
        public static double Sqrt(double value)
        {
            return System.Math.Sqrt(value);
        }

        /// <summary>
        /// Heading in whole degrees from (x1, y1) to (x2, y2), clockwise from east on the y-down
        /// screen: south is 90 and north -90. The result runs from -90 to 269; equal points give 0.
        /// </summary>
        public static int Atan2(int x1, int y1, int x2, int y2)
        {
            // Math.Atan2 returns -180..180 after conversion, so only results below -90 are
            // shifted; -135 becomes 225.
            int deg = (int)System.Math.Round(System.Math.Atan2(y2 - y1, x2 - x1) * 180 / System.Math.PI);
            if (deg < -90)
            {
                deg += 360;
            }
            return deg;
        }

        /// <summary>
        /// Builds sintbl (cos false) or costbl (cos true); see sintbl.
        /// </summary>
        private static int[] StepTable(bool cos)
        {
            int[] table = new int[240];
            for (int i = 0; i < table.Length; i++)
            {
                // Entry i stands for i*1.5 degrees, so 240 entries span one full turn, with values
                // from -100 to 100.
                double r = i * 1.5 * System.Math.PI / 180;
                table[i] = (int)System.Math.Round(cos ? -100 * System.Math.Cos(r) : 100 * System.Math.Sin(r));
            }
            return table;
        }

        /// <summary>
        /// Aims walker human at route point point (HumanPX, HumanPY).
        /// </summary>
        public void NextTarget(int point, int human, int mode)
        {
            HumanPX[human] = TargetX[point];
            HumanPY[human] = TargetY[point];
            // 歩き出す前（歩行モード以外）なら、最初の一歩で目標を向き直す
            if (HumanMode[human] != 1)
            {
                // A walker already in mode 1 keeps its counter, so on a new leg it turns gradually
                // toward the new target.
                HumanWalkLong[human] = 0;
            }
        }
    }
}
