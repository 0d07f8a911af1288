/*
 * Manages hero slots, office objects, the walking-route graph, tenant lots and a few derived
 * ratings, all kept in shared parallel arrays indexed by slot number. Hero records are filled by
 * AddHero and swapped whole by HeroMove, which also updates every index that points at the swapped
 * slots. AddObjec, AddTarget, Combine and AddTenant are the building blocks that CallHikkosi uses
 * to tear down and rebuild the office for the current OfficeMode. SetWorkHanbai claims a work slot
 * for a finished anime and uses CallKumi to rate its stage and theme combination. The remaining
 * methods compute fees, speech-bubble state and resident parameters from the same shared arrays.
 */
using bririlin.common.cfg;
using bririlin.common.type;
using bririlin.form.anime;
using bririlin.form.base_;
using bririlin.form.ui;
using bririlin.game.senko;
using bririlin.unity.form;
using bririlin.unity.form.layer;
using bririlin.unity.ui;
using bririlin.unity.ui.anime;
using bririlin.unity.ui.console;
using bririlin.unity.ui.form.debug;
using bririlin.unity.ui.form.debug.command;
using bririlin.unity.uiimpl.form;

namespace form
{
	public partial class MyFormBase : FormBase
	{
		/// <summary>
		/// Returns personality value TIndex2 (one of the five set by AddHero) of hero slot TIndex.
		/// </summary>
		public int HeroSeikaku_(int TIndex, int TIndex2)
		{
			return HeroSeikaku[TIndex][TIndex2];
		}

		/// <summary>
		/// Fills hero slot index: name, one-based face and body, and the five personality values.
		/// </summary>
		public void AddHero(int index, string name, int face, int body, int s0, int s1, int s2, int s3, int s4)
		{
			HeroName[index] = name;
			// Face and body are stored zero-based; HeroBody >= 0 is what CallHeroIndex and
			// SetWorkHanbai treat as an occupied slot, so passing body 0 leaves the slot looking
			// empty.
			HeroFace[index] = face - 1;
			HeroBody[index] = body - 1;
			HeroButai[index] = -1;		// 舞台はまだ無い
			HeroLevel[index] = 0;
			HeroLastDay[index] = TimeDay;
			// Pre-increment gives each added hero a number one above the previous maximum;
			// CallHeroIndex matches it against WorkHeroProject.
			HeroProject[index] = ++SysHeroProjectMax;	// 作品（WorkHeroProject）から引く番号
			HeroRankPoint[index] = 0;
			HeroTime[index] = 0;
			HeroSeikaku[index][0] = s0;
			HeroSeikaku[index][1] = s1;
			HeroSeikaku[index][2] = s2;
			HeroSeikaku[index][3] = s3;
			HeroSeikaku[index][4] = s4;
		}

		/// <summary>
		/// Moves the hero in slot from to slot to.
		/// </summary>
		public void HeroMove(int from, int to)
		{
			// Swapping a slot with itself would change nothing, so the work is skipped.
			if (from == to)
			{
				return;
			}
			// The two slots exchange their whole record; this is a swap, not a shift, so heroes
			// between the two slots stay where they are.
			Swap(HeroName, from, to);
			Swap(HeroFace, from, to);
			Swap(HeroBody, from, to);
			Swap(HeroButai, from, to);
			Swap(HeroLevel, from, to);
			Swap(HeroLastDay, from, to);
			Swap(HeroProject, from, to);
			Swap(HeroRankPoint, from, to);
			Swap(HeroTime, from, to);
			// HeroSeikaku is jagged, so Swap exchanges the inner array references and each hero
			// keeps its five values together.
			Swap(HeroSeikaku, from, to);
			// 入れ替えた枠を指している番号も付け替える
			if (AnimeDevHero == from)
			{
				AnimeDevHero = to;
			}
			else if (AnimeDevHero == to)
			{
				AnimeDevHero = from;
			}
			// The else-if matters: an entry changed from from to to must not be tested against to
			// and switched back in the same pass; e.g. with from 3 and to 5, an entry of 3 becomes
			// 5 and stays 5.
			for (int i = 0; i < KyaraMax; i++)
			{
				if (KyaraZisya[i] == from)
				{
					KyaraZisya[i] = to;
				}
				else if (KyaraZisya[i] == to)
				{
					KyaraZisya[i] = from;
				}
			}
		}

		/// <summary>
		/// Exchanges two elements of the array in place.
		/// </summary>
		private static void Swap<T>(T[] TArray, int TIndex, int TIndex2)
		{
			T tTemp = TArray[TIndex];
			TArray[TIndex] = TArray[TIndex2];
			TArray[TIndex2] = tTemp;
		}

		/// <summary>
		/// Hero slot of the lead of work work.
		/// </summary>
		public int CallHeroIndex(int work)
		{
			// The lowest occupied slot whose project number matches the work wins.
			for (int i = 0; i < HeroMax; i++)
			{
				if (HeroBody[i] >= 0 && HeroProject[i] == WorkHeroProject[work])
				{
					return i;
				}
			}
			// 主人公が引退などでいない時は制作中の主人公
			if (AnimeDevHero >= 0)
			{
				return AnimeDevHero;
			}
			// Slot 0 is returned when no hero matches and AnimeDevHero is negative.
			return 0;
		}

