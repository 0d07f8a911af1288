/*
 * Runs the title screen. Init reads sound levels and the starting slot from the system save. Each
 * frame, Update turns keys and touches into menu choices, and Draw paints the sky, the logo, an
 * animated mascot, and either the two-button menu or the save-slot picker. Two states have
 * behaviour, the main menu and the save-slot screen, and ChangeState switches between them and
 * sets their soft labels. Touch areas registered during Draw carry their type in the high 16 bits,
 * and GetTouchValue/SetTouchValue map them onto StatusY, selectSaveType_ or the logo flag, which
 * Update reads on its next call. Starting or loading a game hands control to the game form, or to
 * a SubForm pushed once ModeForm becomes nonzero.
 */
using bririlin.unity.ui;
using UnityEngine.UI;
using bririlin.unity.form;
using main;
using bririlin.common.cfg;
using game;
using bririlin.common.file;
using bririlin.unity.util;
using bririlin.unity.surface;
using bririlin.unity.graphics;
using bririlin.unity.net;
using java.lang;
using bririlin.common.platform;
using system.form;
using Debug = bririlin.unity.util.Log;
using system;
namespace form
{


	/// <summary>
	/// ハチミツと秘密のレシピ
	/// タイトル関係
	/// </summary>
	public class TitleForm:MyFormBase
	{
		public TitleForm():base(1)
		{
			
		}

		/// <summary>
		/// Public progress marker, set to a different number at several steps of Init, Update and
		/// Draw, so its value shows the last step reached.
		/// </summary>
		public static int errorFunc_ = 0;

		private const int RESTITLE_SEB_BG = 0;

		private const int RESTITLE_SEB_TITLE = 1;

		private const int RESTITLE_SEB_CURSOR = 2;

		private const int RESTITLE_SEB_MENU = 3;

		private const int STATE_MENU = 0;

		private const int STATE_NEWGAME = 1;

		private const int STATE_SAVESLOT = 2;

		private const int STATE_CHARA = 3;

		private const int MENU_START = 0;

		private const int MENU_CONTINUE = 1;

		private const int MENU_RANKING = 2;

		private const int MENU_END = 3;

		private AppData apdat_;

		private Canvas canvas_;

		private FormManager formMan_;

		private ResourceManager resTitle_;

		/// <summary>
		/// Current screen state; Update and Draw only have branches for STATE_MENU and
		/// STATE_SAVESLOT.
		/// </summary>
		private int state_ = STATE_MENU;

		private int focusAnime ;

		private int selMenu_;

		/// <summary>
		/// Selected entry of the chosen slot: 0 is the suspend entry read from sysSave_.ints[8 +
		/// slot], and 1 is the save entry read from ints[6 + slot].
		/// </summary>
		private int selectSaveType_ = 0;

		private int loopCounter_;

		private int sunY_;

		private TextLayout textLay_;

		private SubForm dialog_;

		private int titleY_;

		private int titleFrame_;

		/// <summary>
		/// Chosen save slot, 0 or 1. Init seeds it from sysSave_.ints[10], and the slot screen
		/// toggles it with left and right.
		/// </summary>
		public static int selectSave_;

		/// <summary>
		/// Soft-label ids per state, indexed by the state number in ChangeState; each pair indexes
		/// AppData.softLabels_ for the two labels.
		/// </summary>
		private static readonly int[][] softLabels_ = new int[][] { new int[] { 11, 0 }, new int[] 
		{ 0, 3 }, new int[] { 0, 3 } };

		public string newGameName_;

		public int newGameSelect_;

		public int newGameFrame1_;

		public int newGameFrame2_;

		/// <summary>
		/// Set to 1 by SetTouchValue when the logo touch area is hit; Update consumes it on its
		/// next call as KeyOnNumFlag[6].
		/// </summary>
		private int touchLogo_ = 0;

		internal int TBGM;

		internal int frame_;

		public override string ToString()
		{
			return "TitleForm:" + state_;
		}

