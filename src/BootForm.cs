/*
 * Runs the startup screen. Init loads the splash images, prepares the system save and starts a
 * worker thread. That thread's Run walks the boot stages (boot, optional registration, resource
 * load) by setting state_. Update runs on the form loop and reads that state to show an error
 * dialog, start a version-up or switch to the title form. Draw paints the splash, a progress bar
 * from loadCnt_ and a caption for each state. After a boot with no failure, a second thread
 * fetches site settings into GameDefines.
 */
using System;
using System.Linq;
using UnityEngine;
using cfg;
using bririlin.common.cfg;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using form;
using java.lang;
using java.util;
using main;
using bririlin.common.data;
using bririlin.unity;
using System.Text;
using com.tendcloud.tenddata;
using bririlin.unity.tdparamform;
using Canvas = bririlin.unity.ui.Canvas;
using Graphics = bririlin.unity.ui.Graphics;

namespace form
{
	/// <summary>起動フォーム</summary>
	public class BootForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Frame period unit: Update wraps frame_ at WAIT * 4 = 16, and Draw adds one dot for each
		/// WAIT frames of that cycle.
		/// </summary>
		private const int WAIT = 4;
		
		private const int RESLOAD_SEB_LOAD = 0;
		
		private const int RESLOAD_SEB_DOLPHIN = 1;
		
		/// <summary>
		/// State codes double as indexes into softLabels_, which has one label pair for each of the
		/// seven codes 0 to 6.
		/// </summary>
		private const int STATE_BOOT = 0;
		
		private const int STATE_DOWNLOAD = 1;
		
		private const int STATE_LOAD = 2;
		
		private const int STATE_REGIST = 3;
		
		private const int STATE_ERROR = 4;
		
		private const int STATE_FINISH = 5;
		
		private const int STATE_VERSIONUP = 6;
		
		/// <summary>アプリデータ</summary>
		private AppData apdat_;
		
		/// <summary>キャンバスオブジェクト</summary>
		private Canvas canvas_;
		
		/// <summary>フォーム管理</summary>
		private FormManager formMan_;
		
		/// <summary>フレームカウンタ</summary>
		private int frame_;
		
		/// <summary>ループクリア可能回数</summary>
		private int loop_;
		
		/// <summary>弓背景モーションのインターバル</summary>
		private int bowWait_;
		
		/// <summary>ロードカウンタ：最大</summary>
		private int loadMax_;
		
		/// <summary>ロードカウンタ：カレント</summary>
		private int loadCnt_;
		
		/// <summary>レジストから返ってきたデータ</summary>
		private byte[] regist_;
		
		private SubForm dialog_;
		
		/// <summary>エラー文字列</summary>
		private string error_;
		
		/// <summary>スレッド</summary>
		private JThread th_;
		
		/// <summary>エラーをスローするため</summary>
		private System.Exception e_;
		
		/// <summary>リソースマネージャ</summary>
		private ResourceManager resLoad_;
		
		/// <summary>状態（0＝起動、1＝ダウンロード、2＝読み込み、3＝初回リクエスト、4＝エラー、5＝読み込み完了）</summary>
		private int state_;
		
		/// <summary>
		/// Set after the first foreign-build analytics call, so Update makes that call once per
		/// form instance.
		/// </summary>
		private bool isSend;
		
		internal int NowLoadBarFrame;
		
		/// <summary>エラーファンクション</summary>
		public static int errorFunc_ = 0;
		
		/// <summary>フレーム毎のソフトラベル表記</summary>
		private static readonly int[][] softLabels_ = new int[][]{new int[2], new int[2], new int[2], new int[2], new int[2], new int[2], new int[2]};
		
		public BootForm() : base(0)
		{
		}
		
		/// <summary>ToString</summary>
		/// <returns>文字列</returns>
		public override string ToString()
		{
			return "BootForm:" + state_;
		}
		