		/// <summary>
		/// Level times 100, plus 1000 for any positive rank points, plus a piecewise rank amount
		/// whose rate falls at 30, 60 and 80 points (200, 100, 50, then 10 per point); the pieces
		/// meet at 6000, 9000 and 10000. Example: level 2 with 45 points gives 200 + 1000 + 6000 +
		/// 15 * 100 = 8700.
		/// </summary>
		public int HeroSougaku(int TIndex)
		{
			int tRet = 0;
			tRet += HeroLevel[TIndex] * 100;
			if (HeroRankPoint[TIndex] > 0)
			{
				tRet += 1000;
			}
			if (HeroRankPoint[TIndex] < 30)
			{
				tRet += HeroRankPoint[TIndex] * 200;
			}
			else if (HeroRankPoint[TIndex] < 60)
			{
				tRet += 6000 + (HeroRankPoint[TIndex] - 30) * 100;
			}
			else if (HeroRankPoint[TIndex] < 80)
			{
				tRet += 9000 + (HeroRankPoint[TIndex] - 60) * 50;
			}
			else
			{
				tRet += 10000 + (HeroRankPoint[TIndex] - 80) * 10;
			}
			// A zero total, such as a fresh hero from AddHero with level 0 and no points, is
			// raised to 30.
			if (tRet == 0)
			{
				tRet = 30;
			}
			return tRet;
		}

		/// <summary>
		/// Starts bubble TIndex in channel TMode of object TObjecIndex. When CallFukiMode is 1 and
		/// TMode is 0, channel-0 bubbles already showing on enabled humans' objects are counted and
		/// the new one may be dropped; CallFukiMode is reset at the end, so it must be set right
		/// before each call it should affect.
		/// </summary>
		public void CallFuki(int TMode, int TIndex, int TPlus, int TTime, int TObjecIndex)
		{
			int i;
			int tOK = 1;
			if (CallFukiMode == 1 && TMode == 0)
			{
				int tCount = 0;
				for (i = 0; i < HumanMax; i++)
				{
					if (HumanEnabled[i] > 0 && ObjecFukidasiTime[HumanObjec[i]][0] > 0)
					{
						tCount++;
					}
				}
				// && binds tighter than ||: two or more showing bubbles always block, exactly one
				// blocks only when Rndm(3) returns 1 or less.
				if (tCount >= 2 || tCount == 1 && Rndm(3) <= 1)
				{
					tOK = 0;
				}
			}
			if (tOK == 1)
			{
				ObjecFukidasiIndex[TObjecIndex][TMode] = (short)TIndex;
				// Time starts at 1 and EndTime holds the length; TIndex and TTime are narrowed to
				// short.
				ObjecFukidasiTime[TObjecIndex][TMode] = 1;
				ObjecFukidasiEndTime[TObjecIndex][TMode] = (short)TTime;
				ObjecFukidasiPlus[TObjecIndex][TMode] = TPlus;
			}
			// Reset whether or not the bubble was started.
			CallFukiMode = 0;
		}

		public void CancelFuki(int TMode, int TObjecIndex)
		{
			// Only the time is zeroed; index, end time and plus stay in place until the next
			// CallFuki overwrites them.
			ObjecFukidasiTime[TObjecIndex][TMode] = 0;
		}

		/// <summary>
		/// Rates stage butai with themes settei1 and settei2 (0 to 4, see DebugKumiName); mode 1 also
		/// records the combination as found.
		/// </summary>
		public int CallKumi(int butai, int settei1, int settei2, int mode)
		{
			// 舞台と内容1、舞台と内容2、内容1と内容2の3つの相性（内容0は「なし」）
			int[] tKumi = new int[3];
			// Each pair code is counted below as 1, 2, 3 or 4; a theme of 0 leaves its pairs at 0,
			// which counts as nothing.
			if (settei1 > 0)
			{
				tKumi[0] = ButaiSetteiKumi[butai][settei1];
			}
			if (settei2 > 0)
			{
				tKumi[1] = ButaiSetteiKumi[butai][settei2];
			}
			if (settei1 > 0 && settei2 > 0)
			{
				tKumi[2] = SetteiSetteiKumi[settei1][settei2];
			}
			int tGood = 0;
			int tBest = 0;
			int tBit = 0;
			int tBad = 0;
			for (int i = 0; i < tKumi.Length; i++)
			{
				if (tKumi[i] == 1)
				{
					tGood++;
				}
				else if (tKumi[i] == 2)
				{
					tBest++;
				}
				else if (tKumi[i] == 3)
				{
					tBit++;
				}
				else if (tKumi[i] == 4)
				{
					tBad++;
				}
			}
			if (mode == 1)
			{
				// 辞典に載せる
				SysButaiZiten[butai] = 1;
				// Stage butai is always recorded, but a theme of 0 writes back its own value, so
				// entry 0 is never set to 1 here.
				SysSetteiZiten[settei1] = settei1 > 0 ? 1 : SysSetteiZiten[settei1];
				SysSetteiZiten[settei2] = settei2 > 0 ? 1 : SysSetteiZiten[settei2];
			}
			int tRet = 0;
			// Priority: bad mixed with good or best gives 3, bad alone 4, any best or two goods 2,
			// one good 1, only code-3 pairs 3, nothing 0. Example: stage with theme 1 is 2, stage
			// with theme 2 is 4, themes together 0, so the result is 3.
			if (tBad > 0 && tGood + tBest > 0)
			{
				tRet = 3;		// 良いのと悪いのが混じっている（どちらに転ぶか）
			}
			else if (tBad > 0)
			{
				tRet = 4;
			}
			else if (tBest > 0 || tGood >= 2)
			{
				tRet = 2;
			}
			else if (tGood > 0)
			{
				tRet = 1;
			}
			else if (tBit > 0)
			{
				tRet = 3;
			}
			return tRet;
		}

