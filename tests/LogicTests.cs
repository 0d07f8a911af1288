/*
 * Exercises MyFormBase game rules in a booted game: walking routes over joined points, moving
 * office, the cost and bookkeeping of new anime and promotions, high-score replacement, firing
 * staff, the skill bonus, hero value and theme combinations. Most tests start a new game, back out
 * to the studio, press keys and inspect the static fields directly. The pure calculations only
 * boot to the title, where the new-game parameters already exist, and call GameForm methods with
 * inputs set by hand.
 */
using System.Linq;
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

namespace tests
{
	/// <summary>MyFormBase の仕組み（道順、事務所、費用と収支、ハイスコア、画面のカーソル）</summary>
	public class LogicTests : System.IDisposable
	{
		/// <summary>画面とカーソルの状態は共有（static）なので、前のテストが途中の画面で終わっても
		/// タイトルから始められるように、前後で戻しておく</summary>
		public LogicTests()
		{
			// xUnit builds a new instance per test and disposes it afterwards, so calling Dispose
			// here resets the state before the test as well as after it.
			Dispose();
		}

		public void Dispose()
		{
			MyFormBase.ModeForm = 0;
			MyFormBase.ModeMenu = 0;
			MyFormBase.StatusX = 0;
			MyFormBase.StatusY = 0;
		}

		private static GameForm Game()
		{
			// The game form held by the AppData singleton; tests call its rule methods on it
			// directly.
			return AppData.GetInstance().frmGame_;
		}

		/// <summary>タイトルの空きスロットから新しいゲームを始め、挨拶を読み終えてスタジオに戻る</summary>
		private static Main StartNewGameInStudio()
		{
			Main m = GameHarness.StartNewGame();
			GameHarness.ToStudio(m);
			return m;
		}

		/// <summary>会話は決定で送り、ほかでは key を押して、done まで進める</summary>
		private static void PressUntil(Main m, System.Func<bool> done, int key)
		{
			// Works like GameHarness.ToStudio, but stops on any condition and presses key instead
			// of back. If 300 presses don't get there, it fails and reports the screen number.
			for (int i = 0; i < 300 && !done(); i++)
			{
				GameHarness.Press(m, MyFormBase.ModeForm == 14 ? Canvas.KEY_SELECT : key, 2);
			}
			Assert.True(done(), "stuck at screen " + MyFormBase.ModeForm);
		}

		[Fact]
		public void StaffWalkFromTheDoorToTheirDesksOverTheJoinedPoints()
		{
			Main m = StartNewGameInStudio();
			// The first enabled person; their desk is the route's goal.
			int h = Enumerable.Range(0, MyFormBase.HumanMax).First(i => MyFormBase.HumanEnabled[i] > 0);
			int desk = MyFormBase.HumanDesk[h];
			// The route lists the points after the start and ends at the desk. Each hop must be
			// among the first TargetCombineMax entries of the previous point's join list; entries
			// beyond that count don't count.
			int[] route = Game().SearchGoal2(200, desk);
			Assert.NotNull(route);
			Assert.Equal(desk, route[route.Length - 1]);
			int from = 200;
			foreach (int p in route)
			{
				Assert.Contains((short)p, MyFormBase.TargetCombine[from].Take(MyFormBase.TargetCombineMax[from]));
				from = p;
			}
			// 机に着いて座る
			GameHarness.RunUntil(m, () => MyFormBase.HumanNowPoint[h] == desk && MyFormBase.HumanMode[h] != 1, 1000);
			Assert.Equal(desk, MyFormBase.HumanNowPoint[h]);
			Assert.Equal(MyFormBase.TargetX[desk], MyFormBase.HumanX[h]);
			Assert.Equal(MyFormBase.TargetY[desk], MyFormBase.HumanY[h]);
			// どことも結ばれていない点からは道が無い
			Assert.Null(Game().SearchGoal2(113, desk));
		}