		/// <summary>初期化</summary>
		/// <returns>初期化に成功した場合はtrue</returns>
		public override bool Init()
		{
			base.Init();
			apdat_ = AppData.GetInstance();
			canvas_ = Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			Rnd = new JRandom();
			GameForm.NewGamePara();
			canvas_.DecideKeyState();
			// When LoadSystem reports failure, InitApp builds the record store and the default
			// system save. The worker thread reads sysSave_, so this has to happen before the
			// thread starts.
			if (!apdat_.LoadSystem())
			{
				InitApp();
			}
			canvas_.SetKeyRepeatInterval(10);
			canvas_.SetKeyDoubleInterval(4);
			// A failure here is only logged; boot goes on, and Draw uses whatever imgBririlin and
			// imgBririlin2 hold.
			try
			{
				resLoad_ = new ResourceManager(null, null, null, null, null, null, null);
				resLoad_.Load(Storage.Read(3, false, "load.dat"), 3);
				imgBririlin = resLoad_.img[0];
				imgBririlin2 = resLoad_.img[1];
			}
			catch (System.Exception e)
			{
				Log.Info(e);
			}
			Graphics.SetAutoTextLayout(true);
			loop_ = 0;
			bowWait_ = 0;
			// Run tests state_ against STATE_BOOT, so the state must be set before the thread
			// starts.
			ChangeState(STATE_BOOT);
			error_ = null;
			regist_ = null;
			// Run executes on this thread while Update and Draw keep running on the form loop and
			// poll the state_, loadCnt_, regist_ and error_ values it writes.
			th_ = new JThread(this);
			th_.Start();
			return true;
		}
		
		/// <summary>アップデート</summary>
		/// <returns>アップデートに成功した場合はtrue</returns>
		public override bool Update()
		{
			// frame_ cycles from 0 to 15; ChangeState resets it to 0, so the dot animation
			// restarts with each state.
			frame_ = (frame_ + 1) % (WAIT * 4);
			// STATE_ERROR is final: once the dialog closes, all forms are removed.
			if (state_ == STATE_ERROR)
			{
				// For error code -1 a different dialog type is shown, and a result of 4 opens
				// GameDefines.URL_SITE. Any other error gets a plain OK dialog.
				if (Http.GetErrorCode() == -1)
				{
					Dialog dialog = new Dialog(3, Language.TranslateText("ｴﾗｰ", true));
					dialog.SetText(error_);
					if (dialog.Show() == 4)
					{
						Canvas.OpenBrowser(GameDefines.URL_SITE);
					}
				}
				else
				{
					Dialog dialog = new Dialog(Dialog.DIALOG_OK, Language.TranslateText("ｴﾗｰ", true));
					dialog.SetText(error_);
					dialog.Show();
				}
				return formMan_.RemoveAllForms();
			}
			// Entered on a later Update after the version check below, so the dialog pushed there
			// is already on the stack.
			if (state_ == STATE_VERSIONUP)
			{
				Canvas.VersionUp(bririlin.common.cfg.Config.URL_VERSIONUP);
				return formMan_.RemoveAllForms();
			}
			if (state_ == STATE_FINISH)
			{
				// regist_ stays null unless Run made a registration request during this boot.
				if (regist_ == null)
				{
					formMan_.ChangeCurrentForm(apdat_.frmTitle_, false);
				}
				else
				{
					string[] strary;
					// The response is split on newlines and its second line is read as a version
					// number; a value above APPLI_VERSION triggers the version-up.
					strary = StringUtil.Split(JString.New(regist_), "\n");
					if (JInteger.ParseInt(strary[1]) > AppData.APPLI_VERSION)
					{
						// Setting the boot counter to 1 means the next Run decrements it to 0, so
						// registration is requested again on the next start when REGIST_ENABLE is
						// on.
						apdat_.sysSave_.ints[4] = 1;
						apdat_.SaveSystem();
						formMan_.Push(SubForm.MakeDialog(Language.TranslateText("ｱﾌﾟﾘのﾊﾞｰｼﾞｮﾝｱｯﾌﾟを行います", true)));
						ChangeState(STATE_VERSIONUP);
					}
					else
					{
						formMan_.ChangeCurrentForm(apdat_.frmTitle_, false);
					}
				}
			}
			// Throttles this form's loop by 50 ms per Update while the worker thread runs.
			JThread.Sleep(50);
			if (GameDefines.IsForeign == 1 && !isSend)
			{
				TalkingDataGA.DoCallAD (string.Empty);
				isSend = true;
			}
			return true;
		}
		
