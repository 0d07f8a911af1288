/*
 * Runs the studio screen: each frame Update plays the BGM and, while ModeForm is nonzero or the
 * main menu is open (ModeMenu 1), hands control to a SubForm; otherwise it moves the pointer,
 * advances the simulation and events, and in award mode (MainMode 2) steps the award scenes. Draw
 * paints either the award hall or the office, with objects ordered back to front by Depth, then
 * the top and bottom info bars. While drawing it registers touch regions with GameView.
 * OnTouchEvent turns region 17 into camera drags and taps that move the pointer and click SELECT,
 * which the next Update resolves through ObjecAt and OpenObjec. All game state is held in static
 * fields shared with the sub screens.
 */
using bririlin.common.cfg;
using bririlin.unity.surface;
using bririlin.unity.ui;
using main;
using Graphics = bririlin.unity.ui.Graphics;

namespace form
{
	/// <summary>ゲーム本編（スタジオ画面）</summary>
	public partial class GameForm : MyFormBase
	{
		/// <summary>タッチ操作用の画像</summary>
		internal static Image imgComTouch_;

		/// <summary>下部バーをスクロールで操作するか</summary>
		internal bool bottomBarScrollMode_;

		/// <summary>メインメニューの項目数（0アニメ・1オファー・2宣伝・3スタッフ・4データ・5システム）</summary>
		private const int MENU_MAX = 6;

		/// <summary>アワードの場面が次へ進むまでのフレーム数</summary>
		private const int AWARD_SCENE_TIME = 40;

		/// <summary>情報バーの高さ（上と下）</summary>
		private const int BAR_HEIGHT = 28;

		/// <summary>カメラをドラッグ中か</summary>
		private bool drag_;

		/// <summary>奥から順に並べたオブジェクト</summary>
		private readonly int[] order_ = new int[ObjecEnabled.Length];

		/// <summary>オブジェクトごとの歩く人（いなければ-1）</summary>
		private readonly int[] objecHuman_ = new int[ObjecEnabled.Length];

		public GameForm() : base(2)
		{
		}

		public override bool Init()
		{
			base.Init();
			canvas_.SetBackground(Graphics.GetColorOfRGB(0, 0, 0));
			// この画面へ切り替えたサブフォームが、閉じる判定（ModeForm 0・ModeMenu 0）でこの画面を
			// 閉じないように、メニューは最初の更新で閉じた状態（0）にする
			ModeMenu = -1;
			// The list is rebuilt on every Init, so it always holds menu indices 0 to 5 in order
			// and MenuListMax ends at MENU_MAX.
			MenuListMax = 0;
			for (int i = 0; i < MENU_MAX; i++)
			{
				MenuList[MenuListMax++] = i;
			}
			// Drops any drag left from before, so camera dragging only starts after a fresh press
			// on region 17.
			ResetDrag();
			SoftKeyChange();
			// SoftKeyChange fills the two temps first, so this shows labels for the current
			// ModeForm and ModeMenu.
			SetSoftLabel(SoftLabelTemp1, SoftLabelTemp2, null, null);
			return true;
		}

		public override bool Resume()
		{
			// サブ画面を閉じたキーがスタジオで効かないように
			canvas_.DecideKeyState();
			// Recomputed because the closed sub screen may have left ModeForm and ModeMenu
			// different from when it opened.
			SoftKeyChange();
			SetSoftLabel(SoftLabelTemp1, SoftLabelTemp2, null, null);
			return true;
		}

