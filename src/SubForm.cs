/*
 * SubForm is one pushed form whose behaviour depends on type_. It can be a button dialog, a
 * "saving" box, a save-slot menu, a timed wait, a talk bubble, or the default type that runs the
 * game's main loop each frame. Factory methods set type_ and the text and buttons, and Init
 * fetches the AppData, Canvas and FormManager singletons that Draw and Update rely on. Update
 * reads keys for the current type and pops the form when it is done, leaving the choice in result_
 * for the caller. Draw moves the origin to centre a 240x240 layout and hands off to _draw.
 * Per-type layout comes from the configData_ row at index type_, and static MyFormBase state
 * (ModeForm, ModeMenu, StatusY) links the form to the rest of the game.
 */
using System;
using main;
using bririlin.unity.ui;
using bririlin.unity.util;
namespace form
{
using StringUtil = bririlin.unity.util.StringUtil;
	public partial class SubForm:MyFormBase
	{
		/// <summary>
		/// Draw writes a series of marker values here as it runs, so the last value written shows
		/// how far that call got.
		/// </summary>
		public static int errorFunc_ = 0;

		/// <summary>
		///会話フォーム </summary>
		public const int TYPE_TALK = 0;

		///確認ダイアログフォーム
		public const int TYPE_DIALOG = 1;

		///拠点になってないダイアログ
		public const int TYPE_NO_MYMENU = 2;

		///メインメニューフォーム
		public const int TYPE_MAIN_MENU = 3;

		///システムメニューフォーム
		public const int TYPE_SYSTEM_MENU = 4;

		///コンフィグメニューフォーム
		public const int TYPE_CONFIG = 5;

		///遊び方
		public const int TYPE_MANUAL = 6;

		///セーブ中
		public const int TYPE_SAVE = 7;

		///待機
		public const int TYPE_WAIT = 8;

		/// <summary>
		/// The type whose Update runs the game's main and sub processes and whose _draw paints
		/// every screen group.
		/// </summary>
		public const int TYPE_DEFAULT = 9;

		public const int TYPE_TEST = 10;

		public const int TYPE_TEST2 = 11;

		/// <summary>
		///セーブメニュー </summary>
		public const int TYPE_SAVE_MENU = 12;

		///システム
		private const int MENU_SYSTEM = 0;

		///セーブ
		private const int MENU_SAVE = 1;

		///設定
		private const int MENU_CONFIG = 2;

		///チュートリアル
		private const int MENU_TUTORIAL = 3;

		///ハイスコア
		private const int MENU_RANKING = 4;

		///終了
		private const int MENU_EXIT = 5;

		///情報
		private const int MENU_INFO = 6;

		///続きから
		private const int MENU_CONTINUE = 7;

		///最初から
		private const int MENU_NEWGAME = 8;

		///削除する
		private const int MENU_DELETE = 9;

		///メニューウィンドウのタイトルバーの高さ
		public const int TITLE_HEIGHT = 16;

		/// <summary>
		/// Holds one row per TYPE_ constant, 0 to 12, and any other type_ makes the indexing throw.
		/// Columns 0 and 1 are soft-label indices (used by the save menu in Init). Column 2 is the
		/// y offset Draw adds when the game form is at the bottom. Column 3 is 1 only for MAIN_MENU
		/// and SYSTEM_MENU, which IsMenu reads.
		/// </summary>
		private static readonly int[][] configData_ = new int[][]{new int[]{ 0, 0, 13, 0}, new int[]{0, 3, 13, 0}, new int[]{0, 0, 13, 0}, new int[]{7, 3, 3, 1}, new int[]{11, 3, 3, 1}, new int[]{0, 3, 13, 0}, new int[]{0, 3, 13, 0}, new int[]{0, 3, 13, 0}, new int[]{0, 0, 13, 0}, new int[]{0, 0, 13, 0}, new int[]{0, 0, 13, 0}, new int[]{0, 0, 13, 0}, new int[]{0, 3, 13, 0}};

		/// <summary>
		/// Labels indexed by the MENU_ constants, each passed through LT.
		/// </summary>
		private static readonly string[] MENU_STR = new string[]{MyFormBase.LT("ｼｽﾃﾑ"), MyFormBase.LT("セーブ"), MyFormBase.LT("設定変更"), MyFormBase.LT("遊び方"), MyFormBase.LT("ハイスコア"), MyFormBase.LT("ｹﾞｰﾑ終了"), MyFormBase.LT("情報"), MyFormBase.LT("続きから"), MyFormBase.LT("最初から"), MyFormBase.LT("削除する")};