		public override bool Init()
		{
			errorFunc_ = 1000;

			base.Init();
			apdat_ = AppData.GetInstance();
			canvas_ = Canvas.GetInstance();

			formMan_ = FormManager.GetInstance();
			
			canvas_.SetBackground(Graphics.GetColorOfRGB(255,255,255));
			canvas_.DecideKeyState();

			newGameName_ = ("テスト");

			ChangeState(STATE_MENU);

		
			titleY_ = -120;
			sunY_ = 220;

			selMenu_ = 0;
			selectSave_ = 0;
			selectSave_ = apdat_.sysSave_.ints[10];
			selectSaveType_ = 1;

			ModeForm = 0;
			MainMode = 10;
			SoundPlayer sp = SoundPlayer.GetInstance();
			// Stored levels are multiplied by 51, so level 5 gives volume 255, and level 0 also
			// mutes the channel.
			sp.SetVolume(0, apdat_.sysSave_.ints[2] * 51);
			sp.SetMute(0, apdat_.sysSave_.ints[2] == 0);
			sp.SetVolume(1, apdat_.sysSave_.ints[3] * 51);
			sp.SetMute(1, apdat_.sysSave_.ints[3] == 0);

			apdat_.PlayBgm(TBGM);

			titleFrame_ = 0;

			// Linear filtering is on only when the screen has at most 409920 pixels; e.g. 480 by
			// 800 is 384000 and qualifies.
			canvas_.SetLinearFilterEnable(app_.GetWidth() * app_.GetHeight() <= 409920);

			if (Config.TRIAL_VERSION && GameDefines.ADMOB_ENABLE)
			{
				// In trial builds with ads, ints[12] gets the current orientation, advanced one
				// step modulo 4 when the screen is wider than tall, e.g. 3 becomes 0.
				int orientation = app_.GetOrientation();

				if (app_.GetWidth() > app_.GetHeight())
				{
					// 横画面で動作させる
					orientation = (orientation + 1) % 4;
				}

				// 縦横を入れ替える
				apdat_.sysSave_.ints[12] = orientation;
			}

			return true;
		}