		[Fact]
		public void MovingOfficeBuildsItsDesksChairsDoorsAndTenants()
		{
			Main m = StartNewGameInStudio();
			// The object count before the move, used later to show that the new office reuses
			// slots rather than doubling the table.
			int objecs = MyFormBase.ObjecMax;
			MyFormBase.Shikin = 20000;
			// Event 14 starts the move. Pressing select until OfficeMode becomes 1 confirms its
			// dialogs and conversations.
			Game().AddEvent(14, 0, 0);
			GameHarness.Run(m, 2);
			PressUntil(m, () => MyFormBase.OfficeMode == 1, Canvas.KEY_SELECT);
			// Out of 20000 in funds, the first moving cost is taken once and booked in
			// SyusiList[6][1][0].
			Assert.Equal(20000 - MyFormBase.HikkosiHiyou[0], MyFormBase.Shikin);
			Assert.Equal(MyFormBase.HikkosiHiyou[0], MyFormBase.SyusiList[6][1][0]);
			Assert.Equal(6, MyFormBase.OfficeDeskMax);
			for (int i = 0; i < 6; i++)
			{
				Assert.Equal(1, MyFormBase.ObjecEnabled[MyFormBase.DeskObjec[i]]);
				Assert.Equal(1, MyFormBase.ObjecOption[MyFormBase.DeskObjec[i]]);
				Assert.Equal(i, MyFormBase.ObjecData[MyFormBase.DeskObjec[i]]);
				// Desk objects sit 5 pixels left of their desk position and carry their desk index
				// in ObjecData. Desks, chairs and doors are told apart by ObjecOption 1, 4 and 6.
				Assert.Equal(MyFormBase.OfficeDeskX[i] - 5, MyFormBase.ObjecX[MyFormBase.DeskObjec[i]]);
				Assert.Equal(4, MyFormBase.ObjecOption[MyFormBase.ChairObjec[i]]);
				// 机の前の点は通路につながっている
				Assert.True(MyFormBase.TargetCombineMax[i] > 0);
			}
			Assert.All(MyFormBase.StudioObjecDoor, d => Assert.Equal(6, MyFormBase.ObjecOption[d]));
			Assert.Equal(4, MyFormBase.TenantMax);
			// 前の事務所の机と家具の枠は使い回され、机は6つだけ
			Assert.Equal(6, Enumerable.Range(0, MyFormBase.ObjecMax).Count(i => MyFormBase.ObjecEnabled[i] > 0 && MyFormBase.ObjecOption[i] == 1));
			Assert.True(MyFormBase.ObjecMax < objecs * 2);
		}

		[Fact]
		public void NewAnimeIsRefusedWhenTheFundsDoNotCoverItsCost()
		{
			Main m = StartNewGameInStudio();
			// Funds of 10 are below the cost, which screen 13 still shows as formatted by YEN.
			MyFormBase.Shikin = 10;
			GameHarness.OpenMenu(m, 0);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(13, MyFormBase.ModeForm);
			Assert.Contains(MyFormBase.YEN(Game().CallHiyou(0), true), GameHarness.Strings());
			// Up then select tries to start. The refusal shows as screen 15 with caption 52, and
			// the funds stay at 10.
			GameHarness.Press(m, Canvas.KEY_UP);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(15, MyFormBase.ModeForm);
			Assert.Equal(52, MyFormBase.ModeCaption);
			Assert.Equal(10, MyFormBase.Shikin);
		}

		[Fact]
		public void NewAnimeCostsTheStationTheStageAndTheThemes()
		{
			Main m = StartNewGameInStudio();
			GameHarness.OpenMenu(m, 0);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			int tv = MyFormBase.AnimeDevTVIndex;
			// Integer arithmetic, multiplying before dividing. For example, with TVHiyou 500,
			// ButaiHiyou 150, TVKeisu 120 and theme costs 40 and 0, the cost is 500 + 18000/100 +
			// 40 + 0 = 720.
			int cost = MyFormBase.TVHiyou[tv] + MyFormBase.ButaiHiyou[MyFormBase.AnimeDevButai] * MyFormBase.TVKeisu[tv] / 100
				+ Game().CallSetteiHiyou(MyFormBase.AnimeDevSettei[0]) + Game().CallSetteiHiyou(MyFormBase.AnimeDevSettei[1]);
			Assert.True(Game().CallSetteiHiyou(MyFormBase.AnimeDevSettei[0]) > 0);
			// Theme 0 costs nothing, while the first theme set by default costs more than 0.
			Assert.Equal(0, Game().CallSetteiHiyou(0));
			Assert.Equal(cost, Game().CallHiyou(0));
			GameHarness.Press(m, Canvas.KEY_UP);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			// A new game starts with 3000 in funds, so paying leaves 3000 minus the computed cost.
			Assert.Equal(3000 - cost, MyFormBase.Shikin);
			// 監督を選ぶ画面（会話のあと）へ
			Assert.Equal(10, MyFormBase.KaiwaMoforiForm);
			Assert.Equal(1, MyFormBase.FormPageNow);
		}