		/// <summary>
		/// The CONFIG_ indices address the parallel arrays CONFIG_NAMES, CONFIG_VALUE_NAMES,
		/// CONFIG_VALUES, CONFIG_VALUE_REVERSE and CONFIG_VALUE_MAX.
		/// </summary>
		internal static readonly int CONFIG_QUALITY = 0;

		internal static readonly int CONFIG_SPEED = 1;

		internal static readonly int CONFIG_BGM = 2;

		internal static readonly int CONFIG_SE = 3;

		internal static readonly int CONFIG_ORIENTATION = 4;

		internal static readonly string[] CONFIG_NAMES = new string[]{MyFormBase.LT("画面"), MyFormBase.LT("ｽﾋﾟｰﾄﾞ"), MyFormBase.LT("BGM"), MyFormBase.LT("効果音"), MyFormBase.LT("画面回転")};

		/// <summary>
		/// BGM and SE have empty name lists, while the other settings have one name per option,
		/// matching their CONFIG_VALUE_MAX of 2.
		/// </summary>
		internal static readonly string[][] CONFIG_VALUE_NAMES = {new string[]{MyFormBase.LT("描画優先"), MyFormBase.LT("速度優先")}, new string[]{MyFormBase.LT("高速"), MyFormBase.LT("普通")}, new string[0], new string[0], new string[]{MyFormBase.LT("自動"), MyFormBase.LT("固定")}};

		internal static readonly int[] CONFIG_VALUES = new int[]{393216, 458752, 524288, 589824, 720896};

		internal static readonly bool[] CONFIG_VALUE_REVERSE = new bool[]{true, true, false, false, false};

		/// <summary>
		/// The number of levels per setting: 2 for the named two-way choices and 6 for the two
		/// sound volumes.
		/// </summary>
		internal static readonly int[] CONFIG_VALUE_MAX = new int[]{2, 2, 6, 6, 2};

		public string[] dataName = new string[]{"画力", "ｼﾅﾘｵ", "ｾﾝｽ", "ｻｳﾝﾄﾞ"};

		public string[] dataName2 = new string[]{"ｽﾄｰﾘｰ", "ｷｬﾗｸﾀｰ", "映像", "音楽", "NGｼｰﾝ"};

		public static int fukiIndex_ = 1;

		private main.AppData apdat_;

		private bririlin.unity.ui.Canvas canvas_;

		private FormManager formMan_;

		/// <summary>
		///ダイアログID </summary>
		public int dialogId_ = - 1;

		/// <summary>
		///ダイアログ選択結果 </summary>
		public int result_ = - 1;

		///フォームの種類
		public int type_;

		/// <summary>
		/// The ModeForm value for which Update last redrew all forms. Starting at -1 means the
		/// first default-type Update redraws, for any non-negative ModeForm.
		/// </summary>
		private int ZenkaiForm = - 1;

		private int scrollMaximum_;

		private int scrollValue_;

		/// <summary>
		/// Every constructor sets this to true, and the first Update clears it. Until then _draw
		/// paints nothing, so a new form stays invisible until it has updated once.
		/// </summary>
		public bool untilActiveHide_;

		/// <summary>
		/// The highlighted dialog button, wrapped in 0..selectButtons_.Length-1 by the left and
		/// right keys.
		/// </summary>
		private int select_;

		/// <summary>
		/// Together with y_, the base origin that Draw adds its centring offsets to.
		/// </summary>
		private int x_;

		private int y_;

		/// <summary>
		/// Update steps this by one modulo int.MaxValue, so at MaxValue-1 the next value is 0
		/// rather than an overflow.
		/// </summary>
		private int loopCounter_;

		private int frame_;

		/// <summary>
		///呼ばれた回数/3（ｱﾆﾒｰｼｮﾝ用） </summary>
		private int frame2_;

		/// <summary>
		///会話フキダシ </summary>
		private TextLayout textLay_;

		/// <summary>
		///下部機能ﾒﾆｭｰ </summary>
		private int[][] menus_;

		/// <summary>
		///ダイアログのボタン </summary>
		public string BUTTONSTR_HAI_IIE = MyFormBase.LT("はい\tいいえ");

		/// <summary>
		/// Button labels split from a tab-separated string; their count drives both the button
		/// layout and the wrap of select_.
		/// </summary>
		private string[] selectButtons_;