		public override bool Update()
		{
			base.Update();

			// KeyOnNumFlag[6] is a one-frame logo trigger: it is cleared every frame and raised
			// only when touchLogo_ was set since the previous Update.
			KeyOnNumFlag[6] = 0;
	
			if (touchLogo_ == 1) {
				touchLogo_ = 0;
				KeyOnNumFlag[6] = 1;
			}

			if (ModeForm == 0) {
				// TitleMenu counts idle frames for the menu and is reset by keys and by newly
				// started mascot slots; TitleTime drives the title animations in Draw.
				TitleMenu++;
				TitleTime++;
				// TitleBririlinOn stays 1 while the trigger is held, so a new trigger is processed
				// only when it is 0.
				if (TitleBririlinOn == 0) {
					// Only before the first trigger (TitleBririlinNew == 0): at frame 100 the
					// mascot starts on its own, as if the logo had been tapped.
					if (TitleBririlinNew == 0 && TitleTime == 100) {
						KeyOnNumFlag[6] = 1;
					}
					if (KeyOnNumFlag[6] == 1) {
						TitleBririlinOn = 1;
						if (TitleBririlinNew == 0) {
							TitleBririlinNew = 1;
							KeyOnNumFlag[6] = 0;
						}
						// A trigger first launches every slot whose timer is between 1 and 10 into
						// a jump at timer 48. Rndm(10)/9 is integer division, so mode 1 is picked
						// only when Rndm returns 9 or more. Power starts at zero or below, so
						// JumpY never starts moving downward.
						int jumped = 0;
						for (int a = 0; a < TitleBririlinTime.Length; a++) {
							if (TitleBririlinTime[a] > 0 && TitleBririlinTime[a] <= 10) {
								TitleBririlinJumpON = 1;
								TitleBririlinTime[a] = 48;
								TitleBririlinMode[a] = Rndm(10)/ 9;
								TitleBririlinPower[a] = 0 - Rndm(5);
								TitleBririlinJumpY[a] = 0;
								TitleBririlinMove[a] = 0;
								TitleBririlinX[a] = 0;
								jumped = 1;
							}
						}
						// When no slot was waiting, the first slot with timer 0 is started at 1;
						// if every slot is busy, the trigger is dropped.
						if (jumped == 0) {
							int freeSlot = -1;
							for (int a = 0; a < TitleBririlinTime.Length; a++) {
								if (TitleBririlinTime[a] == 0) {
									freeSlot = a;
									break;
								}
							}
							if (freeSlot >= 0) {
								TitleMenu = 0;
								TitleBririlinTime[freeSlot] = 1;
							}
						}
					}

				}
				// Once the trigger is gone, slots sitting at 1 move to 2 and the held flag clears,
				// so the next trigger is handled again.
				if (TitleBririlinOn == 1 && KeyOnNumFlag[6] == 0) {
					for (int a = 0; a < TitleBririlinTime.Length; a++) {
						if (TitleBririlinTime[a] == 1) {
							TitleBririlinTime[a] = 2;
						}
					}
					TitleBririlinOn = 0;
				}


			}

			// Timers advance each frame except from 10 to 40. A started slot counts up to 10 and
			// waits there until the next trigger sets it to 48. From 48 it counts past 200 and is
			// freed back to 0, so a jump lasts 153 frames.
			for (int a = 0; a < TitleBririlinTime.Length; a++) {
				if (TitleBririlinTime[a] > 0) {
					if (TitleBririlinTime[a] < 10 || TitleBririlinTime[a] > 40) {
						TitleBririlinTime[a]++;
						if (TitleBririlinTime[a] > 200) {
							TitleBririlinTime[a] = 0;
						}
					}
				}
			}







			switch (state_)
			{
				

				
				
				case STATE_MENU:

					// Menu input runs only while no sub-mode is active (ModeForm 0).
					if (ModeForm == 0)
					{
						if (canvas_.CheckKeyPulse(Canvas.KEY_UNITY_ICON))
						{
							Canvas.OpenBrowser(GameDefines.URL_SITE);
						}
						// After 270 idle frames the menu is hidden (Draw stops showing it at 260),
						// and a key press only wakes it without moving or selecting.
						if (TitleMenu < 270)
						{

							if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
							{
								StatusY--;
							}
							if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
							{
								StatusY++;
							}
							// StatusY 0 opens the save-slot screen and 1 is the second button; the
							// wrap below keeps StatusY at 0 or 1.
							if (canvas_.CheckKeyPulse(Canvas.KEY_FIRE))
							{

								if (StatusY == 0)
								{
									ChangeState(STATE_SAVESLOT);
								}
								else if(StatusY == 3){
									ContinueGame();
								}
								else if (StatusY == 1)
								{
									if (Config.TRIAL_VERSION)
									{
										// The trial build opens the store page for the package
										// name with its last character removed.
										string pkg = IApplication.GetCurrentApp().GetPackageName();
										pkg = StringEx.SubstringJ(pkg, 0, StringEx.Length(pkg) - 1);
										Canvas.OpenBrowser("market://details?id=" + pkg);
									}
									else
									{
										// ModeForm 91 is picked up at the end of Update, which
										// pushes the default SubForm.
										GameForm.EventGChange(0, 1);
										ModeForm = 91;
										StatusX = 0;
										StatusY = 0;
									}

								}
							}



							// Holding any of these keys keeps the idle counter at zero.
							if (canvas_.CheckKeyState(Canvas.KEY_UP))
							{
								TitleMenu = 0;
							}
							if (canvas_.CheckKeyState(Canvas.KEY_DOWN))
							{
								TitleMenu = 0;
							}
							if (canvas_.CheckKeyState(Canvas.KEY_FIRE))
							{
								TitleMenu = 0;
							}

							// Wraps the cursor between the two buttons: -1 becomes 1 and 2 becomes
							// 0.
							if (StatusY < 0)
							{
								StatusY = 1;
							}
							if (StatusY > 1)
							{
								StatusY = 0;
							}
							KeyPress = 0;

						}
						else
						{
							if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
							{
								TitleMenu = 0;
							}
							if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
							{
								TitleMenu = 0;
							}
							if (canvas_.CheckKeyRepeat(Canvas.KEY_FIRE))
							{
								TitleMenu = 0;
							}
						}

					}





					break;
				case STATE_SAVESLOT:
					errorFunc_ = 4400;
					

					// Advances the cursor sprite animation that Draw shows beside the selected
					// entry.
					apdat_.resCom_.seb[1].Frame();
				
					// Adding 2 before the modulo keeps the result non-negative, so slot and entry
					// type each toggle between 0 and 1.
					if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
						selectSave_ = (selectSave_ - 1 + 2) % 2;
					if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
						selectSave_ = (selectSave_ + 1 + 2) % 2;
					if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
						selectSaveType_ = (selectSaveType_ - 1 + 2) % 2;
					if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
						selectSaveType_ = (selectSaveType_ + 1 + 2) % 2;
					// An empty suspend entry cannot be selected, so the cursor moves to the save
					// entry; e.g. slot 1 with ints[9] = -1 forces type 1.
					if (selectSaveType_ == 0 && apdat_.sysSave_.ints[8 + selectSave_] == -1)
						selectSaveType_ = 1;

					errorFunc_ = 4450;

					// A dialog pushed from this screen reports its choice in result_: 0 loads, 1
					// starts a new game in the slot, 2 clears the entry. The dialog is consumed
					// here and Update returns false for this frame.
					if (dialog_ != null)
					{
						Debug.Info("ダイアログ処理 " + dialog_.result_, null);
						if (dialog_.result_ == 0)
						{
							ContinueGame();
						}
						else if (dialog_.result_ == 1)
						{
							AppData.currentSaveSlot_ = selectSave_;

							EventGraphic = 0;
							GameForm.EventGChange(0, 1);
							ModeForm = 24;
							StatusX = 0;
							StatusY = 0;
						}
						else if (dialog_.result_ == 2)
						{
							// Type 0 uses ints[8 + slot] and type 1 uses ints[6 + slot]; -1 marks
							// the entry as empty. A failed SaveSystem shows the save failure, since
							// the cleared entry then stays in memory only.
							apdat_.sysSave_.ints[(selectSaveType_ == 0 ? 8 : 6) + selectSave_] = -1;
							 
							try
							{
							apdat_.SaveSystem();
							}
							catch( System.Exception )
							{
								formMan_.Push(new bririlin.unity.form.FormBase[]{SubForm.MakeDialog(Language.TranslateText("セーブに失敗しました", true))});
							}
						}
						dialog_ = null;
						return false;
					}

					errorFunc_ = 4500;

					// Fire on a filled suspend entry resumes directly. On a filled save entry it
					// opens the save menu dialog beside the row (y 144 for type 1), with the slot
					// in value1_. On an empty entry, a new game starts in this slot.
					if (canvas_.CheckKeyPulse(Canvas.KEY_FIRE))
					{
						if (apdat_.sysSave_.ints[(selectSaveType_ == 0 ? 8 : 6) + selectSave_] != -1)
						{
							if (selectSaveType_ == 0)
							{
								ContinueGame();
								return true;
							}
							else
							{
								dialog_ = new SubForm(SubForm.TYPE_SAVE_MENU, 136, 97 + selectSaveType_ * 47);
								dialog_.value1_ = selectSave_;
								return Push(dialog_);
							}
						}
						else
						{
							// This branch returns before the end of Update, so ModeForm 24 becomes
							// the default SubForm push on a later Update.
							AppData.currentSaveSlot_ = selectSave_;

							EventGraphic = 0;
							GameForm.EventGChange(0, 1);
							ModeForm = 24;
							StatusX = 0;
							StatusY = 0;
							return false;
						}
					}
					else if (apdat_.IsPushSoftLabel(3))
					{
						ChangeState(STATE_MENU);
					}
					errorFunc_ = 4800; 

					break;
			}
			// Any nonzero ModeForm hands control to SubForm(TYPE_DEFAULT) with blank soft labels.
			if (ModeForm != 0) {
				SoftLabelTemp1 = (" ");
				SoftLabelTemp2 = (" ");
				return Push (new SubForm (SubForm.TYPE_DEFAULT));
			}
			return true;
		}