		/// <summary>サブ画面が開いていない間のスタジオの1フレーム</summary>
		public override bool Update()
		{
			base.Update();
			// サブフォームと同じく今のBGMを流す（ロードして入った時も）
			apdat_.PlayBgm(SoundBGM);
			// Any value but 1, including the -1 set by Init, becomes 0, so the first frame after
			// Init sees a closed menu.
			if (ModeMenu != 1)
			{
				ModeMenu = 0;
			}
			// イベントやメニューで開いた画面はサブフォームが進める
			if (ModeForm != 0 || ModeMenu == 1)
			{
				return PushSubForm();
			}
			// Debug keys work only when Config.DEBUG is set; DebugBackForm keeps the current
			// screen so the debug menu (screen 99) can return to it.
			if (Config.DEBUG && canvas_.CheckKeyPulse(Canvas.KEY_STAR))
			{
				// デバッグメニュー（閉じるとこの画面へ戻る）
				DebugBackForm = ModeForm;
				ModeForm = 99;
				return PushSubForm();
			}
			if (Config.DEBUG && canvas_.CheckKeyPulse(Canvas.KEY_POUND))
			{
				// Unlike the other screens, the debug form is pushed directly instead of through
				// SubForm.
				return Push(new DebugForm());
			}
			// Recomputed every frame before the SELECT check, so a tap that moved the pointer in
			// OnTouchEvent is resolved here.
			PointerObjec = ObjecAt(PointerX, PointerY);
			// During awards neither opening objects nor the menu works; because && short-circuits,
			// OpenObjec runs only on a SELECT pulse.
			if (MainMode != 2 && canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && OpenObjec())
			{
				return PushSubForm();
			}
			if (MainMode != 2 && apdat_.IsPushSoftLabel(7, Canvas.KEY_SELECT))
			{
				ModeMenu = 1;
				MenuSubTime = 0;
				return PushSubForm();
			}
			// Order of the frame: pointer and camera, then simulation, walking people, bubbles,
			// calendar and finally events, which may set ModeForm.
			MovePointer();
			SubProcess();
			RunHumanMove();
			RunFukidasi();
			RunCalendar();
			DoEvent();
			if (MainMode == 2)
			{
				RunAward();
			}
			// Wraps at 100000 so the animation counter stays small and never goes negative.
			KeyAnimeT = (KeyAnimeT + 1) % 100000;
			// An event or award step started this frame opens its screen at once instead of
			// waiting a frame.
			if (ModeForm != 0)
			{
				return PushSubForm();
			}
			return true;
		}

		/// <summary>今の画面（ModeForm・ModeMenu）をサブフォームで開く</summary>
		private bool PushSubForm()
		{
			// Labels are updated before the push so the sub form starts with the ones for the new
			// screen.
			SoftKeyChange();
			return Push(new SubForm(SubForm.TYPE_DEFAULT));
		}

		/// <summary>位置にある、事務所に描くオブジェクトのうち一番手前のもの（無ければ-1）</summary>
		private static int ObjecAt(int x, int y)
		{
			// Example: objects 3 and 7 both contain the point with equal Depth; >= lets 7 win,
			// matching the draw order where the later index is drawn on top.
			int found = -1;
			for (int i = 0; i < ObjecEnabled.Length; i++)
			{
				if (ObjecEnabled[i] > 0 && ObjecVisible[i] != 0
					&& x >= ObjecX[i] && x < ObjecX[i] + ObjecWX[i] && y >= ObjecY[i] && y < ObjecY[i] + ObjecWY[i]
					&& (found < 0 || Depth(i) >= Depth(found)))
				{
					found = i;
				}
			}
			return found;
		}

		/// <summary>ポインタの下の社員なら画面50（教育・ﾚﾍﾞﾙｱｯﾌﾟ）、テナントの区画なら画面16を開く。どちらでもなければfalse</summary>
		private bool OpenObjec()
		{
			// -1 means nothing is under the pointer.
			if (PointerObjec < 0)
			{
				return false;
			}
			int data = ObjecData[PointerObjec];
			// For kind 0 the object's data is a human index; only humans whose HumanSyurui is 0
			// open staff screen 50.
			if (ObjecOption[PointerObjec] == 0 && HumanSyurui[data] == 0)
			{
				ZyuminIndex = HumanZyumin[data];
				// The assignment sets ModeForm, so Update sees it nonzero and pushes the sub form.
				GotoForm(ModeForm = 50);
				return true;
			}
			// 区画（種類2）とその上の設備の家具（種類3）は、どちらもテナントの番号を持つ
			if (ObjecOption[PointerObjec] != 2 && ObjecOption[PointerObjec] != 3)
			{
				return false;
			}
			TenantIndex = data;
			GotoForm(ModeForm = 16);
			// A nonnegative TenantSetubi means a facility is installed there.
			if (TenantSetubi[data] >= 0)
			{
				// 導入済み（工事中を含む）：撤去・利用の頁
				SetubiIndex = TenantSetubi[data];
				FormPageNow = 1;
				return true;
			}
			// 空き区画：導入できる設備の一覧
			ListMax = 0;
			// Collects every facility whose SetubiEnabled is 2; ListMax stays 0 if none qualify.
			for (int i = 0; i < SetubiMax; i++)
			{
				if (SetubiEnabled[i] == 2)
				{
					List[ListMax++] = i;
				}
			}
			return true;
		}