		/// <summary>
		/// Picks the first slot with WorkEnabled 0; when all are in use, reuses the slot with the
		/// oldest WorkDate. It then names the work, makes sure AnimeDevHero points at a hero,
		/// switches to form 20 and queues a message describing the result. Returns the slot used.
		/// </summary>
		public int SetWorkHanbai()
		{
			int i;
			WorkIndex = -1;
			for (i = 0; i < WorkEnabled.Length; i++)
			{
				if (WorkEnabled[i] == 0)
				{
					WorkIndex = i;
					break;
				}
			}
			if (WorkIndex == -1)
			{
				// TList and TListMax are shared scratch and are overwritten. The insertion sort
				// orders slots by ascending WorkDate; the strict < keeps the lower slot first on
				// equal dates.
				TListMax = 0;
				for (i = 0; i < WorkEnabled.Length; i++)
				{
					TList[TListMax++] = i;
				}
				for (i = 0; i < TListMax; i++)
				{
					for (int j = i; j > 0; j--)
					{
						if (WorkDate[TList[j]] < WorkDate[TList[j - 1]])
						{
							int tTemp = TList[j - 1];
							TList[j - 1] = TList[j];
							TList[j] = tTemp;
						}
						else
						{
							break;
						}
					}
				}
				WorkIndex = TList[0];
				WorkEnabled[WorkIndex] = 0;
			}
			if (WorkIndex >= 0)
			{
				// WorkMax counts every finished work, not slots, so it keeps growing after slots
				// are reused and gives the number used in the name and the message.
				WorkMax++;
				WorkEnabled[WorkIndex] = 1;
				WorkName[WorkIndex] = LT("ビジネスマガジンズゲーム⊂⊃ app", WorkMax);
				if (AnimeDevHero == -1)
				{
					if (Config.DEBUG)
					{
						Dialog tDialog = new Dialog(1, LT("エラー5"));
						tDialog.SetText(LT("本来はエラーですが、処理を継続します!!"));
						tDialog.Show();
						Dialog tDialog2 = new Dialog(1, LT("エラー5"));
						tDialog2.SetText(LT("本来はエラーですが、処理を継続します!!"));
						tDialog2.Show();
					}
					// The loop does not break, so the highest occupied slot wins; if no slot is
					// occupied AnimeDevHero stays -1.
					for (i = 0; i < HeroMax; i++)
					{
						if (HeroBody[i] >= 0)
						{
							AnimeDevHero = i;
						}
					}
				}
				// ModeForm is set to 20 before being passed; AddKaiwa later attaches the message
				// to that same value.
				GotoForm(ModeForm = 20);
				StatusX = 1;
				string tMsg = string.Empty;
				if (WorkMax == 1)
				{
					tMsg = LT("ついにスタジオのデビュー作品が完成しました!!");
					tMsg += LT("アニメのタイトルを決めましょう。");
				}
				else
				{
					tMsg = LT("もうひとつ完成ですね!!<0>個目です。", WorkMax);
				}
				// Highest of the first four AnimeDevPara values, with ties going to the lower
				// index because of the strict >. Example: {40, 70, 70, 10} picks index 1 with 70,
				// which lands in the third tier (61 to 100).
				int tHighestIndex = 0;
				for (i = 0; i < 4; i++)
				{
					if (AnimeDevPara[i] > AnimeDevPara[tHighestIndex])
					{
						tHighestIndex = i;
					}
				}
				tMsg += LT("/今回は");
				if (AnimeDevPara[tHighestIndex] <= 30)
				{
					tMsg += LT("<0>が高いものの、全体は低調です…", AnimeParaName[tHighestIndex]);
				}
				else if (AnimeDevPara[tHighestIndex] <= 60)
				{
					tMsg += LT("<0>が高くて良い傾向です。", AnimeParaName[tHighestIndex]);
				}
				else if (AnimeDevPara[tHighestIndex] <= 100)
				{
					tMsg += LT("<0>が高く期待が持てるんじゃないでしょうか。", AnimeParaName[tHighestIndex]);
				}
				else
				{
					tMsg += LT("<0>が高く、高得点が期待できます!!", AnimeParaName[tHighestIndex]);
				}
				// Mode 0 rates the combination without recording it; only results 2 and 4 add a
				// sentence, 1 and 3 add none.
				int tKumiMode = CallKumi(AnimeDevButai, AnimeDevSettei[0], AnimeDevSettei[1], 0);
				if (tKumiMode == 1)
				{
				}
				else if (tKumiMode == 2)
				{
					tMsg += LT("/組み合わせの良さは売上にも大きくプラスしそうですよ!!");
				}
				else if (tKumiMode == 3)
				{
				}
				else if (tKumiMode == 4)
				{
					tMsg += LT("/組み合わせの悪さは売上げに影響が出てしまうかもしれません…");
				}
				else if (tKumiMode == 5)
				{
					tMsg += LT("/組み合わせの絶妙さはどこまで受け入れられるか不安ですね…");
				}
				AddKaiwa(tMsg, ModeForm);
			}
			return WorkIndex;
		}

