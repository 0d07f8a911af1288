/*
 * Runs the per-frame update for several form screens and draws the main menu, config and help
 * screens, all through fields shared across the partial class. MainProcess branches on ModeForm:
 * 14 advances KaiwaTime, 17 and 25 drive the rising and falling slots in the GaichuUp arrays, 29
 * advances EventTextTime, 30 clamps fan changes and 32 times the SishaFuki popup. DebugCode is
 * overwritten at each checkpoint, so its last value shows how far the update got. DrawMenus
 * chooses between DrawMenuWindow, DrawConfig and DrawHelp using ModeMenu and ModeForm. Those
 * methods draw each screen and also register touch areas through surface.GameView.AddTouch, each
 * area carrying the value that a tap on it yields.
 */
namespace form
{
	public partial class SubForm: MyFormBase
	{
		/// <summary>
		/// Each call advances the active screen by one step. The ModeForm tests are separate ifs,
		/// and no block here changes ModeForm, so at most one block does work per call.
		/// </summary>
		public void MainProcess()
		{
			// These locals are reused by every block; j doubles as a search index, a busy-slot
			// counter and a dice result.
			int i;
			int j;
			int freeSlot;
			if (ModeForm == 14)
			{
				DebugCode = 907000;
				// KaiwaTime advances by 3 per step when Jp() is true and by 5 otherwise.
				KaiwaTime += Jp() ? 3 : 5;
				DebugCode = 907010;
			}
			DebugCode = 7910;
			if (ModeForm == 17)
			{
				// FormX 0 is the animation phase, and FormX 1 waits for FormTime to reach 100
				// before unloading.
				if (FormX == 0)
				{
					if (FormTime == 0)
					{
						// First step only: clear every slot. GaichuUpEnd is set at once because
						// this mode has no rounds, so the end test below is armed from the start
						// and fires when the queued spawns are spent.
						i = 0;
						while (i < GaichuUpY.Length)
						{
							GaichuUpTime[i] = 0;
							GaichuUpMode[i] = 0;
							i++;
						}
						GaichuUpEnd = 1;
						GaichuEndTime = 0;
						// The popup's bubble count depends on GaichuPoint: up to 20 uses
						// 10 bubbles at rhythm 5, up to 50 uses 13 bubbles, above that
						// 16 bubbles at rhythm 3.
						if (GaichuPoint <= 20)
						{
							KikakuUpRizumu = 5;
							KikakuUpTime = 10;
						}
						else
						{
							if (GaichuPoint <= 50)
							{
								KikakuUpRizumu = 3;
								KikakuUpTime = 13;
							}
							else
							{
								KikakuUpRizumu = 3;
								KikakuUpTime = 16;
							}
						}
						KikakuUpIndex = 4;
					}
					// Takes the first idle slot (mode 0), or -1 when all are busy; a spawn that
					// falls due with no free slot is dropped, but KikakuUpTime still counts down.
					freeSlot = -1;
					j = 0;
					while (j < GaichuUpY.Length)
					{
						if (GaichuUpMode[j] == 0)
						{
							freeSlot = j;
							break;
						}
						j++;
					}
					int spawn = 0;
					int upIndex = 0;
					// Pacing: with KikakuUpWait at 0 a spawn happens and the wait reloads to
					// KikakuUpRizumu, so spawns come every Rizumu+1 steps. With Rizumu 5 and Time
					// 10, the ten spawns span 55 steps; the wait is not reloaded after the last
					// one.
					if (KikakuUpTime > 0)
					{
						if (KikakuUpWait == 0)
						{
							spawn = 1;
							upIndex = 5;
							KikakuUpTime--;
							if (KikakuUpTime > 0)
							{
								KikakuUpWait = KikakuUpRizumu;
							}
						}
						else
						{
							KikakuUpWait--;
						}
					}
					if (freeSlot >= 0 && spawn == 1)
					{
						// Slots in this mode start already falling at time 15 and step through Y
						// -42, -39, ..., 0. At time -1, Y is 3 > 0 and the slot is freed, 16 steps
						// later.
						GaichuUpTime[freeSlot] = 15;
						GaichuUpMode[freeSlot] = 2;
						GaichuUpY[freeSlot] = -50;
						GaichuUpIndex[freeSlot] = upIndex;
					}
					// Mode 1 counts time up (rising) and mode 2 counts it down (falling), with Y =
					// -3 * time. A rising slot turns at time 17 (Y -51), so every rise peaks at
					// -51.
					i = 0;
					while (i < GaichuUpY.Length)
					{
						if (GaichuUpMode[i] != 0)
						{
							if (GaichuUpMode[i] == 1)
							{
								GaichuUpTime[i] = GaichuUpTime[i] + 1;
							}
							else
							{
								GaichuUpTime[i] = GaichuUpTime[i] - 1;
							}
							GaichuUpY[i] = -GaichuUpTime[i] * 3;
							if (GaichuUpMode[i] == 1 && GaichuUpY[i] < -50)
							{
								GaichuUpMode[i] = 2;
							}
							if (GaichuUpMode[i] == 2 && GaichuUpY[i] > 0)
							{
								GaichuUpMode[i] = 0;
							}
						}
						i++;
					}
					j = 0;
					i = 0;
					while (i < GaichuUpY.Length)
					{
						if (GaichuUpMode[i] != 0 || GaichuParaTime[i] > 0)
						{
							j++;
						}
						i++;
					}
					// Counts slots still moving or still holding a GaichuParaTime pulse; only when
					// none remain does the idle counter grow.
					if (GaichuUpEnd == 1)
					{
						j = 0;
						i = 0;
						while (i < GaichuUpY.Length)
						{
							if (GaichuUpMode[i] != 0 || GaichuParaTime[i] > 0)
							{
								j++;
							}
							i++;
						}
						if (j == 0)
						{
							GaichuEndTime++;
							// The sixth idle step switches to FormX 1 and resets FormTime, so
							// FormTime starts from 0 in the wait below.
							if (GaichuEndTime > 5)
							{
								FormX = 1;
								FormTime = 0;
							}
						}
					}
				}
				else
				{
					if (FormX == 1 && FormTime == 100)
					{
						FormUnload = 1;
					}
				}
			}
			DebugCode = 7920;
			if (ModeForm == 25)
			{
				// First step of the session: reset the round state and slots, and start BGM 5.
				if (FormTime == 0)
				{
					KikakuUpKaisu = 0;
					KikakuUpEnd = 0;
					GaichuUpEnd = 0;
					KikakuUpPower = 50;
					// Integer scaling of the base 50: a KikakuPowerPer of 150 gives 75, and 33
					// gives 16 (truncated).
					KikakuUpPower = KikakuUpPower * KikakuPowerPer / 100;
					i = 0;
					while (i < GaichuUpY.Length)
					{
						GaichuUpTime[i] = 0;
						GaichuUpMode[i] = 0;
						i++;
					}
					SoundBGM = 5;
					SoundPlay(0, SoundBGM);
				}
				// Only the value 10 of the countdown clears the comment, and only while the
				// session is still open.
				if (KikakuUpNext == 10 && GaichuUpEnd == 0)
				{
					GaichuComment = string.Empty;
				}
				int kumiResult;
				int highIndex;
				int lowIndex;
				int highValue;
				int lowValue;
				// KikakuUpNext counts down one per step and a round runs when it reaches 0. Once
				// GaichuUpEnd is 1, nothing reloads it, so it stays 0 and no further rounds run.
				if (KikakuUpNext == 0)
				{
					if (GaichuUpEnd != 1)
					{
						// Only page 0's round 2 reads kumiResult: 1 or 2 gives mode 3, 3 or 4
						// gives mode 2 and ends the session, anything else gives mode 2.
						kumiResult = CallKumi(AnimeDevButai, AnimeDevSettei[0], AnimeDevSettei[1], 0);
						KikakuUpKaisu++;
						// The sound is skipped on the first round and plays from the second round
						// on.
						if (KikakuUpKaisu >= 2)
						{
							SoundPlay(1, 6);
						}
						// Page 0 chooses its comment from the round number, KikakuUpPower and
						// dice. Page 1 chooses from the hero's highest and lowest HeroSeikaku
						// entries.
						if (FormPageNow == 0)
						{
							if (KikakuUpKaisu == 1)
							{
								GaichuComment = LT("<0>が舞台か…", ButaiName[AnimeDevButai]);
								KikakuUpMode = 1;
							}
							if (KikakuUpKaisu == 2)
							{
								// An early end at round 2 needs a power of 16 or less and Rndm(2)
								// <= 0.
								if (KikakuUpPower <= 16 && Rndm(2) <= 0)
								{
									if (Rndm(2) == 0)
									{
										GaichuComment = LT("まあ、こんなもんかな。");
										KikakuUpMode = 1;
									}
									else
									{
										GaichuComment = LT("じゃあこうしてみよう!!");
										KikakuUpMode = 2;
									}
									GaichuUpEnd = 1;
								}
								else
								{
									if (Rndm(2) == 0)
									{
										if (AnimeDevSettei[1] == 0)
										{
											GaichuComment = LT("内容は<0>だけで…", SetteiName[AnimeDevSettei[0]]);
										}
										else
										{
											GaichuComment = LT("<0>と<1>を…", SetteiName[AnimeDevSettei[0]] + "\t" + SetteiName[AnimeDevSettei[1]]);
										}
										KikakuUpMode = 1;
									}
									else
									{
										if (kumiResult == 1 || kumiResult == 2)
										{
											GaichuComment = LT("内容が既に面白そうだ!!");
											KikakuUpMode = 3;
										}
										else
										{
											if (kumiResult == 3 || kumiResult == 4)
											{
												GaichuComment = LT("内容が…うーむ悩ましい…");
												KikakuUpMode = 2;
												GaichuUpEnd = 1;
											}
											else
											{
												GaichuComment = LT("内容は<0>となると…", SetteiName[AnimeDevSettei[0]]);
												KikakuUpMode = 2;
											}
										}
									}
								}
							}
							if (KikakuUpKaisu >= 3)
							{
								if (KikakuUpKaisu == 3)
								{
									// && binds tighter than ||, so this reads (power <= 50 and
									// Rndm(3) <= 1) or Rndm(9) == 0. Because of short-circuiting,
									// Rndm(9) is rolled only when the first part fails.
									if (KikakuUpPower <= 50 && Rndm(3) <= 1 || Rndm(9) == 0)
									{
										if (Rndm(2) == 0)
										{
											GaichuComment = LT("こんな話にさせてみよう。");
											GaichuUpEnd = 1;
											KikakuUpMode = 1;
										}
										else
										{
											GaichuComment = LT("主人公はここで登場させて…");
											GaichuUpEnd = 1;
											KikakuUpMode = 2;
										}
									}
									else
									{
										if (Rndm(2) == 0)
										{
											GaichuComment = LT("いいストーリーが浮かんできた");
											KikakuUpMode = 2;
										}
										else
										{
											GaichuComment = LT("あ、ここをこうすれば!!");
											KikakuUpMode = 3;
										}
									}
								}
								else
								{
									if (KikakuUpKaisu == 4)
									{
										// Round 4 ends the session whenever power is 120 or less;
										// stronger sessions still end on Rndm(12) == 0.
										if (KikakuUpPower <= 120 || Rndm(12) == 0)
										{
											GaichuComment = LT("よし、あとこれを追加だ。");
											GaichuUpEnd = 1;
											KikakuUpMode = 2;
										}
										else
										{
											if (Rndm(2) == 0)
											{
												GaichuComment = LT("もうちょい追加っ!!");
												KikakuUpMode = 2;
											}
											else
											{
												GaichuComment = LT("うーむ!!妙案が浮かんだぞ!!");
												KikakuUpMode = 3;
											}
										}
									}
									else
									{
										// Both branches of round 5 set GaichuUpEnd, so page 0
										// never runs more than five rounds.
										if (KikakuUpKaisu == 5)
										{
											if (Rndm(2) == 0)
											{
												GaichuComment = LT("傑作の予感がしてきた!!");
												KikakuUpMode = 2;
												GaichuUpEnd = 1;
											}
											else
											{
												GaichuComment = LT("カリカリカリカリ…");
												KikakuUpMode = 3;
												GaichuUpEnd = 1;
											}
										}
									}
								}
							}
						}
						else
						{
							if (FormPageNow == 1)
							{
								// Finds the largest and smallest of the first five traits. The
								// strict comparisons keep the earliest index on a tie: {8, 12, 12,
								// 3, 5} gives highIndex 1 and lowIndex 3.
								highIndex = 0;
								lowIndex = 0;
								highValue = 0;
								lowValue = 0;
								i = 0;
								while (i < 5)
								{
									if (HeroSeikaku[HeroIndex] [highIndex] < HeroSeikaku[HeroIndex] [i])
									{
										highIndex = i;
									}
									if (HeroSeikaku[HeroIndex] [lowIndex] > HeroSeikaku[HeroIndex] [i])
									{
										lowIndex = i;
									}
									i++;
								}
								highValue = HeroSeikaku[HeroIndex] [highIndex];
								lowValue = HeroSeikaku[HeroIndex] [lowIndex];
								// Print writes the two extremes as debug output; nothing reads it
								// back.
								Print("高 " + SeikakuName[highIndex] + " " + highValue);
								Print("低 " + SeikakuName[lowIndex] + " " + lowValue);
								if (KikakuUpKaisu == 1)
								{
									if (highIndex == 0)
									{
										GaichuComment = LT("まずはさっそうと登場し");
									}
									else
									{
										if (highIndex == 1)
										{
											GaichuComment = LT("ドタバタ画面から始まり");
										}
										else
										{
											if (highIndex == 2)
											{
												GaichuComment = LT("いつもの日常場面に登場し");
											}
											else
											{
												if (highIndex == 3)
												{
													GaichuComment = LT("いつもの日常場面に登場し");
												}
												else
												{
													if (highIndex == 4)
													{
														GaichuComment = LT("まずは秘密の場面に登場し");
													}
												}
											}
										}
									}
									KikakuUpMode = 1;
								}
								if (KikakuUpKaisu == 2)
								{
									if (highIndex == 0)
									{
										// A top trait value of 12 or less selects the milder line
										// for the same trait.
										if (highValue <= 12)
										{
											GaichuComment = LT("元気に画面をかけまわる");
										}
										else
										{
											GaichuComment = LT("勇敢な姿を見せる!!");
										}
									}
									else
									{
										if (highIndex == 1)
										{
											if (highValue <= 12)
											{
												GaichuComment = LT("軽いジョークを飛ばす");
											}
											else
											{
												GaichuComment = LT("いきなり一発ギャグ!!");
											}
										}
										else
										{
											if (highIndex == 2)
											{
												if (highValue <= 12)
												{
													GaichuComment = LT("何でもないような生活を見せる");
												}
												else
												{
													GaichuComment = LT("ほがらかなシーンで笑顔を見せ");
												}
											}
											else
											{
												if (highIndex == 3)
												{
													if (highValue <= 12)
													{
														GaichuComment = LT("はにかむ笑顔で魅力を出す");
													}
													else
													{
														GaichuComment = LT("ステキな笑顔で魅力を出す");
													}
												}
												else
												{
													if (highIndex == 4)
													{
														if (highValue <= 12)
														{
															GaichuComment = LT("後姿で哀愁を誘う…");
														}
														else
														{
															GaichuComment = LT("謎めいた表情で関心を誘う");
														}
													}
												}
											}
										}
									}
									KikakuUpMode = 1;
								}
								if (KikakuUpKaisu >= 3)
								{
									if (KikakuUpKaisu == 3)
									{
										if (KikakuUpPower <= 50 && Rndm(3) <= 1 || Rndm(9) == 0)
										{
											if (Rndm(2) == 0)
											{
												j = Rndm(3);
												if (j == 0)
												{
													GaichuComment = LT("そして画面から去っていく…");
												}
												else
												{
													if (j == 1)
													{
														GaichuComment = LT("そのままエンディングに突入");
													}
													else
													{
														if (j == 2)
														{
															GaichuComment = LT("さらなる活躍を目指すものの…");
														}
													}
												}
												GaichuUpEnd = 1;
												KikakuUpMode = 1;
											}
											else
											{
												if (Rndm(2) == 0)
												{
													GaichuComment = LT("そして画面に向かって決めポーズ");
												}
												else
												{
													GaichuComment = LT("ＣＭ後に一気に話は進み…");
												}
												GaichuUpEnd = 1;
												KikakuUpMode = 2;
											}
										}
										else
										{
											if (lowIndex == 0)
											{
												GaichuComment = LT("ちょっぴり怯えがちになりつつ…");
											}
											else
											{
												if (lowIndex == 1)
												{
													GaichuComment = LT("シリアスなシーンで涙を誘い…");
												}
												else
												{
													if (lowIndex == 2)
													{
														GaichuComment = LT("勝負に徹した姿を見せつつ");
													}
													else
													{
														if (lowIndex == 3)
														{
															GaichuComment = LT("冷酷な表情でお話を進めつつ…");
														}
														else
														{
															if (lowIndex == 4)
															{
																GaichuComment = LT("みんなが応援したくなる活躍をして");
															}
														}
													}
												}
											}
											// KikakuUpMode becomes 2 or 3 here, which gives this
											// round a longer burst than mode 1.
											KikakuUpMode = 2 + Rndm(2);
										}
									}
									else
									{
										if (KikakuUpKaisu == 4)
										{
											if (KikakuUpPower <= 120 || Rndm(12) == 0)
											{
												GaichuComment = LT("こんなクライマックスに!!");
												GaichuUpEnd = 1;
												KikakuUpMode = 2;
											}
											else
											{
												if (Rndm(2) == 0)
												{
													GaichuComment = LT("もうちょい活躍してっ!!");
													KikakuUpMode = 2;
												}
												else
												{
													GaichuComment = LT("一気にクライマックスに!!");
													KikakuUpMode = 3;
												}
											}
										}
										else
										{
											if (KikakuUpKaisu == 5)
											{
												if (highIndex == 0)
												{
													GaichuComment = LT("最後に雄姿を見せてｴﾝﾃﾞｨﾝｸﾞ!!");
												}
												else
												{
													if (highIndex == 1)
													{
														GaichuComment = LT("お茶の間を大爆笑のうずに!!");
													}
													else
													{
														if (highIndex == 2)
														{
															GaichuComment = LT("また次も見たくなるｴﾝﾃﾞｨﾝｸﾞを!!");
														}
														else
														{
															if (highIndex == 3)
															{
																GaichuComment = LT("抱きしめたくなる笑顔でﾎﾟｰｽﾞ!!");
															}
															else
															{
																if (highIndex == 4)
																{
																	GaichuComment = LT("お茶の間の期待を大いに裏切る!!");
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
						// The round's KikakuUpMode sets the burst: higher modes and more power
						// give more spawns at a shorter rhythm. With power 30, mode 1 always takes
						// the first branch: Rizumu 6 and 3 or 4 spawns.
						if (KikakuUpMode == 1)
						{
							if (KikakuUpPower <= 30 || Rndm(3) <= 1)
							{
								KikakuUpRizumu = 6;
								KikakuUpTime = 3 + Rndm(2);
							}
							else
							{
								KikakuUpRizumu = 5;
								KikakuUpTime = 4 + Rndm(2);
							}
						}
						if (KikakuUpMode == 2)
						{
							if (KikakuUpPower <= 60 || Rndm(3) <= 1)
							{
								KikakuUpRizumu = 4;
								KikakuUpTime = 5 + Rndm(3);
							}
							else
							{
								if (KikakuUpPower > 100)
								{
									KikakuUpRizumu = 4;
									KikakuUpTime = 6 + Rndm(4);
								}
								else
								{
									KikakuUpRizumu = 3;
									KikakuUpTime = 8 + Rndm(8);
								}
							}
						}
						if (KikakuUpMode == 3)
						{
							if (KikakuUpPower < 100)
							{
								KikakuUpRizumu = 3;
								KikakuUpTime = 9 + Rndm(6);
							}
							else
							{
								KikakuUpRizumu = 3;
								if (KikakuUpPower < 230)
								{
									// For power in 100 to 229 the count grows by one per 25 power:
									// power 200 gives 10 + roll + 8.
									KikakuUpTime = 10 + Rndm(6) + KikakuUpPower / 25;
								}
								else
								{
									// Above 230 the growth slows to 25 per 600 power: power 350
									// gives 22 + roll + 3000 / 600 = 27 + roll.
									KikakuUpTime = 22 + Rndm(6) + (KikakuUpPower - 230) * 25 / 600;
								}
							}
						}
						Print("能力パワー " + KikakuUpPower + "  ﾊﾟﾜｰｱｯﾌﾟは " + KikakuPowerPer + "%でした");
						// The next round waits for the burst plus a gap that grows each round. For
						// example, Time 3, Rizumu 6 and round 1 give 18 + 20 + 5 = 43 steps.
						KikakuUpNext = KikakuUpTime * KikakuUpRizumu + 20 + KikakuUpKaisu * 5;
					}
				}
				else
				{
					KikakuUpNext--;
				}
				// Same free-slot search and pacing as mode 17, but spawned slots here start rising
				// and carry a para index.
				freeSlot = -1;
				j = 0;
				while (j < GaichuUpY.Length)
				{
					if (GaichuUpMode[j] == 0)
					{
						freeSlot = j;
						break;
					}
					j++;
				}
				int spawn = 0;
				int paraIndex = 0;
				if (KikakuUpTime > 0)
				{
					if (KikakuUpWait == 0)
					{
						spawn = 1;
						// roll is drawn on every spawn but only page 1 reads it.
						int roll = Rndm(8);
						if (FormPageNow == 0)
						{
							// TList is filled as an 8-entry weighted table for the worker's skill
							// index, and paraIndex is TList[Rndm(8)]. For example, skill index 2
							// puts index 2 in two entries and index 3 in six.
							int skillIndex = ZyuminSkillIndex[HumanZyumin[HumanIndex]];
							TListMax = 0;
							if (skillIndex == 0)
							{
								TList[0] = 0;
								TList[1] = 0;
								TList[2] = 0;
								TList[3] = 0;
								TList[4] = 0;
								TList[5] = 0;
								TList[6] = 1;
								TList[7] = 1;
							}
							else
							{
								if (skillIndex == 1)
								{
									TList[0] = 0;
									TList[1] = 0;
									TList[2] = 0;
									TList[3] = 0;
									TList[4] = 0;
									TList[5] = 1;
									TList[6] = 1;
									TList[7] = 1;
								}
								else
								{
									if (skillIndex == 2)
									{
										TList[0] = 2;
										TList[1] = 2;
										TList[2] = 3;
										TList[3] = 3;
										TList[4] = 3;
										TList[5] = 3;
										TList[6] = 3;
										TList[7] = 3;
									}
									else
									{
										if (skillIndex == 3)
										{
											TList[0] = 1;
											TList[1] = 1;
											TList[2] = 1;
											TList[3] = 1;
											TList[4] = 1;
											TList[5] = 1;
											TList[6] = 1;
											TList[7] = 1;
										}
										else
										{
											if (skillIndex == 4)
											{
												TList[0] = 0;
												TList[1] = 0;
												TList[2] = 2;
												TList[3] = 2;
												TList[4] = 0;
												TList[5] = 2;
												TList[6] = 3;
												TList[7] = 3;
											}
											else
											{
												if (skillIndex == 5)
												{
													TList[0] = 0;
													TList[1] = 1;
													TList[2] = 2;
													TList[3] = 0;
													TList[4] = 1;
													TList[5] = 1;
													TList[6] = 2;
													TList[7] = 0;
												}
												else
												{
													if (skillIndex == 6)
													{
														TList[0] = 2;
														TList[1] = 2;
														TList[2] = 2;
														TList[3] = 3;
														TList[4] = 2;
														TList[5] = 2;
														TList[6] = 2;
														TList[7] = 3;
													}
													else
													{
														if (skillIndex == 7)
														{
															TList[0] = 0;
															TList[1] = 1;
															TList[2] = 2;
															TList[3] = 3;
															TList[4] = 0;
															TList[5] = 1;
															TList[6] = 2;
															TList[7] = 3;
														}
													}
												}
											}
										}
									}
								}
							}
							paraIndex = TList[Rndm(8)];
						}
						else
						{
							if (FormPageNow == 1)
							{
								// Page 1 maps the roll 0-4 to index 1, 5 to 2, 6 to 3 and 7 to 0,
								// so index 1 has five of the eight entries.
								if (roll <= 4)
								{
									paraIndex = 1;
								}
								else
								{
									if (roll == 5)
									{
										paraIndex = 2;
									}
									else
									{
										if (roll == 6)
										{
											paraIndex = 3;
										}
										else
										{
											if (roll == 7)
											{
												paraIndex = 0;
											}
										}
									}
								}
							}
						}
						KikakuUpTime--;
						if (KikakuUpTime > 0)
						{
							KikakuUpWait = KikakuUpRizumu;
						}
					}
					else
					{
						KikakuUpWait--;
					}
				}
				if (freeSlot >= 0 && spawn == 1)
				{
					// A slot spawned here rises from time 0 for 17 steps and falls for 18, then
					// lands 35 steps after spawning.
					GaichuUpTime[freeSlot] = 0;
					GaichuUpMode[freeSlot] = 1;
					GaichuUpIndex[freeSlot] = paraIndex;
				}
				i = 0;
				while (i < GaichuUpY.Length)
				{
					if (GaichuUpMode[i] != 0)
					{
						if (GaichuUpMode[i] == 1)
						{
							GaichuUpTime[i] = GaichuUpTime[i] + 1;
						}
						else
						{
							GaichuUpTime[i] = GaichuUpTime[i] - 1;
						}
						GaichuUpY[i] = -GaichuUpTime[i] * 3;
						if (GaichuUpMode[i] == 1 && GaichuUpY[i] < -50)
						{
							GaichuUpMode[i] = 2;
						}
						if (GaichuUpMode[i] == 2 && GaichuUpY[i] > 0)
						{
							GaichuUpMode[i] = 0;
							// A landing starts a GaichuParaTime pulse whose +1 is paid when the
							// pulse reaches 4. If the previous pulse for the same index is still
							// at 1-3, its +1 is unpaid and the restart would lose it, so it is
							// paid here. This way every landing counts exactly once.
							if (GaichuParaTime[GaichuUpIndex[i]] >= 1 && GaichuParaTime[GaichuUpIndex[i]] <= 3)
							{
								GaichuParaPlus[GaichuUpIndex[i]] = GaichuParaPlus[GaichuUpIndex[i]] + 1;
								DevParaUpTemp[GaichuUpIndex[i]] = DevParaUpTemp[GaichuUpIndex[i]] + 1;
							}
							GaichuParaTime[GaichuUpIndex[i]] = 1;
						}
					}
					i++;
				}
				if (GaichuUpEnd == 1)
				{
					j = 0;
					i = 0;
					while (i < GaichuUpY.Length)
					{
						if (GaichuUpMode[i] != 0 || GaichuParaTime[i] > 0)
						{
							j++;
						}
						i++;
					}
					// The FormUnload == 0 guard means the closing comment is chosen only once,
					// even if this block runs again before the form unloads.
					if (j == 0 && FormUnload == 0)
					{
						FormUnload = 1;
						if (FormPageNow == 0)
						{
							if (KikakuUpKaisu <= 2)
							{
								if (Rndm(2) == 0)
								{
									GaichuComment = LT("はい、まとまった気がします");
								}
								else
								{
									GaichuComment = LT("今回はこんなもんだろうな…");
								}
							}
							else
							{
								if (KikakuUpKaisu == 3)
								{
									if (Rndm(2) == 0)
									{
										GaichuComment = LT("今回はこんなもんだろうな…");
									}
									else
									{
										GaichuComment = LT("今回はこんなもんだろうな…");
									}
								}
								else
								{
									if (KikakuUpKaisu == 4)
									{
										GaichuComment = LT("今回はこんなもんだろうな…");
									}
									else
									{
										if (KikakuUpKaisu >= 5)
										{
											GaichuComment = LT("私の最高傑作ができました!!");
										}
									}
								}
							}
						}
						else
						{
							if (FormPageNow == 1)
							{
								if (KikakuUpKaisu <= 2)
								{
									// On page 1 the closing comment includes the number of rounds
									// run, KikakuUpKaisu.
									GaichuComment = LT("見せ場を<0>個用意できました!!", KikakuUpKaisu);
								}
								else
								{
									if (KikakuUpKaisu == 3)
									{
										if (Rndm(2) == 0)
										{
											GaichuComment = LT("<0>個の見せ場にご期待下さい", KikakuUpKaisu);
										}
										else
										{
											GaichuComment = LT("見せ場が<0>個で期待が持てます!!", KikakuUpKaisu);
										}
									}
									else
									{
										if (KikakuUpKaisu == 4)
										{
											GaichuComment = LT("ふー、かなり活躍できました!!");
										}
										else
										{
											if (KikakuUpKaisu >= 5)
											{
												GaichuComment = LT("大盛り上がり間違いなしです!!");
											}
										}
									}
								}
							}
						}
					}
				}
				// Only pulse.Length (8) is read here; it ends each pulse. A landing sets the timer
				// to 1, and the same step raises it to 2; it pays +1 on reaching 4 and returns to
				// 0 after passing 8. Only indexes 0-3 are stepped, which covers every paraIndex
				// this mode produces.
				int[] pulse = new int[]{0, 1, 2, 3, 3, 2, 1, 0};
				i = 0;
				while (i < 4)
				{
					if (GaichuParaTime[i] > 0)
					{
						GaichuParaTime[i]++;
						if (GaichuParaTime[i] == 4)
						{
							GaichuParaPlus[i] = GaichuParaPlus[i] + 1;
							DevParaUpTemp[i] = DevParaUpTemp[i] + 1;
						}
						if (GaichuParaTime[i] > pulse.Length)
						{
							GaichuParaTime[i] = 0;
						}
					}
					i++;
				}
			}
			DebugCode = 7940;
			if (ModeForm == 29)
			{
				// Integer division: a KaiwaMax of 6 or less gives at most 1, so the text jumps 50
				// per step (49 plus 1). A KaiwaMax of 7 gives 2 and only the +1 applies.
				if ((KaiwaMax - 1) / 3 <= 1 && EventYesNo >= 0)
				{
					EventTextTime = EventTextTime + 49;
				}
				EventTextTime++;
			}
			DebugCode = 7960;
			if (ModeForm == 30 && FormPageNow == 1 && FormTime == 1)
			{
				// Runs once, on step 1 of page 1. It trims each FanHenka so that StudioFan +
				// FanHenka stays within 0 to 999: a StudioFan of 980 with a change of 40 is cut to
				// 19.
				i = 0;
				while (i < StudioFan.Length)
				{
					if (FanHenka[i] + StudioFan[i] < 0)
					{
						FanHenka[i] = -StudioFan[i];
					}
					if (FanHenka[i] + StudioFan[i] > 999)
					{
						FanHenka[i] = 999 - StudioFan[i];
					}
					i++;
				}
			}
			if (ModeForm == 32)
			{
				SishaTime++;
				// Between 25 and 85, (t - 5) % 40 == 0 holds only at t = 45 and t = 85, so a new
				// popup is picked twice.
				if (SishaTime >= 25 && SishaTime <= 85 && (SishaTime - 5) % 40 == 0)
				{
					TListMax = 0;
					TList[TListMax++] = 5;
					TList[TListMax++] = 7;
					TList[TListMax++] = 19;
					TList[TListMax++] = 20;
					TList[TListMax++] = 42;
					TList[TListMax++] = 43;
					TList[TListMax++] = 51;
					// SishaFuki is one of the seven listed values and SishaZyumin comes from a
					// random staff member; both stay until step 110 clears SishaFuki.
					SishaFuki = TList[Rndm(TListMax)];
					SishaZyumin = StaffZyumin[Rndm(StudioStaffMax)];
				}
				if (SishaTime >= 110)
				{
					SishaFuki = 0;
				}
			}
		}

		/// <summary>
		/// Draws the parts of the game screen that come before DrawStaffScreens: the main menu (ModeMenu 1)
		/// with the submenu of its entry beside it (ModeForm 2 system, 5 anime, 7 staff, 9 data),
		/// the config screen (ModeForm 3) and the help pages (ModeForm 4). Screens 10 to 12 are
		/// drawn by DrawStaffScreens.
		/// </summary>
		private void DrawMenus(bririlin.unity.ui.Graphics g)
		{
			// The menu window is drawn with the main menu closed (ModeForm 0) or with one of the
			// four submenus open.
			if ((ModeMenu == 1 && ModeForm == 0) || ModeForm == 2 || ModeForm == 5 || ModeForm == 7 || ModeForm == 9)
			{
				DrawMenuWindow(g);
			}
			if (ModeForm == 3)
			{
				DrawConfig(g);
			}
			if (ModeForm == 4)
			{
				DrawHelp(g);
			}
		}

		/// <summary>
		/// The main menu at the left, rows MenuList[0..MenuListMax-1] with the cursor MenuSubY, and
		/// the open submenu beside its row with the cursor StatusY. A row of the main menu sets
		/// MenuSubY (touch value 0x000c0000), a row of the submenu sets StatusY (0x00020000), a tap
		/// elsewhere presses back.
		/// </summary>
		private void DrawMenuWindow(bririlin.unity.ui.Graphics g)
		{
			// メインメニューの項目名（MenuListの値の順）
			string[] mainNames = { LT("アニメ"), LT("オファー"), LT("宣伝広告"), LT("社員"), LT("データ"), MENU_STR[MENU_SYSTEM] };
			// sub stays null with ModeForm 0, in which case only the main column is drawn.
			string[] sub = null;
			if (ModeForm == 2)
			{
				sub = new string[] { MENU_STR[MENU_SAVE], MENU_STR[MENU_CONFIG], MENU_STR[MENU_TUTORIAL], MENU_STR[MENU_RANKING], MENU_STR[MENU_EXIT] };
				if (GameDefines.ButtonsURL_SelfSite.Length > 0)
				{
					// 自社サイトのボタン（タッチだけ。キーのカーソルは上の5行を回る）
					sub = new string[] { sub[0], sub[1], sub[2], sub[3], sub[4], MENU_STR[MENU_INFO] };
				}
			}
			else if (ModeForm == 5)
			{
				sub = new string[] { LT("アニメ制作"), LT("キャラクター") };
			}
			else if (ModeForm == 7)
			{
				sub = new string[] { LT("社員教育"), LT("ﾚﾍﾞﾙｱｯﾌﾟ"), LT("社員募集"), LT("解雇") };
			}
			else if (ModeForm == 9)
			{
				sub = new string[] { LT("アニメ作品"), LT("社員一覧"), LT("スタジオ"), LT("トロフィー"), LT("テレビ局") };
			}
			// 枠の外はキャンセル
			surface.GameView.AddTouch(4, 22, null);
			int x = 8;
			int y = 40;
			if (ModeMenu == 1)
			{
				// MenuList holds indexes into mainNames, so the main rows follow MenuList's order
				// and count, not mainNames'.
				string[] list = new string[MenuListMax];
				for (int i = 0; i < MenuListMax; i++)
				{
					list[i] = mainNames[MenuList[i]];
				}
				DrawMenu(g, list, x, y, 80, MenuSubY);
				// DrawMenu registers its rows as select_; the main menu's rows set MenuSubY
				// instead, and the open entry's own row closes its submenu as LEFT does.
				int originX = g.GetOriginX();
				int originY = g.GetOriginY();
				g.SetOrigin(0, 0);
				for (int i = 0; i < MenuListMax; i++)
				{
					if (ModeForm != 0 && i == MenuSubY)
					{
						surface.GameView.AddTouch(g, 4, x + 2, y - 1 + 26 * i + 2, 80, 26, 16);
					}
					else
					{
						surface.GameView.AddTouch(g, 9, x + 2, y - 1 + 26 * i + 2, 80, 26, 0x000c0000 | i);
					}
				}
				g.SetOrigin(originX, originY);
				// The submenu opens to the right, level with the selected row: with MenuSubY 2 it
				// starts at y 92.
				x += 86;
				y += 26 * MenuSubY;
			}
			if (sub != null)
			{
				// Moves the submenu up so its bottom stays 45 pixels above the game height. With 5
				// rows the box needs 133 pixels, so y is capped at the height minus 178.
				if (y + 3 + sub.Length * 26 > view_.GetGameHeight() - 45)
				{
					y = view_.GetGameHeight() - 45 - (3 + sub.Length * 26);
				}
				// 選択値とカーソルを合わせる
				scrollValue_ = 0;
				// The scroll is reset and select_ is copied from StatusY, so DrawMenu highlights
				// the submenu's cursor row.
				select_ = StatusY;
				DrawMenu(g, sub, x, y, 88, StatusY);
				if (sub.Length == 6 && ModeForm == 2)
				{
					// 行の上にサイトの値を重ねる。GetTouchValue はこの値に0を返すので、下位を1にして
					// 1回のタップで SetTouchValue（クリック報告とリンク）に届くようにする
					int originX = g.GetOriginX();
					int originY = g.GetOriginY();
					g.SetOrigin(0, 0);
					// The site row's area lies at the same offset as the sixth row, y + 1 + 26 *
					// 5.
					surface.GameView.AddTouch(g, 9, x + 2, y + 1 + 26 * 5, 88, 26, 0x00150000 | 1);
					g.SetOrigin(originX, originY);
				}
			}
		}

		/// <summary>
		/// Config: CONFIG_NAMES with the value of each (CONFIG_VALUE_NAMES, or the volume 0-5), the
		/// row select_ highlighted; a row sets select_, the arrows of the highlighted row press LEFT
		/// and RIGHT. A value the keys cannot change (speed before it is unlocked, the orientation
		/// in the trial) is greyed and has no arrows.
		/// </summary>
		private void DrawConfig(bririlin.unity.ui.Graphics g)
		{
			DrawWindow(g, 200, 140, 0, MENU_STR[MENU_CONFIG]);
			DrawBox(g, 30, 72, 210, 182);
			for (int i = 0; i < CONFIG_NAMES.Length; i++)
			{
				// Rows are 20 pixels apart starting at y 80; the highlight spans one pixel above
				// to 13 below the text.
				int rowY = 80 + 20 * i;
				int value = GetTouchValue(CONFIG_VALUES[i], 0);
				if (CONFIG_VALUE_REVERSE[i])
				{
					// Reversed settings flip 0 and 1, so the stored 1 is shown as index 0.
					value = ((value + 1) % 2);
				}
				if (i == CONFIG_ORIENTATION)
				{
					// The orientation is stored as -1 or another value and shown as index 0 or 1.
					value = (value == -1) ? 0 : 1;
				}
				// Speed stays locked until the TYPE_TEST2 save entry is nonzero; orientation is
				// locked whenever TRIAL_VERSION is set.
				bool locked = (i == CONFIG_SPEED && apdat_.sysSave_.ints[TYPE_TEST2] == 0)
					|| (i == CONFIG_ORIENTATION && bririlin.common.cfg.Config.TRIAL_VERSION);
				if (i == select_)
				{
					g.SetColor(156, 216, 255);
					g.FillRect(36, rowY - 1, 168, 14);
					if (!locked)
					{
						// KeyAnimeT / 4 % 3 nudges the arrows 0-2 pixels outward on a 12-step
						// cycle. Touch values 16 and 18 are the same ones DrawHelp uses for its
						// arrows.
						surface.GameView.AddTouch(g, 1, 112 - KeyAnimeT / 4 % 3, rowY, apdat_.resCom_.seb[0], 3, 16);
						surface.GameView.AddTouch(g, 1, 196 + KeyAnimeT / 4 % 3, rowY, apdat_.resCom_.seb[0], 1, 18);
					}
				}
				else
				{
					// Only unselected rows take a row touch; the selected row responds only
					// through its arrows.
					surface.GameView.AddTouch(g, 3, 36, rowY - 1, 168, 14, 0x00020000 | i);
				}
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,,+1"), CONFIG_NAMES[i], 40, rowY);
				g.SetColor(30, 30, 30);
				if (locked)
				{
					g.SetColor(128, 128, 128);
				}
				// An empty name table means the value is drawn as a plain number, such as the
				// volume.
				if (CONFIG_VALUE_NAMES[i].Length > 0)
				{
					g.DrawString(LF("10,,+1"), CONFIG_VALUE_NAMES[i][value], 160, rowY, 2);
				}
				else
				{
					g.DrawString(LF("10,,+1"), value + string.Empty, 160, rowY, 2);
				}
			}
		}

		/// <summary>
		/// Help page HelpX (0-25) of 26 over the help picture; the last page shows the three help
		/// characters HelpFace/HelpBody, drawn as hero designs. The arrows press LEFT and RIGHT, a
		/// tap elsewhere SELECT (the next page).
		/// </summary>
		private void DrawHelp(bririlin.unity.ui.Graphics g)
		{
			DrawWindow(g, 200, 170, 0, MENU_STR[MENU_TUTORIAL] + " " + (HelpX + 1) + "/26");
			surface.GameView.AddTouch(2);
			// The page arrows sit at x 30 and 210 and use the same 12-step wobble and touch values
			// as the config arrows.
			surface.GameView.AddTouch(g, 1, 30 - KeyAnimeT / 4 % 3, 43, apdat_.resCom_.seb[0], 3, 16);
			surface.GameView.AddTouch(g, 1, 210 + KeyAnimeT / 4 % 3, 43, apdat_.resCom_.seb[0], 1, 18);
			DrawEvent(g, 30, 75, EventGraphic);
			if (HelpX == 25)
			{
				// The help characters are placed 30 pixels apart from x 75, one for each entry in
				// HelpFace.
				for (int i = 0; i < HelpFace.Length; i++)
				{
					DrawHero(g, 75 + 30 * i, 128, HelpFace[i], HelpBody[i]);
				}
			}
		}
	}
}