		/// <summary>描画</summary>
		/// <param name="g">グラフィックス</param>
		public override void Draw(Graphics g)
		{
			base.Draw(g);
			g.ClearClip();
			g.SetColor(222, 255, 255);
			g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
			// Centres a 240 by 240 drawing area: for a 480 by 400 game view the origin is (120,
			// 80).
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
			NowLoadBarFrame++;
			int cnt;
			int mode = 0;
			int loadNow;
			int loadFull;
			cnt = 0;
			// 静止時のセブ背景
			while (cnt < 8)
			{
				// Eight 34-pixel columns of the same strip span 272 pixels across.
				g.DrawImage(imgBririlin, cnt * 34, 0, 0, 0, 34, 240);
				cnt++;
			}
			// 静止時のドルフィン
			g.DrawImage(imgBririlin2, 53, 42, 0, 0, 140, 116);
			g.DrawImage(imgBririlin2, 97, 223, 0, 116, 50, 9);
			// The bar is scaled against a fixed 168 rather than loadMax_: a loadCnt_ of 84 gives a
			// 30-pixel bar and 168 gives the full 60.
			loadFull = 168;
			loadNow = loadCnt_;
			// mode is fixed at 0, so the bar is always drawn as a dark 4-pixel band overdrawn with
			// four 1-pixel highlight rows.
			if (mode <= 1)
			{
				g.SetColor(64, 40, 50);
				g.FillRect(80, 120, loadNow * 60 / loadFull, 4);
				g.SetColor(234, 63, 60);
				g.FillRect(80, 119, loadNow * 60 / loadFull, 1);
				g.SetColor(235, 82, 80);
				g.FillRect(80, 120, loadNow * 60 / loadFull, 1);
				g.SetColor(235, 110, 107);
				g.FillRect(80, 121, loadNow * 60 / loadFull, 1);
				g.SetColor(237, 139, 138);
				g.FillRect(80, 122, loadNow * 60 / loadFull, 1);
			}
			string strdot = string.Empty;
			// Adds one dot per 4 frames past frame_ 4: frame_ 0 to 4 gives none, 5 to 8 one, 9 to
			// 12 two, and 13 to 15 three.
			for (int i=4; i<frame_; i+=4)
			{
				strdot += ".";
			}
			
			// カレントによる制御
			if (state_ == STATE_BOOT)
			{
			}
			else if (state_ == STATE_DOWNLOAD)
			{
				// Each caption is drawn twice, dark and then light one pixel lower, which gives
				// the text a shadow.
				g.SetColor(20, 60, 120);
				g.DrawString(Language.TranslateText("ﾃﾞｰﾀ取得中", true) + strdot, 74, 97);
				g.SetColor(240, 240, 240);
				g.DrawString(Language.TranslateText("ﾃﾞｰﾀ取得中", true) + strdot, 74, 98);
			}
			else if (state_ == STATE_LOAD)
			{
				g.SetColor(20, 60, 120);
				g.DrawString(Language.TranslateText("ｱﾌﾟﾘ起動中", true) + strdot, 74, 97);
				g.SetColor(240, 240, 240);
				g.DrawString(Language.TranslateText("ｱﾌﾟﾘ起動中", true) + strdot, 74, 98);
			}
			else if (state_ == STATE_REGIST)
			{
				g.SetColor(20, 60, 120);
				g.DrawString(Language.TranslateText("認証中", true) + strdot, 74, 97);
				g.SetColor(240, 240, 240);
				g.DrawString(Language.TranslateText("認証中", true) + strdot, 74, 98);
			}
		}
		