		/// <summary>
		/// Loads the selected entry and switches to the game form; a missing entry or a throwing
		/// load shows a dialog and stays on the title.
		/// </summary>
		private void ContinueGame()
		{
			if (apdat_.sysSave_.ints[(selectSaveType_ == 0 ? 8 : 6) + selectSave_] != -1)
				
			{
				 
				try
				{
					canvas_.SetSoftLabel(string.Empty, string.Empty, null,null);
					canvas_.UpdateSoftLabel();
					int keepX = 0;
					int keepY = 0;
					// LoadGame gets true for the suspend entry and false for a save entry.
					apdat_.LoadGame(selectSave_, selectSaveType_ == 0);


					// PointerX and PointerY are saved before CallHikkosi(0) and written back after
					// it, so that call leaves the pointer where the load put it.
					keepX = PointerX;
					keepY = PointerY;
					CallHikkosi(0);
					PointerX = keepX;
					PointerY = keepY;


					ObjecRefresh = 1;

					SoundPlay(0,-1);

					SeasonChange();

					ModeForm = 0;
					MainMode = 0;

					formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
					// メモリ解放
					JSystem.Gc();
				}
				catch (System.Exception e)
				{
					// Drops the partly loaded data before showing the failure dialog.
					apdat_.save_ = null;
					if (Config.PRINT)Debug.Info(e);
					formMan_.Push(new bririlin.unity.form.FormBase[]{SubForm.MakeDialog(Language.TranslateText("ロードに失敗しました", true))});


				}
			}
			else
			{
				formMan_.Push(new bririlin.unity.form.FormBase[]{SubForm.MakeDialog(Language.TranslateText("セーブデータがありません", true))});
			}
		}

		/// <summary>
		/// ニューゲーム開始
		/// </summary>
		private void NewGame()
		{

	
				try
				{
				// PanelMode is 1 only during the DrawAllForms redraw and goes back to 0 after it.
				PanelMode = 1;

				string result = null;

				ModeFormZenkai = -1;

				formMan_.DrawAllForms();

				PanelMode = 0;

				if (result == null)
				{
					return;
				}

				SoundPlay(0,-1);

				MainMode = 0;

				ModeForm = 0;
					
					apdat_.NewGame(string.Empty);
					formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
					apdat_.NewGame(newGameName_);

				}
				catch (System.Exception e)
				{
					apdat_.save_ = null;
					if (Config.PRINT)Debug.Info(e);
					apdat_.save_ = null;
					Push(SubForm.MakeDialog(Language.TranslateText("ゲーム開始に失敗しました", true)));
					return;

				}

				formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
			
			
		}

		/// <summary>
		/// Clears the whole game area to black and moves the origin so a 240 by 240 area is centred
		/// horizontally and flush with the bottom; e.g. a 320 by 400 view gets origin (40, 160).
		/// </summary>
		public void SmartBeginPaint(Graphics g)
		{
				g.SetColor(0,0,0);
			g.FillRect(0, 0 ,view_.GetGameWidth(),view_.GetGameHeight());
				g.SetOrigin((view_.GetGameWidth() - 240) / 2, view_.GetGameHeight() - 240);


		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);


			SmartBeginPaint(g);
		
			int tmp;
			int tmpX;
			int tmpY;
			string str = string.Empty;