		/// <summary>
		/// Countdown for TYPE_WAIT: Update decrements it and pops the form once it is 0 or less.
		/// </summary>
		public int value1_;

		private string text_;

		/// <summary>
		/// Talk text split on tab characters, with textIdx_ as the position within it.
		/// </summary>
		private string[] textAry_;

		private int textIdx_;

		/// <summary>
		///ヘルプ画面中の目次 </summary>
		public int page_;

		/// <summary>
		/// The confirmation dialog pushed from the save menu; Update reads its result_ afterwards.
		/// </summary>
		private SubForm dialog_;

		/// <summary>
		/// Save progress: 0 means just shown, 1 means save pending, 2 means finished and waiting
		/// for the player.
		/// </summary>
		private int saveState_;

		public int arg1_;

		public int arg2_;

		/// <summary>
		/// While this is above 0, _draw paints nothing and Update only redraws and counts down.
		/// With wait_ = 2, the first Update leaves 1 and returns; the second reaches 0 and goes on
		/// to the type logic.
		/// </summary>
		public int wait_;

		/// <summary>
		/// A millisecond timestamp: while it is nonzero and under 500 ms old, each Draw clears the
		/// view's touch components after painting.
		/// </summary>
		public long touchInvalidTime_ = 0;

		/// <summary>
		///サブメニューX座標 </summary>
		public int TSubMenuX;

		/// <summary>
		///サブメニューY座標 </summary>
		public int TSubMenuY;

		internal bririlin.unity.m3d4.util3d.Vector3D touchCameraSpeed_ = new bririlin.unity.m3d4.util3d.Vector3D();

		internal bririlin.unity.m3d4.util3d.Vector3D touchCameraDecimal_ = new bririlin.unity.m3d4.util3d.Vector3D();

		internal bririlin.unity.util.FastVector touchCameraPoint_ = new bririlin.unity.util.FastVector();

		/// <summary>
		///ドラッグでカメラを動かすか </summary>
		internal bool touchDragCamera_ = false;

		/// <summary>
		///拠点建築を移動できます </summary>
		internal bool touchBuildDrag_ = false;

		/// <summary>
		///タッチ中 </summary>
		internal int TDragOn = 0;

		internal int TDragStart;

		/// <summary>
		/// Leaves type_ at 0 (TYPE_TALK); the factories overwrite it afterwards.
		/// </summary>
		public SubForm():base(FORM_SUB)
		{
			untilActiveHide_ = true;
		}

		public SubForm(int type):base(FORM_SUB)
		{
			this.type_ = type;
			this.select_ = 0;
			this.untilActiveHide_ = true;
		}

		public SubForm(int type, int x, int y):base(FORM_SUB)
		{
			this.type_ = type;
			this.x_ = x;
			this.y_ = y;
			this.select_ = 0;
			this.untilActiveHide_ = true;
		}

		public override string ToString()
		{
			return "SubForm:" + type_ + " MF=" + ModeForm + " DC=" + DebugCode;
		}

		/// <summary>
		/// A null or empty button string becomes the single LT("了解") label. Splitting on tabs means
		/// "はい\tいいえ" gives two buttons. The method resets select_ to 0, so a default selection has
		/// to be set after it.
		/// </summary>
		public void InitDialog(string text, string buttons)
		{
			this.x_ = 0;
			this.y_ = 0;
			this.select_ = 0;
			this.text_ = text;
			if (string.ReferenceEquals(buttons, null) || buttons.Length == 0)
			{
				buttons = MyFormBase.LT("了解");
			}
			this.selectButtons_ = bririlin.unity.util.StringUtil.Split(buttons, "\t");
		}

		/// <summary>
		/// Builds a TYPE_DIALOG form; it starts hidden because the constructor sets
		/// untilActiveHide_.
		/// </summary>
		public static SubForm MakeDialog(string text, string buttons)
		{
			SubForm form = new SubForm();
			form.type_ = TYPE_DIALOG;
			form.InitDialog(text, buttons);
			return form;
		}

		/// <summary>
		/// An empty button string falls back to one acknowledge button inside InitDialog.
		/// </summary>
		public static SubForm MakeDialog(string text)
		{
			return MakeDialog(text, string.Empty);
		}

		/// <summary>
		/// defaultSelect is stored unchanged; a button is highlighted only if it lies in
		/// 0..buttons-1.
		/// </summary>
		public static SubForm MakeDialog(string text, string buttons, int defaultSelect)
		{
			SubForm form = MakeDialog(text, buttons);
			form.select_ = defaultSelect;
			return form;
		}