		/// <summary>
		/// Removes every kind-3 object tagged with this tenant, then, unless TSetubiIndex is -1,
		/// places one object for each SetubiOb entry whose point matches the equipment. Objects are
		/// placed relative to the tenant's origin and tagged with its index so the next call can
		/// find and remove them.
		/// </summary>
		public static void CallSetTenant(int TTenantIndex, int TSetubiIndex)
		{
			int i;
			int tTargetObjec = -1;
			for (i = 0; i < ObjecMax; i++)
			{
				if (ObjecEnabled[i] > 0 && ObjecOption[i] == 3 && ObjecData[i] == TTenantIndex)
				{
					ObjecEnabled[i] = 0;
				}
			}
			if (TSetubiIndex == -1)
			{
				return;
			}
			for (i = 0; i < SetubiObMax; i++)
			{
				if (SetubiObSetubiP[i] == SetubiPoint[TSetubiIndex])
				{
					tTargetObjec = AddObjec(TenantX[TTenantIndex] + SetubiObX[i], TenantY[TTenantIndex] + SetubiObY[i], SetubiObCX[i]
						, SetubiObCY[i], SetubiObWX[i], SetubiObWY[i], SetubiObSY[i], 3, 0, 0, 1);
					// AddObjec was given graph 0 and data 0; both are replaced here with the
					// entry's image and the tenant index.
					ObjecGraph[tTargetObjec] = (sbyte)SetubiObGraph[i];
					ObjecData[tTargetObjec] = TTenantIndex;
				}
			}
		}

		/// <summary>
		/// Adds an office object and returns its index: position, the image part (cx, cy, wx, wy),
		/// sort offset sy, kind option (ObjecOption), graph, data and visible.
		/// </summary>
		public static int AddObjec(int x, int y, int cx, int cy, int wx, int wy, int sy, int option, int graph, int data, int visible)
		{
			// 空いている枠を使い、無ければ後ろに足す
			int tIndex = ObjecMax;
			// The first disabled slot is reused; only when none is free does the list grow by one
			// at ObjecMax.
			for (int i = 0; i < ObjecMax; i++)
			{
				if (ObjecEnabled[i] == 0)
				{
					tIndex = i;
					break;
				}
			}
			if (tIndex == ObjecMax)
			{
				ObjecMax++;
			}
			ObjecEnabled[tIndex] = 1;
			ObjecVisible[tIndex] = visible;
			ObjecOption[tIndex] = option;
			ObjecGraph[tIndex] = (sbyte)graph;
			ObjecData[tIndex] = data;
			// Coordinates are narrowed to short and graph to sbyte.
			ObjecX[tIndex] = (short)x;
			ObjecY[tIndex] = (short)y;
			ObjecCX[tIndex] = cx;
			ObjecCY[tIndex] = cy;
			ObjecWX[tIndex] = wx;
			ObjecWY[tIndex] = wy;
			ObjecSY[tIndex] = sy;
			// Zoom-like offsets and every bubble channel are cleared so a reused slot keeps
			// nothing from its previous object.
			ObjecZX[tIndex] = 0;
			ObjecZY[tIndex] = 0;
			for (int j = 0; j < ObjecFukidasiTime[tIndex].Length; j++)
			{
				ObjecFukidasiTime[tIndex][j] = 0;
			}
			ObjecRefresh = 1;
			return tIndex;
		}

		/// <summary>
		/// Sets route point point at screen (x, y).
		/// </summary>
		public static void AddTarget(int point, int x, int y)
		{
			// 歩く人と同じく画面の10倍で持つ
			TargetX[point] = x * 10;
			TargetY[point] = y * 10;
			// 先につながれた点との距離も置き直す
			for (int i = 0; i < TargetCombineMax[point]; i++)
			{
				// Each existing link is recomputed, and the matching entry in the other point's
				// list gets the same value so both directions agree. CallHikkosi depends on this:
				// desk points 0 to 7 are linked while still at the cleared (0, 0) and only get
				// their real positions, and correct distances, when AddTarget runs for them
				// afterwards.
				int tOther = TargetCombine[point][i];
				TargetKyori[point][i] = TargetDistance(point, tOther);
				for (int j = 0; j < TargetCombineMax[tOther]; j++)
				{
					if (TargetCombine[tOther][j] == point)
					{
						TargetKyori[tOther][j] = TargetKyori[point][i];
					}
				}
			}
		}

		/// <summary>
		/// Distance in the stored tenfold units, truncated to int; a screen offset of (3, 4) is
		/// stored as (30, 40) and gives 50.
		/// </summary>
		private static int TargetDistance(int a, int b)
		{
			int tX = TargetX[a] - TargetX[b];
			int tY = TargetY[a] - TargetY[b];
			return (int)Sqrt(tX * tX + tY * tY);
		}

		/// <summary>
		/// Joins route points a and b both ways.
		/// </summary>
		public static void Combine(int a, int b)
		{
			// Both points append the other with the same distance; calling Combine twice for one
			// pair adds the link twice.
			int tKyori = TargetDistance(a, b);
			TargetCombine[a][TargetCombineMax[a]] = (short)b;
			TargetKyori[a][TargetCombineMax[a]++] = tKyori;
			TargetCombine[b][TargetCombineMax[b]] = (short)a;
			TargetKyori[b][TargetCombineMax[b]++] = tKyori;
		}

		/// <summary>
		/// Sets tenant lot index at (x, y).
		/// </summary>
		public static void AddTenant(int index, int x, int y)
		{
			// The lot is a kind-2 object of 92 by 46 whose data is the tenant index. TenantMax
			// grows to cover the highest index, so lots may be added in any order.
			TenantX[index] = x;
			TenantY[index] = y;
			// 区画そのもの（種類2）。設備の家具は CallSetTenant が種類3で置く
			TenantObjec[index] = AddObjec(x, y, 0, 0, 92, 46, 0, 2, 0, index, 1);
			if (TenantMax <= index)
			{
				TenantMax = index + 1;
			}
		}