		/// <summary>十字キーでポインタを動かし、カメラをポインタに追わせる</summary>
		private void MovePointer()
		{
			// Opposite keys cancel out, leaving no move.
			int dx = 0;
			int dy = 0;
			if (canvas_.CheckKeyState(Canvas.KEY_LEFT)) dx--;
			if (canvas_.CheckKeyState(Canvas.KEY_RIGHT)) dx++;
			if (canvas_.CheckKeyState(Canvas.KEY_UP)) dy--;
			if (canvas_.CheckKeyState(Canvas.KEY_DOWN)) dy++;
			if (dx == 0 && dy == 0)
			{
				// Releasing all keys resets the acceleration.
				KeyPointerPower = 0;
				return;
			}
			// 押し続けるほど速く（3〜8ドット）
			if (KeyPointerPower < 6)
			{
				KeyPointerPower++;
			}
			// Step is 2 + power; power is 1 on the first held frame and 6 from the sixth on, and
			// the pointer is kept inside the office.
			PointerX = Clamp(PointerX + dx * (2 + KeyPointerPower), OfficeX1, OfficeX2);
			PointerY = Clamp(PointerY + dy * (2 + KeyPointerPower), OfficeY1, OfficeY2);
			// ポインタが画面の端から40ドットより外へ出ないようにカメラを寄せる
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			// Example with width 240 and pointer X 300: camera X is clamped to 100..260, so a
			// camera at 50 moves to 100 and the pointer sits 40 dots from the right edge.
			CameraX = Clamp(CameraX, PointerX - (w - 40), PointerX - 40);
			CameraY = Clamp(CameraY, PointerY - (h - 40), PointerY - 40);
			// Office bounds come last, so at the office edges they win over the 40-dot margin.
			ClampCamera();
		}

		/// <summary>カメラを事務所の範囲に収める</summary>
		private void ClampCamera()
		{
			// Max keeps the upper bound at least OfficeX1; e.g. office 0..200 with width 240 gives
			// bound max(0, -40) = 0, pinning the camera.
			CameraX = Clamp(CameraX, OfficeX1, System.Math.Max(OfficeX1, OfficeX2 - view_.GetGameWidth()));
			CameraY = Clamp(CameraY, OfficeY1, System.Math.Max(OfficeY1, OfficeY2 - view_.GetGameHeight()));
		}

		/// <summary>
		/// Min is checked first; if min exceeds max, values below min give min and all others give
		/// max.
		/// </summary>
		private static int Clamp(int value, int min, int max)
		{
			return value < min ? min : value > max ? max : value;
		}

		/// <summary>ふきだしとメッセージの表示時間を進める</summary>
		private void RunFukidasi()
		{
			// A nonzero counter means the bubble is showing; it counts up and returns to 0 once
			// past its end time, so an end of 30 started at 1 lasts 30 frames.
			for (int i = 0; i < ObjecFukidasiTime.Length; i++)
			{
				for (int k = 0; k < ObjecFukidasiTime[i].Length; k++)
				{
					if (ObjecFukidasiTime[i][k] > 0 && ++ObjecFukidasiTime[i][k] > ObjecFukidasiEndTime[i][k])
					{
						ObjecFukidasiTime[i][k] = 0;
					}
				}
			}
			// メッセージは先頭から1つずつ出す
			for (int p = 0; p < MessageTime.Length; p++)
			{
				// Only the first showing message counts down, so later ones wait; DrawInfoBar
				// shows that same message.
				if (MessageTime[p] > 0)
				{
					MessageTime[p]--;
					break;
				}
			}
		}

		/// <summary>アワード（MainMode 2）：場面を時間で進める。21場面目はFormTimeを止めて会話へ渡す</summary>
		private void RunAward()
		{
			// The panel timer counts up without limit while each audience bubble counts down to 0.
			AwardPanelTime++;
			for (int i = 0; i < AwardFukiTime.Length; i++)
			{
				if (AwardFukiTime[i] > 0)
				{
					AwardFukiTime[i]--;
				}
			}
			// The scene advances through AwardMode_ each time FormTime reaches exactly 40, i.e.
			// every 40 frames.
			FormTime++;
			if (FormTime == AWARD_SCENE_TIME)
			{
				FormTime = 0;
				AwardMode_();
			}
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			// The origin and clip are reset so the black fill covers the whole screen whatever the
			// last form left.
			g.SetOrigin(0, 0);
			g.ClearClip();
			g.SetColor(0, 0, 0);
			g.FillRect(0, 0, w, h);
			if (MainMode == 2)
			{
				DrawAward(g, w, h);
			}
			else
			{
				DrawOffice(g);
				// The drag region sits between the two bars: y 28, height 240 - 56 = 184.
				if (Active())
				{
					// 事務所はドラッグでカメラ移動
					surface.GameView.AddTouch(g, 17, 0, BAR_HEIGHT, w, h - BAR_HEIGHT * 2, 0);
				}
			}
			// Drawn last so the bars cover the office or award area beneath them.
			DrawInfoBar(g, w, h);
		}