			// Sky fills in local coordinates: the first reaches from the screen top (240 minus the
			// game height) down to y 240, the lighter band from the screen top down to y 60. With
			// a height of 400, both start at -160.
			g.SetColor(20, 166, 255);
			g.FillRect(0, 240 - this.view_.GetGameHeight(), 240, this.view_.GetGameHeight());
			g.SetColor(128, 235, 255);
			g.FillRect(0, -(this.view_.GetGameHeight() - 240), 240, 60 + (this.view_.GetGameHeight() - 240) );
		

			
			g.DrawImage(imgTitle[0], 0, 0+20, 0,0, 240, 220);

			g.DrawImage(imgTitle[1], 20, 195, 125, 0,  20, 17);
			g.DrawImage(imgTitle[1], 40, 206, 151,0,  20, 16);
			g.DrawImage(imgTitle[1], 60, 213, 125, 17 ,  20, 19);
			g.DrawImage(imgTitle[1], 78, 221, 147,18,  26, 22);
			// TitleTime/9 % 4 gives a phase from 0 to 3 that changes every 9 frames. Each
			// decoration group shows in two neighbouring phases, and phases 1 and 2 set tmp so the
			// sprite below rises one pixel.
			if(TitleTime/ 9 % 4 >=0 && TitleTime/ 9 % 4 <=1){
				g.DrawImage(imgTitle[1], 19, 138, 93,90, 65, 42);
				g.DrawImage(imgTitle[1], 166, 134, 183, 47, 33, 24);
				g.DrawImage(imgTitle[1], 117, 136,149, 47,  33, 24);
			}
			tmp = 0;
			if(TitleTime/ 9 % 4 >=1 && TitleTime/ 9 % 4 <=2){
				g.DrawImage(imgTitle[1], 92, 160, 159, 72, 60, 29);
				g.DrawImage(imgTitle[1], 194, 153, 198,102, 41, 30);
				tmp = 1;
			}
			if(TitleTime/ 9 % 4 >=2 && TitleTime/ 9 % 4 <=3){
				g.DrawImage(imgTitle[1], 0, 108, 61, 90,31, 27);
				g.DrawImage(imgTitle[1], 12, 97, 61, 117, 14, 15);
				g.DrawImage(imgTitle[1], 144, 183, 159, 108,37 , 24);
				g.DrawImage(imgTitle[1], 42, 90, 61, 47, 87, 42);

			}
			g.DrawImage(imgTitle[1], 104, 149-tmp, 76, 117, 15, 15);


			// The logo, its touch area and the mascot are drawn only while the menu has not gone
			// idle.
			if(TitleMenu < 260){
			surface.GameView.AddTouch(g, 29, 0, -(this.view_.GetGameHeight() - 240) / 2 - (this.view_.GetGameHeight() - 240) / 4 + 6,  240, 150, 1114112 , TouchOption.Create().Margin(0,0,0,0));

			// Bob offsets in pixels; one step per 15 frames gives a 150-frame cycle.
			int[] logoAnim = {0,1,2,2,1,0,-1,-2,-2,-1};
				
			// Lifts the logo by three quarters of the height above 240; e.g. a height of 400 gives
			// -80 - 40 = -120.
			int logoBasePos = -(this.view_.GetGameHeight() - 240) / 2 - (this.view_.GetGameHeight() - 240) / 4;

			// ロゴを表示
			g.DrawScaledImage(imgTitle[2], 0, logoBasePos + 6 + logoAnim[TitleTime / 15 % logoAnim.Length], 240, 150, 0,0,480,Jp() ? 300 : 326);

			for (int a = 0; a < TitleBririlinTime.Length; a++) {
				if (TitleBririlinTime[a] > 0) {
					int dx = 0, dy = 0;
					// One-pixel shifts make a shake at timers 1, 3, 4, 48 and 49, and up to timer
					// 4 an unshifted copy is also drawn underneath.
					if (TitleBririlinTime[a] == 0 || TitleBririlinTime[a] == 1) {
						dx = 1; dy = 1;
					}
					if (TitleBririlinTime[a] == 3 || TitleBririlinTime[a] == 4) {
						dx = -1; dy = -1;
					}
					// Timers up to 49 draw the mascot at its place on the logo; non-Japanese
					// layouts use a different source size and offset.
					if (TitleBririlinTime[a] <= 49) {
						if (TitleBririlinTime[a] == 48 || TitleBririlinTime[a] == 49) {
							dx = 1; dy = 1;
						}
						if (TitleBririlinTime[a] <= 4) {
							g.DrawImage(imgTitle[1], 61 + (Jp() ? 0 : 3), logoBasePos + 6 + 17 + logoAnim[TitleTime / 15 % logoAnim.Length] - (Jp() ? 0 : 18),204,0, Jp() ? 18 : 21, Jp() ? 23 : 20);
						}
						g.DrawImage(imgTitle[1], 61 + (Jp() ? 0 : 3) + dx, logoBasePos + 6 + 17 + logoAnim[TitleTime / 15 % logoAnim.Length] - (Jp() ? 0 : 18) + dy,204,0, Jp() ? 18 : 21, Jp() ? 23 : 20);
					}
					if (TitleBririlinTime[a] >= 50) {
						// Jump motion advances here in Draw: power grows by 3 per drawn frame, and
						// the height is drawn at a tenth of JumpY.
						TitleBririlinJumpY[a] += TitleBririlinPower[a];
						TitleBririlinPower[a] += 3;
						// Extra lift from this table is indexed by frames since 50, clamped to the
						// last entry and scaled by 1.5; e.g. the peak value 16 lifts the sprite 24
						// pixels.
						int[] aniJ1 = { 0, 3, 5, 8, 10, 12, 13, 14, 15, 16, 16, 16, 15, 14, 13, 12, 10, 8, 5, 3, 0 ,0,0,0,0};
						tmp = TitleBririlinTime[a] - 50;
						if (tmp < 0) tmp = 0;
						if (tmp >= aniJ1.Length) tmp = aniJ1.Length - 1;
						// Move 0 slides left 6 pixels per frame. In mode 1 the sprite turns around
						// once it passes the left edge and then slides right.
						if (TitleBririlinMove[a] == 0)
						{
							TitleBririlinX[a] -= 6;
						}
						else if (TitleBririlinMove[a] == 1)
						{
							TitleBririlinX[a] += 6;
						}
						if (TitleBririlinMove[a] == 0 && TitleBririlinX[a] + 61 < 0 && TitleBririlinMode[a] == 1) {
							TitleBririlinMove[a] = 1;
						}

						dx = TitleBririlinX[a];

						dy = -aniJ1[tmp] * 15 / 10;





						g.DrawImage(imgTitle[1], 61 + (Jp() ? 0 : 3) + dx - 5, (logoBasePos + 6 + 17 + TitleBririlinJumpY[a] / 10 - (Jp() ? 0 : 18) + dy-5),
							 26, 45, 25,25 );
					}


				}
			}
			}