		/// <summary>
		/// Image number of the desk of the walker HumanIndex.
		/// </summary>
		public int OfficeDesk()
		{
			// HumanIndex selects the walker, whose desk number is then mapped to an image number.
			return StDeskGraph[HumanStDesk[HumanIndex]];
		}

		/// <summary>
		/// Image number of the chair of the walker HumanIndex.
		/// </summary>
		public int OfficeChair()
		{
			return StChairGraph[HumanStChair[HumanIndex]];
		}

		/// <summary>
		/// Tears the office down and rebuilds it for OfficeMode. Tenant lots, kind-3 furniture,
		/// desks, chairs and kind-5 objects are disabled and the route graph is cleared. Then the
		/// chosen layout sets camera and bounds, route points, links, fixed objects, doors, desk
		/// positions and tenant lots. Desk objects, desk route points and tenant furniture are
		/// added afterwards, and with TMode 1 every walker is sent back to point 200. Disabled
		/// slots are reused by AddObjec, so old object indices take on new objects.
		/// </summary>
		public static void CallHikkosi(int TMode)
		{
			int i;
			for (i = 0; i < TenantMax; i++)
			{
				// This uses the old TenantMax, so it must run before TenantMax is reset below.
				ObjecEnabled[TenantObjec[i]] = 0;
			}
			for (i = 0; i < ObjecMax; i++)
			{
				if (ObjecEnabled[i] > 0 && ObjecOption[i] == 3)
				{
					ObjecEnabled[i] = 0;
				}
			}
			for (i = 0; i < OfficeDeskMax; i++)
			{
				// Likewise uses the old OfficeDeskMax before the layout sets a new one.
				ObjecEnabled[DeskObjec[i]] = 0;
				ObjecEnabled[ChairObjec[i]] = 0;
			}
			for (i = 0; i < ObjecMax; i++)
			{
				if (ObjecEnabled[i] > 0 && ObjecOption[i] == 5)
				{
					ObjecEnabled[i] = 0;
				}
			}
			TenantMax = 0;
			// Every route point is cleared, including desk points 0 to 7, which the desk loop
			// after the layout puts back.
			for (i = 0; i < TargetX.Length; i++)
			{
				TargetX[i] = 0;
				TargetY[i] = 0;
				TargetCombineMax[i] = 0;
				for (int j = 0; j < TargetCombine[0].Length; j++)
				{
					TargetCombine[i][j] = 0;
					TargetKyori[i][j] = 0;
				}
			}
			// Layouts exist for OfficeMode 0, 1 and 2; each links point 200 to 100, and point 200
			// is where walkers are placed when TMode is 1.
			if (OfficeMode == 0)
			{
				PointerX = 266;
				PointerY = 123;
				CameraX = 100;
				CameraY = 10;
				OfficeX1 = -25;
				OfficeY1 = 0;
				OfficeX2 = 405;
				OfficeY2 = 370;
				AddTarget(40, 170, 149);
				AddTarget(41, 142, 137);
				AddTarget(42, 181, 118);
				AddTarget(200, 306, 87);
				AddTarget(100, 270, 105);
				AddTarget(101, 230, 125);
				AddTarget(108, 202, 108);
				AddTarget(109, 242, 119);
				AddTarget(102, 181, 104);
				AddTarget(103, 157, 119);
				AddTarget(104, 184, 148);
				AddTarget(110, 208, 158);
				AddTarget(111, 202, 139);
				AddTarget(105, 233, 177);
				AddTarget(106, 124, 178);
				AddTarget(112, 148, 188);
				AddTarget(107, 173, 211);
				// Points 0 to 7 are desk points still at (0, 0); AddTarget in the desk loop
				// corrects their link distances.
				Combine(200, 100);
				Combine(100, 109);
				Combine(109, 101);
				Combine(101, 108);
				Combine(108, 102);
				Combine(108, 109);
				Combine(102, 103);
				Combine(101, 111);
				Combine(104, 111);
				Combine(110, 111);
				Combine(104, 105);
				Combine(104, 106);
				Combine(104, 110);
				Combine(106, 107);
				Combine(106, 112);
				Combine(0, 110);
				Combine(0, 105);
				Combine(1, 105);
				Combine(2, 112);
				Combine(2, 107);
				Combine(3, 107);
				Combine(40, 104);
				Combine(40, 106);
				Combine(41, 103);
				Combine(42, 102);
				Combine(42, 103);
				Combine(42, 108);
				AddObjec(130, 117, 18, 0, 57, 40, 24, 5, 0, 0, 1);
				AddObjec(131, 119, 0, 0, 18, 25, 18, 5, 0, 0, 1);
				AddObjec(178, 105, 75, 0, 28, 29, 18, 5, 0, 0, 1);
				AddObjec(172, 102, 0, 25, 15, 24, 18, 5, 0, 0, 1);
				// The two door objects use the same position and image parts in all three layouts.
				StudioObjecDoor[0] = AddObjec(287, 52, 0, 0, 13, 49, 0, 6, 0, 0, 1);
				StudioObjecDoor[1] = AddObjec(300, 52, 13, 0, 15, 49, 43, 6, 0, 0, 1);
				// Layouts 0, 1 and 2 have 4, 6 and 8 desks; points 0 to OfficeDeskMax - 1 are the
				// desk points linked above.
				OfficeDeskMax = 4;
				OfficeDeskX[0] = 220;
				OfficeDeskY[0] = 120;
				OfficeDeskX[1] = 252;
				OfficeDeskY[1] = 136;
				OfficeDeskX[2] = 156;
				OfficeDeskY[2] = 152;
				OfficeDeskX[3] = 188;
				OfficeDeskY[3] = 168;
				AddTenant(0, 188, 66);
				AddTenant(1, 268, 106);
			}
			else if (OfficeMode == 1)
			{
				PointerX = 110;
				PointerY = 113;
				CameraX = 100;
				CameraY = 10;
				OfficeX1 = -25;
				OfficeY1 = 0;
				OfficeX2 = 405;
				OfficeY2 = 370;
				AddTarget(40, 106, 111);
				AddTarget(41, 78, 95);
				AddTarget(42, 117, 76);
				AddTarget(200, 306, 88);
				AddTarget(100, 270, 105);
				AddTarget(101, 245, 125);
				AddTarget(102, 163, 85);
				AddTarget(103, 123, 105);
				AddTarget(104, 55, 139);
				AddTarget(105, 85, 167);
				AddTarget(106, 145, 187);
				AddTarget(107, 198, 159);
				AddTarget(108, 154, 134);
				AddTarget(109, 239, 179);
				AddTarget(110, 283, 197);
				AddTarget(111, 329, 171);
				AddTarget(112, 138, 68);
				AddTarget(113, 99, 80);
				AddTarget(114, 58, 105);
				Combine(200, 100);
				Combine(100, 101);
				Combine(101, 102);
				Combine(102, 103);
				Combine(103, 40);
				Combine(40, 0);
				Combine(40, 108);
				Combine(40, 104);
				Combine(41, 114);
				Combine(41, 113);
				Combine(42, 112);
				Combine(42, 113);
				Combine(102, 112);
				Combine(112, 113);
				Combine(113, 114);
				Combine(114, 104);
				Combine(103, 108);
				Combine(108, 107);
				Combine(107, 101);
				Combine(106, 107);
				Combine(104, 105);
				Combine(105, 106);
				Combine(107, 109);
				Combine(109, 110);
				Combine(110, 111);
				Combine(111, 101);
				Combine(0, 103);
				Combine(0, 108);
				Combine(1, 107);
				Combine(1, 108);
				Combine(2, 107);
				Combine(2, 109);
				Combine(3, 109);
				Combine(3, 110);
				Combine(4, 104);
				Combine(4, 105);
				Combine(5, 105);
				Combine(5, 106);
				AddObjec(66, 75, 18, 0, 57, 40, 24, 5, 0, 0, 1);
				AddObjec(67, 77, 0, 0, 18, 25, 18, 5, 0, 0, 1);
				AddObjec(114, 63, 75, 0, 28, 29, 18, 5, 0, 0, 1);
				AddObjec(108, 60, 0, 25, 15, 24, 18, 5, 0, 0, 1);
				StudioObjecDoor[0] = AddObjec(287, 52, 0, 0, 13, 49, 0, 6, 0, 0, 1);
				StudioObjecDoor[1] = AddObjec(300, 52, 13, 0, 15, 49, 43, 6, 0, 0, 1);
				OfficeDeskMax = 6;
				OfficeDeskX[0] = 140;
				OfficeDeskY[0] = 80;
				OfficeDeskX[1] = 172;
				OfficeDeskY[1] = 96;
				OfficeDeskX[2] = 224;
				OfficeDeskY[2] = 122;
				OfficeDeskX[3] = 256;
				OfficeDeskY[3] = 138;
				OfficeDeskX[4] = 76;
				OfficeDeskY[4] = 112;
				OfficeDeskX[5] = 108;
				OfficeDeskY[5] = 128;
				AddTenant(0, 132, 38);
				AddTenant(1, 178, 61);
				AddTenant(2, 288, 116);
				AddTenant(3, 160, 180);
				// Larger layouts set these Bosyu and Setubi entries to 2; layout 0 leaves those
				// arrays as they are.
				BosyuEnabled[BosyuPointIndex[3]] = 2;
				BosyuEnabled[BosyuPointIndex[4]] = 2;
				SetubiEnabled[SetubiPointIndex[3]] = 2;
				SetubiEnabled[SetubiPointIndex[5]] = 2;
				SetubiEnabled[SetubiPointIndex[6]] = 2;
				SetubiEnabled[SetubiPointIndex[7]] = 2;
				SetubiEnabled[SetubiPointIndex[8]] = 2;
				SetubiEnabled[SetubiPointIndex[9]] = 2;
			}
			else if (OfficeMode == 2)
			{
				PointerX = 110;
				PointerY = 133;
				CameraX = 100;
				CameraY = 10;
				OfficeX1 = -25;
				OfficeY1 = 0;
				OfficeX2 = 405;
				OfficeY2 = 370;
				AddTarget(40, 58, 108);
				AddTarget(41, 20, 97);
				AddTarget(42, 85, 62);
				AddTarget(200, 306, 88);
				AddTarget(100, 270, 105);
				AddTarget(101, 240, 125);
				AddTarget(102, 129, 80);
				AddTarget(103, 78, 91);
				AddTarget(104, 57, 76);
				AddTarget(105, 79, 111);
				AddTarget(106, 111, 136);
				AddTarget(107, 29, 145);
				AddTarget(108, 71, 169);
				AddTarget(109, 116, 188);
				AddTarget(110, 163, 216);
				AddTarget(111, 214, 234);
				AddTarget(112, 257, 210);
				AddTarget(113, 306, 172);
				AddTarget(114, 162, 161);
				AddTarget(115, 214, 189);
				Combine(200, 100);
				Combine(100, 101);
				Combine(101, 102);
				Combine(102, 103);
				Combine(103, 104);
				Combine(103, 105);
				Combine(105, 107);
				Combine(105, 106);
				Combine(107, 108);
				Combine(108, 109);
				Combine(106, 114);
				Combine(109, 114);
				Combine(101, 114);
				Combine(109, 110);
				Combine(110, 111);
				Combine(111, 112);
				Combine(115, 112);
				Combine(115, 114);
				Combine(112, 113);
				Combine(113, 101);
				Combine(0, 105);
				Combine(0, 106);
				Combine(1, 106);
				Combine(1, 114);
				Combine(2, 114);
				Combine(2, 115);
				Combine(3, 115);
				Combine(3, 112);
				Combine(4, 107);
				Combine(4, 108);
				Combine(5, 108);
				Combine(5, 109);
				Combine(6, 109);
				Combine(6, 110);
				Combine(7, 110);
				Combine(7, 111);
				Combine(40, 103);
				Combine(40, 105);
				Combine(40, 107);
				Combine(41, 104);
				Combine(42, 104);
				AddObjec(7, 78, 18, 0, 57, 40, 24, 5, 0, 0, 1);
				AddObjec(8, 80, 0, 0, 18, 25, 18, 5, 0, 0, 1);
				AddObjec(74, 35, 23, 40, 52, 47, 35, 5, 0, 0, 1);
				AddObjec(73, 45, 0, 25, 15, 24, 18, 5, 0, 0, 1);
				StudioObjecDoor[0] = AddObjec(287, 52, 0, 0, 13, 49, 0, 6, 0, 0, 1);
				StudioObjecDoor[1] = AddObjec(300, 52, 13, 0, 15, 49, 43, 6, 0, 0, 1);
				OfficeDeskMax = 8;
				OfficeDeskX[0] = 106;
				OfficeDeskY[0] = 85;
				OfficeDeskX[1] = 138;
				OfficeDeskY[1] = 101;
				OfficeDeskX[2] = 198;
				OfficeDeskY[2] = 131;
				OfficeDeskX[3] = 230;
				OfficeDeskY[3] = 147;
				OfficeDeskX[4] = 54;
				OfficeDeskY[4] = 111;
				OfficeDeskX[5] = 86;
				OfficeDeskY[5] = 127;
				OfficeDeskX[6] = 146;
				OfficeDeskY[6] = 157;
				OfficeDeskX[7] = 178;
				OfficeDeskY[7] = 173;
				AddTenant(0, 132, 38);
				AddTenant(1, 178, 61);
				AddTenant(2, 268, 106);
				AddTenant(3, 314, 129);
				AddTenant(4, 268, 210);
				AddTenant(5, 222, 233);
				AddTenant(6, 176, 256);
				AddTenant(7, 101, 218);
				AddTenant(8, 55, 195);
				AddTenant(9, 9, 172);
				BosyuEnabled[BosyuPointIndex[3]] = 2;
				BosyuEnabled[BosyuPointIndex[4]] = 2;
				BosyuEnabled[BosyuPointIndex[5]] = 2;
				SetubiEnabled[SetubiPointIndex[10]] = 2;
				SetubiEnabled[SetubiPointIndex[12]] = 2;
				SetubiEnabled[SetubiPointIndex[13]] = 2;
				SetubiEnabled[SetubiPointIndex[14]] = 2;
				SetubiEnabled[SetubiPointIndex[15]] = 2;
				SetubiEnabled[SetubiPointIndex[16]] = 2;
				SetubiEnabled[SetubiPointIndex[17]] = 2;
				SetubiEnabled[SetubiPointIndex[18]] = 2;
			}
			for (i = 0; i < OfficeDeskMax; i++)
			{
				// Each desk gets a route point at (+12, +38) from its origin, a kind-1 desk object
				// tagged with its desk number and a kind-4 chair. Example: layout 0 desk 0 at
				// (220, 120) gets the point (232, 158), stored as (2320, 1580).
				AddTarget(i, OfficeDeskX[i] + 12, OfficeDeskY[i] + 38);
				DeskObjec[i] = AddObjec(OfficeDeskX[i] - 5, OfficeDeskY[i] - 2, 0, 0, 54, 48, 36, 1, 0, 0, 1);
				ObjecData[DeskObjec[i]] = i;
				ChairObjec[i] = AddObjec(OfficeDeskX[i] + 1, OfficeDeskY[i] + 25, 0, 0, 19, 20, 19, 4, 0, 0, 1);
			}
			for (i = 0; i < TenantMax; i++)
			{
				// Furniture is placed again only for tenants whose TenantKouziTime is 0 and which
				// have equipment.
				if (TenantKouziTime[i] == 0 && TenantSetubi[i] >= 0)
				{
					CallSetTenant(i, TenantSetubi[i]);
				}
			}
			// Every enabled walker is hidden at point 200 with its timers, goals, bubbles and
			// averages cleared. HumanStop depends on HumanSyurui: 1 gives 0, 2 gives 8, any other
			// 16 + desk * 8, so desk 2 gives 32. HumanX and HumanY come straight from TargetX and
			// TargetY, so they are in tenfold units too.
			if (TMode == 1)
			{
				for (i = 0; i < HumanMax; i++)
				{
					if (HumanEnabled[i] > 0)
					{
						HumanMode[i] = 0;
						HumanTime[i] = 0;
						HumanNowPoint[i] = 200;
						HumanNextGoal[i] = -1;
						HumanBallTime[i] = 0;
						HumanEffectTime[i] = 0;
						HumanFireNow[i] = 0;
						HumanMeetMode[i] = 0;
						HumanX[i] = (short)TargetX[HumanNowPoint[i]];
						HumanY[i] = (short)TargetY[HumanNowPoint[i]];
						for (int j = 0; j < ObjecFukidasiTime[i].Length; j++)
						{
							ObjecFukidasiTime[HumanObjec[i]][j] = 0;
						}
						for (int j = 0; j < HumanAverageX[0].Length; j++)
						{
							HumanAverageX[i][j] = 0;
							HumanAverageY[i][j] = 0;
						}
						HumanLastPX[i] = 0;
						HumanLastPY[i] = 0;
						ObjecVisible[HumanObjec[i]] = 0;
						if (HumanSyurui[i] == 1)
						{
							HumanStop[i] = 0;
						}
						else if (HumanSyurui[i] == 2)
						{
							HumanStop[i] = 8;
						}
						else
						{
							HumanStop[i] = (short)(16 + HumanDesk[i] * 8);
						}
					}
				}
			}
			ObjecRefresh = 1;
			GameForm.EventGChange(2, OfficeMode);
		}