		[Fact]
		public void PromotionIsBookedAndTheListKeepsItsCursorAfterTheFanChart()
		{
			Main m = StartNewGameInStudio();
			GameHarness.OpenMenu(m, 2);
			Assert.Equal(41, MyFormBase.ModeForm);
			// Row 0 is skipped; the row picked is the first promotion that the starting 3000 can
			// pay for.
			int row = Enumerable.Range(1, MyFormBase.ListMax - 1).First(i => MyFormBase.SendenHiyou[MyFormBase.List[i]] <= 3000);
			while (MyFormBase.StatusY != row)
			{
				GameHarness.Press(m, Canvas.KEY_DOWN);
			}
			int cost = MyFormBase.SendenHiyou[MyFormBase.List[row]];
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(3000 - cost, MyFormBase.Shikin);
			// 宣伝広告の支出として今年・今月・今週に
			Assert.Equal(new[] { cost, cost, cost }, MyFormBase.SyusiList[4][1]);
			Assert.Equal(new[] { 0, 0, 0 }, MyFormBase.SyusiList[4][0]);
			// ファンの変化の画面（カーソルは始めから）を見終えて閉じる
			PressUntil(m, () => MyFormBase.ModeForm == 30 && MyFormBase.FormUnload == 1, Canvas.KEY_SELECT);
			Assert.Equal(0, MyFormBase.StatusY);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			// 一覧へ戻る（宣伝の効果が無かった時は秘書の説明を挟む）
			Assert.Equal(41, MyFormBase.ModeForm == 14 ? MyFormBase.KaiwaMoforiForm : MyFormBase.ModeForm);
			Assert.Equal(row, MyFormBase.StatusY);
		}

		[Fact]
		public void HighScoresAreKeptOnlyWhenTheyBeatTheOldOnes()
		{
			StartNewGameInStudio();
			// Slot 0 holds the best work and slot 1 the studio's funds. KirokuTouroku[0] starts at
			// 1 to show that a new record resets it to 0.
			MyFormBase.KirokuName[0] = "むかしの作品";
			MyFormBase.KirokuSuzi[0] = 1000;
			MyFormBase.KirokuTouroku[0] = 1;
			MyFormBase.KirokuName[1] = "むかしのスタジオ";
			MyFormBase.KirokuSuzi[1] = 90000;
			MyFormBase.StudioBestWorkName = "新しい作品";
			MyFormBase.StudioBestWorkKazu = 5000;
			// 5000 beats 1000, so the work record is replaced. The funds left from the new game
			// don't beat 90000, so the studio record stays. Funds of 95000 then replace it under
			// the current studio name.
			Game().HiScoreSave();
			Assert.Equal("新しい作品", MyFormBase.KirokuName[0]);
			Assert.Equal(5000, MyFormBase.KirokuSuzi[0]);
			Assert.Equal(0, MyFormBase.KirokuTouroku[0]);
			Assert.Equal("むかしのスタジオ", MyFormBase.KirokuName[1]);
			Assert.Equal(90000, MyFormBase.KirokuSuzi[1]);
			MyFormBase.Shikin = 95000;
			Game().HiScoreSave();
			Assert.Equal(MyFormBase.StudioName, MyFormBase.KirokuName[1]);
			Assert.Equal(95000, MyFormBase.KirokuSuzi[1]);
		}

		[Fact]
		public void FiredStaffLeaveNoHoleInTheStaffList()
		{
			Main m = StartNewGameInStudio();
			int first = MyFormBase.StaffZyumin[0];
			int second = MyFormBase.StaffZyumin[1];
			GameHarness.OpenMenu(m, 3);
			// Row 3 of the staff submenu opens the firing list, screen 10 page 5.
			while (MyFormBase.StatusY != 3)
			{
				GameHarness.Press(m, Canvas.KEY_DOWN);
			}
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(10, MyFormBase.ModeForm);
			Assert.Equal(5, MyFormBase.FormPageNow);
			// 最初の社員を解雇する（確認は「はい」）
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(15, MyFormBase.ModeForm);
			// Left moves the confirmation cursor onto yes before the select.
			GameHarness.Press(m, Canvas.KEY_LEFT);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			// A fired person gets ZyuminEnabled 4, and the list closes up: the second member moves
			// to slot 0 and slot 1 becomes -1.
			Assert.Equal(4, MyFormBase.ZyuminEnabled[first]);
			Assert.Equal(1, MyFormBase.StudioStaffMax);
			Assert.Equal(second, MyFormBase.StaffZyumin[0]);
			Assert.Equal(-1, MyFormBase.StaffZyumin[1]);
		}

