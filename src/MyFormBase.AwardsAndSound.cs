/*
 * Runs the award ceremony as a numbered scene sequence and handles several other studio chores:
 * building the info-button list, clamping studio stats, sound playback, bookkeeping of funds and
 * saving high scores. Each call to AwardMode_ advances AwardScene by one and sets that scene's
 * text, panel mode, current trophy and speech-bubble slots. Scene 21 tallies the trophies won by
 * WorkName entries, adjusts StudioBurando and passes control to the conversation through AddKaiwa
 * and KaiwaNextAction. Names added by AddAwardOther back the negative winner codes in
 * AwardZyusyoWork. SubProcess rebuilds the info list on every call and keeps InfoIndex inside it.
 */
using UnityEngine.UI;
using bririlin.unity.form;

namespace form
{
	/// <summary>
	/// フォームのベースクラスです
	/// </summary>
	public partial class MyFormBase : FormBase
	{
		/// <summary>
		/// Adds name to the other studios' anime that can win an award.
		/// </summary>
		public void AddAwardOther(string name)
		{
			// Names are added only while there is room; once AwardOtherMax reaches the array
			// length, further names are dropped and the count stops growing.
			if (AwardOtherMax < AwardOtherName.Length) {
				// The post-increment stores at the current count and then advances it. Slot i is
				// what a winner code of -(i+1) refers to in AwardMode_, so the first name stored,
				// at slot 0, is the one meant by -1.
				AwardOtherName[AwardOtherMax++] = name;
			}
		}

		/// <summary>
		/// Adds a character to the popularity poll: name, one-based face and body, and the five
		/// personality values.
		/// </summary>
		public void AddKyara(string name, int face, int body, int s0, int s1, int s2, int s3, int s4)
		{
			// KyaraMax is both the next free slot and the count, and it is incremented last, so
			// every field at this index is written before the entry counts.
			KyaraName[KyaraMax] = name;
			// Face and body arrive one-based and are stored zero-based, so face 1 becomes index 0.
			KyaraFace[KyaraMax] = face - 1;
			KyaraBody[KyaraMax] = body - 1;
			KyaraZisya[KyaraMax] = -1;		// 自社キャラなら呼び出し側が主人公の枠を入れる
			KyaraTokuten[KyaraMax] = 0;
			// KyaraSeikaku is jagged, so the row at KyaraMax must already exist with at least five
			// entries.
			KyaraSeikaku[KyaraMax][0] = s0;
			KyaraSeikaku[KyaraMax][1] = s1;
			KyaraSeikaku[KyaraMax][2] = s2;
			KyaraSeikaku[KyaraMax][3] = s3;
			KyaraSeikaku[KyaraMax][4] = s4;
			KyaraMax++;
		}