		/// <summary>
		/// A yes/no dialog; in Update, choosing index 0 opens the site URL before the form pops.
		/// </summary>
		public static SubForm MakeNoMymenu(string text)
		{
			SubForm form = MakeDialog(text, MyFormBase.LT("はい\tいいえ"));
			form.type_ = TYPE_NO_MYMENU;
			return form;
		}

		public static SubForm MakeWait(int wait)
		{
			SubForm form = new SubForm(TYPE_WAIT);
			form.wait_ = wait;
			return form;
		}

		/// <summary>
		/// textAry_ holds the tab-split pieces, but the layout is given the whole text string.
		/// </summary>
		public static SubForm MakeTalkForm(string text)
		{
			SubForm form = new SubForm();
			form.type_ = TYPE_TALK;
			form.x_ = 0;
			form.y_ = 0;
			form.select_ = 0;
			form.textAry_ = bririlin.unity.util.StringUtil.Split(text, "\t");
			form.textIdx_ = 0;
			form.textLay_ = new bririlin.unity.ui.TextLayout();
			form.textLay_.SetSize(172, 60);
			form.textLay_.SetSpeed(3000);
			form.textLay_.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
			form.textLay_.SetLineSpace(4);
			form.textLay_.SetText(text);
			return form;
		}

		/// <summary>
		/// Must run before Draw or Update, because it sets apdat_, canvas_ and formMan_. The main
		/// menu gets its INFO and SYSTEM entries, and the save menu gets three entries plus soft
		/// labels.
		/// </summary>
		public override bool Init()
		{
			base.Init();
			apdat_ = main.AppData.GetInstance();
			canvas_ = bririlin.unity.ui.Canvas.GetInstance();
			formMan_ = form.FormManager.GetInstance();
			canvas_.DecideKeyState();
			frame_ = 0;
			if (type_ == TYPE_MAIN_MENU)
			{
				menus_ = null;
				AddMenu(MENU_INFO, 1);
				AddMenu(MENU_SYSTEM, 1);
			}
			else
			if (type_ == TYPE_SAVE_MENU)
			{
				// configData_ row 12 is {0, 3, 13, 0}, so the labels come from softLabels_[0] and
				// softLabels_[3].
				int soft1 = configData_[type_][0];
				int soft2 = configData_[type_][1];
				SetSoftLabel(main.AppData.softLabels_[soft1], main.AppData.softLabels_[soft2], null, null);
				AddMenu(MENU_CONTINUE, 1);
				AddMenu(MENU_NEWGAME, 1);
				AddMenu(MENU_DELETE, 1);
			}
			else
			if (type_ == TYPE_SAVE)
			{
				// Starts with one default button; the text is replaced once the save in Update
				// ends.
				InitDialog(MyFormBase.LT("ゲームセーブ中"), string.Empty);
			}
			return true;
		}

		/// <summary>
		/// Builds the origin, draws by type, and then resets the origin in finally, so an exception
		/// in _draw cannot leave later drawing shifted.
		/// </summary>
		public override void Draw(bririlin.unity.ui.Graphics g)
		{
			base.Draw(g);
			int x = x_;
			int y = y_;
			if (formMan_.GetForm(0) == apdat_.frmGame_)
			{
				// For example, a dialog (row 1, column 2 = 3) moves down 3 pixels while the game
				// form is at the bottom.
				y += configData_[type_][2];
			}
			if (view_.GetGameWidth() > 240 || view_.GetGameHeight() > 240)
			{
				bririlin.unity.form.FormBase form;
				int formId;
				errorFunc_ = 1015;
				form = formMan_.GetForm(0);
				formId = form.GetId();
				errorFunc_ = 1020;
				// Menu types skip centring only when the bottom form's id is 2; every other case
				// is centred.
				if (formId != 2 || !IsMenu())
				{
					// On a 320-wide view, x grows by (320-240)/2 = 40.
					x += (view_.GetGameWidth() - 240) /2;
					// Centres a 240x240 layout on a larger screen. The extra 12 makes the box
					// sit 6 pixels higher; on a 320-high view y grows by (320-240-12)/2 = 34.
					y += (view_.GetGameHeight() - 240 - 12) / 2;
				}
				errorFunc_ = 1030;
			}
			errorFunc_ = 1040;
			bool isAndroid3 = bririlin.unity.ui.IApplication.GetProperty("Platform").IndexOf("Android 3") != -1;
			bool side = bririlin.unity.ui.IApplication.GetCurrentApp().IsSide();
			if (!isAndroid3)
			{
				// Outside Android 3, in side mode, rows with 3 in column 2 move back up 3 pixels.
				if (side && configData_[type_][2] == 3)
				{
					y -= 3;
				}
			}
			errorFunc_ = 1070;
			errorFunc_ = 1080;
			g.SetOrigin(x, y);
			try
			{
				_draw(g);
			}
			finally
			{
				g.SetOrigin(0, 0);
				if (touchInvalidTime_ != 0 && java.lang.JSystem.CurrentTimeMillis() - touchInvalidTime_ < 500)
				{
					surface.GameView.GetInstance().ClearTouchComponent();
				}
			}
		}

