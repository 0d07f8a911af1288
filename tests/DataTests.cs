/*
 * Walks the menus by key presses, starting from GameHarness.OpenMainMenu, and checks the lists
 * drawn from the new-game data. Each test reads the drawn strings and the static MyFormBase
 * fields. After each step it asserts ModeForm to confirm the expected screen was reached before it
 * looks at that screen's strings.
 */
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

namespace tests
{
	/// <summary>GameForm.NewGamePara のデータ表と、それを読む画面</summary>
	public class DataTests
	{
		/// <summary>スタッフ→社員募集の一覧を開く</summary>
		private static Main OpenRecruiting()
		{
			// Menu index 3 is opened first. Then SELECT, two DOWN presses and SELECT are expected
			// to reach the recruiting list, screen 53.
			Main m = GameHarness.OpenMainMenu(3);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(53, MyFormBase.ModeForm);
			return m;
		}

		[Fact]
		public void RecruitingListsTheMethodsOfTheFirstOffice()
		{
			Main m = OpenRecruiting();
			Assert.True(MyFormBase.ListMax >= 2);
			string[] s = GameHarness.Strings();
			Assert.Contains("求人誌", s);
			Assert.Contains("ネット募集", s);
			// The two tests below rely on this cost: the first row is expected to cost 100, so
			// funds of 500 drop to 400.
			Assert.Contains("100万", s);
			// 引越しで出る方法はまだ無い
			Assert.DoesNotContain("ヘッドハント", s);
		}

		[Fact]
		public void RecruitingIsRefusedWhenTheFundsDoNotCoverItsCost()
		{
			Main m = OpenRecruiting();
			// Funds are lowered only after the list is open, so the check made on selection sees
			// 500, below the 800 the third row needs.
			MyFormBase.Shikin = 500;
			// 3行目の「専門学校」は 800万
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			// The refusal is expected to open the caption screen (ModeForm 15, caption 52) and
			// leave both Shikin and BosyuZikkoWeek unchanged.
			Assert.Equal(15, MyFormBase.ModeForm);
			Assert.Equal(52, MyFormBase.ModeCaption);
			Assert.Equal(500, MyFormBase.Shikin);
			Assert.Equal(0, MyFormBase.BosyuZikkoWeek);
		}

		[Fact]
		public void CheapestRecruitingIsPaidFromTheFundsAndStarts()
		{
			Main m = OpenRecruiting();
			MyFormBase.Shikin = 500;
			GameHarness.Press(m, Canvas.KEY_SELECT);
			// 500 - 100 = 400: the first row, 求人誌, is expected to be paid from Shikin as soon as
			// it is selected.
			Assert.Equal(400, MyFormBase.Shikin);
			Assert.True(MyFormBase.BosyuZikkoWeek > 0);
			Assert.StartsWith("『求人誌』を行います。", MyFormBase.KaiwaLine[0]);
		}

		[Fact]
		public void OfferListShowsTheSubcontractsOfANewGame()
		{
			Main m = GameHarness.OpenMainMenu(1);
			// 初回の説明の会話は済んだことにする
			MyFormBase.HelpTalk[SubForm.TYPE_SAVE_MENU] = 1;
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(43, MyFormBase.ModeForm);
			Assert.True(MyFormBase.ListMax >= 2);
			string[] s = GameHarness.Strings();
			Assert.Contains("CMの下請け", s);
			Assert.Contains("劇場版の下請け", s);
			Assert.Contains("300万", s);
		}

		[Fact]
		public void NewAnimeStartsWithAThemeAndListsTheThemesOfANewGame()
		{
			Main m = GameHarness.OpenMainMenu(0);
			// Both theme slots are cleared first, so the check after the plan starts reads the
			// theme the new plan put in slot 0.
			MyFormBase.AnimeDevSettei[0] = 0;
			MyFormBase.AnimeDevSettei[1] = 0;
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(5, MyFormBase.ModeForm);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(13, MyFormBase.ModeForm);
			// 最初の企画には選べる内容が一つ入り、放送権のある局が選ばれている
			Assert.Equal("恋愛", MyFormBase.SetteiName[MyFormBase.AnimeDevSettei[0]]);
			// TVEnabled value 3 is what this test treats as a station whose broadcast rights are
			// held.
			Assert.Equal(3, MyFormBase.TVEnabled[MyFormBase.AnimeDevTVIndex]);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(31, MyFormBase.ModeForm);
			Assert.True(MyFormBase.ListMax >= 2);
			string[] s = GameHarness.Strings();
			Assert.Contains("恋愛", s);
			Assert.Contains("友情", s);
		}

		[Fact]
		public void TVStationListShowsTheStationsThatCanBeUsed()
		{
			Main m = GameHarness.OpenMainMenu(4);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(9, MyFormBase.ModeForm);
			// UP then SELECT on the TV submenu is expected to open the station list, screen 49,
			// with the rights-held local station shown first.
			GameHarness.Press(m, Canvas.KEY_UP);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(49, MyFormBase.ModeForm);
			Assert.True(MyFormBase.ListMax >= 2);
			Assert.Contains("ローカル局", GameHarness.Strings());
			Assert.Contains("放送権を取得済みです", GameHarness.Strings());
			// RIGHT is expected to page to the next station, whose rights are not yet held.
			GameHarness.Press(m, Canvas.KEY_RIGHT);
			string[] s = GameHarness.Strings();
			Assert.Contains("さくらテレビ", s);
			Assert.Contains("放送権を取得していません", s);
		}
	}
}