		/// <summary>
		/// アワードの処理
		/// </summary>
		public void AwardMode_()
		{

			int I;
			string S = string.Empty;

			// The increment runs before any test, so AwardScene must be 0 before the first call
			// for scene 1 to show. Past 21 no block matches and a call only advances the counter.
			AwardScene++;

			/////////////////////////////////////
			// Scene1:アワードの挨拶
			if (AwardScene == 1) {
				AwardTorofiIndex = 0;
				AwardPanelMode = 0;
				AwardText = LT("皆様、ようこそアニメデミー賞へ…");

				// A bubble slot is chosen by Rndm(3). The second pick can land on the same slot,
				// in which case the later time and index overwrite the first.
				I = Rndm(3);
				AwardFukiTime[I] = 30;
				AwardFukiIndex[I] = 60;
				I = Rndm(3);
				AwardFukiTime[I] = 40;
				AwardFukiIndex[I] = 61;
			}

			/////////////////////////////////////
			// Scene2:アワードのお知らせ
			if (AwardScene == 2) {
				AwardTorofiIndex = 0;
				AwardPanelMode = 1;
				AwardText = LT("さぁ!!さっそく発表を行っていきます");

				I = Rndm(3);
				AwardFukiTime[I] = 35;
				AwardFukiIndex[I] = 60;
			}

			/////////////////////////////////////
			// Scene3:演出抽選会パネル
			if (AwardScene == 3) {
				AwardPanelMode = 2;
				// The formatted prize and the trophy name are passed as one argument joined by a
				// tab.
				AwardText = LT("賞金<0>の<1>は…!!", YEN("万", TorofiSyokin[AwardTorofiIndex], true) + "\t" + TorofiName[AwardTorofiIndex]);
			}

			/////////////////////////////////////
			// Scene4:表彰
			if (AwardScene == 4) {
				AwardPanelMode = 3;
				AwardPanelTime = 0;
				// A non-negative winner code indexes WorkName. A negative code -n maps to
				// AwardOtherName[n-1], so -1 reads slot 0 and -3 reads slot 2.
				if (AwardZyusyoWork[AwardTorofiIndex] >= 0) {
					AwardText = LT("<0>が受賞しました!!", WorkName[AwardZyusyoWork[AwardTorofiIndex]]);
				} else {
					AwardText = LT("<0>が受賞しました!!", AwardOtherName[-AwardZyusyoWork[AwardTorofiIndex] - 1]);
				}

				I = Rndm(3);
				AwardFukiTime[I] = 50;
				AwardFukiIndex[I] = 62;
			}

			/////////////////////////////////////
			// Scene5:アワードのお知らせ
			if (AwardScene == 5) {
				AwardPanelMode = 2;
				// Trophies are announced in the order 0, 1, 3, 2, with 4 last.
				AwardTorofiIndex = 1;
				AwardText = LT("続いて賞金<0> <1>は…", YEN("万", TorofiSyokin[AwardTorofiIndex], true) + "\t" + TorofiName[AwardTorofiIndex]);
			}

			/////////////////////////////////////
			// Scene6:表彰
			if (AwardScene == 6) {
				AwardPanelMode = 3;
				AwardPanelTime = 0;
				if (AwardZyusyoWork[AwardTorofiIndex] >= 0) {
					AwardText = LT("<0>が受賞しました!!", WorkName[AwardZyusyoWork[AwardTorofiIndex]]);
				} else {
					AwardText = LT("<0>が受賞しました!!", AwardOtherName[-AwardZyusyoWork[AwardTorofiIndex] - 1]);
				}

				I = Rndm(3);
				AwardFukiTime[I] = 50;
				AwardFukiIndex[I] = 62 + Rndm(3);
			}

			/////////////////////////////////////
			// Scene7:アワードのお知らせ
			if (AwardScene == 7) {
				AwardPanelMode = 2;
				AwardTorofiIndex = 3;
				AwardText = LT("次は賞金<0>の<1>です…", YEN("万", TorofiSyokin[AwardTorofiIndex], true) + "\t" + TorofiName[AwardTorofiIndex]);
			}

			/////////////////////////////////////
			// Scene8:表彰
			if (AwardScene == 8) {
				AwardPanelMode = 3;
				AwardPanelTime = 0;
				if (AwardZyusyoWork[AwardTorofiIndex] >= 0) {
					AwardText = LT("<0>が受賞しました!!", WorkName[AwardZyusyoWork[AwardTorofiIndex]]);
				} else {
					AwardText = LT("<0>が受賞しました!!", AwardOtherName[-AwardZyusyoWork[AwardTorofiIndex] - 1]);
				}

				I = Rndm(3);
				AwardFukiTime[I] = 50;
				AwardFukiIndex[I] = 62 + Rndm(3);
			}

			/////////////////////////////////////
			// Scene9:アワードのお知らせ
			if (AwardScene == 9) {
				AwardPanelMode = 0;
				// TorofiName[4] is read directly because AwardTorofiIndex is still 3 at this
				// scene.
				AwardText = LT("さて最後の<0>発表の前に", TorofiName[4]);
			}

			/////////////////////////////////////
			// Scene10:アワードのお知らせ
			if (AwardScene == 10) {
				AwardPanelMode = 2;
				AwardTorofiIndex = 2;
				// The stored prize is sign-flipped before formatting for this announcement.
				AwardText = LT("罰金<0>の<1>の発表です", YEN("万", -TorofiSyokin[AwardTorofiIndex], true) + "\t" + TorofiName[AwardTorofiIndex]);
			}

			/////////////////////////////////////
			// Scene11:表彰
			if (AwardScene == 11) {
				AwardPanelMode = 3;
				AwardPanelTime = 0;
				if (AwardZyusyoWork[AwardTorofiIndex] >= 0) {
					AwardText = LT("<0>が受賞しました!!", WorkName[AwardZyusyoWork[AwardTorofiIndex]]);
				} else {
					AwardText = LT("<0>が受賞しました!!", AwardOtherName[-AwardZyusyoWork[AwardTorofiIndex] - 1]);
				}

				I = Rndm(3);
				AwardFukiTime[I] = 50;
				// This scene uses bubble 5, whereas the other award scenes use 62 to 64.
				AwardFukiIndex[I] = 5;
			}
			
			/////////////////////////////////////
			// Scene12:最後のメッセージ
			if (AwardScene == 12) {
				AwardText = LT("二度と受賞しないよう努力して下さい");
			}

			/////////////////////////////////////
			// Scene13:アワードのお知らせ
			if (AwardScene == 13) {
				AwardPanelMode = 1;
				AwardTorofiIndex = 4;
				AwardText = LT("さて!!いよいよ<0>の発表です!!", TorofiName[AwardTorofiIndex]);
			}

			/////////////////////////////////////
			// Scene14:グランプリ抽選
			if (AwardScene == 14) {
				AwardPanelMode = 2;
				AwardText = LT("今年のｱﾆﾒﾃﾞﾐｰ賞 <0>作品は…", TorofiName[4]);
			}

			/////////////////////////////////////
			// Scene15:グランプリ抽選
			if (AwardScene == 15) {
				AwardText = LT("みごと…");
			}

			/////////////////////////////////////
			// Scene16:グランプリ表彰
			if (AwardScene == 16) {
				AwardPanelMode = 3;
				AwardPanelTime = 0;
				if (AwardZyusyoWork[AwardTorofiIndex] >= 0) {
					AwardText = LT("<0>が受賞しました!!", WorkName[AwardZyusyoWork[AwardTorofiIndex]]);
				} else {
					AwardText = LT("<0>が受賞しました!!", AwardOtherName[-AwardZyusyoWork[AwardTorofiIndex] - 1]);
				}

				I = Rndm(3);
				AwardFukiTime[I] = 50;
				// 62 + Rndm(3) picks among three bubble types, and the three bubbles are staggered
				// at times 50, 55 and 60.
				AwardFukiIndex[I] = 62 + Rndm(3);
				I = Rndm(3);
				AwardFukiTime[I] = 55;
				AwardFukiIndex[I] = 62 + Rndm(3);
				I = Rndm(3);
				AwardFukiTime[I] = 60;
				AwardFukiIndex[I] = 62 + Rndm(3);

			}

			/////////////////////////////////////
			// Scene17:メッセージ
			if (AwardScene == 17) {
				AwardText = LT("賞金<0>も獲得しました", YEN("万", TorofiSyokin[AwardTorofiIndex], true));
			}

			/////////////////////////////////////
			// Scene18:メッセージ
			if (AwardScene == 18) {
				AwardText = LT("今年受賞したｽﾀｼﾞｵもそうでないｽﾀｼﾞｵも");
			}

			/////////////////////////////////////
			// Scene19:メッセージ
			if (AwardScene == 19) {
				AwardText = LT("また来年を目指して頑張ってください");

				I = Rndm(3);
				AwardFukiTime[I] = 40;
				AwardFukiIndex[I] = 51;
			}

			/////////////////////////////////////
			// Scene20:メッセージ
			if (AwardScene == 20) {
				AwardText = LT("それではさようなら");
			}

			/////////////////////////////////////
			// Scene21:お話
			if (AwardScene == 21) {
				FormTime = 999;		// 新しいフォームが開かれないように今のフォームの時間をとめる
				int JGPWin = 0;
				int JOtherWin = 0;
				int JDameWin = 0;
				// Only non-negative codes count here. Index 4 is the grand prix, index 2 is the
				// penalty award, and 0, 1 and 3 count as other wins.
				for (I = 0; I < 5; I++) {
					if (AwardZyusyoWork[I] >= 0) {
						if (I == 4) {
							JGPWin++;
						} else if (I == 2) {
							JDameWin++;
						} else {
							JOtherWin++;
						}
					}
				}

				// Only one branch applies, with the grand prix first, then the penalty award, then
				// the others. Winning both 4 and 2 gives +20 only.
				if (JGPWin > 0) {
					S = LT("おめでとうございます!!見事にグランプリを受賞しました!!/さっそく会社に戻って社員たちに自慢しましょう。");
					StudioBurando += 20;
				} else if (JDameWin > 0) {
					S = LT("なんとﾀﾞﾒｱﾆｰ賞を受賞してしまいました…/二度と受賞しないように努力しましょう…");
					StudioBurando -= 10;
				} else if (JOtherWin > 0) {
					S = LT("", JOtherWin);
					if (Rndm(16) == 0) {
						S += LT("これで我が社の知名度もうなぎのぼりでござるね。");
					} else {
						S += LT("これで我が社の知名度もうなぎのぼりですな。");
					}
					// AwardGPKumi is cleared once the hint is added, so the hint appears only once
					// per setting.
					if (AwardGPKumi == 1) {
						AwardGPKumi = 0;
						S += LT("/グランプリを受賞するには組み合わせも重要みたいですよ!!次に期待が持てます。");
					}
					// Each other trophy adds 4, so two wins give +8. SubProcess later clamps the
					// brand value to the range 5 to 100.
					StudioBurando += JOtherWin * 4;
				} else {
					S = LT("惜しくも受賞を逃しましたが、来年こそはグランプリを狙いましょう!!");
				}
				AddKaiwa(S, 0);
				KaiwaNextAction = 11;	// 会話終了からケース11へ
			}

		}