		[Fact]
		public void ALikedSkillAddsItsBonusOnceToTheStatItBoosts()
		{
			GameHarness.NewDataDir();
			// Booting to the title already runs NewGamePara, so staff and heroes have values
			// without starting a game.
			GameHarness.BootToTitle();
			MyFormBase f = Game();
			int z = MyFormBase.StaffZyumin[0];
			MyFormBase.ZyuminSkillIndex[z] = 1;
			MyFormBase.ZyuminLikeSkill[z] = 0;
			int plain = f.ZyuminParaNow_(z, 0);
			MyFormBase.ZyuminLikeSkill[z] = 1;
			// Skill 1 as the liked skill adds 20% of the current stat once, truncated. For
			// example, a stat of 57 gains 57*20/100 = 11.
			Assert.Equal(plain + MyFormBase.ZyuminParaNow[z][0] * 20 / 100, f.ZyuminParaNow_(z, 0));
		}

		[Fact]
		public void AHerosValueRisesEvenlyAcrossTheRankBands()
		{
			GameHarness.NewDataDir();
			GameHarness.BootToTitle();
			MyFormBase f = Game();
			MyFormBase.HeroLevel[0] = 0;
			MyFormBase.HeroRankPoint[0] = 1;
			int last = f.HeroSougaku(0);
			// At level 0, each one-point rise from rank point 2 to 99 must raise the value by 1 to
			// 200 inclusive. A band boundary may neither jump nor drop.
			for (int p = 2; p < 100; p++)
			{
				MyFormBase.HeroRankPoint[0] = p;
				int now = f.HeroSougaku(0);
				Assert.InRange(now - last, 1, 200);
				last = now;
			}
		}

		[Fact]
		public void ThemeCombinationsRateGoodBadAndMixed()
		{
			GameHarness.NewDataDir();
			GameHarness.BootToTitle();
			MyFormBase f = Game();
			// Clears only the table rows these calls read, so values left by the boot can't leak
			// in.
			System.Array.Clear(MyFormBase.ButaiSetteiKumi[0]);
			System.Array.Clear(MyFormBase.SetteiSetteiKumi[1]);
			System.Array.Clear(MyFormBase.SetteiSetteiKumi[2]);
			// The three calls read the stage-first theme, first-second theme and stage-second
			// theme pairs. The asserts pin the results: pair values {1} give 1, {1,2} give 2,
			// {1,2,4} give 3, and {4} alone gives 4.
			Assert.Equal(0, f.CallKumi(0, 1, 2, 0));
			MyFormBase.ButaiSetteiKumi[0][1] = 1;
			Assert.Equal(1, f.CallKumi(0, 1, 2, 0));
			MyFormBase.SetteiSetteiKumi[1][2] = 2;
			Assert.Equal(2, f.CallKumi(0, 1, 2, 0));
			MyFormBase.ButaiSetteiKumi[0][2] = 4;
			Assert.Equal(3, f.CallKumi(0, 1, 2, 0));
			MyFormBase.ButaiSetteiKumi[0][1] = 0;
			MyFormBase.SetteiSetteiKumi[1][2] = 0;
			Assert.Equal(4, f.CallKumi(0, 1, 2, 0));
			// 内容0（なし）は数えない
			Assert.Equal(0, f.CallKumi(0, 1, 0, 0));
			// 決まった時（mode 1）は辞典に載る
			MyFormBase.SysButaiZiten[0] = 0;
			MyFormBase.SysSetteiZiten[1] = 0;
			// With mode 1 the stage and the first theme are marked in the dictionaries, even
			// though the second theme is 0.
			f.CallKumi(0, 1, 0, 1);
			Assert.Equal(1, MyFormBase.SysButaiZiten[0]);
			Assert.Equal(1, MyFormBase.SysSetteiZiten[1]);
		}
	}
}