		/// <summary>フォーム開始時の処理</summary>
		/// <returns>処理の結果</returns>
		public override bool Resume()
		{
			return base.Resume();
		}
		
		/// <summary>終了処理</summary>
		/// <returns>終了処理に成功した場合はtrue</returns>
		public override bool Finish()
		{
			base.Finish();
			// Releases the splash resource manager and the first splash image, and nulls both, so
			// a repeated Finish skips disposing them.
			if (resLoad_ != null)
			{
				resLoad_.Dispose();
			}
			resLoad_ = null;
			if (imgBririlin != null)
			{
				imgBririlin.Dispose();
			}
			imgBririlin = null;
			return true;
		}
		
		/// <summary>ロードゲージを表示する</summary>
		/// <param name="g">描画先グラフィックス</param>
		/// <param name="str">転送元メッセージ</param>
		/// <param name="cnt">転送元カウンタ</param>
		/// <param name="x">メッセージ表示のPositionX</param>
		public void LoadBox(Graphics g, string str, int cnt, int x)
		{
		
		}
		
		/// <summary>画面の状態を変更する</summary>
		/// <param name="state">以下の中から選択
		/// <ul>
		/// <li>１.(STATE_BOOT)…起動
		/// <li>２.(STATE_DOWNLOAD)…ダウンロード
		/// <li>３.(STATE_LOAD)…読み込み
		/// <li>４.(STATE_REGIST)…初回リクエスト
		/// <li>５.(STATE_ERROR)…エラー
		/// <li>６.(STATE_FINISH)…読み込み完了
		/// </ul></param>
		private void ChangeState(int state)
		{
			// Looks up the soft label pair for the new state, then stores the state and restarts
			// frame_. Both the worker thread and Update call this.
			int[] id;
			id = softLabels_[state];
			SetSoftLabel(AppData.softLabels_[id[0]], AppData.softLabels_[id[1]], null, null);
			state_ = state;
			frame_ = 0;
		}
		
		/// <summary>初期化</summary>
		private void InitApp()
		{
			// レコードストアを作成する
			RecordStore.CreateRecordStore();
			
			// レコードストアを開く
			RecordStore rs = null;
			try
			{
				Log.Info("初回起動時の初期化", null);
				rs = RecordStore.OpenRecordStore(0);
				
				// レコードストアにsave,sys,div,rnd領域を積む
				rs.AddRecord(4096);
				rs.AddRecord(81920);
				rs.AddRecord(81920);
				rs.AddRecord(81920);
				rs.AddRecord(81920);
			}
			finally
			{
				// The store is closed even if adding a record throws; that exception still
				// propagates out through Init.
				if (rs != null)
				{
					rs.CloseRecordStore();
				}
				rs = null;
			}
			
			// システムセーブデータを初期化
			apdat_.InitSystemSaveData();
			// Once the default system save is built, slot 13 stores 0 if Jp() holds and 1
			// otherwise, and then it is saved.
			apdat_.sysSave_.ints[13] = (Jp() ? 0 : 1);
			apdat_.SaveSystem();
		}
		
