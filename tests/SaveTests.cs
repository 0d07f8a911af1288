/*
 * Round-trips game state through AppData's save paths: a full save into a slot, the suspend save
 * read by Continue, deleting a slot, a record with one damaged byte, and records carried between
 * games. SetGame fills known fields in save_ and MyFormBase, and ChangeGame overwrites each of
 * them. The tests then load or reboot and check that the known values return. Rebooting with
 * BootToTitle rereads the system save from the test's own folder.
 */
using System;
using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;
using form;
using main;
using Xunit;

namespace tests
{
	public class SaveTests
	{
		/// <summary>2年2月2週、資金1234万、社員1人のゲーム</summary>
		private static void SetGame(AppData ap)
		{
			ap.save_ = new AppData.SaveData(8, 4, 4);
			ap.save_.ints[1] = 1;
			ap.save_.lngs[0] = 50000;
			MyFormBase.StudioName = "ブリスタ";
			MyFormBase.Shikin = 1234;
			// TimeDay 53 and funds 1234 come back on the slot line as 20202 and "1234".
			MyFormBase.TimeDay = 53;
			MyFormBase.ZyuminName[3] = "佐藤";
			MyFormBase.ZyuminParaNow[3][2] = 77;
			MyFormBase.StaffZyumin[0] = 3;
		}

		/// <summary>別のゲームの状態にする</summary>
		private static void ChangeGame(AppData ap)
		{
			// Each field SetGame sets gets a different value here, so a load that leaves any one
			// of them alone fails its assert.
			ap.save_ = null;
			MyFormBase.StudioName = "別";
			MyFormBase.Shikin = 5;
			MyFormBase.TimeDay = 0;
			MyFormBase.ZyuminName[3] = null;
			MyFormBase.ZyuminParaNow[3][2] = 0;
			MyFormBase.StaffZyumin[0] = -1;
		}

		/// <summary>タイトルのスタートからスロット画面へ</summary>
		private static void OpenSlots(Main m)
		{
			GameHarness.Press(m, Canvas.KEY_SELECT);
		}

		[Fact]
		public void SaveThenLoadRestoresTheGameAndTheSlotLine()
		{
			GameHarness.NewDataDir();
			GameHarness.BootToTitle();
			AppData ap = AppData.GetInstance();
			SetGame(ap);
			AppData.currentSaveSlot_ = 1;
			ap.SaveGame();
			// 再起動してシステムセーブを読み直す
			GameHarness.BootToTitle();
			// After saving to slot 1, ints[7] holds 20202 and ints[10] holds 1, while ints[6] and
			// ints[9] stay -1. strs[3] and strs[5] hold the studio name and the funds as text.
			Assert.Equal(20202, ap.sysSave_.ints[7]);
			Assert.Equal("ブリスタ", ap.sysSave_.strs[3]);
			Assert.Equal("1234", ap.sysSave_.strs[5]);
			Assert.Equal(-1, ap.sysSave_.ints[6]);
			Assert.Equal(-1, ap.sysSave_.ints[9]);
			Assert.Equal(1, ap.sysSave_.ints[10]);

			ChangeGame(ap);
			// ChangeGame nulled save_, so LoadGame must rebuild it as well as the MyFormBase
			// fields.
			ap.LoadGame(1, false);
			Assert.Equal("ブリスタ", MyFormBase.StudioName);
			Assert.Equal(1234, MyFormBase.Shikin);
			Assert.Equal(53, MyFormBase.TimeDay);
			Assert.Equal("佐藤", MyFormBase.ZyuminName[3]);
			Assert.Equal(77, MyFormBase.ZyuminParaNow[3][2]);
			Assert.Equal(3, MyFormBase.StaffZyumin[0]);
			Assert.Equal(50000, ap.save_.lngs[0]);
			Assert.Equal(1, ap.save_.ints[1]);
		}

		[Fact]
		public void SuspendSaveIsReadByContinue()
		{
			GameHarness.NewDataDir();
			GameHarness.BootToTitle();
			AppData ap = AppData.GetInstance();
			SetGame(ap);
			AppData.currentSaveSlot_ = 0;
			// The suspend save in slot 0 writes 20202 to both ints[8] and ints[6].
			GameForm.GamePlaySave();
			Assert.Equal(20202, ap.sysSave_.ints[8]);
			Assert.Equal(20202, ap.sysSave_.ints[6]);

			Main m = GameHarness.BootToTitle();
			ChangeGame(ap);
			OpenSlots(m);
			Assert.Contains("ブリスタ", GameHarness.Strings());
			// 中断データの行を選んで再開する
			GameHarness.Press(m, Canvas.KEY_UP);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			// The resumed game form must sit at the bottom of the form stack, with the saved
			// values loaded and save_ rebuilt.
			Assert.Same(ap.frmGame_, FormManager.GetInstance().GetForm(0));
			Assert.Equal(1234, MyFormBase.Shikin);
			Assert.Equal("佐藤", MyFormBase.ZyuminName[3]);
			Assert.NotNull(ap.save_);
		}

