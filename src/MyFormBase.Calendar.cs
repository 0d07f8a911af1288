/*
 * Runs the studio clock once per frame and turns its results into numbered events. RunCalendar
 * advances production and counts frames within the week. Every TimeDayWidth / 5 frames it calls
 * CalendarBroadcast for each work on air, and at the end of the week it calls CalendarWeek. These
 * methods queue events with AddEvent, and EventQueued stops a second copy of some of them from
 * being queued. CalendarBroadcast hands a work to CalendarBroadcastEnd once its remaining cycles
 * run out. DoEvent later takes the first pending slot of EventMode, reads its two parameters from
 * EventTemp and EventTemp2, shows the matching dialogue or screen, then clears the slot and
 * recounts EventMax.
 */
using bririlin;
using bririlin.common;
using bririlin.common.cfg;
using bririlin.unity.form;
using System.Collections.Generic;
using System;

namespace form {
    public partial class MyFormBase:FormBase{
		/// <summary>
		/// 暦：スタジオ画面の1フレームごとに呼ばれる（週の進行、制作・放送、イベントの発生）。
		/// TimeDayWidth フレームで1週（TimeBarTime が週の中のフレーム）。放送中の作品は
		/// TimeDayWidth / 5 フレームごとに1サイクル進み、WorkHanbaiLong はその残りサイクル数
		/// （60 で12週＝1クール、打ち切りは残り20）。授賞式の間（MainMode 2）は止まる。
		/// Lite版は TaikenEnd で時間が止まり、終了イベント99が出るまで出し続ける。
		/// </summary>
		public void RunCalendar() {
			// Holds the value of the production counter at which the current stage stops and waits
			// for its event.
			int stageEnd;
			// Any MainMode above 1 returns before a single counter moves, so neither the week nor
			// the broadcasts advance.
			if (MainMode > 1) {
				return;
			}
			// Time is stopped here. Event 99 is queued again only while no copy waits in the queue
			// and the dialogue has not yet set action 99, so at most one copy is pending at a
			// time.
			if (Config.TRIAL_VERSION && TimeDay >= TaikenEnd) {
				if (!EventQueued (99) && KaiwaNextAction != 99) {
					AddEvent (99, 0, 0);
				}
				return;
			}
			//特別な行動からのフレーム数（RunHumanMove が15週を超えると使う）
			EventCall [2]++;
			//制作の進行：作業中の社員の数だけ進み、段階のイベントが済むまでは先へ進まない
			if (AnimeDevNow > 0) {
				// Stages 0, 1, 2 and 5 fill the production counter. Stage 3 only waits for the NG
				// scenes to be removed, and any other stage does nothing here.
				if (AnimeDevMode <= 2 || AnimeDevMode == 5) {
					// Stage ends for AnimeDevMax 1000: stage 0 stops at 200, stage 1 at 800, and
					// stages 2 and 5 at the full 1000.
					stageEnd = AnimeDevMax;
					if (AnimeDevMode == 0) {
						stageEnd = AnimeDevMax / 5;
					} else if (AnimeDevMode == 1) {
						stageEnd = AnimeDevMax * 4 / 5;
					}
					AnimeDevNow += AnimeDevHuman;
					if (AnimeDevNow >= stageEnd) {
						// The counter is clamped so it never passes the stage end. It stays there
						// every frame until the event changes AnimeDevMode, and the EventQueued
						// checks keep those frames from queuing the event again.
						AnimeDevNow = stageEnd;
						// Stages 0 and 1 share event 3, told apart by the first parameter: 0 leads
						// to hero setup and 1 to the staff preview in DoEvent. Stage 2 queues
						// completion (event 1) and stage 5 queues the job report (event 13).
						if (AnimeDevMode == 0 && !EventQueued (3)) {
							AddEvent (3, 0, 0);
						} else if (AnimeDevMode == 1 && !EventQueued (3)) {
							AddEvent (3, 1, 0);
						} else if (AnimeDevMode == 2 && !EventQueued (1)) {
							AddEvent (1, 0, 0);
						} else if (AnimeDevMode == 5 && !EventQueued (13)) {
							AddEvent (13, 0, 0);
						}
					}
				} else if (AnimeDevMode == 3 && AnimeDevPara [4] <= 0 && !EventQueued (1)) {
					//NGシーンを取り除き終えたら放送へ
					AddEvent (1, 0, 0);
				}
			}
			// Counts frames within the current week, from 0 up to TimeDayWidth.
			TimeBarTime++;
			// With TimeDayWidth 100, cycles fall on frames 20, 40, 60, 80 and 100, which gives
			// five per week. A TimeDayWidth below 5 makes the divisor 0, and the remainder then
			// throws.
			if (TimeBarTime % (TimeDayWidth / 5) == 0) {
				// Only works with WorkEnabled 1 and a broadcast mode from 1 to 3 advance. Mode 4
				// marks a finished broadcast.
				for (int w = 0; w < WorkEnabled.Length; w++) {
					if (WorkEnabled [w] == 1 && WorkHanbaiMode [w] >= 1 && WorkHanbaiMode [w] <= 3) {
						CalendarBroadcast (w);
					}
				}
			}
			// The cycle check runs before this rollover, so the fifth cycle of the week is handled
			// before the week changes.
			if (TimeBarTime >= TimeDayWidth) {
				TimeBarTime = 0;
				CalendarWeek ();
			}
		}