		/// <summary>スレッドメイン</summary>
		public void Run()
		{
			JThread.Sleep(500);
			// loadCnt_ is reset, so Draw shows an empty bar until Load starts counting.
			loadMax_ = 1;
			loadCnt_ = 0;
			try
			{
				// The stages are consecutive if blocks in one pass, so a state set by one block is
				// picked up by the next: BOOT leads to REGIST or LOAD, REGIST to LOAD, and LOAD to
				// FINISH. Any failure stores error_ and e_, sets STATE_ERROR and returns.
				if (state_ == STATE_BOOT)
				{
					try
					{
						
						// The stored version is only ever raised here, never lowered.
						if (apdat_.sysSave_.ints[0] < AppData.APPLI_VERSION)
						{
							apdat_.sysSave_.ints[0] = AppData.APPLI_VERSION;
							apdat_.SaveSystem();
						}
						GameDefines.URL_SITE = MyConfig.GetSiteURL();
						// sysSave_.ints[4] counts boots down to the next registration and is saved
						// on each boot. Once it reaches 0 or less, registration runs if
						// REGIST_ENABLE is set.
						apdat_.sysSave_.ints[4]--;
						apdat_.SaveSystem();
						if (apdat_.sysSave_.ints[4] <= 0 && Config.REGIST_ENABLE)
						{
							ChangeState(STATE_REGIST);
						}
						else
						{
							ChangeState(STATE_LOAD);
						}
					}
					catch (System.Exception e)
					{
						
						if (Config.PRINT)
						{
							Log.Info(e);
						}
						e_ = e;
						error_ = Language.TranslateText("読み込みに失敗しました。", true);
						ChangeState(STATE_ERROR);
						return;
					}
				}
				if (state_ == STATE_REGIST)
				{
					errorFunc_ = 5400;
					try
					{
						regist_ = apdat_.CgiRegist("-1", "0");
						// After a successful registration the counter restarts at 8. With one
						// decrement per boot, the next request happens on the eighth start after
						// this one.
						apdat_.sysSave_.ints[4] = 8;
						apdat_.SaveSystem();
						ChangeState(STATE_LOAD);
					}
					catch (System.Exception e)
					{
						
						if (Config.PRINT)
						{
							Log.Info(e);
						}
						e_ = e;
						// The error text comes from the HTTP layer rather than a fixed message,
						// and Update picks the dialog type from Http.GetErrorCode.
						error_ = apdat_.GetHttpErrorText();
						ChangeState(STATE_ERROR);
						return;
					}
				}
				if (state_ == STATE_LOAD)
				{
					try
					{
						Load();
						// This check runs after the register branch, so it changes the state but
						// that state is not re-run in this pass. The following ChangeState(STATE_FINISH)
						// overrides it.
						if (apdat_.sysSave_.ints[4] <= 0)
						{
							ChangeState(STATE_REGIST);
						}
					}
					catch (System.Exception e)
					{
						
						if (Config.PRINT)
						{
							Log.Info(e);
						}
						e_ = e;
						error_ = Language.TranslateText("読み込みに失敗しました。", true);
						try
						{
							// A load failure also asks AppData to fetch the resources again. Any
							// failure there is only logged, and the form still goes to
							// STATE_ERROR.
							apdat_.ResourceReDownload();
						}
						catch (System.Exception e2)
						{
							if (Config.PRINT)
							{
								Log.Info(e2);
							}
						}
						ChangeState(STATE_ERROR);
						return;
					}
				}
				ChangeState(STATE_FINISH);
			}
			finally
			{
				// Cleared on every exit, including the early returns after an error.
				th_ = null;
			}
			// Reached only when no stage failed, since the early returns skip it. The site lookup
			// runs on its own thread, so it does not hold up the form.
			JThread getSelfSiteThread = new JThread(new System.Threading.ThreadStart(getSelfSite));
			getSelfSiteThread.Start();
		}
		
		public void getSelfSite()
		{
			int pid = GameDefines.GAME_ID;
			try
			{
				// Sends the game id and channel as query parameters. A null body leaves the
				// GameDefines fields unchanged.
				string xtraParameters = "&channel=" + ThirdPartyPlatform.ChannelId;
				byte[] getSelfSiteRes = Http.Connect(MyConfig.URL_GETSELFSITE + "pid=" + pid + xtraParameters, null, false);
				if (getSelfSiteRes == null) {
					return;
				}
				string bodyStr = Encoding.UTF8.GetString(getSelfSiteRes);
				// Entries are separated by '@' and each one goes to getInfo. A body with no '@' is
				// parsed only if it contains '~' and is otherwise ignored. Any exception,
				// including a bad field in getInfo, is logged as a warning.
				if (bodyStr.Contains ("@")) {
					string[] bodyAry = bodyStr.Split(new char[]{'@'});
					foreach (string item in bodyAry) {
						getInfo(item);
					}
				} else if (bodyStr.Contains ("~")) {
					getInfo(bodyStr);
				}
			} 
			catch (System.Exception e)
			{
				Debug.LogWarning (e);
			}
		}
		