		/// <summary>
		/// 住民の能力測定 / Resident's Abilities Measurement
		/// </summary>
		/// <param name="TZyumin">住民IDを指定 / Specify ID</param>
		/// <param name="TIndex">
		/// 能力種類指定
		/// 0: ビジネス会話力(政治力)
		/// 1: 作画カット数(特技と初期知力)
		/// 2: 脚本作成時間(趣味と初期知力)
		/// 3: 演出制作時間（趣味と遺伝子)
		/// </param>
		public int CallNouryoku(int TZyumin, int TIndex)
		{
			int RV = 0;

			// Each ability is a 80/20 blend of two parameters, and each term is truncated
			// separately. Parameters of 100 and 50 give 100*80/200 + 50*20/200 = 40 + 5 = 45. Any
			// TIndex outside 0 to 3 returns 0.
			if (TIndex == 0) {
				RV += ZyuminParaNow_(TZyumin, 0) * 80 / 200;
				RV += ZyuminParaNow_(TZyumin, 1) * 20 / 200;
			} else if (TIndex == 1) {
				RV += ZyuminParaNow_(TZyumin, 0) * 20 / 200;
				RV += ZyuminParaNow_(TZyumin, 1) * 80 / 200;
			} else if (TIndex == 2) {
				RV += ZyuminParaNow_(TZyumin, 0) * 20 / 200;
				RV += ZyuminParaNow_(TZyumin, 2) * 80 / 200;
			} else if (TIndex == 3) {
				RV += ZyuminParaNow_(TZyumin, 0) * 20 / 200;
				RV += ZyuminParaNow_(TZyumin, 3) * 80 / 200;
			}
			
			return RV;
		}

