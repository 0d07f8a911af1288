using System.IO;
using System.Text;
using bririlin.common.cfg;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using cfg;
using form;
using Canvas = bririlin.unity.ui.Canvas;
using Graphics = bririlin.unity.ui.Graphics;

namespace main
{
	/// <summary>アプリデータ（フォーム・リソース・セーブデータを保持する）</summary>
	public class AppData
	{
		/// <summary>セーブデータ（int・long・文字列の領域）</summary>
		public class SaveData
		{
			public int[] ints;
			public long[] lngs;
			public string[] strs;

			public SaveData(int intMax, int lngMax, int strMax)
			{
				ints = new int[intMax];
				lngs = new long[lngMax];
				strs = new string[strMax];
				for (int i = 0; i < strMax; i++)
				{
					strs[i] = string.Empty;
				}
			}

			/// <summary>バイト列に書き出す</summary>
			public void Write(BinaryWriter w)
			{
				w.Write(ints.Length);
				foreach (int v in ints) w.Write(v);
				w.Write(lngs.Length);
				foreach (long v in lngs) w.Write(v);
				w.Write(strs.Length);
				foreach (string v in strs) w.Write(v ?? string.Empty);
			}

			/// <summary>バイト列から読み込む</summary>
			public static SaveData Read(BinaryReader r)
			{
				SaveData d = new SaveData(r.ReadInt32(), 0, 0);
				for (int i = 0; i < d.ints.Length; i++) d.ints[i] = r.ReadInt32();
				d.lngs = new long[r.ReadInt32()];
				for (int i = 0; i < d.lngs.Length; i++) d.lngs[i] = r.ReadInt64();
				d.strs = new string[r.ReadInt32()];
				for (int i = 0; i < d.strs.Length; i++) d.strs[i] = r.ReadString();
				return d;
			}
		}

		/// <summary>アプリのバージョン</summary>
		public const int APPLI_VERSION = 1;

		/// <summary>レコードストアのシステムセーブのレコード番号（0始まり）</summary>
		private const int RECORD_SYSTEM = 0;

		/// <summary>BGMのサウンド番号</summary>
		public static readonly int[] BGM = { 0, 1, 2, 3, 4, 5, 6 };

		/// <summary>効果音のサウンド番号</summary>
		public static readonly int[] SE = { 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22 };

		/// <summary>リソースファイル名（[1][4]がサウンド）</summary>
		public static readonly string[][] RSFILENAMESS = { new string[0], new string[] { "load.dat", "com.dat", "comtouch.dat", "title.dat", "sound.dat" } };

		/// <summary>ダウンロードするデータファイル名</summary>
		public static readonly string[] strDatFileName_ = { "com.dat", "comtouch.dat", "bill.dat", "butai_edu.dat", "butai.dat", "body.dat", "effect.dat", "event.dat", "floor.dat", "item.dat", "interface.dat", "num.dat", "other.dat", "title.dat" };

		/// <summary>ソフトラベルの文字列</summary>
		public static readonly string[] softLabels_ = { string.Empty, string.Empty, string.Empty, "戻る", string.Empty, string.Empty, string.Empty, "ﾒﾆｭｰ", string.Empty, string.Empty, string.Empty, "終了" };

		/// <summary>現在のセーブスロット</summary>
		public static int currentSaveSlot_ = 0;

		private static AppData instance_;

		public GameForm frmGame_;
		public TitleForm frmTitle_;

		/// <summary>ゲームのセーブデータ</summary>
		public SaveData save_;

		/// <summary>システムのセーブデータ</summary>
		public SaveData sysSave_;

		public ResourceManager resBill_;
		public ResourceManager resBody_;
		public ResourceManager resButaiEdu_;
		public ResourceManager resButai_;
		public ResourceManager resComTouch_;
		public ResourceManager resCom_;
		public ResourceManager resEffect_;
		public ResourceManager resEvent_;
		public ResourceManager resFloor_;
		public ResourceManager resInterface_;
		public ResourceManager resItem_;
		public ResourceManager resNum_;
		public ResourceManager resOther_;
		public ResourceManager resSound_;
		public ResourceManager resTitle_;

		private AppData()
		{
			sysSave_ = new SaveData(32, 8, 16);
		}