		private void getInfo(string info) {
			// Splits one entry on '~' into GameDefines.siteArr, so after several entries it holds
			// the last one. Field 0 must parse as an integer or Convert.ToInt32 throws. When field
			// 1 is "1", field 2 becomes the self-site URL: "2~1~u" sets it to "u", while "2~0~u"
			// leaves it unchanged.
			GameDefines.siteArr = info.Split(new char[]{'~'});
			int siteDisplay = System.Convert.ToInt32(GameDefines.siteArr[0]);
			if (GameDefines.siteArr[1] == "1"){
				GameDefines.ButtonsURL_SelfSite = GameDefines.siteArr[2];
			}
		}
		
		/// <summary>データダウンロード</summary>
		/// <exception cref="System.IO.IOException">読み込みに失敗</exception>
		/// <exception cref="JException">読み込みに失敗</exception>
		public void Download()
		{
			// Resumes from the record count already in store 1: with 10 file names and 4 stored
			// records, only names 4 to 9 are fetched and appended in order, and loadCnt_ starts at
			// 4 of 10.
			string[] strDatFileName_ = AppData.strDatFileName_;
			RecordStore rs = RecordStore.OpenRecordStore(1);
			loadMax_ = strDatFileName_.Length;
			loadCnt_ = rs.GetNumRecords();
			int i = rs.GetNumRecords();
			try
			{
				while (i < strDatFileName_.Length)
				{
					byte[] buf = apdat_.PhpDlFile2(null, strDatFileName_[i]);
					rs.AddRecord(buf);
					i++;
					loadCnt_++;
				}
			}
			finally
			{
				// Closed even when a download throws. The completion bit below is set and saved
				// only after every name has been fetched.
				rs.CloseRecordStore();
			}
			apdat_.sysSave_.ints[1] = BitUtil.On(apdat_.sysSave_.ints[1], 1);
			apdat_.SaveSystem();
			JThread.Sleep(100);
			if (Config.PRINT)
			{
				Log.Info("ダウンロード=" + loadCnt_ + "/" + loadMax_, null);
			}
		}
		