		/// <summary>
		/// SE再生
		/// </summary>
		/// <param name="TIndex">種類</param>
		/// <param name="TSound">音楽ID</param>
		public void SoundPlay(int TIndex, int TSound)
		{
			// Forwards the call with mode 0.
			this.SoundPlay(TIndex, TSound, 0);
		}

		/// <summary>
		/// SE再生
		/// </summary>
		/// <param name="TIndex">種類</param>
		/// <param name="TSound">音楽ID</param>
		public void SoundPlay(int TIndex, int TSound, int TMode)
		{
			// Any exception from playback is caught and discarded, so a sound failure does not
			// interrupt the caller.
			try {
				// Channel 0 with sound -1 requests the main BGM, and playback is skipped if
				// SoundZenkai[0] already holds that BGM.
				if (TIndex == 0 && TSound == -1) {
					if (SoundZenkai[TIndex] == SoundMainBGM()) {
						// 再生済みなので再生しない
						return;
					}
					SoundBGM = SoundMainBGM();
					TSound = SoundBGM;
				} else {
					//再生停止しているので、一度呼び出しておく
					apdat_.PlayBgm(SoundBGM);
				}

				// 娯楽ﾌｫｰﾑの効果音
				if (TIndex == 1) {
					// Sound ids map to 7 + TSound. The listed ids play as jingles and all others
					// as SE, so 2 plays jingle 9 and 1 plays SE 8.
					switch (TSound) {
						case 0:      //世界を震撼：スター花火
						case 2:      //花火の調べ：さくら玉
						case 3:      //伝説の光芒：スポット集中型
						case 4:      //希望の虹彩：ドーム花火
						case 5:      //胸騒ぎのライラック：彩色の花戦争
						case 8:      //人に知られず：5重芯花火
						case 9:      //大輪に行方も非ず：スポット集中型
							apdat_.PlayJingle(7 + TSound);
							break;
						default:
							apdat_.PlaySe(7 + TSound);
							break;
					}
				}
			} catch (System.Exception) {
			}
		}
		/// <summary>
		/// アワードの時以外のBGM情報
		/// </summary>
		/// <returns>BGM番号</returns>
		public int SoundMainBGM()
		{
			int RV = 1;
			// OfficeMode 0 or 1 yields BGM 1, and every other mode yields BGM 2.
			if (OfficeMode == 0 || OfficeMode == 1) {
				// ボロ事務所とビル事務所は重厚なBGM
				RV = 1;
			} else {
				// タワー事務所はピアノだけのBGM
				RV = 2;
			}
			return RV;
		}