			// Debug text is shown when any of the three debug flags is on and DebugTitle is 0.
			if (DebugMode[0] >= 1 || BririlinServer ==1 || DebugEmulator == 1) {
				if (DebugTitle == 0) {
					g.SetColor(255, 0, 0);
					g.DrawString("ﾃﾞﾊﾞｯｸﾞﾓｰﾄﾞです Ver." + Param[2], 8, 14);
					g.DrawString("[*]で表示OFF", 240 - 8, 14, 1);
					g.DrawString(DebugMode[0] + " " + BririlinServer + " " + DebugEmulator, 240 - 8, 14+14, 1);

				}
			}

			g.ClearClip();
			if (state_ == STATE_MENU && ModeForm == 0){
				if(TitleMenu < 260){

				// Labels for the two buttons; the trial build replaces the second with the upgrade
				// label, matching the store link opened in Update.
				string[] tr = new string[] {  Language.TranslateText("スタート", true),Language.TranslateText("ハイスコア", true) };
				if (Config.TRIAL_VERSION) {
					tr[1] = Language.TranslateText("正式版へ", true);
				}


				tmpX = 150;
				tmpY = 170;
				// Buttons are 89 by 22 at x 150, 32 pixels apart. The selected one gets a
				// highlight, a clipped stripe that scrolls with TitleTime % 12 and is drawn twice
				// 60 pixels apart to fill the width, and a cursor that switches frames every 2
				// ticks.
				for (int a = 0; a < 2; a++) {
					g.DrawImage(imgTitle[1], tmpX, tmpY + (32 ) * a,0,23, 89, 22);
					if(StatusY == a){
					g.DrawImage(imgTitle[1], tmpX, tmpY + (32 ) * a,0,0, 89, 22);
					g.SetClip(tmpX+4,tmpY  + (32 ) * a + 1,82,20);
					g.DrawImage(imgTitle[1], tmpX - (TitleTime) % 12, tmpY  + (32 ) * a  + 1,16,1, 60, 20);
					g.DrawImage(imgTitle[1], tmpX - (TitleTime) % 12 + 60, tmpY  + (32 ) * a + 1,16,1, 60, 20);
					g.ClearClip();
					g.SetColor(0, 6, 54);
						g.DrawString(tr[a], tmpX + 44, tmpY  + (32 ) * a + 12, -1);

						g.DrawImage(imgTitle[1],  tmpX - 7, tmpY  + (32 ) * a + 4,91+16 *(TitleTime / 2 % 2),1, 15, 15);
					}else{
						g.SetColor(255, 249, 201);
						g.DrawString(tr[a], tmpX + 44, tmpY + (32 ) * a +12, -1);
					}
						// Touch type 196608 carries the button index in the low bits;
						// SetTouchValue copies the index into StatusY.
						surface.GameView.AddTouch(g, 0, tmpX,  tmpY+ (32 ) * a, 89,22, 196608 | a, TouchOption.Create().Margin(10,10,5,5));
				}



				}else{
					// While idle, one large touch area of type 4 covers the screen.
					surface.GameView.AddTouch(g, 4, -1000,-1000,2000,2000, 0);
				}

			}
			else if (state_ == STATE_SAVESLOT)
			{
				errorFunc_ = 3400;
				// Recentres the 240 area vertically for the slot window.
				g.SetOrigin((view_.GetGameWidth() - 240 ) /2, (view_.GetGameHeight() - 240 ) /2);
				tmpY = 0;

				DrawWindow(g, 198, 146, tmpY, LT("セーブスロット ") + ((Jp() ?  "" :" " ) + (selectSave_ + 1) + "/2"));



				if (Active())
				{
					// Left and right arrow touch areas, which bounce 0 to 3 pixels with frame_.
					surface.GameView.AddTouch(g, 1,34 - frame_ % 20 / 5, 54, apdat_.resCom_.seb[RESTITLE_SEB_BG], 3, 16);
					surface.GameView.AddTouch(g, 1,203 + frame_ % 20 / 5, 54, apdat_.resCom_.seb[RESTITLE_SEB_BG], 1, 18);

				}


				
				tmpY += 80;
				errorFunc_ = 3410;
				g.SetColor(60, 100, 200);
				if (selectSaveType_ == 0)
					g.DrawString(Language.TranslateText("中断データから再開", true), 120, tmpY - 11,
						Graphics.HCENTER);
				else
					g.DrawString(Language.TranslateText("セーブデータを読込", true), 120, tmpY - 11,
						Graphics.HCENTER);
				int x = 29;
				int w = 181;
				int h = 41;
				errorFunc_ = 3420;
				tmpY += 4;
				for (int i = 0; i < 2; i++)
				{
					errorFunc_ = 3430;

	
					DrawBox(g, x, tmpY, x + w, tmpY + h);
					// Row 0 shows the suspend entry (ints[8 + slot]) and row 1 the save entry
					// (ints[6 + slot]); -1 means empty.
					tmp = apdat_.sysSave_.ints[(i == 0 ? 8 : 6) + selectSave_];
					// An empty suspend row is dimmed with a half-transparent overlay and gets no
					// touch area, matching Update, which skips it.
					if (tmp == -1 && i == 0){
						apdat_.resCom_.DrawSeb(g, x + 10, tmpY + 15, 4, 1);
			            
						 g.SetColor(Graphics.GetColorOfRGB(30,30,30));
						g.DrawString(Language.TranslateText("中断データなし", true),
							7 + x + w / 2, tmpY + 15, Graphics.HCENTER);
						g.SetRenderMode(1, 128);
						g.SetColor(0, 0, 0);
						g.FillRect(x, tmpY, w, h);
						g.SetRenderMode();
						if (selectSaveType_ == i && apdat_.IsTopForm(this))
							apdat_.resCom_.seb[1].Draw(g,
								7 + x + w - 40,
								tmpY + 21, apdat_.resCom_.img);
					}else if(tmp == -1 && i == 1)
					{
						if (selectSaveType_ == i)
						{
							g.SetColor(Graphics.GetColorOfRGB(200,200,255));
							g.FillRect(7 + x + w / 2 - 36 - 5, 
								tmpY + 15 - 1, 82, 14);
						}			            
			            
						surface.GameView.AddTouch(g, 3,0, tmpY - 5, 240, h + 10, 131072 | i);
						apdat_.resCom_.DrawSeb(g, x + 10, tmpY + 15, 4, 0);
						 g.SetColor(Graphics.GetColorOfRGB(30,30,30));
						g.DrawString(Language.TranslateText("空きスロット", true),
							7 + x + w / 2, tmpY + 15, Graphics.HCENTER);
						if (selectSaveType_ == i && apdat_.IsTopForm(this))
							apdat_.resCom_.seb[1].Draw(g,
								7 + x + w - 40,
								tmpY + 21, apdat_.resCom_.img);
					}	
					else{
						if (selectSaveType_ == i)
						{
							g.SetColor(Graphics.GetColorOfRGB(200,200,255));
							g.FillRect(7 + x + 90 - 48 - 5-(Jp() ? 0 : 6), 
								tmpY + 7 - 1, 106+(Jp() ? 0 : 18), 14);
						}
			            
			            
						surface.GameView.AddTouch(g, 3,0, tmpY - 5, 240, h + 10, 131072 | i);
						apdat_.resCom_.DrawSeb(g,  x + 10, tmpY + 6, 4,
							i == 0 ? 1 : 0);
						// 名前
						if (Jp()) {
							// Names come from strs[6 + slot] for the suspend row and strs[2 +
							// slot] for the save row.
							g.SetColor(Graphics.GetColorOfRGB(30,30,30));
							g.DrawString(LF("10,,+2"), apdat_.sysSave_.strs[(i == 0 ? 6 : 2) + selectSave_], 7 + x + 90,
								tmpY + 7, Graphics.HCENTER);
						} else {
							TextLayout.Draw(LF("10,,"), g, apdat_.sysSave_.strs[(i == 0 ? 6 : 2) + selectSave_], 7 + x + 90-63, tmpY+7, 126, 12, Graphics.GetColorOfRGB(30,30,30),4,34);
						}
						//  進行度
						int year = tmp / 10000 - 1;
						int month = tmp % 10000 / 100 - 1;
						int week = tmp % 100 - 1;
						g.SetColor(Graphics.GetColorOfRGB(30,30,30));
						g.DrawString(LF("10,,+2"), LT("<0>年<1>月<2>週",
							StringUtil.FormatString(JString.ValueOf((year + 1)), 2, ' ') + "\t" + StringUtil.FormatString(JString.ValueOf((month + 1)), 2, ' ', false) + "\t" + JString.ValueOf((week + 1))), 7 + x + 70 - 72, tmpY + 24);
						// ビー玉
						g.DrawString(LF("10,,+2"), YEN(JLong.ParseLong(apdat_.sysSave_.strs[(i == 0 ? 8 : 4) + selectSave_])), x + 172, tmpY + 24, Graphics.RIGHT);
						if (selectSaveType_ == i && apdat_.IsTopForm(this))
							apdat_.resCom_.seb[1].Draw(g,
								7 + x + w - 20 - 5 - 5 +( Jp() ? 0 : 12) ,
								tmpY + 6 + 6, apdat_.resCom_.img);
					}
					tmpY += 47;
				}
				errorFunc_ = 3500;
			
				g.SetColor(125, 158, 116);
				tmpY -= 2;
				g.DrawString(Language.TranslateText("データを選択してください", true), 120,
					tmpY , Graphics.HCENTER);
			}