		/// <summary>
		/// Nothing is drawn while hidden or waiting. A non-menu form that is not on top still draws
		/// only when the top form is a SubForm that is a menu or of the same type.
		/// </summary>
		private void _draw(bririlin.unity.ui.Graphics g)
		{
			if (untilActiveHide_ || wait_ > 0)
			{
				return;
			}
			//メニューでないなら他のフォームが表示されたら非表示にする
			if (!IsMenu() && !apdat_.IsTopForm(this))
			{
				bririlin.unity.form.FormBase form = formMan_.GetTopForm();
				if (form.GetId() != FORM_SUB)
				{
					return;
				}
				SubForm sub = (SubForm) form;
				if (!sub.IsMenu() && sub.type_ != type_)
				{
					return;
				}
			}
			bririlin.unity.ui.Font font = g.GetFont(null);
			if (type_ == TYPE_DIALOG || type_ == TYPE_SAVE || type_ == TYPE_NO_MYMENU)
			{
				MyFormBase.DrawWindow(g, 200, 110, 0, MyFormBase.LT("メッセージ"));
				MyFormBase.DrawBox(g, 26, 90, 213, 148);
				bririlin.unity.ui.TextLayout.Draw(g, text_, 26, 105, 190 - 3, 32, bririlin.unity.ui.Graphics.GetColorOfRGB(6, 6, 6), 6, 34);

				// The save box shows its button only after the save has finished (saveState_ 2);
				// plain dialogs always show theirs.
				if (type_ != TYPE_SAVE || saveState_ == 2)
				{
					int width = 0;
					for (int i = 0; i < selectButtons_.Length; i++)
					{
						int labelWidth = font.StringWidth(selectButtons_[i]);
						if (width < labelWidth)
						{
							width = labelWidth;
						}
					}
					// Every button uses the widest label plus 2, so all the highlight boxes are
					// the same size.
					width += 2;
					for (int i = 0; i < selectButtons_.Length; i++)
					{
						// Centre X of button i, spaced 65 apart around x=120; with two buttons the
						// centres are 88 and 153.
						int buttonX = (120 - ((selectButtons_.Length - 1) * 65) / 2 + i * 65);
						if (i == select_)
						{
							g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(254, 255, 71));
							// The highlight reaches 5 pixels beyond the label width on each side.
							g.FillRect(buttonX - width / 2 - 5, 154, width + 10, 14);
						}
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
						g.DrawString(selectButtons_[i], buttonX, 155, 2);
						// A single button registers touch code 2 with no area. Several buttons
						// each register their box, with the button index ORed into the code.
						if (selectButtons_.Length == 1)
						{
							surface.GameView.AddTouch(2);
						}
						else
						{
							surface.GameView.AddTouch(g, 2, buttonX - width / 2 - 5, 154, width + 10, 14, 131072 | i);
						}
					}
				}
			}
			else
			if (type_ == TYPE_DEFAULT)
			{
				// Draws every screen group in a fixed order, then redraws all forms once whenever
				// ModeForm or MainMode has changed since the last draw, and records the new
				// values.
				DrawMenus(g);
				DrawStaffScreens(g);
				DrawProductionScreens(g);
				DrawWorksScreens(g);
				DrawHeroAndOfferScreens(g);
				DrawMagazineAndChallengeScreens(g);
				DrawLevelUpAndEndingScreens(g);
				_draw7(g);
				DrawDebugOverlay(g);
				DrawRecordScreens(g);
				if (MyFormBase.ModeFormZenkai != MyFormBase.ModeForm || MyFormBase.MainModeZenkai != MyFormBase.MainMode)
				{
					formMan_.DrawAllForms();
					MyFormBase.ModeFormZenkai = MyFormBase.ModeForm;
					MyFormBase.MainModeZenkai = MyFormBase.MainMode;
				}
			}
			else
			if (type_ == TYPE_SAVE_MENU)
			{
				// Registers one oversized touch area around the whole view, and then draws the
				// three save options with StatusY as the highlighted row.
				surface.GameView.AddTouch(g, 4, -1000, -1000, 2000, 2000, 22);
				String[] list;
					list = new String[]{MyFormBase.LT("続きから"), MyFormBase.LT("最初から"), MyFormBase.LT("削除する")};
				DrawMenu(g, list, 150, 160, 80, MyFormBase.StatusY);
			}
			else
			if (type_ == TYPE_MAIN_MENU)
			{
				DrawMenu(g, MENU_SYSTEM);
			}
			else
			if (type_ == TYPE_SYSTEM_MENU)
			{
				DrawMenu(g, MENU_SAVE);
			}
		}