		/// <summary>
		/// Adds value to the funds and books it under kind (0 to 6, the rows of SyusiList).
		/// </summary>
		public void Calcu(int value, int kind)
		{
			// The signed value changes the funds first; only its magnitude is booked.
			Shikin += value;
			// 収入は[0]、支出は[1]に、今年・今月・今週それぞれへ
			int JInOut = 0;
			// A negative value is booked in column 1 as a positive amount. Calcu(-300, 2) lowers
			// Shikin by 300 and adds 300 to each counter of SyusiList[2][1].
			if (value < 0) {
				JInOut = 1;
				value = -value;
			}
			// The same amount is added to every period counter in the row.
			for (int I = 0; I < SyusiList[kind][JInOut].Length; I++) {
				SyusiList[kind][JInOut][I] += value;
			}
		}

		/// <summary>
		/// Records the high scores.
		/// </summary>
		public void HiScoreSave()
		{
			// 0：最高視聴者アニメ、1：20年までの最高資金。前の記録を超えた時だけ書き換え、未登録に戻す
			if (StudioBestWorkKazu > KirokuSuzi[0]) {
				KirokuName[0] = StudioBestWorkName;
				KirokuSuzi[0] = StudioBestWorkKazu;
				KirokuTouroku[0] = 0;
			}
			if (Shikin > KirokuSuzi[1]) {
				KirokuName[1] = StudioName;
				KirokuSuzi[1] = Shikin;
				KirokuTouroku[1] = 0;
			}
		}

		/// <summary>
		/// Sets the season (GameSeason) from the current month.
		/// </summary>
		public void SeasonChange()
		{
			// The lock serializes this update with other users of SeasonChange_lock. For example,
			// TimeDay 8 gives month index 2 (March), then (2+10)%12 = 0 and 0/3 = 0 (spring).
			// TimeDay 0 gives 10/3 = 3 (winter).
			lock (SeasonChange_lock) {
				// 今の月（TimeDay / 4 % 12 が1月から）の季節：0春(3-5月) 1夏 2秋 3冬(12-2月)
				GameSeason = (TimeDay / 4 % 12 + 10) % 12 / 3;
			}
		}

