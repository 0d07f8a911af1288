/*
 * Drives MyFormBase.RunCalendar one frame per call, mostly without key input, and checks the event
 * queue it fills and the studio fields it changes. Studio boots to the title and then resets the
 * static fields the calendar reads. Queued looks up an event mode in EventMode and returns its
 * EventTemp entry, or -1 when the mode is absent. Some tests then call DoEvent to play the queued
 * event and check its effect.
 */
using System;
using System.Linq;
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

namespace tests
{
	/// <summary>暦（MyFormBase.RunCalendar）：週、制作、放送、年度末、Lite版の終了</summary>
	public class CalendarTests
	{
		/// <summary>タイトルまで起動し、暦が読む状態を空にしたスタジオ画面を返す</summary>
		private static MyFormBase Studio()
		{
			GameHarness.NewDataDir();
			GameHarness.BootToTitle();
			// These are static members, so their values last from one test to the next in the same
			// process. Each one is cleared here so that state left by boot or by an earlier test
			// cannot change a result.
			Array.Clear(MyFormBase.EventMode);
			Array.Clear(MyFormBase.WorkEnabled);
			Array.Clear(MyFormBase.WorkHanbaiMode);
			Array.Clear(MyFormBase.TenantKouziTime);
			MyFormBase.MainMode = 0;
			MyFormBase.ModeForm = 0;
			MyFormBase.KaiwaNextAction = 0;
			MyFormBase.TimeDay = 0;
			MyFormBase.TimeBarTime = 0;
			MyFormBase.AnimeDevNow = 0;
			MyFormBase.BosyuZikkoWeek = 0;
			MyFormBase.WorkMax = 0;
			// 3000 is the base that the on-air test adds the work's income to when it checks
			// Shikin.
			MyFormBase.Shikin = 3000;
			return AppData.GetInstance().frmGame_;
		}

		private static void Frames(MyFormBase f, int n)
		{
			for (int i = 0; i < n; i++) f.RunCalendar();
		}

		private static int Queued(int mode)
		{
			// The cast to short is needed because Array.IndexOf compares boxed values, and a boxed
			// int never equals a boxed short. Only the first slot holding the mode is read.
			int i = Array.IndexOf(MyFormBase.EventMode, (short)mode);
			return i < 0 ? -1 : MyFormBase.EventTemp[i];
		}

		[Fact]
		public void AWeekPassesInTheStudioAfterTimeDayWidthFrames()
		{
			Main m = GameHarness.StartNewGame();
			GameHarness.ToStudio(m);
			Assert.Equal(0, MyFormBase.TimeDay);
			// Counts from wherever TimeBarTime stood after ToStudio and stops one frame short of
			// the week's end. The next single frame is expected to turn TimeDay from 0 to 1.
			GameHarness.Run(m, MyFormBase.TimeDayWidth - MyFormBase.TimeBarTime - 1);
			Assert.Equal(0, MyFormBase.TimeDay);
			GameHarness.Run(m, 1);
			Assert.Equal(1, MyFormBase.TimeDay);
			// One more frame lets the screen redraw the date, which is then expected to show the
			// second week.
			GameHarness.Run(m, 1);
			Assert.Contains("1年1月2週", GameHarness.Strings());
		}

		[Fact]
		public void AProductionReachingItsEndRaisesEvent1ThenGoesOnAir()
		{
			MyFormBase f = Studio();
			MyFormBase.AnimeDevMode = 2;
			MyFormBase.AnimeDevMax = 7500;
			// The production starts ten short of AnimeDevMax. One frame is not enough to queue
			// event 1, and after three more frames progress sits exactly at 7500 with the event
			// queued at EventTemp 0.
			MyFormBase.AnimeDevNow = 7490;
			MyFormBase.AnimeDevHuman = 3;
			MyFormBase.AnimeDevPara[4] = 0;
			MyFormBase.AnimeDevHero = 0;
			MyFormBase.HeroBody[0] = 0;
			MyFormBase.HeroName[0] = "主人公";
			f.RunCalendar();
			Assert.Equal(-1, Queued(1));
			Frames(f, 3);
			Assert.Equal(7500, MyFormBase.AnimeDevNow);
			Assert.Equal(0, Queued(1));
			f.DoEvent();
			Assert.Equal(3, MyFormBase.AnimeDevMode);
			// NGシーンが無くなれば仕上げが終わり、もう一度の完成イベントで放送へ
			MyFormBase.ModeForm = 0;
			f.RunCalendar();
			Assert.Equal(0, Queued(1));
			f.DoEvent();
			Assert.Equal(4, MyFormBase.AnimeDevMode);
			int w = MyFormBase.WorkIndex;
			Assert.Equal(1, MyFormBase.WorkEnabled[w]);
			// タイトルを決めた画面と同じく放送を始める
			f.SetWorkHanbai(w);
			Assert.Equal(1, MyFormBase.WorkHanbaiMode[w]);
		}