		public override bool Finish()
		{
			base.Finish();
			return true;
		}

		public override bool Resume()
		{
			return true;
		}

		/// <summary>
		/// In order: reset the game form's drag, unhide, run the wait countdown, step the counter
		/// and animations, then handle input for the current type.
		/// </summary>
		public override bool Update()
		{
			base.Update();
			apdat_.frmGame_.ResetDrag();
			untilActiveHide_ = false;
			if (wait_ > 0)
			{
				formMan_.DrawAllForms();
				wait_--;
				if (wait_ > 0)
				{
					return true;
				}
			}
			loopCounter_ = (loopCounter_ + 1) % java.lang.Integer.MAX_VALUE;
			//浮かび上がり
			apdat_.resCom_.seb[1].Frame();
			apdat_.resCom_.seb[2].Frame();
			if (type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU)
			{
				if (canvas_.CheckKeyRepeat(bririlin.unity.ui.Canvas.KEY_RIGHT))
				{
					// With two buttons, right from 1 wraps to 0, and left from 0 gives (0-1+2)%2 =
					// 1.
					select_ = (select_ + 1) % selectButtons_.Length;
				}
				else
				if (canvas_.CheckKeyRepeat(bririlin.unity.ui.Canvas.KEY_LEFT))
				{
					select_ = (select_ - 1 + selectButtons_.Length) % selectButtons_.Length;
				}
				else
				if (canvas_.CheckKeyPulse(bririlin.unity.ui.Canvas.KEY_SELECT))
				{
					// result_ is set before Pop so that the caller can read the choice.
					this.result_ = select_;
					if (this.type_ == SubForm.TYPE_NO_MYMENU && result_ == 0) {
						//拠点になってない場合はサイトへ誘導してyesの場合は確認ダイアログは出さない
						bririlin.unity.ui.Canvas.OpenBrowser(GameDefines.URL_SITE);	
					}
					return Pop();
				}
				else if (apdat_.IsPushSoftLabel(3))
				{
					// Cancelling through soft label 3 leaves result_ at its starting -1.
					return Pop();
				}
			}
			else
			if (type_ == TYPE_SAVE_MENU)
			{
				formMan_.DrawAllForms();
				// When the confirmation returned 0 ("yes"), this menu pops too, keeping the
				// result_ 1 or 2 set at push time; any other answer drops the dialog and stays.
				if (dialog_ != null)
				{
					if (dialog_.result_ == 0)
					{
						return Pop();
					}
					else
					{
						dialog_ = null;
					}
				}
				// StatusY cycles through 0..2, so up from 0 goes to 2 and down from 2 goes to 0.
				if (canvas_.CheckKeyRepeat(bririlin.unity.ui.Canvas.KEY_UP))
				{
					MyFormBase.StatusY--;
					if (MyFormBase.StatusY < 0)
					{
						MyFormBase.StatusY = 2;
					}
				}
				if (canvas_.CheckKeyRepeat(bririlin.unity.ui.Canvas.KEY_DOWN))
				{
					MyFormBase.StatusY++;
					if (MyFormBase.StatusY > 2)
					{
						MyFormBase.StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(bririlin.unity.ui.Canvas.KEY_BACK))
				{
					result_ = -1;
					return Pop();
				}
				if (canvas_.CheckKeyPulse(bririlin.unity.ui.Canvas.KEY_SELECT))
				{
					// Row 0 returns at once. Rows 1 and 2 first push a yes/no confirmation that
					// starts on "no" (select_ 1).
					if (MyFormBase.StatusY == 0)
					{
						result_ = 0;
						return Pop();
					}
					else
					if (MyFormBase.StatusY == 1)
					{
						result_ = 1;
						dialog_ = SubForm.MakeDialog(MyFormBase.LT("今のセーブデータに\n上書きされます"), MyFormBase.LT("はい\tいいえ"));
						dialog_.select_ = 1;
						return Push(dialog_);
					}
					else
					if (MyFormBase.StatusY == 2)
					{
						result_ = 2;
						dialog_ = SubForm.MakeDialog(MyFormBase.LT("今のセーブデータは\n消えてしまいます"), MyFormBase.LT("はい\tいいえ"));
						dialog_.select_ = 1;
						return Push(dialog_);
					}
				}
			}
			else
			if (type_ == TYPE_DEFAULT)
			{
				if (MyFormBase.MainMode != 10)
				{
					apdat_.PlayBgm(MyFormBase.SoundBGM);
				}
				// When more than one direction key is held, the key buffer is cleared, so
				// diagonals or opposite keys give no movement this frame.
				int keys_ = 0;
				if (canvas_.CheckKeyState(bririlin.unity.ui.Canvas.KEY_LEFT))
				{
					keys_++;
				}
				if (canvas_.CheckKeyState(bririlin.unity.ui.Canvas.KEY_RIGHT))
				{
					keys_++;
				}
				if (canvas_.CheckKeyState(bririlin.unity.ui.Canvas.KEY_UP))
				{
					keys_++;
				}
				if (canvas_.CheckKeyState(bririlin.unity.ui.Canvas.KEY_DOWN))
				{
					keys_++;
				}
				if (keys_ > 1)
				{
					canvas_.ClearKeyBuffer();
				}
				UpdateBackKey();
				UpdateStaffAndProduction();
				UpdateCharactersAndRecords();
				Update4();
				Update5();
				Update6();
				GameForm.SoftKeyChange();
				SetSoftLabel(MyFormBase.SoftLabelTemp1, MyFormBase.SoftLabelTemp2, null, null);
				canvas_.UpdateSoftLabel();
				int speed_ = 1;
				// Debug only: key 16 runs the loop 20 times, adding key 32 makes it 400, and
				// ModeFormZenkai = -1 forces a redraw.
				if (bririlin.common.cfg.Config.DEBUG && canvas_.CheckKeyState(16))
				{
					MyFormBase.ModeFormZenkai = -1;
					speed_ = 20;
					if (canvas_.CheckKeyState(32))
					{
						 speed_ = 400;
					}
				}
				for (int e = 0; e < speed_; e++)
				{
					SubProcess();
					MainProcess();
					MyFormBase.KeyAnimeT++;
					// KeyAnimeT stays within 0..99999.
					MyFormBase.KeyAnimeT = MyFormBase.KeyAnimeT % 100000;
					MyFormBase.FormTime++;
					MyFormBase.FormTime2++;
				}
				if (ZenkaiForm != MyFormBase.ModeForm)
				{
					formMan_.DrawAllForms();
					ZenkaiForm = MyFormBase.ModeForm;
				}
				// Once UpdateBackKey or the game logic has reset both modes to 0, the soft labels
				// are cleared and this form pops.
				if (MyFormBase.ModeForm == 0 && MyFormBase.ModeMenu == 0)
				{
					MyFormBase.SoftLabelTemp1 = string.Empty;
					MyFormBase.SoftLabelTemp2 = string.Empty;
					Pop();
				}
			}
			else
			if (type_ == TYPE_SAVE)
			{
				// Step 0 only advances, so one frame passes before the blocking SaveGame call in
				// step 1.
				if (saveState_ == 0)
				{
					//表示が描かれるまで待つ
					saveState_ = 1;
				}
				else
				if (saveState_ == 1)
				{
					try
					{
						apdat_.SaveGame();
						text_ = LT("ゲームセーブ完了");
					}
					catch (System.Exception t)
					{
						if (bririlin.common.cfg.Config.PRINT)
						{
							bririlin.unity.util.Log.Info(t);
						}
						// Any exception becomes failure text with the exception appended, and the
						// state still moves to 2 so the player can close the box.
						text_ = LT("セーブに失敗しました") + t;
					}
					saveState_ = 2;
				}
				else
				if (saveState_ == 2)
				{
					if (apdat_.IsPushSoftLabel(3, bririlin.unity.ui.Canvas.KEY_SELECT))
					{
						return Pop();
					}
				}
			}
			else
			if (type_ == TYPE_WAIT)
			{
				value1_--;
				if (value1_ <= 0)
				{
					return Pop();
				}
			}
			return true;
		}

		/// <summary>
		/// Gives the y just 4 pixels below a box's bottom edge.
		/// </summary>
		public static int GetBoxFooterY(int boxBottom)
		{
			return boxBottom + 4;
		}

		/// <summary>
		/// Copies into an array one entry longer on each call; for example, the main menu ends up
		/// with {{6,1},{0,1}}.
		/// </summary>
		private void AddMenu(int menuId, int state)
		{
			if (menus_ == null)
			{
				menus_ = new int[0][];
			}
			int[][] newMenus = new int[menus_.Length + 1][];
			if (menus_.Length > 0)
			{
				java.lang.JSystem.Arraycopy(menus_, 0, newMenus, 0, menus_.Length);
			}
			newMenus[newMenus.Length - 1] = new int[]{menuId, state};
			menus_ = newMenus;
		}

		private void DrawMenu(bririlin.unity.ui.Graphics g, int type)
		{
		}

		private int[] FrameMenu()
		{
			return null;
		}

		/// <summary>
		/// True only for the MAIN_MENU and SYSTEM_MENU rows.
		/// </summary>
		public bool IsMenu()
		{
			return configData_[type_][3] == 1;
		}

		public override bool CheckMainWindow()
		{
			return false;
		}

		/// <summary>
		/// Back is handled only when ModeForm is positive and not in the excluded list. For
		/// example, with ModeForm 1, back resets both modes to 0 and KeyTime to -999, which then
		/// lets Update pop the form. The method returns true in every case.
		/// </summary>
		public bool UpdateBackKey()
		{
			if (MyFormBase.ModeMenu == 1 || MyFormBase.ModeForm == 2 || MyFormBase.ModeForm == 5 || MyFormBase.ModeForm == 7 || MyFormBase.ModeForm == 9 || MyFormBase.ModeForm == 50)
			{
				formMan_.DrawAllForms();
			}
			if (((MyFormBase.ModeForm == 0 && MyFormBase.ModeMenu == 1) || MyFormBase.ModeForm > 0) && !(MyFormBase.ModeForm == 0 || MyFormBase.ModeForm == 2 || MyFormBase.ModeForm == 3 || MyFormBase.ModeForm == 5 || MyFormBase.ModeForm == 7 || MyFormBase.ModeForm == 9 || MyFormBase.ModeForm == 10 || MyFormBase.ModeForm == 14 || MyFormBase.ModeForm == 15 || MyFormBase.ModeForm == 17 || MyFormBase.ModeForm == 18 || MyFormBase.ModeForm == 19 || MyFormBase.ModeForm == 20 || MyFormBase.ModeForm == 24 || MyFormBase.ModeForm == 25 || MyFormBase.ModeForm == 29 || MyFormBase.ModeForm == 30 || MyFormBase.ModeForm == 31 || MyFormBase.ModeForm == 32 || MyFormBase.ModeForm == 33 || MyFormBase.ModeForm == 36 || MyFormBase.ModeForm == 38 || MyFormBase.ModeForm == 39 || MyFormBase.ModeForm == 44 || MyFormBase.ModeForm == 46 || MyFormBase.ModeForm == 47 || MyFormBase.ModeForm == 48 || MyFormBase.ModeForm == 49 || MyFormBase.ModeForm == 51 || MyFormBase.ModeForm == 52 || MyFormBase.ModeForm == 54 || MyFormBase.ModeForm == 55 || MyFormBase.ModeForm == 56 || MyFormBase.ModeForm == 58 || MyFormBase.ModeForm == 59 || MyFormBase.ModeForm == 60 || MyFormBase.ModeForm == 61 || MyFormBase.ModeForm == 62 || MyFormBase.ModeForm == 91 || MyFormBase.ModeForm == 100))
			{
                if (canvas_.CheckKeyPulse(bririlin.unity.ui.Canvas.KEY_BACK))
				{
					MyFormBase.ModeForm = 0;
					MyFormBase.ModeMenu = 0;
					MyFormBase.KeyTime = - 999;
					return true;
				}
			}
			return true;
		}
	}

}
