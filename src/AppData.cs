/*
 * Holds the single shared application state: the open forms, the resource managers, a per-game
 * save and a system save that outlives games, plus helpers for soft keys, sound, drawing and HTTP
 * calls. Both saves are records in record store 0. Record 0 is the system save, and records 1 to 4
 * are the normal and suspend saves of two slots. A game save holds its SaveData plus every static
 * game field of MyFormBase and GameForm, found by reflection, Deflate-compressed and followed by a
 * SHA-256 hash that LoadGame checks before changing any state. Each game save also refreshes the
 * slot summaries and merged records in the system save and rewrites it.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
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
			/// <summary>
			/// The three arrays are sized at construction, but their lengths are written to the
			/// stream, so Read rebuilds them at the stored sizes rather than sizes a caller passes
			/// in.
			/// </summary>
			public int[] ints;
			public long[] lngs;
			public string[] strs;

			/// <summary>
			/// String slots start as empty strings, and Write turns any null back into an empty
			/// string, so the written form never carries a null string.
			/// </summary>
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
				// Layout is the int count, the ints, the long count, the longs, the string count,
				// then the length-prefixed strings; Read consumes exactly this order.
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
				// Only the int array is sized from the stream here; the zero-length long and
				// string arrays made by the constructor are replaced below by arrays of the stored
				// lengths.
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

		/// <summary>ゲームセーブの先頭レコード（1,2＝スロット0,1のセーブ、3,4＝スロット0,1の中断データ）</summary>
		private const int RECORD_GAME = 1;

		/// <summary>システムセーブのints：[14+i]記録の登録済み、[SYS_FACE..]発見した顔、[SYS_BODY..]発見した体、[SYS_LEVEL..]内容Lv</summary>
		private const int SYS_FACE = 32;
		/// <summary>
		/// System ints are laid out as face flags from 32, then body flags, then 100 level slots;
		/// with face and body maxima F and B, level i sits at index 32 + F + B + i.
		/// </summary>
		private const int SYS_BODY = SYS_FACE + MyFormBase.DDHeroFaceMax;
		private const int SYS_LEVEL = SYS_BODY + MyFormBase.DDHeroBodyMax;
		private const int SYS_INT_MAX = SYS_LEVEL + 100;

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

		/// <summary>
		/// Created on the first GetInstance call and reused for every later call.
		/// </summary>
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

		/// <summary>
		/// Builds an all-zero system save of full size, so the merge code can index it before
		/// LoadSystem or InitSystemSaveData has run.
		/// </summary>
		private AppData()
		{
			sysSave_ = new SaveData(SYS_INT_MAX, 8, 16);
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
			// A non-zero key that pulsed wins outright. Otherwise the press counts only when the
			// label for index is the text now shown on soft key 1 or 2 and that soft key pulsed.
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
			// bgm indexes the BGM table, whereas PlayJingle and PlaySe pass a sound number
			// straight through; all three need resSound_ to be loaded first.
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
			// Resets to a fresh system save: ints[0] gets APPLI_VERSION, the four slot-date
			// summaries ints[6..9] are set to -1, and strs[4..9] are set to "0".
			sysSave_ = new SaveData(SYS_INT_MAX, 8, 16);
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
			// Byte 0 is the marker that SaveSystem writes as 1. A missing record, an empty one or
			// a zero marker counts as first launch and leaves sysSave_ unchanged.
			byte[] buf = ReadRecord(RECORD_SYSTEM);
			if (buf == null || buf.Length == 0 || buf[0] == 0)
			{
				return false;
			}
			// The stream starts at offset 1 so SaveData.Read begins at the int count, after the
			// marker.
			using (BinaryReader r = new BinaryReader(new MemoryStream(buf, 1, buf.Length - 1), Encoding.UTF8))
			{
				sysSave_ = SaveData.Read(r);
			}
			// The two high-score entries are copied out to MyFormBase here; PutSystemRecords
			// copies them back before each save.
			for (int i = 0; i < 2; i++)
			{
				MyFormBase.KirokuName[i] = sysSave_.strs[i];
				MyFormBase.KirokuSuzi[i] = sysSave_.lngs[i];
				MyFormBase.KirokuTouroku[i] = sysSave_.ints[14 + i];
			}
			return true;
		}

		/// <summary>システムセーブデータを書き込む</summary>
		public void SaveSystem()
		{
			MemoryStream ms = new MemoryStream();
			// The marker byte is written first to match the check in LoadSystem; leaveOpen keeps
			// ms usable after the writer is disposed and flushed.
			ms.WriteByte(1);
			using (BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8, true))
			{
				sysSave_.Write(w);
			}
			WriteRecord(RECORD_SYSTEM, ms.ToArray());
		}

		/// <summary>新しいゲームの資金（万円）</summary>
		private const int NEWGAME_SHIKIN = 3000;

		/// <summary>新しいゲームで最初からいるスタッフの人数</summary>
		private const int NEWGAME_STAFF = 2;

		/// <summary>新しいゲームを始める：データ表と進行を始めに戻し、最初の事務所とスタッフを用意して開始イベント（2）を起こす</summary>
		/// <param name="name">スタジオ名（空なら今の名前のまま）</param>
		public void NewGame(string name)
		{
			// A fresh game save with 4 ints, 1 long and 1 string replaces any loaded one.
			save_ = new SaveData(4, 1, 1);
			// 画面：描画優先
			save_.ints[3] = 1;
			// NewGamePara resets every data table, including the face, body and level arrays.
			// CarryOverToNewGame must therefore come after it, or the merged values would be
			// overwritten.
			GameForm.NewGamePara();
			CarryOverToNewGame();
			if (name.Length > 0)
			{
				MyFormBase.StudioName = name;
			}
			// Progress counters, money and studio stats return to their start values; money starts
			// at NEWGAME_SHIKIN, 3000.
			MyFormBase.TimeDay = 0;
			MyFormBase.TimeBarTime = 0;
			MyFormBase.KaiwaNextAction = 0;
			MyFormBase.KaiwaNextShikin = 0;
			MyFormBase.Shikin = NEWGAME_SHIKIN;
			MyFormBase.StudioUriage = 0;
			MyFormBase.StudioData = 0;
			MyFormBase.StudioBurando = 5;
			MyFormBase.StudioTimeido = 5;
			MyFormBase.StudioClear = 0;
			MyFormBase.WorkMax = 0;
			MyFormBase.StudioStaffMax = 0;
			MyFormBase.AnimeDevNow = 0;
			MyFormBase.AnimeDevMode = 0;
			MyFormBase.InfoPopTime = 0;
			MyFormBase.ObjecMax = 0;
			MyFormBase.TenantMax = 0;
			MyFormBase.MainMode = 0;
			MyFormBase.ModeForm = 0;
			System.Array.Clear(MyFormBase.StudioFan);
			System.Array.Clear(MyFormBase.FanHenka);
			System.Array.Clear(MyFormBase.WorkEnabled);
			System.Array.Clear(MyFormBase.EventMode);
			System.Array.Clear(MyFormBase.EventCall);
			System.Array.Clear(MyFormBase.MessageTime);
			System.Array.Clear(MyFormBase.HelpTalk);
			System.Array.Clear(MyFormBase.HumanEnabled);
			System.Array.Clear(MyFormBase.ObjecEnabled);
			System.Array.Clear(MyFormBase.TenantKouziTime);
			// These arrays use -1 for an empty entry, so they are filled with -1 instead of
			// cleared.
			System.Array.Fill(MyFormBase.TenantSetubi, (short)-1);
			System.Array.Fill(MyFormBase.StaffZyumin, (short)-1);
			System.Array.Fill(MyFormBase.DeskHuman, -1);
			System.Array.Fill(MyFormBase.HeroBody, -1);
			System.Array.Fill(MyFormBase.StudioBestProject, -1);
			// 最初の事務所
			MyFormBase.OfficeMode = 0;
			MyFormBase.CallHikkosi(0);
			// 最初のスタッフ：募集に出ている人から順に、机の順に座らせる
			int desk = 0;
			// Walks residents in row order, taking only those whose ZyuminEnabled is 2, until
			// NEWGAME_STAFF are seated or AddHuman returns a negative index. NewGamePara has just
			// set every row to 2, so rows 0 and 1 are hired. They get desks 0 and 1 and HumanStop
			// values 0 and 10, with desk and human linked both ways.
			for (int z = 0; z < MyFormBase.ZyuminMax && desk < NEWGAME_STAFF; z++)
			{
				if (MyFormBase.ZyuminEnabled[z] != 2)
				{
					continue;
				}
				int h = frmGame_.AddHuman(z, 0);
				if (h < 0)
				{
					break;
				}
				MyFormBase.HumanDesk[h] = desk;
				MyFormBase.DeskHuman[desk] = h;
				MyFormBase.HumanStop[h] = (short)(desk * 10);
				MyFormBase.HumanMode[h] = 0;
				desk++;
			}
			// The start event is queued last, once the office and staff are in place.
			frmGame_.AddEvent(2, 0, 0);
		}

		/// <summary>ゲームをセーブする（今のスロットのセーブデータ）</summary>
		public void SaveGame()
		{
			SaveGame(currentSaveSlot_, false);
		}

		/// <summary>中断データを保存する（今のスロットの中断データ）</summary>
		public void SaveSuspend()
		{
			SaveGame(currentSaveSlot_, true);
		}

		/// <summary>ゲームをロードする。読めなかった場合は例外を投げ、ゲームの状態は変えない</summary>
		/// <param name="slot">スロット（0,1）</param>
		/// <param name="suspend">中断データならtrue</param>
		public void LoadGame(int slot, bool suspend)
		{
			// The record number is RECORD_GAME + slot, plus 2 for suspend data: slot 0 normal is
			// record 1, and slot 1 suspend is record 4.
			byte[] buf = ReadRecord(RECORD_GAME + slot + (suspend ? 2 : 0));
			// A valid record has at least 37 bytes: the 1-byte marker, a body of at least 4 bytes
			// and the 32-byte hash. Shorter, missing or unmarked records throw before any state
			// changes.
			if (buf == null || buf.Length < 37 || buf[0] == 0)
			{
				throw new IOException("no save data in slot " + slot);
			}
			// 先頭1バイトの印、本体、本体のハッシュ32バイト
			byte[] body = new byte[buf.Length - 33];
			System.Array.Copy(buf, 1, body, 0, body.Length);
			// The hash is recomputed over the compressed body and compared byte by byte with the
			// last 32 bytes; any mismatch throws.
			byte[] hash = System.Security.Cryptography.SHA256.HashData(body);
			for (int i = 0; i < hash.Length; i++)
			{
				if (buf[1 + body.Length + i] != hash[i])
				{
					throw new IOException("broken save data in slot " + slot);
				}
			}
			// すべて読み終えてから反映する（途中で失敗しても半端に読み込まない）
			SaveData save;
			// Decoded values are only collected here and applied after the whole stream has been
			// read, so an exception leaves the static fields and save_ unchanged.
			Dictionary<FieldInfo, object> values = new Dictionary<FieldInfo, object>();
			using (BinaryReader r = new BinaryReader(new DeflateStream(new MemoryStream(body), CompressionMode.Decompress), Encoding.UTF8))
			{
				save = SaveData.Read(r);
				Dictionary<string, FieldInfo> fields = new Dictionary<string, FieldInfo>();
				foreach (FieldInfo f in GameFields())
				{
					// Fields are keyed by declaring type name plus field name, the same key
					// SaveGame writes. A saved entry with no matching field is read and skipped,
					// and a field absent from the save keeps its current value.
					fields[f.DeclaringType.Name + "." + f.Name] = f;
				}
				int n = r.ReadInt32();
				for (int i = 0; i < n; i++)
				{
					string name = r.ReadString();
					// Each value carries its own byte length, so even unknown entries can be
					// skipped whole.
					byte[] data = r.ReadBytes(r.ReadInt32());
					FieldInfo f;
					if (!fields.TryGetValue(name, out f))
					{
						continue;
					}
					MemoryStream ms = new MemoryStream(data);
					using (BinaryReader vr = new BinaryReader(ms, Encoding.UTF8))
					{
						values[f] = ReadValue(vr, f.FieldType);
						// A value must consume exactly its stored byte count. Leftover bytes throw
						// here, and too few make the reader throw, so a changed field type aborts
						// the load.
						if (ms.Position != data.Length)
						{
							throw new IOException("save data does not match " + name);
						}
					}
				}
			}
			foreach (KeyValuePair<FieldInfo, object> v in values)
			{
				// A null target writes the static field; arrays are replaced by the newly built
				// instances, not filled in place.
				v.Key.SetValue(null, v.Value);
			}
			// The loaded slot becomes the current one, so later SaveGame and SaveSuspend calls
			// write back to it.
			save_ = save;
			currentSaveSlot_ = slot;
		}

		/// <summary>ゲームをスロットのセーブデータか中断データに書き、タイトルのスロット表示を更新する</summary>
		private void SaveGame(int slot, bool suspend)
		{
			// The uncompressed layout is the SaveData, the field count, then for each field its
			// key, byte length and value bytes; LoadGame reads it in this order.
			MemoryStream ms = new MemoryStream();
			using (BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8, true))
			{
				save_.Write(w);
				List<FieldInfo> fields = GameFields();
				w.Write(fields.Count);
				foreach (FieldInfo f in fields)
				{
					MemoryStream vs = new MemoryStream();
					// Each field is serialized into its own buffer first, so its byte length can
					// be written ahead of it.
					using (BinaryWriter vw = new BinaryWriter(vs, Encoding.UTF8))
					{
						WriteValue(vw, f.FieldType, f.GetValue(null));
					}
					byte[] data = vs.ToArray();
					w.Write(f.DeclaringType.Name + "." + f.Name);
					w.Write(data.Length);
					w.Write(data);
				}
			}
			// 0の多い配列が大半なので圧縮してレコードに収める
			MemoryStream zs = new MemoryStream();
			// leaveOpen keeps zs readable after the Deflate stream is disposed, and disposing
			// flushes the final compressed block before ToArray.
			using (DeflateStream z = new DeflateStream(zs, CompressionLevel.Optimal, true))
			{
				ms.WriteTo(z);
			}
			byte[] body = zs.ToArray();
			MemoryStream rec = new MemoryStream();
			// The record is marker 1, then the compressed body, then the SHA-256 of the body; the
			// hash covers only the body.
			rec.WriteByte(1);
			rec.Write(body, 0, body.Length);
			rec.Write(System.Security.Cryptography.SHA256.HashData(body), 0, 32);
			WriteRecord(RECORD_GAME + slot + (suspend ? 2 : 0), rec.ToArray());

			// スロットの表示：年*10000+月*100+週、スタジオ名、資金
			int day = MyFormBase.TimeDay;
			// Packs the day counter at 4 weeks a month and 48 a year. Day 53 gives year 53/48+1 =
			// 2, month 53/4%12+1 = 2 and week 53%4+1 = 2, stored as 20202. Suspend summaries use
			// ints[8..9], normal ones ints[6..7].
			sysSave_.ints[(suspend ? 8 : 6) + slot] = (day / 48 + 1) * 10000 + (day / 4 % 12 + 1) * 100 + day % 4 + 1;
			sysSave_.strs[(suspend ? 6 : 2) + slot] = MyFormBase.StudioName ?? string.Empty;
			sysSave_.strs[(suspend ? 8 : 4) + slot] = MyFormBase.Shikin.ToString();
			// ints[10] records the slot written last.
			sysSave_.ints[10] = slot;
			// The system save is rewritten after every game save, carrying the fresh slot
			// summaries and merged records.
			PutSystemRecords();
			SaveSystem();
		}

		/// <summary>ゲームをまたいで残す記録をシステムセーブに移す（ハイスコア、発見した顔と体、内容Lvは大きい方）</summary>
		private void PutSystemRecords()
		{
			// High scores are copied as they are, while face, body and level entries keep the
			// larger of the stored and current values, so they never drop across games.
			for (int i = 0; i < 2; i++)
			{
				sysSave_.strs[i] = MyFormBase.KirokuName[i] ?? string.Empty;
				sysSave_.lngs[i] = MyFormBase.KirokuSuzi[i];
				sysSave_.ints[14 + i] = MyFormBase.KirokuTouroku[i];
			}
			for (int i = 0; i < MyFormBase.DDHeroFaceMax; i++)
			{
				sysSave_.ints[SYS_FACE + i] = System.Math.Max(sysSave_.ints[SYS_FACE + i], MyFormBase.SysNewHeroFace[i]);
			}
			for (int i = 0; i < MyFormBase.DDHeroBodyMax; i++)
			{
				sysSave_.ints[SYS_BODY + i] = System.Math.Max(sysSave_.ints[SYS_BODY + i], MyFormBase.SysNewHeroBody[i]);
			}
			// Bounded both by the 100 level slots reserved in the system ints and by the length of
			// SetteiLevel.
			for (int i = 0; i < SYS_INT_MAX - SYS_LEVEL && i < MyFormBase.SetteiLevel.Length; i++)
			{
				sysSave_.ints[SYS_LEVEL + i] = System.Math.Max(sysSave_.ints[SYS_LEVEL + i], MyFormBase.SetteiLevel[i]);
			}
		}

		/// <summary>新しいゲームに引き継ぐ（ゲームクリア後：発見した顔と体、内容Lv）。NewGameがデータ表を用意した後に呼ぶ</summary>
		public void CarryOverToNewGame()
		{
			// Runs only when sysSave_.ints[11] is 1; otherwise the new game keeps the defaults
			// NewGamePara just set.
			if (sysSave_.ints[11] != 1)
			{
				return;
			}
			// Merges with Max in the reverse direction of PutSystemRecords, raising the fresh
			// tables to the values the system save holds.
			for (int i = 0; i < MyFormBase.DDHeroFaceMax; i++)
			{
				MyFormBase.SysNewHeroFace[i] = System.Math.Max(MyFormBase.SysNewHeroFace[i], sysSave_.ints[SYS_FACE + i]);
			}
			for (int i = 0; i < MyFormBase.DDHeroBodyMax; i++)
			{
				MyFormBase.SysNewHeroBody[i] = System.Math.Max(MyFormBase.SysNewHeroBody[i], sysSave_.ints[SYS_BODY + i]);
			}
			for (int i = 0; i < SYS_INT_MAX - SYS_LEVEL && i < MyFormBase.SetteiLevel.Length; i++)
			{
				MyFormBase.SetteiLevel[i] = System.Math.Max(MyFormBase.SetteiLevel[i], sysSave_.ints[SYS_LEVEL + i]);
			}
		}

		/// <summary>システム側の静的変数（デバッグ、タイトル、記録、サウンド、キー、通信、画像など）の名前の頭</summary>
		private static readonly string[] NOT_GAME_PREFIX = { "Debug", "DM_", "DTime", "TempDebug", "Title", "Kiroku", "Sound", "Key", "Net", "Scratch", "img" };

		/// <summary>ゲームの進行に含めないシステム側の静的変数</summary>
		private static readonly string[] NOT_GAME_NAME = { "Param", "BririlinServer", "AppliMode", "SaveVersion", "ResourceVersion", "SaveNowLoad", "ResourceDownload", "PreLoadSlot", "KidouKaisuu", "PanelMode", "PaintNow", "GameStart", "GamenInstall", "GameInstall", "GameDownload", "ImageSizeMax", "ImageSizeTotal", "DDCount", "ErrorTime", "fontSize_" };

		/// <summary>ゲームセーブに書く静的変数（MyFormBaseとGameFormの、値と配列の変数）</summary>
		private static List<FieldInfo> GameFields()
		{
			// Collects static fields declared directly on MyFormBase and GameForm, public or not.
			// Constants, readonly fields, unsupported types, names in NOT_GAME_NAME and names
			// starting with any NOT_GAME_PREFIX entry are skipped. Loading matches entries by
			// name, so the order GetFields returns matters only for the write order.
			List<FieldInfo> list = new List<FieldInfo>();
			foreach (System.Type t in new System.Type[] { typeof(MyFormBase), typeof(GameForm) })
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsLiteral || f.IsInitOnly || !IsSaveType(f.FieldType) || System.Array.IndexOf(NOT_GAME_NAME, f.Name) >= 0)
					{
						continue;
					}
					bool system = false;
					foreach (string prefix in NOT_GAME_PREFIX)
					{
						system |= f.Name.StartsWith(prefix, System.StringComparison.Ordinal);
					}
					if (!system)
					{
						list.Add(f);
					}
				}
			}
			return list;
		}

		private static bool IsSaveType(System.Type t)
		{
			// An array qualifies only if it is one-dimensional and its element type qualifies,
			// checked recursively, so jagged arrays such as int[][] are saved but int[,] is not.
			if (t.IsArray)
			{
				return t.GetArrayRank() == 1 && IsSaveType(t.GetElementType());
			}
			return t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(sbyte) || t == typeof(byte)
				|| t == typeof(bool) || t == typeof(double) || t == typeof(float) || t == typeof(string);
		}

		private static void WriteValue(BinaryWriter w, System.Type t, object v)
		{
			if (t.IsArray)
			{
				System.Array a = (System.Array)v;
				// An array writes its length, or -1 for null, then each element as the element
				// type, recursing for jagged arrays.
				w.Write(a == null ? -1 : a.Length);
				if (a != null)
				{
					foreach (object o in a) WriteValue(w, t.GetElementType(), o);
				}
			}
			else if (t == typeof(string))
			{
				// Strings carry a presence flag, so null and an empty string stay distinct after
				// loading.
				w.Write(v != null);
				if (v != null) w.Write((string)v);
			}
			else if (t == typeof(int)) w.Write((int)v);
			else if (t == typeof(long)) w.Write((long)v);
			else if (t == typeof(short)) w.Write((short)v);
			else if (t == typeof(sbyte)) w.Write((sbyte)v);
			else if (t == typeof(byte)) w.Write((byte)v);
			else if (t == typeof(bool)) w.Write((bool)v);
			else if (t == typeof(double)) w.Write((double)v);
			else w.Write((float)v);
		}

		private static object ReadValue(BinaryReader r, System.Type t)
		{
			if (t.IsArray)
			{
				// A negative length restores null. Elements are created with the declared element
				// type so the result can be assigned back to the field.
				int n = r.ReadInt32();
				if (n < 0)
				{
					return null;
				}
				System.Array a = System.Array.CreateInstance(t.GetElementType(), n);
				for (int i = 0; i < n; i++) a.SetValue(ReadValue(r, t.GetElementType()), i);
				return a;
			}
			if (t == typeof(string)) return r.ReadBoolean() ? r.ReadString() : null;
			if (t == typeof(int)) return r.ReadInt32();
			if (t == typeof(long)) return r.ReadInt64();
			if (t == typeof(short)) return r.ReadInt16();
			if (t == typeof(sbyte)) return r.ReadSByte();
			if (t == typeof(byte)) return r.ReadByte();
			if (t == typeof(bool)) return r.ReadBoolean();
			if (t == typeof(double)) return r.ReadDouble();
			// Falls through to float, the last type IsSaveType accepts.
			return r.ReadSingle();
		}

		/// <summary>レコードを読む（レコードストアが無い場合はnull）</summary>
		private byte[] ReadRecord(int id)
		{
			RecordStore rs = null;
			try
			{
				// A failure opening or reading the store, or an id past the last record, yields
				// null, which the load methods treat as no data; the store is closed in every
				// case.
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
			// Unlike ReadRecord, failures here reach the caller, though the store is still closed.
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

		/// <summary>スコアの取得（返信の2行目がカンマ区切りで、先頭がスコア）</summary>
		public byte[] CgiGetScore(string id)
		{
			return Connect(MyConfig.URL_GETSCORE + "id=" + id + "&ver=" + APPLI_VERSION);
		}

		/// <summary>データファイルのダウンロード（dirがnullならファイル名だけ）</summary>
		public byte[] PhpDlFile2(string dir, string name)
		{
			return Connect(MyConfig.URL_DLFILE + "file=" + (dir == null ? string.Empty : dir + "/") + name);
		}

		/// <summary>データファイルをすべてダウンロードし直す（レコードストア1を上書きし、完了の印を付ける）</summary>
		public void ResourceReDownload()
		{
			// Files go into record store 1 in strDatFileName_ order; record i is overwritten if it
			// exists, and a new record is appended otherwise.
			RecordStore rs = RecordStore.OpenRecordStore(1);
			try
			{
				for (int i = 0; i < strDatFileName_.Length; i++)
				{
					byte[] buf = PhpDlFile2(null, strDatFileName_[i]);
					if (i < rs.GetNumRecords())
					{
						rs.SetRecord(i, buf);
					}
					else
					{
						rs.AddRecord(buf);
					}
				}
			}
			finally
			{
				rs.CloseRecordStore();
			}
			// The flag and the system save are written only after every download succeeds; an
			// exception from Connect skips them.
			sysSave_.ints[1] = BitUtil.On(sysSave_.ints[1], 1);
			SaveSystem();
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
				// Cleared before each call, so GetHttpErrorText reports only the latest failure.
				httpError_ = null;
				return Http.Connect(url, null, false);
			}
			catch (System.Exception)
			{
				// An error code of -1 gets the cannot-connect message, and any other code is
				// appended to the generic failure text; the exception is rethrown after the
				// message is recorded.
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