		/// <summary>
		/// Forwards with a third argument of 0.
		/// </summary>
		public int ZyuminParaNow_(int TZyumin, int TIndex)
		{
			return ZyuminParaNow_(TZyumin, TIndex, 0);
		}

		/// <summary>
		/// Base value plus 150 for each SetubiPointBuild[5], capped at 999; e.g. 700 with 2 gives
		/// 1000, returned as 999.
		/// </summary>
		public int ZyuminTairyokuMax_(int TZyumin)
		{
			int tRet = ZyuminTairyokuMax[TZyumin] + SetubiPointBuild[5] * 150;
			if (tRet > 999)
			{
				tRet = 999;
			}
			return tRet;
		}

		/// <summary>
		/// For TIndex 0 to 3: the base stat scaled by the current skill's SkillParaPer percent, a
		/// bonus when the current skill equals ZyuminLikeSkill, ZyuminEduPlus, and 10 per
		/// SetubiPointBuild of the same index. Higher indices return the raw value. The result is
		/// clamped to 1..999 and integer division truncates each part. Example: base 200 at 120%
		/// gives 240; liked skill 1 adds 40 to stat 0; edu 5 and build 2 add 25, giving 305.
		/// </summary>
		public int ZyuminParaNow_(int TZyumin, int TIndex, int TPlus)
		{
			int tRet = 0;
			int[] tPlus = new int[4];
			int[] tSetubiPlus = new int[4];
			if (TIndex < 4)
			{
				tRet = ZyuminParaNow[TZyumin][TIndex] * SkillParaPer[ZyuminSkillIndex[TZyumin]][TIndex] / 100;
				if (ZyuminSkillIndex[TZyumin] == ZyuminLikeSkill[TZyumin])
				{
					if (ZyuminSkillIndex[TZyumin] == 0)
					{
					}
					if (ZyuminSkillIndex[TZyumin] == 1)
					{
						tPlus[0] = ZyuminParaNow[TZyumin][0] * 20 / 100;
					}
					if (ZyuminSkillIndex[TZyumin] == 2)
					{
						tPlus[1] = ZyuminParaNow[TZyumin][1] * 20 / 100;
					}
					if (ZyuminSkillIndex[TZyumin] == 3)
					{
						tPlus[2] = ZyuminParaNow[TZyumin][2] * 20 / 100;
					}
					if (ZyuminSkillIndex[TZyumin] == 4)
					{
						tPlus[3] = ZyuminParaNow[TZyumin][3] * 20 / 100;
					}
					if (ZyuminSkillIndex[TZyumin] == 5)
					{
						tPlus[2] = ZyuminParaNow[TZyumin][3] * 30 / 100;
					}
					if (ZyuminSkillIndex[TZyumin] == 6)
					{
						tPlus[0] = ZyuminParaNow[TZyumin][0] * 20 / 100;
						tPlus[1] = ZyuminParaNow[TZyumin][1] * 20 / 100;
					}
					if (ZyuminSkillIndex[TZyumin] == 7)
					{
						tPlus[0] = ZyuminParaNow[TZyumin][0] * 10 / 100;
						tPlus[1] = ZyuminParaNow[TZyumin][1] * 10 / 100;
						tPlus[2] = ZyuminParaNow[TZyumin][2] * 10 / 100;
						tPlus[3] = ZyuminParaNow[TZyumin][3] * 10 / 100;
					}
				}
				// Only the bonus for the stat asked for is used; bonuses computed for the other
				// stats are dropped for this call.
				tRet += tPlus[TIndex];
				tRet += ZyuminEduPlus[TZyumin][TIndex];
				tSetubiPlus[0] += SetubiPointBuild[0] * 10;
				tSetubiPlus[1] += SetubiPointBuild[1] * 10;
				tSetubiPlus[2] += SetubiPointBuild[2] * 10;
				tSetubiPlus[3] += SetubiPointBuild[3] * 10;
				tRet += tSetubiPlus[TIndex];
			}
			else
			{
				tRet = ZyuminParaNow[TZyumin][TIndex];
			}
			// Clamped so a caller never sees less than 1 or more than 999.
			if (tRet < 1)
			{
				tRet = 1;
			}
			if (tRet >= 999)
			{
				tRet = 999;
			}
			return tRet;
		}

		/// <summary>
		/// Raw value at index 4 plus SetubiPointBuild[12], capped at 5 with no lower bound; e.g. 3
		/// + 4 returns 5.
		/// </summary>
		public int ZyuminTaidoRank(int TZyumin)
		{
			int tRet = 0;
			tRet = ZyuminParaNow[TZyumin][4];
			tRet += SetubiPointBuild[12];
			if (tRet >= 5)
			{
				tRet = 5;
			}
			return tRet;
		}
	}
}