		[Fact]
		public void DeleteEmptiesTheSlot()
		{
			GameHarness.NewDataDir();
			GameHarness.BootToTitle();
			AppData ap = AppData.GetInstance();
			SetGame(ap);
			AppData.currentSaveSlot_ = 0;
			ap.SaveGame();

			Main m = GameHarness.BootToTitle();
			OpenSlots(m);
			Assert.DoesNotContain("空きスロット", GameHarness.Strings());
			// セーブの行：続きから／最初から／削除する → 削除する → はい
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.Press(m, Canvas.KEY_LEFT);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			// Three more frames let the deletion take effect before ints[6] and the strings are
			// read.
			GameHarness.Run(m, 3);
			Assert.Equal(-1, ap.sysSave_.ints[6]);
			Assert.Contains("空きスロット", GameHarness.Strings());
			// The reboot rereads the system save, so the -1 must have reached disk.
			GameHarness.BootToTitle();
			Assert.Equal(-1, ap.sysSave_.ints[6]);
		}

		[Fact]
		public void DamagedRecordFailsTheLoadCleanly()
		{
			GameHarness.NewDataDir();
			GameHarness.BootToTitle();
			AppData ap = AppData.GetInstance();
			SetGame(ap);
			AppData.currentSaveSlot_ = 0;
			ap.SaveGame();
			RecordStore rs = RecordStore.OpenRecordStore(0);
			byte[] rec = rs.GetRecord(1);
			// XOR with 0x5a flips bits in the middle byte of record 1 in store 0, and the record
			// is written back.
			rec[rec.Length / 2] ^= 0x5a;
			rs.SetRecord(1, rec);
			rs.CloseRecordStore();

			ChangeGame(ap);
			// A fresh SaveData with lngs[0] at 0 shows whether the failed load touched save_.
			ap.save_ = new AppData.SaveData(8, 4, 4);
			Assert.ThrowsAny<Exception>(() => ap.LoadGame(0, false));
			// 何も読み込まれていない
			Assert.Equal(5, MyFormBase.Shikin);
			Assert.Equal("別", MyFormBase.StudioName);
			Assert.Equal(0, ap.save_.lngs[0]);
			// 空のスロットも読めない
			Assert.ThrowsAny<Exception>(() => ap.LoadGame(1, true));
		}

		[Fact]
		public void RecordsAreKeptAcrossGamesAndCarriedAfterTheClear()
		{
			GameHarness.NewDataDir();
			GameHarness.BootToTitle();
			AppData ap = AppData.GetInstance();
			SetGame(ap);
			MyFormBase.KirokuName[0] = "ブリスタ";
			MyFormBase.KirokuSuzi[0] = 98765;
			MyFormBase.SysNewHeroFace[7] = 1;
			MyFormBase.SetteiLevel[4] = 30;
			ap.SaveGame();

			GameHarness.BootToTitle();
			// Clearing the records in memory and then rebooting shows that they come from the
			// saved data on disk.
			MyFormBase.KirokuName[0] = null;
			MyFormBase.KirokuSuzi[0] = 0;
			GameHarness.BootToTitle();
			Assert.Equal("ブリスタ", MyFormBase.KirokuName[0]);
			Assert.Equal(98765, MyFormBase.KirokuSuzi[0]);

			// クリア前の新しいゲームには引き継がない
			MyFormBase.SysNewHeroFace[7] = 0;
			MyFormBase.SetteiLevel[4] = 10;
			// While ints[11] keeps its default, CarryOverToNewGame leaves the values set by hand.
			// Once it is 1, the values saved earlier, face 1 and level 30, come back.
			ap.CarryOverToNewGame();
			Assert.Equal(0, MyFormBase.SysNewHeroFace[7]);
			Assert.Equal(10, MyFormBase.SetteiLevel[4]);
			ap.sysSave_.ints[11] = 1;
			ap.CarryOverToNewGame();
			Assert.Equal(1, MyFormBase.SysNewHeroFace[7]);
			Assert.Equal(30, MyFormBase.SetteiLevel[4]);
		}
	}
}