		[Fact]
		public void AWorkOnAirGainsViewersAndIncomeAndEndsAtItsLength()
		{
			MyFormBase f = Studio();
			MyFormBase.WorkEnabled[0] = 1;
			MyFormBase.WorkName[0] = "テスト作品";
			MyFormBase.WorkHanbaiMode[0] = 1;
			MyFormBase.WorkHanbaiLong[0] = 3;
			MyFormBase.WorkHanbaiBonus[0] = 2;
			MyFormBase.WorkHanbaiNinki[0] = 500;
			MyFormBase.WorkHanbaiPer[0] = 0;
			MyFormBase.WorkHanbaiKazu[0] = 0;
			MyFormBase.WorkRieki[0] = 0;
			MyFormBase.WorkTokuten[0] = 80;
			MyFormBase.WorkTV[0] = 0;
			MyFormBase.TVNinzu[0] = 1000000;
			MyFormBase.StudioBestWorkKazu = 0;
			Array.Clear(MyFormBase.FanHenka);
			// One cycle is a fifth of TimeDayWidth frames. With WorkHanbaiLong at 3, two cycles
			// leave the work on air with sales and income, and a third cycle is expected to end
			// the run (mode 4).
			int cycle = MyFormBase.TimeDayWidth / 5;
			Frames(f, cycle * 2);
			Assert.True(MyFormBase.WorkHanbaiKazu[0] > 0);
			Assert.True(MyFormBase.WorkRieki[0] > 0);
			Assert.Equal(3000 + MyFormBase.WorkRieki[0], MyFormBase.Shikin);
			Assert.Equal(1, MyFormBase.WorkHanbaiMode[0]);
			Frames(f, cycle);
			Assert.Equal(4, MyFormBase.WorkHanbaiMode[0]);
			Assert.Equal(MyFormBase.WorkHanbaiKazu[0], MyFormBase.StudioBestWorkKazu);
			Assert.Contains(MyFormBase.WorkHanbaiKazu[0], MyFormBase.StudioBestKazu);
			Assert.All(MyFormBase.FanHenka, n => Assert.True(n > 0));
			Assert.Equal(30, MyFormBase.ModeForm);
			// 終わった作品はもう伸びない
			int kazu = MyFormBase.WorkHanbaiKazu[0];
			// ModeForm is reset so that the calendar runs another full cycle. In that cycle the
			// sales of the ended work are expected not to grow.
			MyFormBase.ModeForm = 0;
			Frames(f, cycle);
			Assert.Equal(kazu, MyFormBase.WorkHanbaiKazu[0]);
		}

		[Fact]
		public void TheYearEndAtTheEndOfMarchTakesTheSalaries()
		{
			MyFormBase f = Studio();
			MyFormBase.StudioStaffMax = 1;
			MyFormBase.StaffZyumin[0] = 0;
			MyFormBase.ZyuminKyuyo[0] = 400;
			MyFormBase.TimeDay = 11;
			// TimeDay starts at 11 one frame before the week's end. The next frame makes it 12,
			// and the year-end event 9 is expected to be queued at EventTemp 0.
			MyFormBase.TimeBarTime = MyFormBase.TimeDayWidth - 1;
			f.RunCalendar();
			Assert.Equal(12, MyFormBase.TimeDay);
			Assert.Equal(0, Queued(9));
			f.DoEvent();
			// 会話を閉じると Calcu で引かれる
			Assert.Equal(-400, MyFormBase.KaiwaNextShikin);
			Assert.Equal(3, MyFormBase.KaiwaNextShikinMode);
		}

		[Fact]
		public void TheLiteEndIsRaisedAtTaikenEndAndNotBeforeAndTimeStopsThere()
		{
			MyFormBase f = Studio();
			// Starts one week before TaikenEnd and runs one frame short of that week, so event 99
			// is not yet queued. The following frame reaches TaikenEnd and queues it.
			MyFormBase.TimeDay = MyFormBase.TaikenEnd - 1;
			Frames(f, MyFormBase.TimeDayWidth - 1);
			Assert.Equal(-1, Queued(99));
			f.RunCalendar();
			Assert.Equal(MyFormBase.TaikenEnd, MyFormBase.TimeDay);
			Assert.Equal(0, Queued(99));
			// 消えても出し直し、日付は進まない
			Array.Clear(MyFormBase.EventMode);
			// Two full weeks of frames would cross at least one week boundary if time still ran,
			// so TimeDay staying put shows that it stops there.
			Frames(f, MyFormBase.TimeDayWidth * 2);
			Assert.Equal(MyFormBase.TaikenEnd, MyFormBase.TimeDay);
			Assert.Equal(0, Queued(99));
		}
	}
}
