/*
 * Drives a freshly started game through the studio screen by simulating key presses and taps
 * through GameHarness, then checks the results on the global state in MyFormBase, the form stack
 * and the strings drawn. Every test begins with a new game, and most call StartNewGameInStudio so
 * they start from the idle studio with its menu key shown. The private helpers chain fixed key
 * sequences: OpenAnimeMenuRow goes through the main menu, and SelectTopLeftLot moves the pointer
 * onto the first tenant lot.
 */
using System.Linq;
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using main;
using surface;
using Xunit;

namespace tests
{
	/// <summary>スタジオ画面（GameForm）と新しいゲーム</summary>
	public class StudioTests
	{
		/// <summary>
		/// Gives the form on top of the FormManager stack, so a test can check which screen is
		/// active by its type as well as by ModeForm.
		/// </summary>
		private static FormBase Top()
		{
			return FormManager.GetInstance().GetTopForm();
		}

		/// <summary>新しいゲームの挨拶を読み終えてスタジオに戻る</summary>
		private static Main StartNewGameInStudio()
		{
			Main m = GameHarness.StartNewGame();
			GameHarness.ToStudio(m);
			// After ToStudio, two more frames let the studio settle; the soft-key assertion makes
			// a broken start fail here rather than partway through a later key sequence.
			GameHarness.Run(m, 2);
			Assert.Equal("ﾒﾆｭｰ", Canvas.GetInstance().GetSoftLabel(0));
			return m;
		}

		[Fact]
		public void NewGameReachesTheStudioWithTheSecretarysGreeting()
		{
			Main m = GameHarness.StartNewGame();
			// ToStudio is not called, so after three frames the greeting conversation is still on
			// screen (ModeForm 14) and day, funds and the two walkers are still in their starting
			// state.
			GameHarness.Run(m, 3);
			Assert.Same(AppData.GetInstance().frmGame_, FormManager.GetInstance().GetForm(0));
			Assert.Equal(14, MyFormBase.ModeForm);
			Assert.StartsWith("はじめまして!!", MyFormBase.KaiwaLine[0]);
			Assert.Equal(0, MyFormBase.TimeDay);
			Assert.Equal(3000, MyFormBase.Shikin);
			Assert.Equal(2, MyFormBase.HumanEnabled.Count(e => e > 0));
			Assert.Contains("1年1月1週", GameHarness.Strings());
		}

		[Fact]
		public void MainMenuOpensFromTheStudioAndEachEntryOpensItsScreen()
		{
			Main m = StartNewGameInStudio();
			// 0アニメ 1オファー（受けられるものが無ければ秘書の会話だけ） 2宣伝 3スタッフ 4データ 5システム
			bool offer = Enumerable.Range(0, MyFormBase.SigotoMax).Any(i => MyFormBase.SigotoEnabled[i] == 2 && MyFormBase.SigotoData[i] >= 0);
			int[] screens = { 5, offer ? 43 : 0, 41, 7, 9, 2 };
			// Each pass reopens the menu from the studio, so the cursor starts from the same place
			// before moving down to entry i; ToStudio at the end of the pass restores that state.
			for (int i = 0; i < 6; i++)
			{
				GameHarness.Press(m, Canvas.KEY_SOFT1);
				Assert.IsType<SubForm>(Top());
				Assert.Equal(1, MyFormBase.ModeMenu);
				Assert.Equal("戻る", Canvas.GetInstance().GetSoftLabel(1));
				while (MyFormBase.MenuSubY != i)
				{
					GameHarness.Press(m, Canvas.KEY_DOWN);
				}
				GameHarness.Press(m, Canvas.KEY_SELECT);
				// 初めての画面では秘書の説明（会話）が先に出て、読み終えるとその画面へ戻る
				Assert.Equal(screens[i], MyFormBase.ModeForm == 14 ? MyFormBase.KaiwaMoforiForm : MyFormBase.ModeForm);
				GameHarness.ToStudio(m);
			}
		}

		/// <summary>ﾒﾆｭｰ → アニメ → その行（0 アニメ制作、1 キャラクター）を選ぶ</summary>
		private static void OpenAnimeMenuRow(Main m, int row)
		{
			// Row 0 needs no DOWN presses; row 1 needs one before SELECT.
			GameHarness.OpenMenu(m, 0);
			while (MyFormBase.StatusY != row)
			{
				GameHarness.Press(m, Canvas.KEY_DOWN);
			}
			GameHarness.Press(m, Canvas.KEY_SELECT);
		}