			if (Config.TRIAL_VERSION) {
				g.SetColor(255, 255, 255);
				// The label sits at y -4 unless that lands above screen y 1 with the current
				// origin; then it is drawn at local y 1.
				int textY = -4;
				if (g.GetOriginY() + textY < 1)
					textY = 1;
				g.DrawStringBold(Language.TranslateText("Lite版", true), 235, textY,
					Graphics.GetColorOfRGB(0,0,0), 4);

			}

			if (!GameDefines.NoLanguageForm) {
				// Draws the language button with exitGame as its callback.
				LanguageForm.DrawButton(g, delegate {
					exitGame();
				}, 20);
			}

		}

		public bool exitGame()
		{
			// When the SDK quit flag is set, quitting is left to the SDK call. Otherwise all forms
			// are removed, and an exit dialog, also stored in dialog_, is pushed.
			if(GameDefines.B_NeedCallSDKQuit){
				TalkingDataGA.DoSDKCallQuit();
				return true;
			}
			dialog_ = SubForm.MakeDialog(LT("ゲームを終了します"));
			formMan_.RemoveAllForms();
			return formMan_.Push(dialog_);
		}

		public override bool Resume()
		{
			return base.Resume();
		}

		/// <summary>
		/// Disposes the title resources if they were loaded; resTitle_ is null afterwards.
		/// </summary>
		public override bool Finish()
		{
			base.Finish();
			if (resTitle_ != null)
			{
				resTitle_.Dispose();
			}
			resTitle_ = null;
			return true;
		}

