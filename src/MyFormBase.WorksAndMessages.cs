/*
 * Registers a finished anime into a work slot and scores its popularity, and also provides shared
 * helpers for costs, pathfinding, text layout, message and event queues, and walker and staff
 * bookkeeping. SetWorkHanbai reads the AnimeDev* fields and writes the Work*[TIndex] arrays, which
 * CallBestWork and the sorted work list in CommonCode(2) later read. AddKaiwa and SplitText break
 * a string into fixed-width lines, with '|' as a line break and '/' as a page break. AddHuman and
 * CheckStudio share the StaffZyumin slot list: AddHuman reuses -1 holes and CheckStudio compacts
 * them away.
 */
using bririlin.unity.form;
using bririlin.unity.ui;
using java.lang;
using java.util;

namespace form
{
	public partial class MyFormBase : FormBase
	{

		/// <summary>
		/// Copies the anime under development into slot TIndex and fills in its review score,
		/// launch sales fields and popularity. It must run after the AnimeDev* fields are set and
		/// before WorkMax changes, because WorkMax is read here both as the project number and for
		/// several bonuses.
		/// </summary>
		public void SetWorkHanbai(int TIndex)
		{
			DebugCode = 9000;

			int P = 0;
			// Keeps StudioMaxPara as the running maximum of each of the five parameters while
			// copying them into the slot.
			for (P = 0; P < 5; P++)
			{
				if (StudioMaxPara[P] < AnimeDevPara[P])
				{
					StudioMaxPara[P] = AnimeDevPara[P];
				}
				WorkPara[TIndex][P] = AnimeDevPara[P];
			}

			int JRoll;

			WorkButai[TIndex] = AnimeDevButai;
			WorkSettei[TIndex][0] = AnimeDevSettei[0];
			WorkSettei[TIndex][1] = AnimeDevSettei[1];
			WorkDate[TIndex] = TimeDay;
			// Stores WorkMax as it stands at release; later steps treat small WorkMax values (0,
			// 1, 2) as the studio's first works.
			WorkProject[TIndex] = WorkMax;
			WorkHeroName[TIndex] = HeroName[AnimeDevHero];
			WorkHeroFace[TIndex] = HeroFace[AnimeDevHero];
			WorkHeroBody[TIndex] = HeroBody[AnimeDevHero];
			WorkHiyou[TIndex] = AnimeDevHiyou;

			WorkHeroProject[TIndex] = HeroProject[AnimeDevHero];

			StudioLastWork = TIndex;
			HeroTime[AnimeDevHero]++;
			HeroLastDay[AnimeDevHero] = TimeDay;
			ButaiTime[AnimeDevButai]++;

			//【得点計算】 
			DebugCode = 9010;

			P = 0;
			int JTokuten = 0;
			// Each pass builds a weighted parameter sum. P 0 weights the first parameter 3x with a
			// random factor from 90 plus Rndm(21), percent. P 1 weights the second 3x and may add
			// 12%. P 2 weights the last two 2.5x. P 3 uses a random weight on the fourth parameter
			// and a random ±30%/−10% swing.
			for (P = 0; P < 4; P++)
			{
				JTokuten = 0;

				if (P == 0)
				{
					JTokuten += AnimeDevPara[0] * 300 / 100;
					JTokuten += AnimeDevPara[1] * 200 / 100;
					JTokuten += AnimeDevPara[2] * 100 / 100;
					JTokuten += AnimeDevPara[3] * 100 / 100;
					// The multiply comes before the divide so integer truncation costs at most one
					// point.
					JTokuten = JTokuten * (90 + Rndm(21)) / 100;
				}
				else
				{ if (P == 1)
					{
						JTokuten += AnimeDevPara[0] * 200 / 100;
						JTokuten += AnimeDevPara[1] * 300 / 100;
						JTokuten += AnimeDevPara[2] * 100 / 100;
						JTokuten += AnimeDevPara[3] * 100 / 100;

						if (Rndm(10) <= 6)
						{
							JTokuten = (JTokuten * 112 / 100);
						}
					}
					else
					{ if (P == 2)
					{
						JTokuten += AnimeDevPara[0] * 100 / 100;
						JTokuten += AnimeDevPara[1] * 100 / 100;
						JTokuten += AnimeDevPara[2] * 250 / 100;
						JTokuten += AnimeDevPara[3] * 250 / 100;
					}
					else
					{	if (P == 3)
					{
						JTokuten += AnimeDevPara[0] * 200 / 100;
						JTokuten += AnimeDevPara[1] * 170 / 100;
						JTokuten += AnimeDevPara[2] * 160 / 100;


						if (Rndm(10) <= 1)
						{
							JTokuten += AnimeDevPara[3] * 170 / 100;
						}
						else
						{
							JTokuten += AnimeDevPara[3] * 250 / 100;
						}
						if (Rndm(10) <= 1)
						{
							JTokuten = (JTokuten * 130 / 100);
						}
						else
						{
							JTokuten = (JTokuten * 90 / 100);
						}
					}
					}
					}
				}

				JRoll = 100;
				if (JRoll <= 2)
				{
					JTokuten = (JTokuten * 130 / 100);
				}
				else
				{	if (JRoll <= 5)
					{
						JTokuten = (JTokuten * 120 / 100);
					}
					else
					{	if (JRoll <= 7)
						{
							JTokuten = (JTokuten * 90 / 100);
						}
					}
				}

				if (WorkMax == 2)
				{
					JTokuten = (JTokuten * 110 / 100);
				}
				// Experience bonus of 3 points per released work, capped at 30 once WorkMax
				// reaches 10.
				if (WorkMax < 10)
				{
					JTokuten += WorkMax * 3;
				}
				else
				{
					JTokuten += 30;
				}

				Print("THyoka:" + JTokuten);

				int JTokutenTemp = 0;
				// Maps the raw sum onto a score of about 25 to 100 by linear segments that get
				// wider as the sum grows. For example, a sum of 175 falls in the 100–250 band and
				// gives 35 + (75*5)/150 = 37. Sums above 1300 get small random bands near the top.
				if (JTokuten <= 40)
				{
					JTokutenTemp = 25 + Rndm(5);
				}
				else
				{	if (JTokuten <= 100)
					{
						JTokutenTemp = 30 + (((JTokuten - 40) * 5) / (100 - 40));
					}
					else
					{	if (JTokuten <= 250)
						{
							JTokutenTemp = 35 + (((JTokuten - 100) * 5) / (250 - 100));
						}
						else
						{	if (JTokuten <= 300)
							{
								JTokutenTemp = 40 + (((JTokuten - 250) * 5) / (300 - 250));
							}
							else
							{
								if (JTokuten <= 350)
								{
									JTokutenTemp = 45 + (((JTokuten - 300) * 5) / (350 - 300));
								}
								else
								{
									if (JTokuten <= 400)
									{
										JTokutenTemp = 50 + (((JTokuten - 350) * 5) / (400 - 350));
									}
									else
									{
										if (JTokuten <= 450)
										{
											JTokutenTemp = 55 + (((JTokuten - 400) * 5) / (450 - 400));
										}
										else
										{
											if (JTokuten <= 500)
											{
												JTokutenTemp = 60 +
															   (((JTokuten - 450) * 5) / (500 - 450));
											}
											else
											{
												if (JTokuten <= 580)
												{
													JTokutenTemp = 65 +
																   (((JTokuten - 500) * 5) / (580 - 500));
												}
												else
												{
													if (JTokuten <= 650)
													{
														JTokutenTemp = 70 +
																	   (((JTokuten - 580) * 5) /
																		(650 - 580));
													}
													else
													{
														if (JTokuten <= 930)
														{
															JTokutenTemp = 75 +
																		   (((JTokuten - 650) * 5) /
																			(930 - 650));
														}
														else
														{
															if (JTokuten <= 1100)
															{
																JTokutenTemp = 80 +
																			   (((JTokuten - 930) * 5) /
																				(1100 - 930));
															}
															else
															{
																if (JTokuten <= 1200)
																{
																	JTokutenTemp = 85 +
																				   (((JTokuten - 1100) * 5) /
																					(1200 - 1100));
																}
																else
																{
																	if (JTokuten <= 1300)
																	{
																		JTokutenTemp = 90 +
																					   (((JTokuten - 1200) * 4) /
																						(1300 - 1200));
																	}
																	else
																	{
																		if (JTokuten <= 1350)
																		{
																			JTokutenTemp = 94 + Rndm(2);
																		}
																		else
																		{
																			if (JTokuten <= 1400)
																			{
																				JTokutenTemp = 95 + Rndm(3);
																			}
																			else
																			{ if (JTokuten <= 1500)
																				{
																					JTokutenTemp = 96 + Rndm(4);
																				}
																				else
																				{	JTokutenTemp = 97 + Rndm(4);
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}

				// The cast to sbyte holds because the mapped score never goes above 100.
				WorkTokuten[TIndex] = (sbyte)JTokutenTemp;

				JRoll = 0;
			}
			WorkHanbaiMode[TIndex] = 1;
			WorkHanbaiKazu[TIndex] = 0;
			WorkHanbaiLong[TIndex] = 60;
			WorkHanbaiBonus[TIndex] = 30;
			WorkHanbaiKingaku[TIndex] = 0;
			WorkHanbaiWeek[TIndex] = 0;
			WorkHanbaiPer[TIndex] = 0;

			P = 0;
			// Clears the per-slot sales history so a reused slot does not keep a previous work's
			// figures.
			for (P = 0; P < WorkHanbaiBackPer[TIndex].Length; P++)
			{
				WorkHanbaiBackPer[TIndex][P] = 0;
				WorkHanbaiBackNinzu[TIndex][P] = 0;
			}
			WorkRieki[TIndex] = 0;
			WorkTV[TIndex] = AnimeDevTVIndex;
			WorkSaikoPer[TIndex] = 0;
			TVTime[WorkTV[TIndex]]++;
			// The test is equality, so the friendship gain with a TV station happens once, on its
			// eighth broadcast, and TVFriend is capped at 4.
			if (TVTime[WorkTV[TIndex]] == 8)
			{
				TVFriend[WorkTV[TIndex]]++;
				if (TVFriend[WorkTV[TIndex]] > 4)
				{
					TVFriend[WorkTV[TIndex]] = 4;
				}
				AddMessage(LT("<0>と仲の良さｱｯﾌﾟ", TVName[WorkTV[TIndex]]));
			}

			StudioBurando += Rndm(2);

			//【公表内容】
			DebugCode = 9020;

			P = 0;
			for (P = 0; P < AnimeDevBombMode.Length; P++)
			{
				WorkHanbaiBombMode[TIndex][P] = AnimeDevBombMode[P];
				WorkHanbaiBombIndex[TIndex][P] = AnimeDevBombIndex[P];
			}

			P = 0;
			// The bound comes from row 0, on the assumption that every slot's event row has the
			// same length.
			for (P = 0; P < WorkHanbaiEvent[0].Length; P++)
			{
				WorkHanbaiEvent[TIndex][P] = 0;
			}
			EventCall[19] = TimeDay;

			//【イベント】
			DebugCode = 9030;

			JRoll = Rndm(100);
			// -1 means no post-release event. It stays -1 when parameter 4 is 3 or less or when
			// fewer than two works exist. Otherwise a Rndm(100) roll picks event 1 or event 0,
			// with odds that rise in three bands of parameter 4 (up to 10, up to 20, above 20).
			WorkHanbaiEvent[TIndex][1] = -1;
			if (WorkPara[TIndex][4] <= 3 || WorkMax <= 1)
			{
			}
			else
			{
				if (WorkPara[TIndex][4] <= 10)
				{
					if (JRoll <= 2)
					{
						WorkHanbaiEvent[TIndex][1] = 1;
					}
					else
					{
						if (JRoll <= 12)
						{
							WorkHanbaiEvent[TIndex][1] = 0;
						}
					}
				}
				else
				{
					if (WorkPara[TIndex][4] <= 20)
					{
						if (JRoll <= 7)
						{
							WorkHanbaiEvent[TIndex][1] = 1;
						}
						else
						{
							if (JRoll <= 22)
							{
								WorkHanbaiEvent[TIndex][1] = 0;
							}
						}
					}
					else
					{
						if (JRoll <= 40)
						{
							WorkHanbaiEvent[TIndex][1] = 1;
						}
						else
						{
							if (JRoll <= 60)
							{
								WorkHanbaiEvent[TIndex][1] = 0;
							}
						}
					}
				}
			}
			if (WorkHanbaiEvent[TIndex][1] >= 0)
				Print("バグ回収予約 " + WorkHanbaiEvent[TIndex][1]);

			//【人気】
			DebugCode = 9040;

			WorkHanbaiNinki[TIndex] = 0;

			Print("----人気計算開始----");
			int JNinki = 0;

			//☆キソ人気
			JNinki = 0;

			// Base popularity. The stage popularity counts times 10 (the 50/50 cancels). Each
			// chosen theme above 0 adds its popularity times 5 and its level times 8/50. For
			// example, a stage popularity of 8 with no themes gives 80.
			JNinki = JNinki + ButaiNinki[AnimeDevButai] * 10 * 50 / 50;

			if (AnimeDevSettei[0] > 0)
			{
				JNinki = JNinki + SetteiNinki[AnimeDevSettei[0]] * 10 * 25 / 50;
				JNinki = JNinki + SetteiLevel[AnimeDevSettei[0]] * 8 / 50;
			}
			if (AnimeDevSettei[1] > 0)
			{
				JNinki = JNinki + SetteiNinki[AnimeDevSettei[1]] * 10 * 25 / 50;
				JNinki = JNinki + SetteiLevel[AnimeDevSettei[1]] * 8 / 50;
			}

			WorkHanbaiNinki[TIndex] = WorkHanbaiNinki[TIndex] + JNinki;
			Print("TKiso:" + JNinki + "/160");

			//☆業界
			int JGyoukai = 0;

			Print("TGyoretu:" + JGyoukai + "/150");

			//☆会社
			int JStudio = 0;

			JStudio = StudioBurando;
			WorkHanbaiNinki[TIndex] = WorkHanbaiNinki[TIndex] + JStudio;
			Print("TKaisha:" + JStudio);

			//☆ｹﾞｰﾑ版
			int JGameNinki = 0;

			// This game-version figure is only printed and does not change WorkHanbaiNinki.
			JGameNinki = JGameNinki + AnimeDevNinki * 50 / 100;
			JGameNinki = JGameNinki + AnimeDevWadai * 50 / 100;

			Print("TGameSoft:" + JGameNinki + "/100");

			//☆パラメータ
			int JPara = 0;
			// Diminishing returns for the first two parameters: 45% of the value below 100, then
			// +1 per 4 up to 200, +1 per 15 up to 500, and +1 per 50 beyond. For example, a value
			// of 300 gives 70 + 100/15 = 76.
			if (AnimeDevPara[0] < 100)
			{
				JPara += AnimeDevPara[0] * 45 / 100;
			}
			else
			{	if (AnimeDevPara[0] < 200)
				{
					JPara += 45 + (AnimeDevPara[0] - 100) / 4;
				}
				else
				{	if (AnimeDevPara[0] < 500)
					{
						JPara += 70 + (AnimeDevPara[0] - 200) / 15;
					}
					else
					{	JPara += 90 + (AnimeDevPara[0] - 500) / 50;
					}
				}
			}
			if (AnimeDevPara[1] < 100)
			{
				JPara += AnimeDevPara[1] * 45 / 100;
			}
			else
			{
				if (AnimeDevPara[1] < 200)
				{
					JPara += 45 + (AnimeDevPara[1] - 100) / 4;
				}
				else
				{
					if (AnimeDevPara[1] < 500)
					{
						JPara += 70 + (AnimeDevPara[1] - 200) / 15;
					}
					else
					{
						JPara += 90 + (AnimeDevPara[1] - 500) / 50;
					}
				}
			}
			// The third and fourth parameters use a flatter curve, starting at 25% below 100 and
			// reaching 45 at 500.
			if (AnimeDevPara[2] < 100)
			{
				JPara += AnimeDevPara[2] * 25 / 100;
			}
			else
			{
				if (AnimeDevPara[2] < 200)
				{
					JPara += 25 + (AnimeDevPara[2] - 100) / 10;
				}
				else
				{
					if (AnimeDevPara[2] < 500)
					{
						JPara += 35 + (AnimeDevPara[2] - 200) / 30;
					}
					else
					{
						JPara += 45 + (AnimeDevPara[2] - 500) / 100;
					}
				}
			}
			if (AnimeDevPara[3] < 100)
			{
				JPara += AnimeDevPara[3] * 25 / 100;
			}
			else
			{
				if (AnimeDevPara[3] < 200)
				{
					JPara += 25 + (AnimeDevPara[3] - 100) / 10;
				}
				else
				{
					if (AnimeDevPara[3] < 500)
					{
						JPara += 35 + (AnimeDevPara[3] - 200) / 30;
					}
					else
					{
						JPara += 45 + (AnimeDevPara[3] - 500) / 100;
					}
				}
			}


			WorkHanbaiNinki[TIndex] = WorkHanbaiNinki[TIndex] + JPara;

			Print("TGPara:" + JPara + "/300");

			// The two story boosts stack, so a first parameter above 100 gives ×1.2 then ×1.08,
			// about ×1.296. The following check cuts popularity to 65% when the second parameter
			// is above 60 and the first is below 75% of it.
			if (AnimeDevPara[0] > 50)
			{
				WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 120 / 100);
				Print("ストーリーが50以上なので 人気20%アップ");
			}
			if (AnimeDevPara[0] > 100)
			{
				WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 108 / 100);
				Print("ストーリーが100以上なので さらに人気8%アップ");
			}
			if (AnimeDevPara[1] > 60)
			{
				if (AnimeDevPara[0] < (AnimeDevPara[1] * 75 / 100))
				{
					WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 65 / 100);
					Print("映像にストーリーがついてけなくて65%にダウン");
				}
			}

			Print("GameNinki " + WorkHanbaiNinki[TIndex]);

			//☆組み合わせ
			int T_Plus = 0;
			int T_Rate = 0;

			// CallKumi rates the stage and theme combination as 0 to 5. Codes 1 and 2 give a fixed
			// bonus, 3 and 4 give random penalties, and 5 picks random outcomes by the second
			// parameter of slot WorkIndex. Any other code changes nothing.
			P = CallKumi(AnimeDevButai, AnimeDevSettei[0], AnimeDevSettei[1], 0);
			if (P == 0)
			{
			}
			else
			{
				if (P == 1)
				{
					T_Plus = T_Plus + 15;
					T_Rate = T_Rate + 25;
				}
				else
				{
					if (P == 2)
					{
						T_Plus = T_Plus + 20;
						T_Rate = T_Rate + 50;
					}
					else
					{
						if (P == 3)
						{
							if (Rndm(4) <= 2)
							{
								T_Rate = T_Rate - 20;
							}
						}
						else
						{
							if (P == 4)
							{
								if (Rndm(4) == 0)
								{
									T_Rate = T_Rate - 60;
								}
								else
								{
									T_Rate = T_Rate - 40;
								}
							}
							else
							{
								if (P == 5)
								{
									if (WorkPara[WorkIndex][1] < 30)
									{
										T_Plus = T_Plus + 10;

										if (Rndm(3) == 0)
										{
											T_Rate = T_Rate + 25;
										}
										else
										{
											T_Rate = T_Rate - 10;
										}
									}
									else
									{ if (WorkPara[WorkIndex][1] < 80)
										{
											if (Rndm(3) == 0)
											{
												T_Rate = T_Rate + 30;
											}
											else
											{
												T_Rate = T_Rate - 15;
											}
										}
										else
										{
											JRoll = Rndm(3);
											if (JRoll == 0)
											{
												T_Rate = T_Rate + 35;
											}
											else
											{
												if (JRoll == 1)
												{
													T_Rate = T_Rate + 10;
												}
												else
												{
													T_Rate = T_Rate - 15;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			Print("TKumiNinki:" + T_Plus + " 追加");
			Print("TKumiPoint:" + T_Rate + "%ｱｯﾌﾟ");

			// 組み合わせ補正は、最後の×100%前の状態で加算。 
			WorkHanbaiNinki[TIndex] = WorkHanbaiNinki[TIndex] + T_Plus;
			// T_Rate is added as flat points (100*T_Rate/100 equals T_Rate), not as a percentage
			// of the running total, so a negative rate can push popularity below zero until the
			// floor further down.
			WorkHanbaiNinki[TIndex] = WorkHanbaiNinki[TIndex] + (100 * T_Rate / 100);

			//☆相性補正
			if (TVLove[WorkTV[TIndex]][0] == WorkButai[TIndex])
			{
				Print("テレビ局と舞台の相性が良くて 10%ｱｯﾌﾟ");
				WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 110 / 100);
			}
			if (TVLove[WorkTV[TIndex]][1] == WorkButai[TIndex])
			{
				Print("テレビ局と舞台の相性が良くて 10%ｱｯﾌﾟ");
				WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 110 / 100);
			}
			if (TVKirai[WorkTV[TIndex]][0] == WorkButai[TIndex])
			{
				Print("テレビ局と舞台の相性が悪く 90%に下がる");
				WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 93 / 100);
			}
			if (TVKirai[WorkTV[TIndex]][1] == WorkButai[TIndex])
			{
				Print("テレビ局と舞台の相性が悪く 90%に下がる");
				WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 93 / 100);
			}
			// Penalties for reusing the same theme (×0.93) or stage (×0.95) two or more times in a
			// row.
			if (AnimeDevRenzokuSettei >= 2)
			{
				Print("設定が同じ過ぎて 93%になる");
				WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 93 / 100);
			}
			if (AnimeDevRenzokuButai >= 2)
			{
				Print("設定が同じ過ぎて 95%になる");
				WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 95 / 100);
			}

			//☆クロスオーバー
			int JTenCross = 0;

			// Crossover bonus from the review score: a score of 90 or more adds three times the
			// score, 80 or more adds twice the score, and anything lower adds the score once. For
			// example, a score of 92 adds 276.
			int JTen = WorkTokuten[TIndex];
			if (WorkTokuten[TIndex] >= 90)
			{
				JTen = JTen * 3;
			}
			else
			{	if (WorkTokuten[TIndex] >= 80)
				{
					JTen = JTen * 2;
				}
				else
				{	JTen = JTen * 1;
				}
			}
			WorkHanbaiNinki[TIndex] = WorkHanbaiNinki[TIndex] + JTen;
			JTenCross += JTen;


			Print("TCross:" + JTenCross);

			// Early works are scaled by WorkMax: 0 gives ×0.7, 1 gives ×0.9, 2 gives ×1.1. Below 5
			// works, 5 points per work are added on top.
			if (WorkMax == 0)
			{
				WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 70 / 100);
			}
			else
			{
				if (WorkMax == 1)
				{
					WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 90 / 100);
				}
				else
				{
					if (WorkMax == 2)
					{
						WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 110 / 100);
					}
				}
			}
			if (WorkMax < 5)
			{
				WorkHanbaiNinki[TIndex] = WorkHanbaiNinki[TIndex] + (WorkMax * 5);
			}

			// Low-popularity works get a one-in-four chance of a ×1.33 boost. The floor of 1
			// afterwards keeps popularity positive for the sales code.
			if (WorkHanbaiNinki[TIndex] < 300 && Rndm(4) == 0)
			{
				WorkHanbaiNinki[TIndex] = (WorkHanbaiNinki[TIndex] * 133 / 100);
			}

			if (WorkHanbaiNinki[TIndex] < 1)
			{
				WorkHanbaiNinki[TIndex] = 1;
			}

			Print("最終人気結果 " + WorkMax + " " + WorkHanbaiNinki[TIndex]);

			int JWorkTokuten = WorkTokuten[TIndex];
			// JSLongType of 10 makes each band's factor the sales length directly, for example a
			// score of 85 gives 10*105/10 = 105. A score above 100 matches no band and keeps the
			// 60 set earlier.
			int JSLongType = 10;
			if (JWorkTokuten <= 30)
			{
				WorkHanbaiLong[TIndex] = (JSLongType * 60 / 10);
			}
			else
			{
				if (JWorkTokuten <= 35)
				{
					WorkHanbaiLong[TIndex] = (JSLongType * 60 / 10);
				}
				else
				{
					if (JWorkTokuten <= 40)
					{
						WorkHanbaiLong[TIndex] = (JSLongType * 65 / 10);
					}
					else
					{
						if (JWorkTokuten <= 45)
						{
							WorkHanbaiLong[TIndex] = (JSLongType * 70 / 10);
						}
						else
						{
							if (JWorkTokuten <= 50)
							{
								WorkHanbaiLong[TIndex] = (JSLongType * 75 / 10);
							}
							else
							{
								if (JWorkTokuten <= 55)
								{
									WorkHanbaiLong[TIndex] = (JSLongType * 80 / 10);
								}
								else
								{
									if (JWorkTokuten <= 65)
									{
										WorkHanbaiLong[TIndex] = (JSLongType * 85 / 10);
									}
									else
									{
										if (JWorkTokuten <= 75)
										{
											WorkHanbaiLong[TIndex] = (JSLongType * 90 / 10);
										}
										else
										{
											if (JWorkTokuten <= 80)
											{
												WorkHanbaiLong[TIndex] = (JSLongType * 100 / 10);
											}
											else
											{
												if (JWorkTokuten <= 90)
												{
													WorkHanbaiLong[TIndex] = (JSLongType * 105 / 10);
												}
												else
												{
													if (JWorkTokuten <= 93)
													{
														WorkHanbaiLong[TIndex] = (JSLongType * 110 / 10);
													}
													else
													{
														if (JWorkTokuten <= 97)
														{
															WorkHanbaiLong[TIndex] = (JSLongType * 115 / 10);
														}
														else
														{
															if (JWorkTokuten <= 100)
															{
																WorkHanbaiLong[TIndex] = (JSLongType * 120 / 10);
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// The bonus period is 70% of the sales length, truncated, for example 105 gives 73.
			// The popularity period is 30 shorter and never below 0.
			WorkHanbaiBonus[TIndex] = WorkHanbaiLong[TIndex] * 7 / 10;

			Print("WorkHanbaiBonus = " + WorkHanbaiBonus[TIndex]);

			WorkHanbaiNinkiLong[TIndex] = WorkHanbaiLong[TIndex] - 30;
			if (WorkHanbaiNinkiLong[TIndex] < 0)
			{
				WorkHanbaiNinkiLong[TIndex] = 0;
			}
		}

		/// <summary>
		/// Work slot of the most popular work.
		/// </summary>
		public int CallBestWork()
		{
			// Scans slots with WorkEnabled above 0 and keeps the highest WorkHanbaiKazu. The
			// strict comparison leaves ties with the lower slot. With no enabled slot it falls
			// back to StudioLastWork, which may be a slot that was never filled.
			int tBest = -1;
			for (int i = 0; i < WorkEnabled.Length; i++)
			{
				if (WorkEnabled[i] > 0 && (tBest < 0 || WorkHanbaiKazu[i] > WorkHanbaiKazu[tBest]))
				{
					tBest = i;
				}
			}
			if (tBest < 0)
			{
				tBest = StudioLastWork;
			}
			return tBest;
		}

		/// <summary>
		/// Cost of kind kind (0 the new anime, 2 the current facility use).
		/// </summary>
		public int CallHiyou(int kind)
		{
			// Any kind other than 0 or 2 costs 0. For kind 0, a station cost of 500, a stage cost
			// of 200 and a station factor of 150 give 500 + 300, plus both theme costs.
			int tRet = 0;
			if (kind == 0)
			{
				// 放送費用＋舞台（局の係数）＋内容2つ
				tRet = TVHiyou[AnimeDevTVIndex];
				tRet += ButaiHiyou[AnimeDevButai] * TVKeisu[AnimeDevTVIndex] / 100;
				tRet += CallSetteiHiyou(AnimeDevSettei[0]);
				tRet += CallSetteiHiyou(AnimeDevSettei[1]);
			}
			else if (kind == 2)
			{
				// 今の設備の利用料（年間または一回）：導入費用の1割
				tRet = SetubiHiyou[SetubiIndex] / 10;
			}
			return tRet;
		}

		/// <summary>
		/// Cost of theme settei.
		/// </summary>
		public int CallSetteiHiyou(int settei)
		{
			// A theme of 0 or below means no theme and costs nothing. For example, a theme
			// popularity of 2 with a station factor of 150 costs (100+100)*150/100 = 300.
			if (settei <= 0)
			{
				return 0;		// 内容なし
			}
			// 人気の高い内容ほど高く、局の係数がかかる
			return (100 + SetteiNinki[settei] * 50) * TVKeisu[AnimeDevTVIndex] / 100;
		}

		/// <summary>
		/// Success chance, in percent, of the current challenge.
		/// </summary>
		public int ChosenPer()
		{
			// 使う資料ﾎﾟｲﾝﾄと挑戦する社員の職業Lvで決まる
			int tRet = 10 + ChosenData * 2 + ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]] * 5;
			// Only the upper cap of 95 is applied; for example, 20 data points and skill level 3
			// give 10 + 40 + 15 = 65.
			if (tRet > 95)
			{
				tRet = 95;
			}
			return tRet;
		}

		/// <summary>
		/// Whether hero face face and body body have been combined already.
		/// </summary>
		public bool CheckBit(int face, int body)
		{
			// Checks only the first HeroMax heroes, and a match needs both the face and the body.
			for (int i = 0; i < HeroMax; i++)
			{
				if (HeroBody[i] == body && HeroFace[i] == face)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Brings the studio's figures up to date.
		/// </summary>
		public void CheckStudio()
		{
			int P;
			// 工事の終わったテナントの設備を数え直す
			for (P = 0; P < SetubiPointBuild.Length; P++)
			{
				// The counts are rebuilt from zero on each call, so calling it twice does not
				// double them. Only tenants whose construction time is 0 and that have a facility
				// mapped to a point of 0 or more are counted.
				SetubiPointBuild[P] = 0;
			}
			for (P = 0; P < TenantMax; P++)
			{
				if (TenantKouziTime[P] == 0 && TenantSetubi[P] >= 0 && SetubiPoint[TenantSetubi[P]] >= 0)
				{
					SetubiPointBuild[SetubiPoint[TenantSetubi[P]]]++;
				}
			}
			// 解雇で空いた(-1)社員の枠を詰める
			int JCount = 0;
			// Compacts staff in place while keeping their order, for example [4, -1, 7] becomes
			// [4, 7, -1] with StudioStaffMax 2. AddHuman fills -1 holes, so this compaction is
			// what shrinks the count after dismissals.
			for (P = 0; P < StudioStaffMax; P++)
			{
				if (StaffZyumin[P] >= 0)
				{
					StaffZyumin[JCount++] = StaffZyumin[P];
				}
			}
			for (P = JCount; P < StudioStaffMax; P++)
			{
				StaffZyumin[P] = -1;
			}
			StudioStaffMax = JCount;
		}

		/// <summary>
		/// Fixed limit of 999, independent of studio state.
		/// </summary>
		public int StudioDataMax()
		{
			return 999;
		}

		/// <summary>
		/// Dijkstra search run from the goal outward; a path is built only if the start is reached.
		/// It returns the points to visit after TStartP, ending with TGoalP, or null when the start
		/// has no links, the start equals the goal, or no route exists.
		/// </summary>
		public int[] SearchGoal2(int TStartP, int TGoalP)
		{
			int P = 0;
			int Pb = 0;
			int[] JList = null; // ゴールへの経路 
			sbyte[][] JUkusu = JTool.MakeArray<sbyte[][]>(new int[] { TargetCombine.Length, TargetCombine[0].Length });
			int[] JFin = new int[TargetX.Length]; // 探索終了フラグ 
			int[] JPath = new int[TargetX.Length]; // 前後点フラグ 
			int[] JEff = new int[TargetX.Length]; // 目的地までのコスト 
			int JListMax = 0;
			int[] JWork = new int[TargetX.Length];

			if (TargetCombineMax[TStartP] == 0)
			{
				return JList;
			}
			if (TStartP == TGoalP)
			{
				return JList;
			}

			for (P = 0; P < TargetX.Length; P++)
			{
				JFin[P] = 0; // false未探索 
				// 100000000 stands for unreached, and the pick loop stops once every point still
				// open has that cost.
				JEff[P] = 100000000;
			}
			JEff[TGoalP] = 0;

			int JCost = 0;
			int JPos = TStartP;
			int JResult = 0; // false未発見 
			int Jf = 0;
			while (Jf == 0)
			{
				JCost = 100000000;
				for (P = 0; P < TargetX.Length; P++)
				{
					if ((JFin[P] == 0) && (JCost > JEff[P])) // false未探索 
					{
						JPos = P;
						JCost = JEff[P];
					}
				}

				if (JCost.Equals(100000000))
				{
					Jf = 1;
					break;
				}

				JFin[JPos] = 1; // true探索済 

				for (Pb = 0; Pb < TargetCombineMax[JPos]; Pb++)
				{
					// Points numbered above 200 are not entered unless they are the goal. A start
					// above 200 therefore cannot be reached and yields null.
					if ((TargetCombine[JPos][Pb] != TGoalP) && (TargetCombine[JPos][Pb] > 200))
					{
						continue;
					}

					if (JEff[TargetCombine[JPos][Pb]] > JEff[JPos] + TargetKyori[JPos][Pb])
					{
						JEff[TargetCombine[JPos][Pb]] = JEff[JPos] + TargetKyori[JPos][Pb];
						JPath[TargetCombine[JPos][Pb]] = JPos;
						// JPath always records the neighbour closer to the goal, so following it
						// from the start walks toward the goal.
						if (TargetCombine[JPos][Pb] == TStartP)
						{
							JResult = 1; // true発見
						}
					}
				}
			}

			if (JResult == 1)
			{
				Jf = 0;
				int JP = TStartP;
				while (Jf == 0)
				{
					// The start itself is left out of the list, and each step appends the next
					// point, so the last entry is TGoalP.
					JWork[JListMax++] = JPath[JP];
					JP = JPath[JP];

					if (JP == TGoalP)
					{
						Jf = 1;
					}
				}

				JList = new int[JListMax];
				for (P = 0; P < JListMax; P++)
				{
					JList[P] = JWork[P];
				}
			}
			return JList;
		}

		public void AddEvent(int T_Mode, int T_Temp, int T_Temp2)
		{
			int P = 0;

			// Takes the first slot whose mode is 0. When all slots are in use the event is dropped
			// without notice.
			for (P = 0; P < EventMode.Length; P++)
			{
				if (EventMode[P] == 0)
				{
					EventMode[P] = (short)T_Mode;
					EventTemp[P] = T_Temp;
					EventTemp2[P] = T_Temp2;
					break;
				}
			}
		}

		public void AddMessage(string TText)
		{
			AddMessage(TText, 0);
		}

		/// <summary>
		/// A message uses the first slot whose timer is 0 and starts at 99, with MessageMaxTime
		/// keeping that starting value; when every slot is busy the text is dropped.
		/// </summary>
		public void AddMessage(string TText, int TIcon)
		{
			int P = 0;
			for (P = 0; P < MessageTime.Length; P++)
			{
				if (MessageTime[P] == 0)
				{
					MessageTime[P] = 99;
					MessageMaxTime[P] = MessageTime[P];
					MessageText[P] = TText;
					MessageIcon[P] = TIcon;
					break;
				}
			}
		}

		/// <summary>
		/// Only one info popup exists, so a new call replaces any popup still showing.
		/// </summary>
		public void AddInfoPop(string TText, int TIcon)
		{
			InfoPopTime = 1;
			InfoPopText = TText;
			InfoPopIcon = TIcon;
		}

		public void AddKaiwa(string TK, int TModori)
		{
			// Uses the default speaker: the name "-2" is swapped for a fixed localized name below,
			// with face and body -2, and the width is 15 units when not in Japanese and 14 in
			// Japanese.
			AddKaiwa(TK, TModori, 1, !Jp() ? 15 : 14, 4, "-2", -2, -2);
		}

		public void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight)
		{
			AddKaiwa(TK, TModori, TWindow, TWidth, THeight, string.Empty, -1, -1);
		}

		public void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight, string TName)
		{
			AddKaiwa(TK, TModori, TWindow, TWidth, THeight, TName, -1, -1);
		}

		/// <summary>
		/// Splits TK into KaiwaLine pages of THeight lines at most TWidth*12 pixels wide by the
		/// current font, then opens the dialogue window when TWindow is 1. KaiwaLine holds 80
		/// entries, which must cover the text lines, page padding and the THeight trailing blanks.
		/// </summary>
		public void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight, string TName, int TFaceG,
		                     int TBodyG)
		{
			int flagEnd = 0;

			Canvas canvas = Canvas.GetInstance();
			Graphics g = canvas.BeginPaint();
			Font drawingFont = g.GetFont(null);

			KaiwaMax = 0;
			KaiwaNextNews = -1;
			KaiwaName = TName;
			if (KaiwaName.Equals("-2"))
			{
				KaiwaName = LT("秘山ひしょ子");
			}
			KaiwaFaceG = TFaceG;
			KaiwaBodyG = TBodyG;
			KaiwaLine = new string[80];
			int JKP = 0;
			int JK = 0;
			int JKKankaku = 0;

			int JEng = 0;
			// Word wrapping at spaces is used only outside Japanese and only when the text
			// contains a space; Japanese text breaks at any character.
			if (!Jp() && (TK.IndexOf(" ") >= 0))
			{
				JEng = 1;
			}

			while (flagEnd == 0)
			{
				if (JKP >= StringEx.Length(TK))
				{
					KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, JK, JKP);
					flagEnd = 1;
				}
				else
				{
					if (JEng == 1)
					{
						if (StringEx.SubstringJ(TK, JKP, JKP + 1).Equals(" "))
						{
							JKKankaku = JKP;
						}
					}
					if (StringEx.SubstringJ(TK, JKP, JKP + 1).Equals("|"))
					{
						KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, JK, JKP);
						JK = JKP + 1;
						JKKankaku = 0;
					}
					else if (StringEx.SubstringJ(TK, JKP, JKP + 1).Equals("/"))
					{
						// '/' ends the page: blank lines are padded to the next multiple of
						// THeight. For example, with THeight 4 and 5 lines so far, 3 blanks are
						// added to reach 8.
						KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, JK, JKP);
						if (KaiwaMax % THeight != 0)
						{
							int n = THeight - KaiwaMax % THeight;
							for (int i = 0; i < n; i++)
							{
								KaiwaLine[KaiwaMax++] = string.Empty;
							}
						}
						JK = JKP + 1;
						JKKankaku = 0;
					}
					else if (drawingFont.StringWidth(StringEx.SubstringJ(TK, JK, JKP)) >= TWidth * 12)
					{
						// When the text runs past the width, the line ends before the last two
						// characters and the next line starts at JKP-1, so those characters go to
						// the next line. When it fits exactly it is cut at JKP. In word mode it
						// breaks after the last space instead, but only when the line does not
						// start at the beginning of the text.
						if (drawingFont.StringWidth(StringEx.SubstringJ(TK, JK, JKP)) > TWidth * 12)
						{
							if (JEng == 1 && JKKankaku > 0 && JK != 0)
							{
								KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, JK, JKKankaku);
								JK = JKKankaku + 1;
								JKKankaku = 0;
							}
							else
							{
								KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, JK, (JKP - 1));
								JK = JKP - 1;
								JKKankaku = 0;
							}
						}
						else
						{
							if (JEng == 1 && JKKankaku > 0 && JK != 0)
							{
								KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, JK, JKKankaku);
								JK = JKKankaku + 1;
								JKKankaku = 0;
							}
							else
							{
								KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, JK, JKP);
								JK = JKP;
								JKKankaku = 0;
							}
						}
					}
				}
				JKP++;
			}
			int i2 = 0;
			// These blanks sit after KaiwaMax without being counted, so a reader paging past the
			// last line finds empty text.
			while (i2 < THeight)
			{
				KaiwaLine[KaiwaMax + i2] = string.Empty;
				i2++;
			}


			KaiwaPage = 0;
			// TModori is kept as the form to return to when the dialogue closes. KeyPress is
			// cleared so a key still held does not skip the first page.
			KaiwaMoforiForm = TModori;
			if (TWindow == 1)
			{
				KeyPress = 0;
				ModeForm = 14;
			}
		}

		/// <summary>
		/// Same line-breaking rules as AddKaiwa, but the result goes into TextLine and TextLineMax
		/// and no window opens. The lock keeps two callers from rebuilding TextLine at the same
		/// time.
		/// </summary>
		public void SplitText(string TK, int TWidth, int THeight)
		{
			lock (SplitText_lock)
			{
				int flagEnd = 0;

				Canvas canvas = Canvas.GetInstance();
				Graphics g = canvas.BeginPaint();
				Font drawingFont = g.GetFont(null);

				TextLineMax = 0;
				TextLine = new string[80];
				int JKP = 0;
				int JK = 0;
				int JKKankaku = 0;

				int JEng = 0;
				if (!Jp() && (TK.IndexOf(" ") >= 0))
				{
					JEng = 1;
				}

				while (flagEnd == 0)
				{
					if (JKP >= StringEx.Length(TK))
					{
						TextLine[TextLineMax++] = StringEx.SubstringJ(TK, JK, JKP);
						flagEnd = 1;
					}
					else
					{
						if (JEng == 1)
						{
							if (StringEx.SubstringJ(TK, JKP, JKP + 1).Equals(" "))
							{
								JKKankaku = JKP;
							}
						}
						if (StringEx.SubstringJ(TK, JKP, JKP + 1).Equals("|"))
						{
							TextLine[TextLineMax++] = StringEx.SubstringJ(TK, JK, JKP);
							JK = JKP + 1;
							JKKankaku = 0;
						}
						else if (StringEx.SubstringJ(TK, JKP, JKP + 1).Equals("/"))
						{
							TextLine[TextLineMax++] = StringEx.SubstringJ(TK, JK, JKP);
							if (TextLineMax % THeight != 0)
							{
								int n = THeight - TextLineMax % THeight;
								for (int i = 0; i < n; i++)
								{
									TextLine[TextLineMax++] = string.Empty;
								}
							}
							JK = JKP + 1;
							JKKankaku = 0;
						}
						else if (drawingFont.StringWidth(StringEx.SubstringJ(TK, JK, JKP)) >=
								 TWidth * 12)
						{
							if (drawingFont.StringWidth(StringEx.SubstringJ(TK, JK, JKP)) > TWidth * 12)
							{
								if (JEng == 1 && JKKankaku > 0 && JK != 0)
								{
									TextLine[TextLineMax++] = StringEx.SubstringJ(TK, JK, JKKankaku);
									JK = JKKankaku + 1;
									JKKankaku = 0;
								}
								else
								{
									TextLine[TextLineMax++] = StringEx.SubstringJ(TK, JK, (JKP - 1));
									JK = JKP - 1;
									JKKankaku = 0;
								}
							}
							else
							{
								if (JEng == 1 && JKKankaku > 0 && JK != 0)
								{
									TextLine[TextLineMax++] = StringEx.SubstringJ(TK, JK, JKKankaku);
									JK = JKKankaku + 1;
									JKKankaku = 0;
								}
								else
								{
									TextLine[TextLineMax++] = StringEx.SubstringJ(TK, JK, JKP);
									JK = JKP;
									JKKankaku = 0;
								}
							}
						}
					}
					JKP++;
				}
				int i2 = 0;
				while (i2 < THeight)
				{
					TextLine[TextLineMax + i2] = string.Empty;
					i2++;
				}
			}
		}

		/// <summary>
		/// Puts resident zyumin on the floor as a walker of kind syurui; returns the walker index, or
		/// -1 when no slot is free.
		/// </summary>
		public int AddHuman(int zyumin, int syurui)
		{
			int P = 0;
			int JHuman = -1;
			// Takes the first free walker slot and returns -1 without changing anything when all
			// HumanMax slots are in use.
			for (P = 0; P < HumanMax; P++)
			{
				if (HumanEnabled[P] == 0)
				{
					JHuman = P;
					break;
				}
			}
			if (JHuman < 0)
			{
				return JHuman;
			}
			HumanEnabled[JHuman] = 1;
			HumanSyurui[JHuman] = syurui;
			HumanZyumin[JHuman] = (short)zyumin;
			// Links the walker and the resident both ways, so either index can find the other.
			ZyuminHuman[zyumin] = (short)JHuman;
			// 姿はまだ出さない（机へ向かう時に出る）
			HumanObjec[JHuman] = (short)AddObjec(0, 0, 0, 0, 16, 30, 30, 0, 0, JHuman, 0);
			// 入口（点200）から入ってくる
			HumanNowPoint[JHuman] = 200;
			HumanGoalPoint[JHuman] = 200;
			HumanNextGoal[JHuman] = -1;
			HumanX[JHuman] = (short)TargetX[200];
			HumanY[JHuman] = (short)TargetY[200];
			HumanPX[JHuman] = HumanX[JHuman];
			HumanPY[JHuman] = HumanY[JHuman];
			HumanZX[JHuman] = 0;
			HumanZY[JHuman] = 0;
			HumanDesk[JHuman] = 0;
			HumanMode[JHuman] = 0;
			HumanTime[JHuman] = 0;
			HumanStop[JHuman] = 0;
			HumanDegree[JHuman] = 90;
			HumanAnime[JHuman] = 0;
			HumanTempAnime[JHuman] = 0;
			HumanWalkLong[JHuman] = 0;
			HumanPNow[JHuman] = 0;
			HumanPMax[JHuman] = 0;
			for (P = 0; P < HumanAverageX[JHuman].Length; P++)
			{
				HumanAverageX[JHuman][P] = 0;
				HumanAverageY[JHuman][P] = 0;
			}
			HumanLastPX[JHuman] = 0;
			HumanLastPY[JHuman] = 0;
			HumanChairTime[JHuman] = 0;
			HumanMeetMode[JHuman] = 0;
			HumanMeetLock[JHuman] = 0;
			HumanReaction[JHuman] = 0;
			HumanBallMode[JHuman] = 0;
			HumanBallTime[JHuman] = 0;
			HumanBallWait[JHuman] = 0;
			HumanFireNow[JHuman] = 0;
			HumanEffectMode[JHuman] = 0;
			HumanEffectTime[JHuman] = 0;
			HumanDrawMekuri[JHuman] = 0;
			HumanDrawProcess[JHuman] = 0;
			HumanStDesk[JHuman] = 0;
			HumanStChair[JHuman] = 0;
			HumanByte[JHuman][0] = 0;
			if (syurui == 0)
			{
				// 社員として雇う：空いた枠(-1)があればそこへ
				ZyuminEnabled[zyumin] = 3;
				// After the scan, P is either the first -1 hole or StudioStaffMax. Appending past
				// the end assumes StaffZyumin has room for one more.
				for (P = 0; P < StudioStaffMax; P++)
				{
					if (StaffZyumin[P] < 0)
					{
						break;
					}
				}
				StaffZyumin[P] = (short)zyumin;
				if (P == StudioStaffMax)
				{
					StudioStaffMax++;
				}
			}
			return JHuman;
		}

		public void CommonCode(int TIndex)
		{
			CommonCode(TIndex, 0, 0);
		}

		/// <summary>
		/// TIndex 1 hires resident TPara0 at a free desk and shows a greeting. TIndex 2 rebuilds
		/// WorkList as the works with WorkEnabled equal to 1, newest first. Other values do
		/// nothing.
		/// </summary>
		public void CommonCode(int TIndex, int TPara0, int TPara1)
		{
			int P = 0;

			int JHuki = 0;

			if (TIndex == 1)
			{
				DeskIndex = -1;

				// Precondition: a desk with DeskHuman below 0 must exist, because DeskIndex is
				// used further down without a check.
				for (P = 0; P < OfficeDeskMax; P++)
				{
					if (DeskHuman[P] < 0)
					{
						DeskIndex = P;
						break;
					}
				}

				ZyuminIndex = TPara0;

				HumanIndex = AddHuman(ZyuminIndex, 0);

				if (HumanIndex >= 0)
				{
					// The contract fee goes to Calcu as a negative amount. This happens only after
					// a walker slot is found, so a failed hire costs nothing.
					Calcu(-ZyuminKeiyaku[ZyuminIndex], 3);

					HumanDesk[HumanIndex] = DeskIndex;
					DeskHuman[HumanDesk[HumanIndex]] = HumanIndex;

					HumanStop[HumanIndex] = (short)(DeskIndex * 10);
					HumanMode[HumanIndex] = 0;

					CallFukiMode = 1;
					CallFuki(0, 41, 0, 60, HumanObjec[HumanIndex]);

					TListMax = 0;
					// Removes the hired resident from the candidate List by copying the rest
					// through TList, keeping their order. The form then goes to mode 0 when no
					// candidates remain, or to the list at page 0.
					for (P = 0; P < ListMax; P++)
					{
						if (ZyuminIndex != List[P])
						{
							TList[TListMax++] = List[P];
						}
					}
					ListMax = 0;
					for (P = 0; P < TListMax; P++)
					{
						List[ListMax++] = TList[P];
					}
					StatusX = 0;
					if (ListMax == 0)
					{
						ModeForm = 0;
					}
					else
					{
						ModeForm = 10;
						FormPageNow = 0;
					}
					string KAIWA = string.Empty;
					// A Rndm(100) roll picks the greeting band: up to 20, up to 50, up to 60, then
					// by StudioTimeido. The third band names the best-selling work only when
					// TimeDay/48+1 is at least 3 (TimeDay 96 or more) and at least three works
					// exist.
					JHuki = Rndm(100);
					if (JHuki <= 20)
					{
						KAIWA = LT("", StudioName);
					}
					else
					{
						if (JHuki <= 50)
						{
							KAIWA = LT("", StudioName);
						}
						else
						{
							if (JHuki <= 60)
							{
								if (TimeDay / 48 + 1 >= 3 && WorkMax >= 3)
								{
									KAIWA = LT("採用ありがとうございます。");
									KAIWA += LT("<0>のような人気作をめざして頑張ります!!", WorkName[CallBestWork()]);
								}
								else
								{
									KAIWA = LT("あ、これは友達が勝手に応募したんですよね。/まあ決まったからには頑張りますからよろしくね。");
								}
							}
							else
							{
								if (StudioTimeido < 20)
								{
									KAIWA = LT("", StudioName);
								}
								else
								{
									KAIWA = LT("", StudioName);
								}
							}
						}
					}
					AddKaiwa(KAIWA, ModeForm, 1, !Jp() ? 15 : 14, 4,
							 LT("<0>さん", ZyuminName[ZyuminIndex]), ZyuminFace[ZyuminIndex],
							 ZyuminBody[ZyuminIndex]);
				}
			}
			else if (TIndex == 2)
			{
				WorkListMax = 0;

				for (P = 0; P < WorkEnabled.Length; P++)
				{
					if (WorkEnabled[P] == 1)
					{
						WorkList[WorkListMax++] = P;
					}
				}

				// Insertion sort on WorkDate in descending order. Equal dates stop the inner loop,
				// so they keep their slot order.
				for (int i = 0; i < WorkListMax; i++)
				{
					int j = i;
					for (; j > 0; j--)
					{
						if (WorkDate[WorkList[j]] > WorkDate[WorkList[j - 1]])
						{
							int Puf = WorkList[j - 1];
							WorkList[j - 1] = WorkList[j];
							WorkList[j] = Puf;
						}
						else
						{
							break;
						}
					}
				}
			}
		}

		public string HeroRank(int TIndex)
		{
			string ret = string.Empty;
			int P = 0;

			int JHeroSeikakuGoukei = 0;

			// The rank comes from the sum of the hero's five HeroSeikaku values: 0 gets the first
			// label, below 20 the second, below 50 the third, and 50 or more the top label.
			for (P = 0; P < 5; P++)
			{
				JHeroSeikakuGoukei += HeroSeikaku[TIndex][P];

			}

			if (JHeroSeikakuGoukei == 0)
			{
				ret = LT("未デビュー");
			}
			else
			{
				if (JHeroSeikakuGoukei < 20)
				{
					ret = LT("駆け出しｷｬﾗ");
				}
				else
				{
					if (JHeroSeikakuGoukei < 50)
					{
						ret = LT("名わき役");
					}
					else
					{
						ret = LT("ｽｰﾊﾟｰﾋｰﾛｰ");
					}
				}
			}

			return ret;
		}
	}
}