		[Fact]
		public void CreatingACharacterThroughItsScreensAddsTheHero()
		{
			Main m = StartNewGameInStudio();
			// Funds are recorded first so the final check can subtract the chosen character's
			// cost, e.g. 3000 with ChosenHiyou 500 must leave 2500.
			int funds = MyFormBase.Shikin;
			// メニュー → アニメ → キャラクター（初回は秘書の説明）→ 空きスロット
			OpenAnimeMenuRow(m, 1);
			GameHarness.ReadTalk(m);
			Assert.Equal(48, MyFormBase.ModeForm);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.ReadTalk(m);
			// 新キャラ制作モード：顔と体を1番目で決め、名前を入れて制作決定
			Assert.Equal(55, MyFormBase.ModeForm);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			// Supplies the name typed into the text prompt that the preceding SELECT opened.
			dalviren.panel.MainPanel.Answer("ミカ");
			GameHarness.Press(m, Canvas.KEY_DOWN);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			GameHarness.ReadTalk(m);
			// デザイン担当の一覧（社員一覧のページ TYPE_TEST）からキャラデザインの社員を選ぶ
			Assert.Equal(SubForm.TYPE_TEST, MyFormBase.ModeForm);
			Assert.Equal(SubForm.TYPE_TEST, MyFormBase.FormPageNow);
			Assert.Contains("デザイン担当 1/1", GameHarness.Strings());
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(62, MyFormBase.ModeForm);
			// RunUntil returns false if the condition is never met, so the assertion fails the
			// test instead of pressing SELECT while the screen is still busy.
			Assert.True(GameHarness.RunUntil(m, () => MyFormBase.FormUnload == 1));
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal("ミカ", MyFormBase.HeroName[MyFormBase.HeroIndex]);
			Assert.Equal(0, MyFormBase.HeroBody[MyFormBase.HeroIndex]);
			Assert.Equal(funds - MyFormBase.ChosenHiyou, MyFormBase.Shikin);
		}

		[Fact]
		public void AFrameWithoutASubScreenMovesTheWalkers()
		{
			Main m = StartNewGameInStudio();
			// Only enabled humans are compared; their positions are joined into one "x:y,x:y"
			// string, so the test passes if any one of them has moved after 20 frames.
			int[] walkers = Enumerable.Range(0, MyFormBase.HumanMax).Where(h => MyFormBase.HumanEnabled[h] > 0).ToArray();
			string before = string.Join(",", walkers.Select(h => MyFormBase.HumanX[h] + ":" + MyFormBase.HumanY[h]));
			GameHarness.Run(m, 20);
			Assert.IsType<GameForm>(Top());
			Assert.NotEqual(before, string.Join(",", walkers.Select(h => MyFormBase.HumanX[h] + ":" + MyFormBase.HumanY[h])));
		}

		[Fact]
		public void ATapOnAStaffMemberOpensTheirMenuAndEducationOpensTheirList()
		{
			Main m = StartNewGameInStudio();
			// Follows the chain from staff slot 1 to its zyumin index, then to its human, then to
			// the object drawn for that human.
			int zyumin = MyFormBase.StaffZyumin[1];
			int human = MyFormBase.ZyuminHuman[zyumin];
			int objec = MyFormBase.HumanObjec[human];
			// 席に着くまで待ち、頭のあたりをタップする（決定キーと同じ）
			Assert.True(GameHarness.RunUntil(m, () => MyFormBase.ObjecVisible[objec] != 0 && MyFormBase.HumanAnime[human] >= 40 && MyFormBase.HumanMode[human] < 50, 2000));
			// Subtracts the camera position to turn world coordinates into screen coordinates,
			// then offsets by 8 and 4 to aim at the head.
			GameView.GetInstance().Tap(MyFormBase.ObjecX[objec] - MyFormBase.CameraX + 8, MyFormBase.ObjecY[objec] - MyFormBase.CameraY + 4);
			GameHarness.Run(m, 2);
			Assert.Equal(objec, MyFormBase.PointerObjec);
			Assert.Equal(50, MyFormBase.ModeForm);
			Assert.Equal(zyumin, MyFormBase.ZyuminIndex);
			Assert.Contains("ﾚﾍﾞﾙｱｯﾌﾟ", GameHarness.Strings());
			// 教育する：社員教育の一覧（頁4）で、その社員にカーソル
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(SubForm.TYPE_TEST, MyFormBase.ModeForm);
			Assert.Equal(4, MyFormBase.FormPageNow);
			// StatusX is the cursor position in ZyuminList, so this checks that the education list
			// opened with the tapped employee selected.
			Assert.Equal(zyumin, MyFormBase.ZyuminList[MyFormBase.StatusX]);
		}