		private void ChangeState(int state)
		{
			// Sets the soft labels for the row chosen by the state number before state_ changes.
			int[] id = softLabels_[state];
			if (id != null)
			{
				SetSoftLabel(AppData.softLabels_[id[0]],
					AppData.softLabels_[id[1]], null,null);
			}
			state_ = state;
		}

		public override int GetTouchValue(int type, int index)
		{
			// Only the high 16 bits name the touch type, e.g. 196608 | 1 becomes 196608. The logo
			// area reports -1, and slot rows report the selected entry type.
			type = (int)((long)type & 0xffff0000L);
			switch (type)
			{
				case 196608:
					return StatusY;
				case 1114112:
					return -1;
				case 131072:
					if (state_ == STATE_SAVESLOT)
						return selectSaveType_;
					if (state_ == STATE_NEWGAME)
						return newGameSelect_;
					break;
			}
			return base.GetTouchValue(type, index);
		}

		public override void SetTouchValue(int type, int value)
		{
			// Same mask as GetTouchValue. A logo touch sets touchLogo_ for the next Update, and
			// unknown types go to the base form.
			type = (int)((long)type & 0xffff0000L);
			switch (type)
			{
				case 196608:
					StatusY = value;
					break;
				case 1114112:
					touchLogo_ = 1;

			
					break;
				case 131072:
					if (state_ == STATE_SAVESLOT)
					{
						selectSaveType_ = value;
					}
					else if (state_ == STATE_NEWGAME)
						newGameSelect_ = value;
					break;
				default:
					base.SetTouchValue(type, value);
					break;
			}
		}
		

		public override  int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool OnTouchEvent(bririlin.unity.surface.TouchEvent e)
		{
			// Returns false when LanguageForm.OnTouchEvent returns false, otherwise true.
			if (!LanguageForm.OnTouchEvent(e)) {
				return false;
			}
			return true;
		}
	}
}