		/// <summary>事務所：床、奥から順にオブジェクト（机・椅子・扉・家具・テナント・歩く人）、ふきだし</summary>
		private void DrawOffice(Graphics g)
		{
			int i;
			int j;
			// The floor scrolls by the negated camera offset.
			g.DrawImage(imgFloor[0], -CameraX, -CameraY);
			// Each object maps to its walking person; if two enabled humans share an object, the
			// higher index wins.
			for (i = 0; i < objecHuman_.Length; i++)
			{
				objecHuman_[i] = -1;
			}
			for (i = 0; i < HumanMax; i++)
			{
				if (HumanEnabled[i] > 0)
				{
					objecHuman_[HumanObjec[i]] = i;
				}
			}
			// 奥行き（Y＋SY）の小さい順に並べる
			int n = 0;
			for (i = 0; i < ObjecEnabled.Length; i++)
			{
				if (ObjecEnabled[i] > 0 && ObjecVisible[i] != 0)
				{
					for (j = n; j > 0 && Depth(order_[j - 1]) > Depth(i); j--)
					{
						order_[j] = order_[j - 1];
					}
					order_[j] = i;
					n++;
				}
			}
			// The order is rebuilt every frame, so the refresh request is cleared here.
			ObjecRefresh = 0;
			for (j = 0; j < n; j++)
			{
				DrawObjec(g, order_[j], ObjecX[order_[j]] - CameraX, ObjecY[order_[j]] - CameraY);
			}
			// ふきだしは全員の上に
			for (j = 0; j < n; j++)
			{
				i = order_[j];
				for (int k = 0; k < ObjecFukidasiTime[i].Length; k++)
				{
					if (ObjecFukidasiTime[i][k] > 0)
					{
						// Slot k is stacked 14 dots higher per slot, plus its own extra rise, and
						// shifted 8 dots right.
						DrawFuki2(g, ObjecX[i] - CameraX + 8, ObjecY[i] - CameraY - 14 * k - ObjecFukidasiPlus[i][k], ObjecFukidasiIndex[i][k]);
					}
				}
			}
		}

		private static int Depth(int objec)
		{
			// The same key orders drawing and hit testing, so a tap picks what appears on top.
			return ObjecY[objec] + ObjecSY[objec];
		}