		/// <summary>左上の区画（テナント0）へポインタを動かして決定</summary>
		private static void SelectTopLeftLot(Main m)
		{
			// From the studio's starting pointer position, 12 LEFT and 13 UP presses bring the
			// pointer onto tenant 0's lot.
			for (int i = 0; i < 12; i++)
			{
				GameHarness.Press(m, Canvas.KEY_LEFT);
			}
			for (int i = 0; i < 13; i++)
			{
				GameHarness.Press(m, Canvas.KEY_UP);
			}
			GameHarness.Press(m, Canvas.KEY_SELECT);
		}

		[Fact]
		public void AVacantLotOpensItsListAfterTheNewAnimePlanIsLeft()
		{
			Main m = StartNewGameInStudio();
			// ﾒﾆｭｰ → アニメ → アニメ制作（企画書はイベント絵14）を開いて戻る
			OpenAnimeMenuRow(m, 0);
			GameHarness.ReadTalk(m);
			// The anime production plan opens as ModeForm 13 with event graphic 14; leaving it
			// must not block the tenant list that opens afterwards.
			Assert.Equal(13, MyFormBase.ModeForm);
			Assert.Equal(14, MyFormBase.EventGraphic);
			GameHarness.ToStudio(m);
			SelectTopLeftLot(m);
			Assert.Equal(SubForm.TITLE_HEIGHT, MyFormBase.ModeForm);
			Assert.Contains("テナント導入 1/" + MyFormBase.ListMax, GameHarness.Strings());
		}

		[Fact]
		public void SelectOnATenantLotBuildsItsEquipmentAndThenOffersItsUse()
		{
			Main m = StartNewGameInStudio();
			SelectTopLeftLot(m);
			Assert.Equal(SubForm.TITLE_HEIGHT, MyFormBase.ModeForm);
			Assert.Equal(0, MyFormBase.TenantIndex);
			Assert.Equal(0, MyFormBase.FormPageNow);
			Assert.Contains("テナント導入 1/" + MyFormBase.ListMax, GameHarness.Strings());
			// 資金が足りなければ「資金が足りません」
			MyFormBase.Shikin = 0;
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(15, MyFormBase.ModeForm);
			Assert.Equal(52, MyFormBase.ModeCaption);
			GameHarness.Press(m, Canvas.KEY_SELECT);
			MyFormBase.Shikin = 3000;
			// List[0] is the equipment under the cursor, so its price and name are the ones
			// expected after buying.
			int setubi = MyFormBase.List[0];
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(0, MyFormBase.ModeForm);
			Assert.Equal(3000 - MyFormBase.SetubiHiyou[setubi], MyFormBase.Shikin);
			Assert.Equal(setubi, MyFormBase.TenantSetubi[0]);
			Assert.Contains(MyFormBase.SetubiName[setubi] + "を導入します", GameHarness.Strings());
			// 工事が終わった区画は撤去・利用の頁を開く
			Assert.True(GameHarness.RunUntil(m, () => MyFormBase.TenantKouziTime[0] == 0, 2000));
			GameHarness.ToStudio(m);
			// The pointer has not moved, so SELECT hits the same lot, which now opens page 1 with
			// that equipment instead of the purchase list.
			GameHarness.Press(m, Canvas.KEY_SELECT);
			Assert.Equal(SubForm.TITLE_HEIGHT, MyFormBase.ModeForm);
			Assert.Equal(1, MyFormBase.FormPageNow);
			Assert.Equal(setubi, MyFormBase.SetubiIndex);
		}

		[Fact]
		public void CursorKeysMoveThePointerAndKeepTheCameraInsideTheOffice()
		{
			Main m = StartNewGameInStudio();
			int x = MyFormBase.PointerX;
			GameHarness.Press(m, Canvas.KEY_RIGHT, 1);
			Assert.True(MyFormBase.PointerX > x);
			// 100 presses overshoot the right edge: the pointer must stop at OfficeX2 and the
			// camera 240 short of it, e.g. OfficeX2 800 gives CameraX 560.
			for (int i = 0; i < 100; i++)
			{
				GameHarness.Press(m, Canvas.KEY_RIGHT, 1);
			}
			Assert.Equal(MyFormBase.OfficeX2, MyFormBase.PointerX);
			Assert.Equal(MyFormBase.OfficeX2 - 240, MyFormBase.CameraX);
		}
	}
}