		/// <summary>データの読み込み</summary>
		/// <exception cref="System.IO.IOException">読み込みに失敗</exception>
		/// <exception cref="JException">読み込みに失敗</exception>
		public void Load()
		{
			// Each resource file follows the same steps: dispose the manager AppData already
			// holds, create a new one, load the file, then copy its images into the shared static
			// arrays while bumping loadCnt_. Any exception propagates to Run, which turns it into
			// STATE_ERROR.
			loadMax_ = 4;
			loadCnt_ = 0;
			if (apdat_.resCom_ != null)
			{
				apdat_.resCom_.Dispose();
			}
			apdat_.resCom_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resCom_.Load(Storage.Read(3, false, "com.dat"), 3);
			imgMain = apdat_.resCom_.img[88];
			imgCursorNo = apdat_.resCom_.img[89];
			loadCnt_++;
			if (apdat_.resComTouch_ != null)
			{
				apdat_.resComTouch_.Dispose();
			}
			apdat_.resComTouch_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resComTouch_.Load(Storage.Read(3, false, "comtouch.dat"), 3);
			GameForm.imgComTouch_ = apdat_.resComTouch_.img[61];
			loadCnt_++;
			loadCnt_++;
			if (apdat_.resBill_ != null)
			{
				apdat_.resBill_.Dispose();
			}
			apdat_.resBill_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resBill_.Load(Storage.Read(3, false, "bill.dat"), 3);
			int j = 0;
			while (j < DDBillMax)
			{
				imgBill[j] = apdat_.resBill_.img[j];
				loadCnt_++;
				j++;
			}
			if (apdat_.resButaiEdu_ != null)
			{
				apdat_.resButaiEdu_.Dispose();
			}
			apdat_.resButaiEdu_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resButaiEdu_.Load(Storage.Read(3, false, "butai_edu.dat"), 3);
			j = 0;
			while (j < DDButaiEduMax)
			{
				imgButaiEdu[j] = apdat_.resButaiEdu_.img[j];
				loadCnt_++;
				j++;
			}
			if (apdat_.resButai_ != null)
			{
				apdat_.resButai_.Dispose();
			}
			apdat_.resButai_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resButai_.Load(Storage.Read(3, false, "butai.dat"), 3);
			j = 0;
			while (j < DDButaiMax)
			{
				imgButai[j] = apdat_.resButai_.img[j];
				loadCnt_++;
				j++;
			}
			if (apdat_.resBody_ != null)
			{
				apdat_.resBody_.Dispose();
			}
			apdat_.resBody_ = new ResourceManager(null, null, null, null, null, null, null);
			// body.dat holds several image sets at fixed indexes: bodies from 0, the face at 101,
			// hero bodies from 102, hero faces from 105 and humans from 107.
			apdat_.resBody_.Load(Storage.Read(3, false, "body.dat"), 3);
			j = 0;
			while (j < DDBodyMax)
			{
				imgBody[j] = apdat_.resBody_.img[j];
				loadCnt_++;
				j++;
			}
			j = 0;
			while (j < DDHumanMax)
			{
				imgHuman[j] = apdat_.resBody_.img[107 + j];
				loadCnt_++;
				j++;
			}
			imgFace[0] = apdat_.resBody_.img[101];
			j = 0;
			// DDHeroBodyMax / 56 + 1 images are copied; a value of 100 would copy 2 images,
			// indexes 102 and 103.
			while (j < DDHeroBodyMax / 56 + 1)
			{
				imgHeroBody[j] = apdat_.resBody_.img[102 + j];
				loadCnt_++;
				j++;
			}
			j = 0;
			// Likewise, DDHeroFaceMax / 84 + 1 images are copied starting at index 105.
			while (j < DDHeroFaceMax / 84 + 1)
			{
				imgHeroFace[j] = apdat_.resBody_.img[105 + j];
				loadCnt_++;
				j++;
			}
			if (apdat_.resEffect_ != null)
			{
				apdat_.resEffect_.Dispose();
			}
			apdat_.resEffect_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resEffect_.Load(Storage.Read(3, false, "effect.dat"), 3);
			j = 0;
			while (j < DDEffectMax)
			{
				imgEffect[j] = apdat_.resEffect_.img[j];
				loadCnt_++;
				j++;
			}
			if (apdat_.resEvent_ != null)
			{
				apdat_.resEvent_.Dispose();
			}
			apdat_.resEvent_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resEvent_.Load(Storage.Read(3, false, "event.dat"), 3);
			imgEvent[0] = apdat_.resEvent_.img[0];
			imgEvent[1] = apdat_.resEvent_.img[1];
			loadCnt_++;
			if (apdat_.resFloor_ != null)
			{
				apdat_.resFloor_.Dispose();
			}
			apdat_.resFloor_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resFloor_.Load(Storage.Read(3, false, "floor.dat"), 3);
			imgFloor[0] = apdat_.resFloor_.img[0];
			loadCnt_++;
			imgFloorOp = apdat_.resFloor_.img[20];
			imgDoor = apdat_.resFloor_.img[21];
			loadCnt_++;
			if (apdat_.resItem_ != null)
			{
				apdat_.resItem_.Dispose();
			}
			apdat_.resItem_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resItem_.Load(Storage.Read(3, false, "item.dat"), 3);
			j = 0;
			while (j < DDItemMax)
			{
				imgItem[j] = apdat_.resItem_.img[j];
				loadCnt_++;
				j++;
			}
			if (apdat_.resInterface_ != null)
			{
				apdat_.resInterface_.Dispose();
			}
			apdat_.resInterface_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resInterface_.Load(Storage.Read(3, false, "interface.dat"), 3);
			j = 0;
			while (j < DDInterfaceMax)
			{
				imgInterface[j] = apdat_.resInterface_.img[j];
				loadCnt_++;
				j++;
			}
			if (apdat_.resNum_ != null)
			{
				apdat_.resNum_.Dispose();
			}
			apdat_.resNum_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resNum_.Load(Storage.Read(3, false, "num.dat"), 3);
			j = 0;
			while (j < DDNumMax)
			{
				imgNum[j] = apdat_.resNum_.img[j];
				loadCnt_++;
				j++;
			}
			if (apdat_.resOther_ != null)
			{
				apdat_.resOther_.Dispose();
			}
			apdat_.resOther_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resOther_.Load(Storage.Read(3, false, "other.dat"), 3);
			loadCnt_++;
			imgDataIcon = apdat_.resOther_.img[0];
			imgDataIcon2 = apdat_.resOther_.img[1];
			imgFuki = apdat_.resOther_.img[2];
			imgIrai = apdat_.resOther_.img[3];
			imgSkill = apdat_.resOther_.img[4];
			imgKouzi = apdat_.resOther_.img[5];
			imgBar = apdat_.resOther_.img[6];
			loadCnt_++;
			if (apdat_.resTitle_ != null)
			{
				apdat_.resTitle_.Dispose();
			}
			apdat_.resTitle_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resTitle_.Load(Storage.Read(3, false, "title.dat"), 3);
			loadCnt_++;
			imgTitle[0] = apdat_.resTitle_.img[0];
			imgTitle[1] = apdat_.resTitle_.img[1];
			imgTitle[2] = apdat_.resTitle_.img[2];
			loadCnt_++;
			if (apdat_.resSound_ != null)
			{
				apdat_.resSound_.Dispose();
			}
			apdat_.resSound_ = null;
			apdat_.resSound_ = new ResourceManager(null, null, null, null, null, null, null);
			// The sound data is loaded by name from AppData.RSFILENAMESS, not through Storage.Read
			// like the other files.
			apdat_.resSound_.Load(AppData.RSFILENAMESS[1][4], 3);
			// Background music entries loop without end (SetLoop(-1)) and get sound type 0, while
			// sound effects get type 1. Every index listed in BGM and SE must exist in the loaded
			// sound table.
			for (int i = 0; i < AppData.BGM.Length; i++)
			{
				apdat_.resSound_.sound[AppData.BGM[i]].SetLoop(-1);
				apdat_.resSound_.sound[AppData.BGM[i]].SetSoundType(0);
				loadCnt_++;
			}
			for (int i = 0; i < AppData.SE.Length; i++)
			{
				apdat_.resSound_.sound[AppData.SE[i]].SetSoundType(1);
				loadCnt_++;
			}
			if (Config.PRINT)
			{
				Log.Info("読み込み=" + loadCnt_ + "/" + loadMax_, null);
			}
		}
		
		/// <summary>ネットワークからスコアを更新する</summary>
		public void UpdateScoreFromNetwork()
		{
			byte[] buf = apdat_.CgiGetScore("0");
			// The score is the first comma-separated field of the response's second line, so the
			// response needs at least two lines. An empty or zero field clears both score slots;
			// otherwise both slots get the value and strs[0] gets a label.
			string[] lines = StringUtil.Split(JString.New(buf), "\n");
			string[] fields = StringUtil.Split(lines[1], ",");
			if ((StringEx.Length(fields[0])==0) || (JLong.ParseLong(fields[0])==0))
			{
				apdat_.sysSave_.lngs[0] = 0;
				apdat_.sysSave_.lngs[1] = 0;
			}
			else
			{
				long score = JLong.ParseLong(fields[0]);
				apdat_.sysSave_.lngs[0] = score;
				apdat_.sysSave_.lngs[1] = score;
				apdat_.sysSave_.strs[0] = "[以前のスコア]";
			}
			apdat_.SaveSystem();
		}
		
		/// <summary>Hashコードを返す</summary>
		/// <returns>Hashコード</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