		/// <summary>オブジェクトを1つ、種類（ObjecOption）の絵で描く</summary>
		private void DrawObjec(Graphics g, int i, int x, int y)
		{
			// HumanIndex is saved because the desk and chair cases set it before calling
			// OfficeDesk and OfficeChair, then restore it.
			int human = objecHuman_[i];
			int keep = HumanIndex;
			switch (ObjecOption[i])
			{
				case 0:
					if (human >= 0)
					{
						int zyumin = HumanZyumin[human];
						DrawHuman(g, x, y, ZyuminFace[zyumin], ZyuminBody[zyumin], HumanAnime[human], HumanFireNow[human]);
						// 作業の玉は頭の上へ浮かぶ
						if (HumanBallTime[human] > 0)
						{
							g.DrawImage(imgEffect[2], x, y - 8 - HumanBallTime[human] % 20, HumanBallIndex[human] * 16, 0, 16, 16);
						}
					}
					break;
				case 1:
					// 机（使っている人の机の絵）
					HumanIndex = DeskHuman[ObjecData[i]];
					int desk = HumanIndex >= 0 ? OfficeDesk() : 0;
					HumanIndex = keep;
					// The desk value picks a cell in a sheet of 54×48 cells, five per column; desk
					// 7 gives source (54, 96).
					g.DrawImage(imgItem[0], x, y, 54 * (desk / 5), 48 * (desk % 5), ObjecWX[i], ObjecWY[i]);
					break;
				case 4:
					// 椅子（座るとCXで向きが変わり、ZX/ZYで揺れる）
					int d = -1;
					// Finds the last desk whose chair is this object; d stays -1 for an unused
					// chair.
					for (int k = 0; k < OfficeDeskMax; k++)
					{
						if (ChairObjec[k] == i)
						{
							d = k;
						}
					}
					HumanIndex = d >= 0 ? DeskHuman[d] : -1;
					int chair = HumanIndex >= 0 ? OfficeChair() : 0;
					HumanIndex = keep;
					// Chair rows are 20 dots tall and wrap every 8; chair 10 uses row 2 (y 40).
					g.DrawImage(imgItem[1], x + ObjecZX[i], y + ObjecZY[i], ObjecCX[i], 20 * (chair % 8), ObjecWX[i], ObjecWY[i]);
					break;
				case 2:
					// テナントの区画（工事中だけ絵がある）
					if (TenantKouziTime[ObjecData[i]] > 0)
					{
						g.DrawImage(imgKouzi, x, y, 0, 0, ObjecWX[i], ObjecWY[i]);
					}
					break;
				case 3:
					g.DrawImage(imgItem[ObjecGraph[i]], x, y, ObjecCX[i], ObjecCY[i], ObjecWX[i], ObjecWY[i]);
					break;
				case 5:
					g.DrawImage(imgFloorOp, x, y, ObjecCX[i], ObjecCY[i], ObjecWX[i], ObjecWY[i]);
					break;
				case 6:
					g.DrawImage(imgDoor, x, y, ObjecCX[i], ObjecCY[i], ObjecWX[i], ObjecWY[i]);
					break;
			}
		}

		/// <summary>アワード会場：発表の文と客席のふきだし</summary>
		private void DrawAward(Graphics g, int w, int h)
		{
			g.SetColor(40, 20, 60);
			// Only the area between the bars is filled; the bars are drawn afterward.
			g.FillRect(0, BAR_HEIGHT, w, h - BAR_HEIGHT * 2);
			for (int i = 0; i < AwardFukiTime.Length; i++)
			{
				if (AwardFukiTime[i] > 0)
				{
					// Bubbles are 80 dots apart from w/2 - 80: at 40, 120 and 200 on a 240-wide
					// screen.
					DrawFuki2(g, w / 2 - 80 + 80 * i, h - BAR_HEIGHT - 40, AwardFukiIndex[i]);
				}
			}
			g.SetColor(255, 255, 255);
			g.DrawString(AwardText, w / 2, h / 2, Graphics.HCENTER);
		}

		/// <summary>情報バー：日付・資金・ファン（上）、メッセージと制作中の作品（下）</summary>
		private void DrawInfoBar(Graphics g, int w, int h)
		{
			int i;
			g.SetColor(20, 30, 60);
			g.FillRect(0, 0, w, BAR_HEIGHT);
			g.FillRect(0, h - BAR_HEIGHT, w, BAR_HEIGHT);
			g.SetColor(255, 255, 255);
			// TimeDay counts weeks, 4 per month and 48 per year; e.g. 53 gives year 2, month 2,
			// week 2, with tabs separating the LT arguments.
			g.DrawString(LT("<0>年<1>月<2>週", (TimeDay / 48 + 1) + "\t" + (TimeDay / 4 % 12 + 1) + "\t" + (TimeDay % 4 + 1)), 4, 2);
			g.DrawString(YEN(Shikin), w - 4, 2, Graphics.RIGHT);
			int fan = 0;
			for (i = 0; i < StudioFan.Length; i++)
			{
				fan += StudioFan[i];
			}
			g.DrawString(LT("ファン <0>", UNI(LT("人"), fan)), w - 4, 15, Graphics.RIGHT);
			string text = null;
			// A pop-up text takes priority; otherwise the first message with time left, which is
			// the one RunFukidasi counts down.
			if (InfoPopTime > 0)
			{
				text = InfoPopText;
			}
			else
			{
				for (i = 0; i < MessageTime.Length && text == null; i++)
				{
					if (MessageTime[i] > 0)
					{
						text = MessageText[i];
					}
				}
			}
			if (text != null)
			{
				g.DrawString(text, 4, h - BAR_HEIGHT + 2);
			}
			if (AnimeDevNow > 0)
			{
				// Integer percent, e.g. 30 of 120 gives 25; a zero AnimeDevMax shows 0 instead of
				// dividing. Mode 5 adds the work's title.
				g.DrawString((AnimeDevMode == 5 ? LT("制作中『<0>』", SigotoName[AnimeDevSigoto]) : LT("制作中")) + " " + (AnimeDevMax > 0 ? AnimeDevNow * 100 / AnimeDevMax : 0) + "%", 4, h - BAR_HEIGHT + 15);
			}
			if (MainMode != 2 && Active())
			{
				// ﾒﾆｭｰ（ソフトキー1。決定キーはポインタの下のものを開く）
				g.DrawString(AppData.softLabels_[7], w - 4, h - BAR_HEIGHT + 15, Graphics.RIGHT);
				// Region id 4 covers the right 60 dots of the bottom bar; GameView turns its value
				// 21 into a click of key 1 << 21.
				surface.GameView.AddTouch(g, 4, w - 60, h - BAR_HEIGHT, 60, BAR_HEIGHT, 21);
			}
		}