		/// <summary>
		/// サブ計算 情報メッセージについて
		/// </summary>
		public void SubProcess()
		{
			int I;

			// Fan counts are clamped to 0 to 999, brand and Timeido to 5 to 100, and StudioData to
			// 0 to 999.
			for (I = 0; I < StudioFan.Length; I++) {
				if (StudioFan[I] < 0) StudioFan[I] = 0;
				if (StudioFan[I] > 999) StudioFan[I] = 999;
			}
			if (StudioBurando > 100) StudioBurando = 100;
			if (StudioBurando < 5) StudioBurando = 5;
			if (StudioTimeido > 100) StudioTimeido = 100;
			if (StudioTimeido < 5) StudioTimeido = 5;
			if (StudioData > 999) StudioData = 999;
			if (StudioData < 0) StudioData = 0;

			// A non-zero InfoMoveTime counts up to 6 and then returns to 0, which means idle. It
			// is also cancelled whenever ModeForm is non-zero.
			if (InfoMoveTime > 0) {
				InfoMoveTime++;
				if (InfoMoveTime > 6) {
					InfoMoveTime = 0;
				}
			}
			if (InfoMoveTime > 0) {
				if (ModeForm != 0) {
					InfoMoveTime = 0;
				}
			}

			// The panel slides 14 per call between 5 and 45. Closing from 45 goes 31, 17, then 3,
			// which is clamped to 5, and the sequence then stops.
			if (InfoTime > 0) {
				InfoTime++;		// 開閉シーケンス
				if (InfoOpen == 0) {
					InfoY -= 14;
					if (InfoY < 5) {
						InfoY = 5;
						InfoTime = 0;
					}
				} else {
					InfoY += 14;
					if (InfoY > 45) {
						InfoY = 45;
						InfoTime = 0;
					}
				}
			}

			// ポップインシーケンスが継続中で会話がないとき
			if (InfoPopTime > 0) {
				// The pop-in timer advances only while ModeForm is 0, and it ends at 50.
				if (ModeForm == 0) {
					InfoPopTime++;
					if (InfoPopTime >= 50) {
						InfoPopTime = 0;
					}
				}
			}

			// 情報ボタンの作成
			DebugCode = 7990;
			// The list is rebuilt from zero on each call. InfoTarget 1 or 2 moves InfoIndex to the
			// first matching entry and is then cleared.
			InfoListMax = 0;
			if (AnimeDevNow > 0) {
				// ｱﾆﾒﾃﾞｨｰ大賞関連　スタジオでそういう作業してるからその看板の表示
				if (AnimeDevMode <= 4) {
					InfoMode[InfoListMax] = 1;
					InfoData[InfoListMax] = 0;
					if (InfoTarget == 1) {
						InfoTarget = 0;
						InfoIndex = InfoListMax;
					}
					InfoListMax++;
				} else if (AnimeDevMode == 5) {
					InfoMode[InfoListMax] = 5;
					InfoData[InfoListMax] = 0;
					if (InfoTarget == 1) {
						InfoTarget = 0;
						InfoIndex = InfoListMax;
					}
					InfoListMax++;
				}
			} else {
				// いつも通り　「年間予定」
				InfoMode[InfoListMax] = 3;
				InfoData[InfoListMax] = 0;
				InfoListMax++;
			}
			DebugCode = 79900;
			int JOnAirCount = 0;
			// 「ﾀﾞﾒ事」
			for (I = 0; I < WorkEnabled.Length; I++) {
				if (WorkEnabled[I] == 1) {
					// Each enabled work whose WorkHanbaiMode is 1 to 3 adds a mode-2 entry holding
					// the work's index.
					if (WorkHanbaiMode[I] >= 1 && WorkHanbaiMode[I] <= 3) {
						JOnAirCount++;
						InfoMode[InfoListMax] = 2;
						InfoData[InfoListMax] = I;
						if (InfoTarget == 2) {
							InfoTarget = 0;
							InfoIndex = InfoListMax;
						}
						InfoListMax++;
					}
				}
			}
			// This fallback guarantees the list has at least one entry, because either a mode-2
			// entry or this mode-4 entry is always added.
			if (JOnAirCount == 0) {
				// ﾀﾞﾒ事がないとき
				InfoMode[InfoListMax] = 4;
				InfoData[InfoListMax] = 0;
				InfoListMax++;
			}
			DebugCode = 79910;
			// The list may have shrunk, so InfoIndex is pulled back to its last entry. Because the
			// list is never empty, the result is at least 0.
			if (InfoIndex >= InfoListMax) InfoIndex = InfoListMax - 1;

			// StudioData is additionally capped by StudioDataMax().
			if (StudioData > StudioDataMax()) StudioData = StudioDataMax();

			DebugCode = 79920;

		}

	}
}