		/// <summary>インスタンス取得</summary>
		public static AppData GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new AppData();
			}
			return instance_;
		}

		/// <summary>3桁ごとにカンマを入れる</summary>
		public static string CommaSeparate(long value)
		{
			return MyFormBase.Comma(value);
		}

		/// <summary>フォームがいちばん上にあるか</summary>
		public bool IsTopForm(FormBase form)
		{
			return FormManager.GetInstance().GetTopForm() == form;
		}

		/// <summary>表示中のソフトラベルindexのソフトキーが押されたか</summary>
		public bool IsPushSoftLabel(int index)
		{
			return IsPushSoftLabel(index, 0);
		}

		/// <summary>表示中のソフトラベルindexのソフトキー、またはkeyが押されたか</summary>
		public bool IsPushSoftLabel(int index, int key)
		{
			Canvas canvas = Canvas.GetInstance();
			string label = softLabels_[index];
			if (key != 0 && canvas.CheckKeyPulse(key))
			{
				return true;
			}
			return (label.Equals(canvas.GetSoftLabel(0)) && canvas.CheckKeyPulse(Canvas.KEY_SOFT1))
				|| (label.Equals(canvas.GetSoftLabel(1)) && canvas.CheckKeyPulse(Canvas.KEY_SOFT2));
		}

		#region サウンド

		public void PlayBgm(int bgm)
		{
			SoundPlayer.GetInstance().Play(resSound_.sound[BGM[bgm]]);
		}

		public void PlayJingle(int sound)
		{
			SoundPlayer.GetInstance().Play(resSound_.sound[sound]);
		}

		public void PlaySe(int sound)
		{
			SoundPlayer.GetInstance().Play(resSound_.sound[sound]);
		}

		#endregion

		#region 描画

		/// <summary>ウィンドウ（中央寄せ、タイトルバー付き）</summary>
		public void DrawWindow(Graphics g, int width, int height, int n, string title)
		{
			MyFormBase.DrawWindow(g, width, height, n, title);
		}

		/// <summary>四隅を指定した箱</summary>
		public void DrawBox(Graphics g, int x1, int y1, int x2, int y2)
		{
			MyFormBase.DrawBox(g, x1, y1, x2, y2);
		}

		#endregion

		#region セーブ

		/// <summary>システムセーブデータを初期化</summary>
		public void InitSystemSaveData()
		{
			sysSave_ = new SaveData(32, 8, 16);
			sysSave_.ints[0] = APPLI_VERSION;
			sysSave_.ints[2] = 3;
			sysSave_.ints[3] = 3;
			for (int i = 6; i < 10; i++)
			{
				sysSave_.ints[i] = -1;
			}
			for (int i = 4; i < 10; i++)
			{
				sysSave_.strs[i] = "0";
			}
		}

		/// <summary>システムセーブデータを読み込む</summary>
		/// <returns>読み込めた場合はtrue（初回起動時はfalse）</returns>
		public bool LoadSystem()
		{
			byte[] buf = ReadRecord(RECORD_SYSTEM);
			if (buf == null || buf.Length == 0 || buf[0] == 0)
			{
				return false;
			}
			using (BinaryReader r = new BinaryReader(new MemoryStream(buf, 1, buf.Length - 1), Encoding.UTF8))
			{
				sysSave_ = SaveData.Read(r);
			}
			return true;
		}

		/// <summary>システムセーブデータを書き込む</summary>
		public void SaveSystem()
		{
			MemoryStream ms = new MemoryStream();
			ms.WriteByte(1);
			using (BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8, true))
			{
				sysSave_.Write(w);
			}
			WriteRecord(RECORD_SYSTEM, ms.ToArray());
		}

		/// <summary>新しいゲームを始める</summary>
		public void NewGame(string name)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>ゲームをセーブする</summary>
		public void SaveGame()
		{
			throw new System.NotImplementedException();
		}

		/// <summary>ゲームをロードする</summary>
		public void LoadGame(int slot, bool suspend)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>レコードを読む（レコードストアが無い場合はnull）</summary>
		private byte[] ReadRecord(int id)
		{
			RecordStore rs = null;
			try
			{
				rs = RecordStore.OpenRecordStore(0);
				return id < rs.GetNumRecords() ? rs.GetRecord(id) : null;
			}
			catch (System.Exception e)
			{
				if (Config.PRINT) Log.Info(e);
				return null;
			}
			finally
			{
				if (rs != null) rs.CloseRecordStore();
			}
		}

		/// <summary>レコードを書く</summary>
		private void WriteRecord(int id, byte[] data)
		{
			RecordStore rs = RecordStore.OpenRecordStore(0);
			try
			{
				rs.SetRecord(id, data);
			}
			finally
			{
				rs.CloseRecordStore();
			}
		}

		#endregion

		#region 通信

		/// <summary>最後の通信エラー</summary>
		private string httpError_;

		/// <summary>端末の登録（返信の2行目が最新バージョン）</summary>
		public byte[] CgiRegist(string id, string score)
		{
			return Connect(MyConfig.URL_REGIST + "id=" + id + "&score=" + score + "&ver=" + APPLI_VERSION);
		}

		/// <summary>スコアの取得</summary>
		public byte[] CgiGetScore(string id)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>データファイルのダウンロード</summary>
		public byte[] PhpDlFile2(string dir, string name)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>リソースを次回ダウンロードし直す</summary>
		public void ResourceReDownload()
		{
			throw new System.NotImplementedException();
		}

		/// <summary>通信エラーの文言</summary>
		public string GetHttpErrorText()
		{
			return httpError_ ?? LT("通信に失敗しました。");
		}

		private byte[] Connect(string url)
		{
			try
			{
				httpError_ = null;
				return Http.Connect(url, null, false);
			}
			catch (System.Exception)
			{
				httpError_ = Http.GetErrorCode() == -1 ? LT("サーバーに接続できませんでした。") : LT("通信に失敗しました。") + "(" + Http.GetErrorCode() + ")";
				throw;
			}
		}

		private static string LT(string text)
		{
			return MyFormBase.LT(text);
		}

		#endregion
	}
}