		/// <summary>事務所のドラッグでカメラを動かし、タップでその位置を選ぶ</summary>
		public override bool OnTouchEvent(TouchEvent e)
		{
			// Touches on other regions return true (not consumed), so GameView may still apply
			// them.
			if (e.component == null || e.component.id != 17)
			{
				return true;
			}
			if (e.type == TouchEvent.TYPE_PRESS)
			{
				drag_ = true;
			}
			else if (e.type == TouchEvent.TYPE_GRID_DRAG && drag_)
			{
				// Subtracting the finger's delta moves the view with the finger, and the camera is
				// then kept inside the office.
				CameraX -= e.dx;
				CameraY -= e.dy;
				ClampCamera();
			}
			else if (e.type == TouchEvent.TYPE_CLICK)
			{
				// タップはその位置にポインタを置いて決定キー
				PointerX = CameraX + e.x;
				PointerY = CameraY + e.y;
				canvas_.KeyClick(Canvas.KEY_SELECT);
			}
			else if (e.type == TouchEvent.TYPE_UP || e.type == TouchEvent.TYPE_PRESS_RELEASE)
			{
				// Ending the touch stops dragging, so GRID_DRAG events after this are ignored.
				ResetDrag();
			}
			// Returning false marks the event consumed, so GameView does not apply the click
			// itself.
			return false;
		}

		/// <summary>イベントの画像を切り替える</summary>
		/// <param name="kind">種類（0＝イベント画像、2＝事務所）</param>
		/// <param name="graphic">画像番号</param>
		public static void EventGChange(int kind, int graphic)
		{
			// Kind 0 sets the event image and kind 2 swaps the office floor; any other kind does
			// nothing.
			if (kind == 0)
			{
				EventGraphic = graphic;
			}
			else if (kind == 2)
			{
				// 事務所ごとの床
				imgFloor[0] = AppData.GetInstance().resFloor_.img[graphic];
			}
		}

		/// <summary>今の画面のソフトラベルを出す</summary>
		public static void SoftKeyChange()
		{
			// Blank labels are a single space, not null.
			if (ModeForm == 0 && ModeMenu == 1)
			{
				// メインメニュー：セーブと戻る
				SoftLabelTemp1 = LT("セーブ");
				SoftLabelTemp2 = AppData.softLabels_[3];
			}
			else if (ModeForm == 0)
			{
				// During awards the menu label is blank because Update ignores the menu key then.
				SoftLabelTemp1 = MainMode == 2 ? " " : AppData.softLabels_[7];
				SoftLabelTemp2 = " ";
			}
			else if (ModeForm == 14)
			{
				// 会話は決定キーで進む
				SoftLabelTemp1 = " ";
				SoftLabelTemp2 = " ";
			}
			else
			{
				SoftLabelTemp1 = " ";
				SoftLabelTemp2 = AppData.softLabels_[3];
			}
		}

		/// <summary>中断データとセーブデータを保存する（「ゲームセーブ完了」を出す保存）</summary>
		public static void GamePlaySave()
		{
			// The suspend data is written before the save data.
			AppData.GetInstance().SaveSuspend();
			AppData.GetInstance().SaveGame();
		}

		/// <summary>ドラッグ状態を戻す</summary>
		internal void ResetDrag()
		{
			drag_ = false;
		}

		/// <summary>オフスクリーン画像を作り直す（事務所は毎フレーム描き直すので、並べ直しだけ求める）</summary>
		internal void ResetOffscreenImage()
		{
			ObjecRefresh = 1;
		}
	}
}