		/// <summary>
		/// Whether an event of kind mode is waiting in the queue.
		/// </summary>
		private bool EventQueued(int mode) {
			// Scans every slot with no early exit except on a match. Slots holding 0 are empty,
			// matching how DoEvent treats only values above 0 as pending.
			for (int i = 0; i < EventMode.Length; i++) {
				if (EventMode [i] == mode) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 1週進める：日付、収支の期間、季節、募集・工事・契約の残り週、放送中の作品の週、
		/// 日付と状態で起きるイベント。
		/// </summary>
		private void CalendarWeek() {
			int i;
			int j;
			int fits;
			// TimeDay counts weeks: 4 make a month and 48 make a year, as the % 4 and % 48 checks
			// below show.
			TimeDay++;
			// Each SyusiList entry has two rows with three period totals. Index 2 resets every
			// week, index 1 every 4 weeks and index 0 every 48. At TimeDay 48, for example, all
			// three reset.
			for (i = 0; i < SyusiList.Length; i++) {
				for (j = 0; j < 2; j++) {
					SyusiList [i] [j] [2] = 0;
					if (TimeDay % 4 == 0) {
						SyusiList [i] [j] [1] = 0;
					}
					if (TimeDay % 48 == 0) {
						SyusiList [i] [j] [0] = 0;
					}
				}
			}
			// The season changes once a month, on weeks that are a multiple of 4.
			if (TimeDay % 4 == 0) {
				SeasonChange ();
			}
			// At each year boundary the total of all StudioFan entries is kept as the baseline for
			// the next year's growth.
			if (TimeDay % 48 == 0) {
				//昨年からの伸びの基準
				StudioKakoFan = 0;
				for (j = 0; j < StudioFan.Length; j++) {
					StudioKakoFan += StudioFan [j];
				}
			}
			//Lite版の終了（この週のほかのイベントは起こさない）
			if (Config.TRIAL_VERSION && TimeDay >= TaikenEnd) {
				AddEvent (99, 0, 0);
				return;
			}
			//20年でゲーム終了
			if (TimeDay == 48 * 20 && StudioClear == 0) {
				AddEvent (16, 0, 0);
			}
			//年度末（3月末）の給料、その前の3月のお知らせ
			if (TimeDay % 48 == 8) {
				AddEvent (9, 1, 0);
			}
			if (TimeDay % 48 == 12) {
				AddEvent (9, 0, 0);
			}
			//7月：キャラクターランキング、12月：アニメデミー賞
			if (TimeDay % 48 == 24) {
				AddEvent (25, 0, 0);
			}
			if (TimeDay % 48 == 44) {
				AddEvent (10, 0, 0);
			}
			//創刊号のかわら版
			if (TimeDay == 4) {
				AddEvent (31, 0, 0);
			}
			//放送開始から2か月でファンレター
			if (WorkMax > 0 && TimeDay == EventCall [19] + 8) {
				AddEvent (19, 0, 0);
			}
			//資金が少なくなったら一度だけ臨時収入
			if (EventCall [8] == 0 && Shikin < 1000) {
				EventCall [8] = 1;
				AddEvent (8, 0, 0);
			}
			//スタッフ募集の結果
			if (BosyuZikkoWeek > 0) {
				BosyuZikkoWeek--;
				if (BosyuZikkoWeek == 0) {
					AddEvent (5, 0, 0);
				}
			}
			//テナントの工事
			for (i = 0; i < TenantMax; i++) {
				// Construction weeks count down. At zero the tenant is installed only if
				// TenantSetubi holds a facility (0 or more), and event 20 carries that facility as
				// its second parameter.
				if (TenantKouziTime [i] > 0) {
					TenantKouziTime [i]--;
					if (TenantKouziTime [i] == 0 && TenantSetubi [i] >= 0) {
						CallSetTenant (i, TenantSetubi [i]);
						CheckStudio ();
						AddEvent (20, 0, TenantSetubi [i]);
					}
				}
			}
			//辞めた人は時間がたつと募集に戻る
			for (i = 0; i < ZyuminMax; i++) {
				// Staff who left (state 4) return to the hiring pool (state 2) when their wait
				// reaches 0. Event 5 draws recruits only from state 2.
				if (ZyuminEnabled [i] == 4 && ZyuminNextWeek [i] > 0) {
					ZyuminNextWeek [i]--;
					if (ZyuminNextWeek [i] == 0) {
						ZyuminEnabled [i] = 2;
					}
				}
			}
			//放送中の作品
			for (int w = 0; w < WorkEnabled.Length; w++) {
				if (WorkEnabled [w] == 1 && WorkHanbaiMode [w] >= 1 && WorkHanbaiMode [w] <= 3) {
					WorkHanbaiWeek [w]++;
					// Shifts the weekly history one slot toward the end, dropping the oldest
					// entry, so slot 0 can hold this week's values.
					for (j = WorkHanbaiBackPer [w].Length - 1; j > 0; j--) {
						WorkHanbaiBackPer [w] [j] = WorkHanbaiBackPer [w] [j - 1];
						WorkHanbaiBackNinzu [w] [j] = WorkHanbaiBackNinzu [w] [j - 1];
					}
					WorkHanbaiBackPer [w] [0] = WorkHanbaiPer [w];
					// Viewers are the station audience times the rate in per mille. For example,
					// 2,000,000 * 85 / 1000 = 170,000. The cast to long keeps the product from
					// overflowing int.
					WorkHanbaiBackNinzu [w] [0] = (int)((long)TVNinzu [WorkTV [w]] * WorkHanbaiPer [w] / 1000);
					//オープニングが終わって集計速報
					if (WorkHanbaiWeek [w] == 1) {
						if (WorkHanbaiMode [w] == 1) {
							WorkHanbaiMode [w] = 2;
						}
						AddEvent (7, 1, w);
					}
					//企画で活躍した分の紹介（枠 n は放送 n+2 週目）
					for (j = 0; j < WorkHanbaiBombMode [w].Length; j++) {
						if (WorkHanbaiBombMode [w] [j] > 0 && WorkHanbaiWeek [w] == j + 2) {
							AddEvent (29, WorkHanbaiBombMode [w] [j] - 1, w);
						}
					}
					//NGシーンの放送事故
					if (WorkHanbaiMode [w] == 2 && WorkHanbaiEvent [w] [1] >= 0 && Rndm (4) == 0) {
						AddEvent (23, WorkHanbaiEvent [w] [1], w);
						WorkHanbaiEvent [w] [1] = -1;
					}
				}
			}
			//オファー：放送中の主人公の性格が依頼に合えば来客
			for (i = 0; i < SigotoMax; i++) {
				// Each enabled offer first waits out SigotoNextWait. After that, while no offer
				// event is queued, the works on air are tried in order.
				if (SigotoEnabled [i] == 1) {
					if (SigotoNextWait [i] > 0) {
						SigotoNextWait [i]--;
					} else if (!EventQueued (18)) {
						for (int w = 0; w < WorkEnabled.Length; w++) {
							if (WorkEnabled [w] == 1 && WorkHanbaiMode [w] >= 1 && WorkHanbaiMode [w] <= 3) {
								int hero = CallHeroIndex (w);
								// A work with no hero (index below 0) never fits. Because the loop
								// runs only while fits is 1, HeroSeikaku is never read with -1.
								fits = hero >= 0 ? 1 : 0;
								for (j = 0; j < 5 && fits == 1; j++) {
									// A requirement of 0 places no limit. Every trait above 0 must
									// be met or exceeded by the hero's matching trait.
									if (SigotoSeikaku [i] [j] > 0 && HeroSeikaku [hero] [j] < SigotoSeikaku [i] [j]) {
										fits = 0;
									}
								}
								if (fits == 1) {
									AddEvent (18, w, i);
									// Leaves only the work loop, so the first fitting work gets
									// this offer and the remaining offers are still checked.
									break;
								}
							}
						}
					}
				}
			}
			//ヘルプ：初めてのオファーのあと、順調な経営（3作）で自社キャラ
			if (HelpTalk [8] == 1) {
				HelpTalk [8] = 2;
				AddEvent (24, 8, 0);
			}
			if (HelpTalk [14] == 0 && WorkMax >= 3) {
				HelpTalk [14] = 1;
				AddEvent (24, 14, 0);
			}
			//職業を極めた社員が出たら営業所の来訪（職業研究所）
			if (HelpTalk [16] == 0 && SetubiEnabled [SetubiPointIndex [11]] == 1) {
				for (j = 0; j < StudioStaffMax; j++) {
					int zyumin = StaffZyumin [j];
					if (zyumin >= 0 && ZyuminSkillIndex [zyumin] >= 0 && ZyuminSkillLevel [zyumin] [ZyuminSkillIndex [zyumin]] >= 5) {
						HelpTalk [16] = 1;
						AddEvent (21, 16, 0);
						break;
					}
				}
			}
			//机が埋まり引っ越し費用があれば月初めに物件のお知らせ（断られたら1年後）
			if (TimeDay % 4 == 0 && OfficeMode < 2 && StudioStaffMax >= OfficeDeskMax && Shikin >= HikkosiHiyou [OfficeMode] && TimeDay >= EventCall [14]) {
				EventCall [14] = TimeDay + 48;
				AddEvent (14, 0, 0);
			}
		}

		/// <summary>
		/// 放送中の作品 w の1サイクル：視聴率（WorkHanbaiNinki / 10 ‰ まで WorkHanbaiBonus の間伸び、
		/// そのあと下がる）、視聴者と収入（1人 80円）、記録、視聴者数突破、残りサイクル。
		/// </summary>
		private void CalendarBroadcast(int w) {
			// Peak rate in per mille. For example, WorkHanbaiNinki 850 gives 85, shown as 8.5%.
			int peak = WorkHanbaiNinki [w] / 10;
			if (WorkHanbaiMode [w] != 3 && WorkHanbaiBonus [w] > 0) {
				WorkHanbaiBonus [w]--;
				// The rate climbs by an eighth of the gap plus 1. From 10 toward a peak of 85 it
				// goes 10 → 20 → 29 → 37. A rate already above the peak is pulled down to it by
				// the clamp.
				WorkHanbaiPer [w] += (peak - WorkHanbaiPer [w]) / 8 + 1;
				if (WorkHanbaiPer [w] > peak) {
					WorkHanbaiPer [w] = peak;
				}
			} else {
				// The rate falls by a sixteenth plus 1, so at least 1 per cycle. From 85 it goes
				// to 85 - 5 - 1 = 79. Mode 3, or a used-up bonus, always takes this branch.
				WorkHanbaiPer [w] -= WorkHanbaiPer [w] / 16 + 1;
			}
			if (WorkHanbaiPer [w] < 0) {
				WorkHanbaiPer [w] = 0;
			}
			if (WorkSaikoPer [w] < WorkHanbaiPer [w]) {
				WorkSaikoPer [w] = WorkHanbaiPer [w];
			}
			// This cycle's viewers are added to the work's running total and to the studio's
			// overall total.
			long ninzu = (long)TVNinzu [WorkTV [w]] * WorkHanbaiPer [w] / 1000;
			WorkHanbaiKazu [w] += (int)ninzu;
			StudioUriage += ninzu;
			// Income is 80 per viewer, kept in units of 10000. For example, 170,000 viewers give
			// 1,360. Fewer than 125 viewers round to 0 and book nothing.
			int kingaku = (int)(ninzu * 80 / 10000);
			if (kingaku > 0) {
				WorkRieki [w] += kingaku;
				Calcu (kingaku, 0);
			}
			if (StudioBestWorkKazu < WorkHanbaiKazu [w]) {
				StudioBestWorkKazu = WorkHanbaiKazu [w];
				StudioBestWorkName = WorkName [w];
			}
			//視聴者数突破（10万〜2000万人、段階4〜11。WorkHanbaiEvent[w][0] が達した段階）
			int[] toppa = { 100000, 250000, 500000, 1000000, 2000000, 5000000, 10000000, 20000000 };
			int stage = 0;
			for (int j = 0; j < toppa.Length; j++) {
				if (WorkHanbaiKazu [w] >= toppa [j]) {
					stage = j + 4;
				}
			}
			if (stage > WorkHanbaiEvent [w] [0]) {
				WorkHanbaiEvent [w] [0] = stage;
				AddEvent (17, w, stage);
			}
			// Remaining cycles count down. At 20 or fewer, mode 2 becomes 3 and the rate only
			// falls. From 60, that is 40 cycles of mode 2 followed by 20 of mode 3.
			WorkHanbaiLong [w]--;
			if (WorkHanbaiMode [w] == 2 && WorkHanbaiLong [w] <= 20) {
				WorkHanbaiMode [w] = 3;
			}
			if (WorkHanbaiLong [w] <= 0) {
				CalendarBroadcastEnd (w);
			}
		}

		/// <summary>
		/// 作品 w の放送終了：ベスト10、ファンの増加（画面30で見せる）、主人公の活躍による内容の
		/// Lv と新しい顔・体デザイン、次のテレビ局からの依頼。
		/// </summary>
		private void CalendarBroadcastEnd(int w) {
			int i;
			int j;
			// Mode 4 takes the work out of every broadcast loop, which only accept modes 1 to 3.
			WorkHanbaiMode [w] = 4;
			AddMessage (LT("<0> 放送終了", WorkName [w]));
			//ベスト10（空きか、いちばん少ない記録と入れ替え）
			j = -1;
			for (i = 0; i < StudioBestProject.Length; i++) {
				if (StudioBestProject [i] < 0) {
					j = i;
					break;
				}
				if (j < 0 || StudioBestKazu [i] < StudioBestKazu [j]) {
					j = i;
				}
			}
			if (StudioBestProject [j] < 0 || StudioBestKazu [j] < WorkHanbaiKazu [w]) {
				StudioBestName [j] = WorkName [w];
				StudioBestKazu [j] = WorkHanbaiKazu [w];
				StudioBestProject [j] = WorkProject [w];
			}
			//内容のLv：主人公の性格が今のLvの上限まで貯まっていれば上がる
			int hero = CallHeroIndex (w);
			for (i = 0; i < WorkSettei [w].Length; i++) {
				int settei = WorkSettei [w] [i];
				// SetteiLevel is stored in tens. A content qualifies at levels 1 to 4 once its
				// gathered traits reach the threshold for its current level. For example, 20 is
				// level 2, which needs SetteiSeikakuLevel [2]. It then becomes 30 and the gathered
				// total resets.
				if (settei > 0 && SetteiLevel [settei] >= 10 && SetteiLevel [settei] / 10 <= 4
					&& SetteiHaveSeikaku [settei] >= SetteiSeikakuLevel [SetteiLevel [settei] / 10]) {
					SetteiLevel [settei] += 10;
					SetteiHaveSeikaku [settei] = 0;
					// The level-up dialogue needs a hero index, but designs are checked either
					// way.
					if (hero >= 0) {
						AddEvent (26, hero, settei);
					}
					for (j = 0; j < SysNewHeroFace.Length; j++) {
						// Any design not yet found, tied to this content and needing no more than
						// the new level is queued. A design with a lower requirement that was
						// never found is queued as well.
						if (SysNewHeroFace [j] == 0 && NewHeroFaceSetteiIndex [j] == settei && NewHeroFaceSetteiLevel [j] <= SetteiLevel [settei] / 10) {
							AddEvent (27, j, 0);
						}
					}
					for (j = 0; j < SysNewHeroBody.Length; j++) {
						if (SysNewHeroBody [j] == 0 && NewHeroBodySetteiIndex [j] == settei && NewHeroBodySetteiLevel [j] <= SetteiLevel [settei] / 10) {
							AddEvent (28, j, 0);
						}
					}
				}
			}
			//放送を見たテレビ局から番組枠の依頼
			for (i = 0; i < TVMax; i++) {
				// At most one station, the first in state 1, moves to state 2 and sends a request
				// per broadcast end.
				if (TVEnabled [i] == 1) {
					TVEnabled [i] = 2;
					AddEvent (12, i, 0);
					break;
				}
			}
			//ファン（海外は半分）
			for (j = 0; j < FanHenka.Length; j++) {
				// Fan change per segment is the work score divided by 8, plus Rndm (3); segment 4
				// divides by 16. A score of 160 adds 20 plus the draw, or 10 plus the draw for
				// segment 4. This adds to any change already pending.
				FanHenka [j] += WorkTokuten [w] / (j == 4 ? 16 : 8) + Rndm (3);
			}
			// The fan result screen opens only from the main screen. The current form is
			// remembered in HenkaBackForm and saved before switching to form 30.
			if (ModeForm == 0) {
				HenkaBackForm = ModeForm;
				SaveForm ();
				GotoForm (ModeForm = 30);
				FormPageNow = 1;
			}
		}

		//イベントの進展判定
		public void DoEvent() {
			// DebugCode marks how far the handler got. Any exception is printed with it instead of
			// escaping, and a throw before the slot is cleared leaves that event queued.
			try {
				
				DebugCode = 7800;
				
				
				int b ;
				int k;
				int workKumi;
				string m;
				int readerType;
				//完成イベントは一つだけ残す
				b = 0;
				for (int i = 0; i < EventMode.Length; i++) {
					if (EventMode [i] == 1) {
						if (b == 0) {
							b = 1;
						} else {
							EventMode [i] = 0;
						}
					}
				}
				//何かイベントがあれば
				for (int i = 0; i < EventMode.Length; i++) {
					// Only the first pending slot is handled per call, and only on the main screen
					// with MainMode at most 1. Events wait while any other form is open.
					if (EventMode [i] > 0 && ModeForm == 0 && MainMode <= 1) {
						// The two parameters passed to AddEvent are copied into EventSuzi and
						// EventSuzi2 for the branches below.
						EventSuzi = EventTemp[i];
						EventSuzi2 = EventTemp2[i];
						DebugCode = 7810;
						//１＝アニメ完成
						if (EventMode [i] == 1) {
							// The first completion moves stage 2 to 3, where RunCalendar waits for
							// the NG scenes. The second completion, queued from stage 3, moves to
							// 4 and starts the broadcast through SetWorkHanbai.
							if (AnimeDevMode == 2) {
								AnimeDevMode = 3;
								m = LT("制作していたアニメが完成しました。これから仕上げ作業を行いNGシーンを取り除きます。");
								// HelpTalk flags show each explanation once: 0 means not shown
								// yet, and setting 1 adds the extra text only on the first time.
								if (HelpTalk [4] == 0) {
									HelpTalk [4] = 1;
									m += LT("/NGシーンが残っていると作品に悪影響があり、最悪の場合テレビ放送が打ち切りになってしまいます。/NGは取り除くたびに資料ポイントが増え、社員の能力によっては作品ポイントが入りますよ!!");
								}
								AddKaiwa (m, 0);
							} else {
								AnimeDevMode = 4;
								SetWorkHanbai ();
							}
						}
						DebugCode = 7820;
						//ゲームスタート
						if (EventMode [i] == 2) {
							m = LT("はじめまして!!/わたしはスタジオの秘書をつとめる秘山ひしょ子と申します。/今は小さなスタジオですが、いつの日かアニメデミー賞グランプリを獲得するようなステキな作品を目指しましょう。/さっそくスタッフを増やして制作の準備に取り掛かりましょう。");
							if (Config.TRIAL_VERSION) {
								// End date from TaikenEnd: year TaikenEnd / 48 + 1, month
								// ((TaikenEnd - 1) / 4) % 12 + 1. TaikenEnd 96 gives year 3, month
								// 12. The tab separates the values for the <0> and <1>
								// placeholders.
								m += LT("/なお、このLite版では|<0>年の<1>月まで遊べます。どうぞお楽しみください。",(TaikenEnd/48+1)+"\t"+(((TaikenEnd-1)/4)%12+1));
							}
							AddKaiwa (m, 0);
						}
						DebugCode = 7830;
						//制作中
						if (EventMode [i] == 3) {
							// Parameter 0 ends the first stage: stage 1 starts and form 48 opens
							// on page 3 for hero setup. Parameter 1 ends the second stage and
							// prepares the staff preview.
							if (EventSuzi == 0) {
								AnimeDevMode = 1;
								GotoForm (ModeForm = 48);
								FormPageNow = 3;
								AddKaiwa (LT("順調に制作が進みましたね。|主人公を設定しましょう!!"), ModeForm);
							} else if (EventSuzi == 1) {
								// All five temporary bonuses are cleared, then only the first four
								// are drawn, so index 4 stays 0.
								for (int j = 0; j < 5; j++) {
									DevParaUpTemp [j] = 0;
								}
								for (int j = 0; j < 4; j++) {
									// The range grows with the year, 5 + year * 2, and is capped
									// at 20. Year 1 gives 7, and year 8 or later gives 20.
									b = 5 + (TimeDay / 48 + 1) * 2;
									if (b > 20) {
										b = 20;
									}
									DevParaUpTemp [j] = Rndm (b);
									if (j == 2) {
										DevParaUpTemp [j] += 10;
									}
									if (j == 3) {
										DevParaUpTemp [j] += 10;
									}
									// With that tenant built, each bonus grows by half after its
									// draw. For example, 16 becomes 24.
									if (SetubiPointBuild [8] > 0) {
										DevParaUpTemp [j] = DevParaUpTemp [j] * 150 / 100;
									}
								}
								//資料ポイント獲得量
								if (StudioData <= 30) {
									DevDataGet = 14 + Rndm (10);
								} else {
									DevDataGet = 10 + Rndm (8);
								}
								AnimeDevMode = 2;
								m = LT("制作が佳境を迎えました。|社内スタッフによる試写会を行いましょう。");
								if (SetubiPointBuild [8] > 0) {
									m += LT("/テナント『試写室』の効果でいつもよりポイントが多く入りそうです。");
								}
								if (HelpTalk [3] == 0) {
									HelpTalk [3] = 1;
									m += LT("/試写会では実際の作品を見ながら、映像と音楽部分を中心にチェックを行います。/スタッフの職業によって制作ポイントを生み出すこともあるので、どこまで数値が伸びるか楽しみです!!");
								}
								AddKaiwa (m, ModeForm);
								// Action 7 is left for the dialogue to run once this message
								// closes.
								KaiwaNextAction  = 7;
							}
						}
						DebugCode = 7840;
						//４＝社員からの企画提案
						if (EventMode [i] == 4) {
							// The parameter is the staff member's human index, which leads to the
							// resident used for the name, face and body.
							HumanIndex = EventSuzi;
							ZyuminIndex = HumanZyumin [HumanIndex];
							m = LT("社長、/");
							m += LT("制作中のアニメについて、私の職業を生かした良い案が浮かんだのですが挑戦の許可を頂けるでしょうか。");
							AddKaiwa (m, 0, 1, !Jp () ? 15 : 14, 4, LT("<0>さん", ZyuminName [ZyuminIndex]), ZyuminFace [ZyuminIndex], ZyuminBody [ZyuminIndex]);
							KaiwaNextAction = 6;
							//必要ポイント
							ChosenHiyou = Shikin / 20 / 10 * 10;
							if (ChosenHiyou < 500) {
								ChosenHiyou = 500;
							}
							if (ChosenHiyou > 8000) {
								ChosenHiyou = 8000;
							}
							//必要資料ポイント
							ChosenData = 20;
							if (ChosenData > StudioData) {
								ChosenData = StudioData;
							}
							// The proposer stops what they are doing and heads back to their desk.
							HumanMode [HumanIndex] = 0;
							HumanNextGoal [HumanIndex] = HumanDesk [HumanIndex];
						}
						DebugCode = 7850;
						//５＝スタッフ募集の結果
						if (EventMode [i] == 5) {
							ListMax = 0;
							DebugCode = 78500;
							// A local copy of resident states lets picked applicants be marked 3,
							// so one resident is not drawn twice while ZyuminEnabled stays
							// unchanged.
							int[] zyuminState = new int[ZyuminMax];
							for (int j = 0; j < ZyuminMax; j++) {
								zyuminState [j] = ZyuminEnabled [j];
							}
							DebugCode = 78501;
							// The count is BosyuNinzu for this recruitment method plus Rndm (3).
							// Once the pool runs dry, later draws add nobody.
							int applicants = BosyuNinzu [BosyuZikkoIndex] + Rndm (3);
							DebugCode = 785010;
							for (int j = 0; j < applicants; j++) {
								DebugCode = 785012;
								TListMax = 0;
								DebugCode = 785013;
								for (int k3 = 0; k3 < ZyuminMax; k3++) {
									DebugCode = 785014;
									if (zyuminState [k3] == 2 && ZyuminRank [k3] >= 0) {
										DebugCode = 785015;
										// Weighted draw by rank: the target rank gets four
										// entries, one rank below gets two and one rank above gets
										// one. For target 2, each rank-2 resident has four entries
										// to a rank-3 resident's one.
										if (ZyuminRank [k3] == BosyuRank [BosyuZikkoIndex] - 1) {
											DebugCode = 785016;
											TList [TListMax++] = k3;
											TList [TListMax++] = k3;
										}
										if (ZyuminRank [k3] == BosyuRank [BosyuZikkoIndex]) {
											TList [TListMax++] = k3;
											TList [TListMax++] = k3;
											TList [TListMax++] = k3;
											TList [TListMax++] = k3;
										}
										if (ZyuminRank [k3] == BosyuRank [BosyuZikkoIndex] + 1) {
											TList [TListMax++] = k3;
										}
									}
								}
								DebugCode = 785016;
								if (TListMax > 0) {
									k = TList [Rndm (TListMax)];
									List [ListMax++] = k;
									zyuminState [k] = 3;
								}
							}
							//-----無条件採用----------
							if (StudioBestWorkKazu >= 3000000 && BosyuZikkoIndex == 3 && SetubiPointBuild [2] > 0) {
								List [ListMax++] = ZyuminPointIndex [55];
							}
							if (StudioBestWorkKazu >= 5000000 && BosyuZikkoIndex == 2 && SetubiPointBuild [2] > 0) {
								List [ListMax++] = ZyuminPointIndex [55];
							}
							if (StudioBestWorkKazu >= 5000000 && BosyuZikkoIndex == 1 && SetubiPointBuild [5] > 0 && SetteiLevel [SetteiPointIndex [78]] / 10 >= 3) {
								List [ListMax++] = ZyuminPointIndex [55];
							}
							if (StudioBestWorkKazu >= 7000000 && BosyuZikkoIndex == 0 && SetubiPointBuild [10] > 0 && SetteiLevel [SetteiPointIndex [63]] / 10 >= 4) {
								List [ListMax++] = ZyuminPointIndex [55];
							}
							if (StudioBestWorkKazu >= 9000000 && BosyuZikkoIndex == 4 && SetubiPointBuild [3] > 0 && SetteiLevel [SetteiPointIndex [55]] / 10 >= 4) {
								List [ListMax++] = ZyuminPointIndex [55];
							}
							if (StudioBestWorkKazu >= 10000000 && BosyuZikkoIndex == 3 && SetubiPointBuild [16] > 0 && SetteiLevel [SetteiPointIndex [70]] / 10 >= 4) {
								List [ListMax++] = ZyuminPointIndex [55];
							}
							if (StudioBestWorkKazu >= 12000000 && BosyuZikkoIndex == 2 && SetubiPointBuild [9] > 0 && SetteiLevel [SetteiPointIndex [76]] / 10 >= 5) {
								List [ListMax++] = ZyuminPointIndex [55];
							}
							if (TimeDay / 48 + 1 >= 18) {
								if (StudioBestWorkKazu >= 15000000 && BosyuZikkoIndex == 0 && SetubiPointBuild [18] > 0 && SetteiLevel [SetteiPointIndex [87]] / 10 >= 5) {
									List [ListMax++] = ZyuminPointIndex [56];
								}
								if (TimeDay / 48 + 1 >= 19) {
									if (StudioBestWorkKazu >= 17000000 && BosyuZikkoIndex == 1 && SetubiPointBuild [18] == 0 && SetteiLevel [SetteiPointIndex [79]] / 10 >= 5) {
										List [ListMax++] = ZyuminPointIndex [57];
									}
								}
							}
							DebugCode = 78502;

							// With no applicants a dialogue explains it. Otherwise form 10 opens
							// on its first page to choose among the ListMax residents in List.
							if (ListMax == 0) {
								AddKaiwa (LT("社長!!/先日スタッフの募集を行ったのですが…/なんと応募がありませんでした。/他の方法でも募集してみると見つかるかもしれません!!"), 0);
							} else {
								GotoForm (ModeForm = 10);
								FormPageNow = 0;
								m = string.Empty;
								if (HelpTalk [1] == 0) {
									HelpTalk [1] = 1;
									m = LT("社長、/先日『<0>』でのスタッフ募集を行いましたが…/<1>名も応募が来ています。誰を採用しましょうか。",BosyuName[BosyuZikkoIndex]+"\t"+ListMax);
								} else {
									m = LT("",ListMax);
								}
								AddKaiwa (m, ModeForm);
							}
						}
						//７＝放送開始の集計速報
						DebugCode = 78503;
						if (EventMode [i] == 7) {
							WorkIndex = EventSuzi2;
							// The report turns per mille into a percentage with one decimal: 85
							// shows as 8.5.
							if (EventSuzi == 1) {
								m = LT("『<0>』のオープニングが終了し、集計速報が届きました!!/", WorkName [WorkIndex]);
								m += LT("現在の視聴者は<0>人で、|視聴率は…/",Unit(WorkHanbaiBackNinzu[WorkIndex][0],true));
								m += LT("<0>.<1>％でした!!/このあと放送中にどこまで視聴者が増えるか楽しみですね。",(WorkHanbaiBackPer[WorkIndex][0]/10)+"\t"+(WorkHanbaiBackPer[WorkIndex][0]%10));
								AddKaiwa (m, ModeForm);
							} else if (EventSuzi == 2) {
							}
						}
						//８＝臨時収入
						if (EventMode [i] == 8 && EventSuzi == 0) {
							// 1500 with mode 6 is stored for the dialogue to pay out. The message
							// shows the amount right away.
							KaiwaNextShikin = 1500;
							KaiwaNextShikinMode = 6;
							AddMessage(LT("臨時収入 <0>GET!!",YEN((long)KaiwaNextShikin,true)));
							m = LT("ちょっとスタジオの資金が少なくなってきましたね…/しかしご安心ください、実家にあったアニメＤＶＤを売ったら結構な高値になりました。/今後はお金が少なくなったらお仕事を受注して稼いでもいいかもしれませんよ。");
							AddKaiwa (m, ModeForm);
						}
						//９＝年度末なので給料の取り立て
						if (EventMode [i] == 9) {
							if (EventSuzi == 0) {
								// Adds up the yearly salaries of all current staff. Year 2 shows
								// the exemption text and charges nothing; every other year stores
								// the negative total with mode 3.
								b = 0;
								for (int j = 0; j < StudioStaffMax; j++) {
									b += ZyuminKyuyo [StaffZyumin [j]];
								}
								m = LT("年度末になりました。");
								m += LT("来期分のスタッフの合計年俸 <0>が引かれます。", YEN ((long)b, true));
								if (TimeDay / 48 + 1 == 2) {
									m += LT("/しかし今年はアニメ産業に対する特例法により国が負担してくれました!!/来期からは年度末に社員全員分の年俸が引かれるので、資金難にご注意ください。");
								} else {
									KaiwaNextShikin = -b;
									KaiwaNextShikinMode = 3;
									AddMessage(LT("給料支払い -<0>",YEN((long)b,true)));
								}
								AddKaiwa (m, ModeForm);
							} else {
								AddKaiwa (LT("年度末が近づいてきましたよ。|3月末には社員の年俸が引かれるので今から資金繰りには注意しておきましょう。"), ModeForm);
							}
						}
						//１０＝アニメデミー賞用
						if (EventMode [i] == 10) {
							// All five prize slots start out as rival entries, stored as -(1 ..
							// AwardOtherMax), and only a work of the studio's own replaces one
							// with its index.
							AwardGPKumi = 0;
							AwardOtherMax = AwardMotoOtherMax;
							AwardOtherName[0]=StudioLoveAnime;
							for (int j = 0; j < 5; j++) {
								AwardZyusyoWork [j] = -(Rndm (AwardOtherMax)+1);
							}
							// Prizes 2 and 4 must go to different rivals. On a clash slot 2 steps
							// down one, and it steps up two if that leaves the range. With a
							// maximum of 10, -10 becomes -11 and then -9.
							if(AwardZyusyoWork[2]==AwardZyusyoWork[4]){
								AwardZyusyoWork [2]--;
								if(AwardZyusyoWork[2]<-AwardOtherMax){
									AwardZyusyoWork [2]+=2;
								}
							}
							for (int j = 0; j < AwardFukiTime.Length; j++) {
								AwardFukiTime [j] = 0;
							}
							//候補作品を絞り込み
							ListMax = 0;
							// Candidates are enabled works with viewers whose WorkDate falls in
							// the current year.
							for (int j = 0; j < WorkEnabled.Length; j++) {
								if (WorkEnabled [j] >= 1 && WorkHanbaiKazu [j] > 0) {
									if (TimeDay/48+1 == WorkDate[j]/48+1) {
										List [ListMax++] = j;
									}
								}
							}
							//ふるい
							int[] aChosen = new int[32];
							int[] aChosenMok = new int[32];
							Print("アニメデミー賞 候補--");
							for (int j = 0; j < ListMax; j++) {
								Print (WorkName [List [j]] + " " + WorkPara [List [j]] [0] + " " + WorkPara [List [j]] [1] + " " + WorkPara [List [j]] [2] + " " + WorkPara [List [j]] [3]);
								AddAwardOther (WorkName [List [j]]);
							}
							// Prizes are judged from 4 (grand prix) down to 0. A work that wins is
							// marked in aChosen and left out of every lower prize.
							for (int j = 4; j >= 0; j--) {
								//賞ごとに候補作品群の上位を求める
								k = 0;
								int[] aChosenNum = new int[32];
								aChosenMok = new int[32];
								for (int m2 = 0; m2 < ListMax; m2++) {
									int n = List [m2];
									if (aChosen [n] == 0) {
										workKumi = CallKumi (WorkButai [n], WorkSettei [n] [0], WorkSettei [n] [1], 0);
										// The grand prix needs all four parameters high and a
										// combination result of 1, 2 or 5. A work that meets the
										// numbers but has another combination sets AwardGPKumi
										// instead.
										if (j == 4 && WorkPara [n] [0] >= 160 && WorkPara [n] [1] >= 160 && WorkPara [n] [2] >= 150 && WorkPara [n] [3] >= 150) {
											if (workKumi == 1 || workKumi == 2 || workKumi == 5) {
												aChosenMok [n] = WorkPara [n] [0] + WorkPara [n] [1];
												aChosenNum [k] = m2;
												k++;
											} else {
												AwardGPKumi = 1;
											}
										}
										if (j == 3 && WorkPara [n] [0] >= 100) {
											if (WorkPara [n] [1] >= 90 || WorkPara [n] [2] >= 90 || WorkPara [n] [3] >= 90) {
												aChosenMok [n] = WorkPara [n] [0] + WorkPara [n] [1];
												aChosenNum [k] = m2;
												k++;
											}
										}
										// The bad prize is judged only from year 2 on. The score
										// is the negative sum, so the weakest work sorts first.
										if (TimeDay / 48 + 1 > 1 && j == 2) {
											if ((workKumi == 3 && (WorkPara [n] [0] <= 25 || WorkPara [n] [1] <= 25))
												|| (workKumi == 4 && (WorkPara [n] [0] <= 40 || WorkPara [n] [1] <= 40|| Rndm(10)==0))) {
												aChosenMok [n] = -(WorkPara [n] [0] + WorkPara [n] [1]);
												aChosenNum [k] = m2;
												k++;
											}
										}
										if (j == 1 && WorkPara [n] [1] >= 30 && WorkPara [n] [3] >= 50) {
											aChosenMok [n] = WorkPara [n] [1] + WorkPara [n] [3];
											aChosenNum [k] = m2;
											k++;
										}
										if (j == 0 && WorkPara [n] [0] >= 30 && WorkPara [n] [2] >= 50) {
											aChosenMok [n] = WorkPara [n] [0] + WorkPara [n] [2];
											aChosenNum [k] = m2;
											k++;
										}
									}
								}
								for (int m2 = 0; m2 < k; m2++) {
									Print (WorkName [List[aChosenNum [m2]]] + " " + aChosenMok [List [aChosenNum [m2]]]);
								}
								if (k > 0) {
									//整列
									for (int a = 0; a < k; a++) {
										for (int b2 = a; b2 > 0; b2--) {
											if (aChosenMok [List [aChosenNum [b2]]] > aChosenMok [List [aChosenNum [b2 - 1]]]) {
												int swap = aChosenNum [b2 - 1];
												aChosenNum [b2 - 1] = aChosenNum [b2];
												aChosenNum [b2] = swap;
											} else {
												break;
											}
										}
									}
									for (int a = 0; a < k; a++) {
										Print (WorkName [List[aChosenNum [a]]] + " " + aChosenMok [List [aChosenNum [a]]]);
									}
									Print (TorofiName [j] + "を受賞!!");
									aChosen [List [aChosenNum [0]]] = 1;
									AwardZyusyoWork[j]=List[aChosenNum[0]];
								}
							}
							//賞と賞金を作品に表示するように実体を作る。
							for (int j = 0; j < 5; j++) {
								if (AwardZyusyoWork [j] >= 0) {
									Print ("賞金とトロフィーを保存 " + j);
									KaiwaNextShikin += TorofiSyokin [j];
									KaiwaNextShikinMode = 0;
									for (int a = 0; a < 4; a++) {
										TorofiZyusyoTimeDay [j] [5 - a - 1] = TorofiZyusyoTimeDay [j] [5 - a - 2];
										TorofiZyusyoName [j] [5 - a - 1] = TorofiZyusyoName [j] [5 - a - 2];
									}
									TorofiZyusyoTimeDay [j] [0] = TimeDay / 48 + 1;
									TorofiZyusyoName [j] [0] = WorkName [AwardZyusyoWork [j]];
									TorofiZyusyoMax [j]++;
								}
							}

							//発表シーン……
							AwardScene = 0;
							// Sets up the award scene. The visit follows through KaiwaNextAction
							// 10, which is set only when the studio had entries.
							AwardMode_ ();
							m = string.Empty;
							if (TimeDay / 48 + 1 == 1) {
								m = LT("いよいよアニメデミー賞発表の時期になりました。");
							} else {
								m = LT("今年もついにアニメデミー賞発表の時期になりました。");
							}
							m += LT("/この1年に放送されたアニメ作品に対して、いくつかの賞が設定されています。");
							if (ListMax == 0) {
								m += LT("/しかし今年は自社からのエントリーは無かったようです…来年に期待しましょう。");
							} else {
								m += LT("",StudioName);
								// Entry names are joined with と, and the last one is followed by a
								// break.
								for (int j = 0; j < ListMax; j++) {
									m += LT("『<0>』",WorkName[List[j]]);
									if (j == ListMax - 1) {
										m += LT("|");
									} else {
										m += LT("と|");
									}
								}
								m += LT("がエントリーされたようです!!/受賞できるか楽しみですね。|さあ会場に足を運んでみましょう!!");
								KaiwaNextAction = 10;
							}
							AddKaiwa (m, ModeForm);

						}
						//１１
						if (EventMode [i] == 11) {
							m = string.Empty;
							AddKaiwa (m, ModeForm);
						}
						//１２＝テレビ局依頼
						if (EventMode [i] == 12) {
							TVIndex = EventSuzi;
							AddKaiwa (LT("どうも初めまして、|わたしは <0>というテレビ局で編成局長をしている者です。/この度、私たちの局ではアニメ番組を強化しようと考えています。/番組枠を売り出し中ですので、ぜひ提供をご検討下さい。",TVName[TVIndex]), ModeForm, 1, !Jp () ? 15 : 14, 4, LT("<0> 編成局長", TVName [TVIndex]), -3, TVIraiGraph [TVIndex]);
							// Action 8 runs once the station's request dialogue closes, and the
							// new station is announced.
							KaiwaNextAction = 8;
							AddMessage(LT("ﾃﾚﾋﾞ局『<0>』追加", TVName[TVIndex]));
						}
						//１３＝制作完了の報告を受ける
						DebugCode = 7860;
						if (EventMode [i] == 13) {
							DebugCode = 78600;
							// Reports the commissioned job that stage 5 of production finished,
							// then leaves action 5 for the dialogue.
							AddKaiwa(LT("『<0>』の制作が完了しました!!",SigotoName[AnimeDevSigoto]),ModeForm);
							DebugCode = 78605;
							KaiwaNextAction = 5;
						}
						//１４＝物件のお知らせ
						DebugCode = 7861;
						if (EventMode [i] == 14) {
							// The property offer depends on the office size: mode 0 and mode 1
							// each get their own visitor, and both leave action 9.
							if (OfficeMode == 0) {
								m = LT("",StudioName);
								AddKaiwa(m, ModeForm, 1, !Jp () ? 15 : 14, 4, LT("森野不動産 営業部長"), -3, 4);
								KaiwaNextAction = 9;
							} else if (OfficeMode == 1) {
								m = LT("ごぶさたしています。|順調な活躍を遂げていて嬉しい限りです。わたしの目は確かだった…/さて、今日はとっておきの豪華な物件情報を持ってきました。/管理もうちの業者がやってて安心ですよ。ぜひご検討下さい。");
								AddKaiwa(m, ModeForm, 1, !Jp () ? 15 : 14, 4, LT("森野不動産 取締役"), -3, 4);
								KaiwaNextAction = 9;
							}
						}
						//１５
						DebugCode = 7862;
						if (EventMode [i] == 15) {
						}
						//１６＝ゲーム終了
						DebugCode = 7863;
						if (EventMode [i] == 16) {
							// Parameter 0, which CalendarWeek sends, is the ending. It marks the
							// studio cleared and saves the high score and the game before showing
							// the results on form 61.
							KeyDown[(int)KeyDownName.F12]=0;
							apdat_.sysSave_.ints[11]=1;
							if (EventSuzi == 0) {
								//エンディング
								StudioClear = 1;
								SysSpeedLockOff = 1;
								m = LT("おつかれさまでした。|<0>年が経過しました。/これにてゲームを一区切りとなります。", (long)(TimeDay / 48 + 1));
								HiScoreSave ();
								apdat_.SaveGame ();
								if (WorkMax > 0) {
									m += LT("/<0>は<1>作のアニメを放送し、|",StudioName+"\t"+WorkMax);
									m += LT("累計 <0>人もの視聴者を獲得しました。/",Unit(StudioUriage,true));
									m += LT("最も人気のあった作品は|<0>で|視聴者数 <1>人を記録しました。/",StudioBestWorkName+"\t"+Unit(StudioBestWorkKazu,true));
									m += LT("この後もまだまだゲームを遊べます。しかしハイスコアの総資産は更新されません。/次回ニューゲームでは内容Lvや発見された顔と体ﾃﾞｻﾞｲﾝが引き継がれてﾊｲｽｺｱ更新がしやすくなります!!");
								}
								ModeForm = 61;
								EventGraphic = 0;
								GameForm.EventGChange (0, 1);
								AddKaiwa (m, ModeForm);
							} else {
								AddKaiwa (LT("おつかれさまでした。|<0>年が経過しました。/これにてゲームを一区切りとなります。", (long)(TimeDay / 48 + 1)), 0);
							}
						}
						//１７＝視聴者数突破
						if (EventMode [i] == 17) {
							WorkIndex = EventSuzi;
							b = 0;
							// The stage becomes the number of ten thousands shown. Stage 4 is 10
							// (100,000 viewers) and stage 11 is 2000 (20,000,000), matching the
							// thresholds in CalendarBroadcast.
							if (EventSuzi2 == 4) {
								b = 10;
							} else if (EventSuzi2 == 5) {
								b = 25;
							} else if (EventSuzi2 == 6) {
								b = 50;
							} else if (EventSuzi2 == 7) {
								b = 100;
							} else if (EventSuzi2 == 8) {
								b = 200;
							} else if (EventSuzi2 == 9) {
								b = 500;
							} else if (EventSuzi2 == 10) {
								b = 1000;
							} else if (EventSuzi2 == 11) {
								b = 2000;
							}
							SoundPlay (1, 0);
							EventGraphic = 1;
							GameForm.EventGChange (0, EventGraphic);
							m = LT("<0>の視聴者が|<1>万人を突破しました!!|おめでとうございます", WorkName[WorkIndex] +"\t"+ b);
							AddKaiwa (m, 0, 0, 15, 3);
							ModeForm = 29;
						}
						//１８＝オファー
						DebugCode = 7861;
						if (EventMode [i] == 18) {
							WorkIndex = EventSuzi;
							SigotoIndex = EventSuzi2;
							// Marks the first offer, so CalendarWeek shows the offer help at the
							// next week rollover.
							if (HelpTalk [8] == 0) {
								HelpTalk [8] = 1;
							}
							// An offer in state 1 plays the visitor scene and becomes state 2. One
							// in state 3 becomes state 2 without the scene. The message appears in
							// every case.
							if (SigotoEnabled [SigotoIndex] == 1) {
								
								SoundBGM = 6;
								SoundPlay (0, SoundBGM);
								EventGraphic = 10;
								GameForm.EventGChange (0, EventGraphic);
								EventIrai = SigotoIrai [SigotoIndex];
								EventFuki = 41;
								m = LT("スタジオに来客がありました");
								AddKaiwa (m, 0, 0, 15, 3);
								GotoForm (ModeForm = 29);
								SigotoEnabled [SigotoIndex] = 2;
								EventActionMode = 3;
							} else if (SigotoEnabled [SigotoIndex] == 3) {
								SigotoEnabled [SigotoIndex] = 2;
							}
							AddMessage(LT("ｵﾌｧｰ追加『<0>』",SigotoName[SigotoIndex]));
						}
						//１９＝ファンレターを受け取る
						DebugCode = 7870;
						if (EventMode [i] == 19) {
							int sex = 0;
							int fanUp = 0;
							int[] fanHenkaTemp = new int[5];
							m = string.Empty;
							DebugCode = 8000;
							// The letter is about StudioLastWork, and everything below runs only
							// when that work has a hero.
							int lastWork = StudioLastWork;
							int heroIdx = -1;
							int highPara = 0;
							int lowPara = 0;
							int butai = WorkButai [lastWork];
							int[] settei = new int[2];
							int highSeikaku = 0;
							settei [0] = WorkSettei [lastWork] [0];
							settei [1] = WorkSettei [lastWork] [1];
							int kumi = CallKumi (butai, settei [0], settei [1], 0);
							heroIdx = CallHeroIndex (lastWork);
							if (heroIdx >= 0) {
								DebugCode = 8010;
								DebugCode = 8012;
								// Finds the hero's highest trait and the work's highest and lowest
								// of the four parameters. On a tie the lowest index is kept.
								for (int j = 0; j < HeroSeikaku [0].Length; j++) {
									if (HeroSeikaku [heroIdx] [highSeikaku] < HeroSeikaku [heroIdx] [j]) {
										highSeikaku = j;
									}
								}
								for (int j = 0; j < 4; j++) {
									Print (AnimeParaName [j] + " " + WorkPara [lastWork] [j]);
									if (WorkPara [lastWork] [highPara] < WorkPara [lastWork] [j]) {
										highPara = j;
									}
									if (WorkPara [lastWork] [lowPara] > WorkPara [lastWork] [j]) {
										lowPara = j;
									}
								}
								DebugCode = 8020;
								ModeFormBack = 51;
								ModeForm = 15;
								ModeCaption = 6;
								//取得したファンレターによって分岐
								//...人数順に
								//O.小学生 ...25%
								//P.中高生 ...25%
								//Q.大学生 ...20%
								//R.社会人 ...20%
								//S.熟年層 ...10%
								b = Rndm (100);
								if (b < 25) {
									NewsTitle = LT("小学生からの手紙");
									readerType = 0;
								} else if (b < 50) {
									NewsTitle = LT("中高生からの手紙");
									readerType = 1;
								} else if (b < 70) {
									NewsTitle = LT("大学生からの手紙");
									readerType = 2;
								} else if (b < 90) {
									NewsTitle = LT("社会人からの手紙");
									readerType = 3;
								} else {
									NewsTitle = LT("熟年層からの手紙");
									readerType = 4;
								}
								//文章で男女を決めるがよい
								if (Rndm (2) == 0) {
									if (readerType <= 2) {
										if (Rndm (2) == 0) {
											m = LT("",StudioName);
										} else {
											m = LT("",StudioName);
										}
									} else {
										m = LT("",StudioName);
									}
									sex = 0;
								} else {
									if (Rndm (2) == 0) {
										m = LT("",StudioName);
									} else {
										m = LT("",StudioName);
									}
									sex = 1;
								}
								b = Rndm (100);
								if (b < 43) {
									m += LT("|  この前放送された<0>も画面にかじりついて見ました!!",WorkName[lastWork]);
								} else if (b < 86) {
									m += LT("|  この前放送された<0>もネットで情報を知ってから放送が楽しみでたまりませんでした。",WorkName[lastWork]);
								} else {
									m += LT("|  この前の<0>は友達にビデオを借りて見たほどでした。",WorkName[lastWork]);
								}
								//作品とキャラクターの組み合わせによってファン上げ下げ
								Print("--ファンレター用の集計");
								Print("作品は"+WorkName[lastWork]);
								Print("舞台は"+ButaiName[butai]);
								if(settei[1]>0){
									Print("内容は"+SetteiName[settei[0]]+"と"+SetteiName[settei[1]]);
								}else{
									Print("内容は"+SetteiName[settei[0]]);
								}
								Print("主人公の"+HeroName[heroIdx]);
								Print("主人公は"+HeroName[heroIdx]+"は"+SeikakuName[highSeikaku]+"が高く");
								Print("作品は"+AnimeParaName[highPara]+"が高い");
								Print("作品は"+AnimeParaName[lowPara]+"が低い");
								Print("今最も人気のある作品は"+WorkName[CallBestWork()]);
								// Combinations 3 and 4 take the poor-combination branch on 25% and
								// 40% draws. Only a further 20% of those counts as a fan gain.
								// Otherwise a 25% complaint is possible unless the combination is
								// 2 or the work is the current best. Everything else is praise.
								if ((kumi == 3 && Rndm (100) < 25) || (kumi == 4 && Rndm (100) < 40)) {
									if (Rndm (100) < 20) {
										m += LT("|  <0>が舞台で<1>",ButaiName[butai]+"\t"+SetteiName[settei[0]]);
										if (settei [1] > 0) {
											m += LT("と<0>",SetteiName[settei[1]]);
										}
										m += LT("の組み合わせが一部では評判が悪いようですが、");
										m += LT("そんなアニメが大好きな人たちもいるので、今後も頑張ってください!!期待しています。");
										fanUp++;
									} else {
										m += LT("|  <0>が舞台で<1>",ButaiName[butai]+"\t"+SetteiName[settei[0]]);
										if (settei [1] > 0) {
											m += LT("と<0>",SetteiName[settei[1]]);
										}
										m += LT("の組み合わせは、ちょっと熱中できませんでした…");
										if (kumi == 4 && Rndm (100) <= 30) {
											if (Rndm (100) <= 20) {
												m += LT("|  いままでずっと好きだったのにガッカリしてしまいました。もうファンもやめようと思ってます…でも次も見ちゃうかもしれません。");
											} else {
												m += LT("|  ネットの掲示板でも「微妙だなぁ」と書かれてますから、次アニメこそおもしろい組み合わせをお願いします。応援してます!!");
											}
										} else if (WorkPara [lastWork] [0] >= 50) {
											m += LT("|  全体としては楽しめたのですが、もっとステキな内容を研究してみるとグッと面白いアニメになる予感がしました。");
										} else {
											m += LT("|  ストーリーもなんか楽しめず、次は舞台や内容を見直しておもしろいアニメを作って下さい。楽しみにしてますよ!!");
										}
									}
								} else if(Rndm(100)<25 && kumi!=2 && lastWork!=CallBestWork() ){
									m += LT("|  <0>が舞台で<1>",ButaiName[butai]+"\t"+SetteiName[settei[0]]);
									if (settei [1] > 0) {
										m += LT("と<0>",SetteiName[settei[1]]);
									}
									m += LT("の内容だから楽しみだったのに、見てみたらあんまり面白くなかったです…");
									if (Rndm (3) == 0) {
										m += LT("まわりのアニメ好きの友達も「他の番組を見ようかな」と言ってました…");
									}
									m += LT("|  たぶん<0>が低かったのが原因ではないかと分析しています。",AnimeParaName[lowPara]);
									m += LT("|  <0>みたいなアニメが好きだったので、次の作品にも期待を寄せています!!",WorkName[CallBestWork()]);
								} else {
									fanUp++;//ファン好感度アップ
									if (kumi == 5) {
										m += LT("|  <0>が舞台で<1>",ButaiName[butai]+"\t"+SetteiName[settei[0]]);
										if (settei [1] > 0) {
											m += LT("と<0>",SetteiName[settei[1]]);
										}
										m += LT("の組み合わせで絶妙だなと思ったのですが、やっぱり最高に面白かったです。");
										if (Rndm (3) == 0) {
											m += LT("ゴメンなさい(笑)");
										}
									} else {
										m += LT("|  舞台の<0>は好きなのですが",ButaiName[butai]);
										m += LT("内容も<0>",SetteiName[settei[0]]);
										if (settei [1] > 0) {
											m += LT("と<0>",SetteiName[settei[1]]);
										}
										m += LT("ということで、とっても楽しめました。");
									}
									if (Rndm (3) == 0) {
										if (highPara == 0) {
											m += LT("<0>が良くグイグイと画面に引っ張られました!!",AnimeParaName[highPara]);
										} else if (highPara == 1) {
											m += LT("<0>が活躍しており、すっかり元気をもらいました!!",AnimeParaName[highPara]);
										} else if (highPara == 2) {
											m += LT("<0>がすごくてスッカリ物語の世界にひたってしまいまいた!!",AnimeParaName[highPara]);
										} else if (highPara == 3) {
											m += LT("<0>が良くて気分もノリノリになってしまいました!!",AnimeParaName[highPara]);
										}
									}
									if(Rndm(3)<=1){
										m += LT("|  今後はファンサイトなどを作って盛り上げていきたいと思いました!!");
									}else if(Rndm(20)<=0){
										m += LT("|  アニメ制作は大変なお仕事と聞きますが、今後も頑張ってください。さようならモジャ。");
									}else{
										m += LT("|  アニメ制作は大変なお仕事と聞きますが、今後も頑張ってください。さようなら。");
									}
								}
								AddKaiwa (m, 0, 0, !Jp () ? 14 : 13, 6);
								// Any fan gain replaces every segment's pending change with 3 +
								// Rndm (6) and sets HenkaMode to 1, instead of adding to it.
								if (fanUp > 0) {
									HenkaMode = 1;
									for (int j = 0; j < 5; j++) {
										fanHenkaTemp [j] = 3 + Rndm (6);
										FanHenka [j] = fanHenkaTemp [j];
									}
								}
							}
						}
						//20＝テナント建築完了
						if (EventMode [i] == 20 && EventSuzi == 0) {
							// CalendarWeek queues this with parameter 0 and the facility index as
							// the second parameter.
							SetubiIndex = EventSuzi2;
							AddKaiwa (LT("テナントの設置が完了し、社員全員の能力がアップしました!!/テナントは維持費もあるので、資金不足の際は一時的に撤去しても良いかもしれません。"), ModeForm);
						}
						//21＝ﾊﾟﾝﾌﾟｷﾝ営業所の来訪
						if (EventMode [i] == 21) {
							// Parameter 16 is the skill-master visit. It unlocks the facility at
							// SetubiPointIndex [11] through event 22.
							if (EventSuzi == 16) {
								m = LT("こんにちは、職業を極めた社員が出たとのうわさを聞いてお伺いしました。/");
								m += LT("私共は日夜アニメ業界を研究しており、その成果をテナントの研究所にまとめることに成功しました。/");
								m += LT("ぜひ職業研究所をご利用して、良い作品の制作に励んで下さい。");
								AddKaiwa (m, ModeForm, 1, !Jp () ? 15 : 14, 4, LT("ﾊﾟﾝﾌﾟｷﾝ営業所"), -3, 36);
								AddEvent(22,SetubiPointIndex [11], 0);
							}
							if (EventSuzi == 17) {
							}
						}
						//22＝建物解放
						if (EventMode [i] == 22) {
							SetubiIndex = EventSuzi;
							// Only a facility in state 1 is unlocked, and it moves to state 2.
							if (SetubiEnabled [SetubiIndex] == 1) {
								SetubiEnabled [SetubiIndex] = 2;
								EventGraphic = 4;
								GameForm.EventGChange (0, EventGraphic);
								EventMiniYorokobi = 3;
								EventSetubi = SetubiIndex;
								SoundPlay (1, 0);
								AddMessage (LT("ﾃﾅﾝﾄ <0> 追加",SetubiName [SetubiIndex]));
								AddKaiwa (LT("新しいテナント|『<0>』が|手に入りました!!",SetubiName [SetubiIndex]), 0, 0, 15, 3);
								ModeForm = 29;
							}
						}
						//23＝ｱﾆﾒ放送打ち切り
						if (EventMode [i] == 23) {
							WorkIndex = EventSuzi2;
							m = string.Empty;
							// Parameter 0 is a broadcast accident: brand -5 and a fan loss of 12
							// or more per segment. Any other value cancels the broadcast.
							if (EventSuzi == 0) {
								m = LT("た、大変です!!|<0>のNGｼｰﾝにより|放送事故が起きました!!/すぐに放送は復旧しましたが|会社の人気が下がりました…", WorkName [WorkIndex]);
								StudioBurando -= 5;
								for (int j = 0; j < 5; j++) {
									FanHenka [j] = -(12 + Rndm (3)); 
								}
							} else {
								// Compensation is 0.08 per viewer so far. For example, 100,000
								// viewers cost 8,000.
								EventNextShikin = -(WorkHanbaiKazu [WorkIndex] * 800 / 10000);
								EventNextShikinMode = 0;
								m = LT("た、大変です!!|<0>のNGｼｰﾝにより|放送事故が起きました!!/放送は打ち切られ|<1>の賠償金を|支払いました…", WorkName [WorkIndex] +"\t"+YEN((long)(-EventNextShikin),true));
								StudioBurando -= 8;
								//残りサイクルを20にする=打ち切り
								WorkHanbaiLong [WorkIndex] = 20;
								WorkHanbaiMode[WorkIndex]=3;
								AddInfoPop (LT("<0> 打ち切り",WorkName[WorkIndex]), 0);
								for (int j = 0; j < 5; j++) {
									FanHenka [j] = -(15 + Rndm (5));										
								}
							}
							EventGraphic = 9;
							GameForm.EventGChange (0, EventGraphic);
							SoundPlay (1, 5);
							AddKaiwa (m, 0, 0, 15, 3);
							GotoForm (ModeForm = 29);
						}
						//24=>オファー
						if (EventMode [i] == 24) {
							if (EventSuzi == 8) {
								AddKaiwa (LT("なんと放送中のアニメを見て商品オファーが飛び込んで起案した!!/メニュー「ｵﾌｧｰ」から内容を確認してみましょう!!"), ModeForm);
							}
							if (EventSuzi == 14) {
								AddKaiwa (LT("なかなか順調なスタジオ経営が出来ていますね。/そろそろ自社のオリジナルキャラを制作しても良いかもしれません。/メニュー[制作]-[ｷｬﾗｸﾀｰ図鑑]を選んでみましょう。"), ModeForm);
							}
						}
						//25=>キャラクターランキングを作成する
						if (EventMode[i] == 25) {
							for (int rankKind=0;rankKind<4;rankKind++){
								// Each of the four rankings rebuilds the character list: the base
								// entries plus own heroes with a body and screen time. KyaraZisya
								// links each added entry back to its hero.
								KyaraMax = KyaraMotoMax;
								for (int j = 0; j < HeroMax; j++) {
									if (HeroBody [j] >= 0 && HeroTime [j] > 0 ) {
										AddKyara (HeroName [j], HeroFace [j] + 1, HeroBody [j] + 1, HeroSeikaku [j] [0], HeroSeikaku [j] [1], HeroSeikaku [j] [2], HeroSeikaku [j] [3], HeroSeikaku [j] [4]);
										KyaraZisya [KyaraMax - 1] = j;
									}
								}
								//人気順ランキング(定性)
								for (int j = 0; j < KyaraMax; j++) {
									if (rankKind == 0) {
										KyaraTokuten [j] = KyaraSeikaku [j] [0] + KyaraSeikaku [j] [1] / 2 + KyaraSeikaku [j] [2] * 2 + KyaraSeikaku [j] [3] + KyaraSeikaku [j] [4] / 2;
										KyaraTokuten [j] = KyaraTokuten [j] * 4;
										KyaraTokuten [j] += Rndm (22);
									} else if (rankKind == 1) {
										KyaraTokuten [j] = KyaraSeikaku [j] [2] + KyaraSeikaku [j] [3] * 2;
										KyaraTokuten [j] = KyaraTokuten [j] * 2;
										KyaraTokuten [j] += Rndm (15);
									} else if (rankKind == 2) {
										KyaraTokuten [j] = KyaraSeikaku [j] [0] * 3 + KyaraSeikaku [j] [4];
										KyaraTokuten [j] += Rndm (15);
									} else if (rankKind == 3) {
										KyaraTokuten [j] = KyaraSeikaku [j] [1] + KyaraSeikaku [j] [2] * 2;
										KyaraTokuten [j] = KyaraTokuten [j] * 2;
										KyaraTokuten [j] += Rndm (18);
									}
									if (KyaraZisya [j] >= 0) {
										// Own heroes lose score with the weeks since they last
										// appeared: full up to 24 weeks, 90% up to 36, down to 50%
										// up to 84, and 25% after that. For example, 40 weeks turn
										// 200 into 160.
										int idleWeeks=TimeDay-HeroLastDay[KyaraZisya[j]];
										if (idleWeeks <= 24) {
										} else if (idleWeeks <= 36) {
											KyaraTokuten [j] = KyaraTokuten [j] * 90 / 100;
										} else if (idleWeeks <= 48) {
											KyaraTokuten [j] = KyaraTokuten [j] *  80/ 100;
										} else if (idleWeeks <= 60) {
											KyaraTokuten [j] = KyaraTokuten [j] * 70 / 100;
										} else if (idleWeeks <= 72) {
											KyaraTokuten [j] = KyaraTokuten [j] * 60 / 100;
										} else if (idleWeeks <= 84) {
											KyaraTokuten [j] = KyaraTokuten [j] * 50 / 100;
										} else {
											KyaraTokuten [j] = KyaraTokuten [j] * 25 / 100;
										}
									}
								}
								TListMax = 0;
								for (int j = 0; j < KyaraMax; j++) {
									TList [TListMax++] = j;
								}
								// Insertion sort in descending order of score, with ties keeping
								// list order.
								for (int j = 0; j < TListMax; j++) {
									for (int j2 = j; j2 > 0; j2--) {
										if (KyaraTokuten [TList [j2]] > KyaraTokuten [TList [j2 - 1]]) {
											int gM = TList [j2 - 1];
											TList [j2 - 1] = TList [j2];
											TList [j2] = gM;
										} else {
											break;
										}
									}
								}
								for (int j = 0; j < KyaraRank.Length; j++) {
									KyaraRank [j][rankKind] = TList [j];
									// Each stored place adds 10 minus its place to the score, so
									// first gets +10, and the result never goes below 0.
									KyaraTen [j][rankKind] = KyaraTokuten [TList [j]] + (10 - j);
									if (KyaraTen [j][rankKind] < 0) {
										KyaraTen [j][rankKind] = 0;
									}
								}
							}
							GotoForm (ModeForm = 54);
							m = string.Empty;
							m += LT("アニメ雑誌が集計する|『好きなアニメキャラTOP5』が更新されました。");
							AddKaiwa (m, ModeForm);
						}
						//26=>内容のLvが一つ上がった
						if (EventMode [i] == 26) {
							SoundPlay (1, 4);
							HeroIndex = EventSuzi;
							SetteiIndex = EventSuzi2;
							EventGraphic = 1;
							GameForm.EventGChange (0, EventGraphic);
							AddKaiwa (LT("『<0>』の活躍で|内容「<1>」が|Lv.<2>になりました!!",HeroName[HeroIndex]+"\t"+SetteiName [SetteiIndex] + "\t" + (SetteiLevel [SetteiIndex]/10)), 0, 0, 15, 3);
							ModeForm = 29;
						}
						//27=>主人公の顔が１でる
						if (EventMode[i] == 27) {
							EventGraphic = 4;
							GameForm.EventGChange (0, EventGraphic);
							EventMiniYorokobi = 3;
							SoundPlay (1, 6);
							EventGetFace=EventSuzi;
							// Marking the face as found stops CalendarBroadcastEnd from queuing it
							// again.
							SysNewHeroFace [EventGetFace] = 1;
							AddKaiwa (LT("<0>がLv.<1>になり|新しく主人公の顔デザインが|発見されました!!",(SetteiName[NewHeroFaceSetteiIndex[EventSuzi]]+"\t"+NewHeroFaceSetteiLevel[EventSuzi])), 0, 0, 15, 3);
							ModeForm = 29;
						}
						//28=>主人公の体が１でる
						if (EventMode[i] == 28) {
							EventGraphic = 4;
							GameForm.EventGChange (0, EventGraphic);
							EventMiniYorokobi = 3;
							SoundPlay (1, 6);
							EventGetBody=EventSuzi;
							SysNewHeroBody [EventGetBody] = 1;
							AddKaiwa (LT("<0>がLv.<1>になり|新しく主人公の体デザインが|発見されました!!",(SetteiName[NewHeroBodySetteiIndex[EventSuzi]]+"\t"+NewHeroBodySetteiLevel[EventSuzi])), 0, 0, 15, 3);
							ModeForm = 29;
						}
						//29＝放送中の作品の紹介
						if (EventMode[i] == 29) {
							WorkIndex=EventSuzi2;
							int fanPlus=0;
							int longPlus=0;
							m = string.Empty;
							Print ("紹介イベント "+WorkIndex+" ");
							EventGraphic=0;
							SoundPlay(1,1);
							// Parameters 0 to 4 are the publicity tiers set by CalendarBroadcast.
							// Each higher tier gives more fans and more extra cycles.
							if(EventSuzi==0){
								m = LT("放送中の<0>が|三流雑誌で紹介されました!!|視聴者増が期待できます。",WorkName[WorkIndex]);
								fanPlus=5;
								longPlus=3;
							}else if(EventSuzi==1){
								m = LT("放送中の<0>が|二流雑誌で紹介されました!!|視聴者ｱｯﾌﾟが期待できます。",WorkName[WorkIndex]);
								fanPlus=8;
								longPlus=6;
							}else if(EventSuzi==2){
								m = LT("放送中の<0>が|ネット上で話題になってます!!|視聴者大幅ｱｯﾌﾟが期待できます",WorkName[WorkIndex]);
								fanPlus=10;
								longPlus=9;
							}else if(EventSuzi==3){
								m = LT("放送中の<0>が|大人気雑誌で紹介されました!!|視聴者大幅ｱｯﾌﾟが期待できます",WorkName[WorkIndex]);
								fanPlus=15;
								longPlus=15;
							}else if(EventSuzi==4){
								m = LT("放送中の<0>が|テレビ番組で紹介されました!!|視聴者大幅ｱｯﾌﾟが期待できます",WorkName[WorkIndex]);
								fanPlus=17;
								longPlus=20;
							}
							// Fan change is half the tier's gain plus Rndm (2), or a quarter for
							// segment 4. This replaces any pending value.
							for(int j=0;j<5;j++){
								if(j==4){
									FanHenka[j]=fanPlus/4+Rndm(2);
								}else{
									FanHenka[j]=fanPlus/2+Rndm(2);
								}
							}
							// The same count lengthens both the rising phase and the run. Tier 3
							// adds 15 cycles, or three weeks.
							WorkHanbaiBonus[WorkIndex]+=longPlus;
							WorkHanbaiLong[WorkIndex]+=longPlus;
							SoundPlay(1,0);
							EventGraphic=1;
							GameForm.EventGChange(0,EventGraphic);
							AddKaiwa(m, 0, 0, 15, 3);
							ModeForm = 29;
						}
						//30＝テレビ局からの舞台の評判
						if(EventMode[i]==30){
							WorkIndex=EventSuzi;
							TVIndex=WorkTV[WorkIndex];
							ButaiIndex=WorkButai[WorkIndex];
							m = string.Empty;
							// Parameter 0 raises the station's friendship by 1, capped at 4. The
							// message shows even when the value is already at the cap.
							if(EventSuzi2==0){
								m = LT("<0>の完成おめでとうございました。/物語の舞台『<1>』はうちの局でも視聴者の評判が良く、きっと人気も出るに違いありません。/社長も喜んでましたので、今後もぜひうちの局をご利用下さいね。", WorkName[WorkIndex] + "\t"+ButaiName[ButaiIndex]);
								TVFriend[TVIndex]++;
								AddMessage (LT("<0>の仲良し度ｱｯﾌﾟ",TVName[TVIndex]));
								if(TVFriend[TVIndex]>4){
									TVFriend[TVIndex]=4;
								}
							}else{
								m = LT("<0>の完成おめでとうございました。/物語の舞台『<1>』ですが…なぜかうちの局では視聴者の評判があまり良くないんですよね…/もしかしたら今後は違う舞台の方が視聴率が良くなるかもしれません…では失礼します。", WorkName[WorkIndex] + "\t"+ButaiName[ButaiIndex]);
							}
							AddKaiwa (m, ModeForm, 1, !Jp () ? 15 : 14, 4, LT("<0> 編成局長", TVName [TVIndex]), -3, TVIraiGraph [TVIndex]);
						}
						//31はかわら版
						if (EventMode [i] == 31) {
							m = string.Empty;
							if(EventSuzi==0){
								NewsTitle = LT("かわら版 創刊号");
								m = LT("　みなさん、初めまして。|　このかわら版は、全国に散らばる情報通から最新の大名ニュースをお伝えする新しいタイプの情報誌です。|　さっそく最新のニュースですが、江戸の近くに『』という新しい藩が誕生しました。|  幕府の特例により自由な商業活動が認可されてるとのことで、今後どのような発展をするか楽しみです。|  まだお城は無いようですがいつの日か立派な城下町になると良いですね。");
							}
							// Opens the newsletter on form 15, with 51 as the form to return to
							// and caption 5.
							AddKaiwa (m, 0, 0, 13, 6);
							ModeFormBack = 51;
							ModeForm=15;
							ModeCaption=5;
						}
						//32アニメデミー賞の受賞
						if (EventMode [i] == 32) {
							Print(LT("",EventSuzi));
							// The parameter is the prize slot used in judging: 0 and 1 are the two
							// main prizes, 2 the bad prize, 3 the runner-up and 4 the grand prix.
							if(EventSuzi==0){
								EventGraphic=1;
								GameForm.EventGChange(0,EventGraphic);
								SoundPlay(1,4);
								AddKaiwa(LT("映像賞を受賞しました|おめでとうございます!!"), 0, 0, 15, 3);
								GotoForm (ModeForm = 29);
							}
							if(EventSuzi==1){
								EventGraphic=1;
								GameForm.EventGChange(0,EventGraphic);
								SoundPlay(1,4);
								AddKaiwa(LT("ﾅｲｽｻｳﾝﾄﾞ賞を受賞しました|おめでとうございます!!"), 0, 0, 15, 3);
								GotoForm (ModeForm = 29);
							}
							if(EventSuzi==2){
								EventGraphic=9;
								GameForm.EventGChange(0,EventGraphic);
								SoundPlay(1,5);
								AddKaiwa(LT("ﾀﾞﾒｱﾆｰ賞を受賞しました…|めげずに頑張りましょう"), 0, 0, 15, 3);
								GotoForm (ModeForm = 29);
							}
							if(EventSuzi==3){
								EventGraphic=1;
								GameForm.EventGChange(0,EventGraphic);
								SoundPlay(1,4);
								AddKaiwa(LT("準ｸﾞﾗﾝﾌﾟﾘを獲得しました|おめでとうございます!!"), 0, 0, 15, 3);
								GotoForm (ModeForm = 29);
							}
							if(EventSuzi==4){
								EventGraphic=1;
								GameForm.EventGChange(0,EventGraphic);
								SoundPlay(1,4);
								AddKaiwa(LT("遂にグランプリ獲得です|おめでとうございます!!"), 0, 0, 15, 3);
								GotoForm (ModeForm = 29);
							}
						}
						//99はLite版の終了
						if(EventMode[i]==99){
							AddKaiwa (LT("おつかれさまでした。|ここでLite版は終了となります。/なお製品版では年数制限なく心ゆくまでゲームが遊べ、スタジオは更なる発展をとげるようです!!/このあと正式版のサイトにアクセスすることが出来ます。/それではまた会いましょう。"), 0);
							// Action 99 is what keeps RunCalendar from queuing event 99 again.
							KaiwaNextAction=99;
						}
						// The slot is cleared only after its branch has run. EventMax is then
						// recounted, and the loop stops so each call handles one event.
						EventMode [i] = 0;
						//残りのイベント数を数える
						EventMax = 0;
						for (int j = 0; j < EventMode.Length; j++) {
							if (EventMode [j] > 0) {
								EventMax++;
							}
						}
						break;
					}
				}
			} catch (Exception e) {
				Print ("Event " + e.ToString () +" "+DebugCode);
			}
		}
	}
}
