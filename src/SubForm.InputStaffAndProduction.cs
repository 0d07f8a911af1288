/*
 * Handles one call's worth of key input for the studio's top menu and its sub-screens.
 * UpdateStaffAndProduction picks a branch from ModeMenu and ModeForm, reads canvas keys, moves
 * cursor fields such as StatusX, StatusY, FormX and FormY, and sets the next ModeForm. Before a
 * list screen opens, its branch fills the shared List/ListMax or ZyuminList/ZyuminListMax buffers,
 * which that screen then indexes with its cursor. ModeForm 15 is a shared yes/no step: callers put
 * their own form in ModeFormBack and choose a ModeCaption, and the confirmed caption decides the
 * effect. ModeForm 14 and 29 page through text and, on the last page, run actions that earlier
 * branches deferred through KaiwaNextAction, KaiwaNextShikin, EventActionMode and EventNextShikin.
 */
using java.lang;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.common.util;
using bririlin.common.cfg;
using System;
using dalviren;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Every handled ModeForm ends in its own return, so at most one screen's input runs per
		/// call. The only results other than true are those of formMan_.RemoveAllForms when
		/// confirmation captions 150 or 161 are accepted. A ModeForm with no branch, and form 34,
		/// whose branch has no return, reach the final return true.
		/// </summary>
		public bool UpdateStaffAndProduction()
		{
			// Scratch integers shared by all branches. They are not only loop counters: index2 is
			// a "moved this call" flag in form 4 and a saved row in form 35, and index3 holds
			// match counts, random rolls and swap temporaries elsewhere.
			int index, index2, index3;
			string text;
			// Top-level menu. MenuSubY is a visible row, and MenuList maps each row to a menu id
			// from 0 to 5, so the handlers below test MenuList[MenuSubY] rather than the row
			// itself.
			if (ModeMenu == 1 && ModeForm == 0)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					MenuSubY--;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					MenuSubY++;
				}
				// Saves the game, then opens the confirmation step with caption 51. Captions below
				// 150 never run an action in form 15, so any answer just returns to ModeFormBack,
				// which is the current ModeForm 0.
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT1))
				{
					ModeMenu = 0;
					GameForm.GamePlaySave();
					ModeFormBack = ModeForm;
					ModeForm = 15;
					ModeCaption = 51;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
				{
					ModeMenu = 0;
					KeyPress = 0;
				}
				// The tests below are separate ifs rather than an else chain, but only one can
				// match because each compares the same MenuList entry. MenuSubTime and StatusY are
				// reset so the chosen sub-screen starts on its first row.
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					MenuSubTime = 0;
					StatusY = 0;
					if (MenuList[MenuSubY] == 0)
					{
						// Menu ids 0, 3, 4 and 5 reset MenuTime[1] and switch to sub-menus 5, 7, 9
						// and 2, which are handled further down in this method.
						MenuTime[1] = 0;
						ModeForm = 5;
					}
					if (MenuList[MenuSubY] == 1)
					{
						ModeMenu = 0;
						// Builds the offer list in two passes over the Sigoto entries with
						// SigotoEnabled equal to 2. Entries with SigotoData above 0 come first and
						// those with exactly 0 after, each group in index order. Example:
						// SigotoData {0, 3, 0, 1} gives List = 1, 3, 0, 2. Entries with negative
						// SigotoData land in neither pass.
						ListMax = 0;
						for (index = 0; index < SigotoMax; index++)
						{
							if (SigotoEnabled[index] == 2 && SigotoData[index] > 0)
							{
								List[ListMax++] = index;
							}
						}
						for (index = 0; index < SigotoMax; index++)
						{
							if (SigotoEnabled[index] == 2 && SigotoData[index] == 0)
							{
								List[ListMax++] = index;
							}
						}
						// ModeMenu was already cleared above, so when no offer qualifies the menu
						// closes and only the message is passed to AddKaiwa.
						if (ListMax == 0)
						{
							AddKaiwa(LT("現在受けられるオファーが無いようです…"), 0);
						}
						else
						{
							// The assignment inside the argument sets ModeForm to 43 before
							// GotoForm receives it; many branches use this pattern. HelpTalk[12]
							// is a one-time flag, so the hint text is passed only on the first
							// visit.
							GotoForm(ModeForm = 43);
							if (HelpTalk[12] == 0)
							{
								HelpTalk[12] = 1;
								AddKaiwa(LT("この画面では私達のスタジオに届いたオファー依頼の一覧が見れます。/資金が不足した際などは|"
									+ "「下請け」を選ぶとお金がたまって便利ですよ。"), ModeForm);
							}
						}
					}
					if (MenuList[MenuSubY] == 2)
					{
						// 营销
						ListMax = 0;
						// Collects the Senden entries whose SendenOffice does not exceed the
						// current OfficeMode, so moving to a higher OfficeMode can only add
						// entries to this list.
						for (index = 0; index < SendenMax; index++)
						{
							if (SendenOffice[index] <= OfficeMode)
							{
								List[ListMax++] = index;
							}
						}
						// Insertion sort of List by SendenHiyou, highest first. Each new entry
						// moves left while its cost is strictly greater than its neighbour's, so
						// equal costs keep index order. Example: costs 100, 300, 200 in index
						// order end as 300, 200, 100.
						for (index2 = 0; index2 < ListMax; index2++)
						{
							for (index3 = index2; index3 > 0; index3--)
							{
								if (SendenHiyou[List[index3]] > SendenHiyou[List[index3 - 1]])
								{
									int previous = List[index3 - 1];
									List[index3 - 1] = List[index3];
									List[index3] = previous;
								}
								else
								{
									break;
								}
							}
						}
						GotoForm(ModeForm = 41);
						ModeMenu = 0;
					}
					if (MenuList[MenuSubY] == 3)
					{
						MenuTime[1] = 0;
						ModeForm = 7;
					}
					if (MenuList[MenuSubY] == 4)
					{
						MenuTime[1] = 0;
						ModeForm = 9;
					}
					if (MenuList[MenuSubY] == 5)
					{
						MenuTime[1] = 0;
						ModeForm = 2;
					}
				}
				// Wraps the row after key handling: above row 0 goes to the last row, MenuListMax
				// - 1, and past the last row goes back to 0.
				if (MenuSubY < 0)
				{
					MenuSubY = MenuListMax - 1;
				}
				if (MenuSubY > MenuListMax - 1)
				{
					MenuSubY = 0;
				}
				return true;
			}
			// DebugCode is overwritten at fixed checkpoints as the dispatch proceeds, so after a
			// call its value shows the last checkpoint passed.
			DebugCode = 6140;
			// Form 1 takes the input and does nothing else.
			if (ModeForm == 1)
			{
				return true;
			}
			// Sub-menu with five rows, 0 to 4, that wrap at both ends.
			if (ModeForm == 2)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
					if (StatusY < 0)
					{
						StatusY = 4;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					StatusY++;
					if (StatusY > 4)
					{
						StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT1))
				{
					Canvas.OpenBrowser(GameDefines.URL_SITE);
				}
				// Going back stores the row in MenuZenkaiY under the current menu id, not under
				// the row number. Form 5, 7 and 9 do the same.
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					MenuZenkaiY[MenuList[MenuSubY]] = StatusY;
					ModeForm = 0;
					KeyTime = -999;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					ModeMenu = 0;
					MenuZenkaiY[MenuList[MenuSubY]] = StatusY;
					// ModeMenu is cleared first, so every row closes the menu, including row 3
					// when only the trial message is passed.
					if (StatusY == 0)
					{
						ModeMenu = 0;
						ModeForm = 0;
						GameForm.GamePlaySave();
						// ModeForm was set to 0 on the previous line so that ModeFormBack becomes
						// 0 and cancelling the caption 51 step goes to the main screen rather than
						// back to this sub-menu.
						ModeFormBack = ModeForm;
						ModeForm = 15;
						ModeCaption = 51;
					}
					else if (StatusY == 1)
					{
						StatusY = 0;
						ModeForm = 3;
						select_ = 0;
					}
					else if (StatusY == 2)
					{
						EventGraphic = 8;
						GameForm.EventGChange(0, EventGraphic);
						ModeForm = 4;
					}
					else if (StatusY == 3)
					{
						if (Config.TRIAL_VERSION)
						{
							AddKaiwa(LT("ハイスコア機能は正式版でご利用いただけます!!"), 0);
						}
						else
						{
							GameForm.EventGChange(0, 1);
							ModeForm = 91;
							StatusX = 0;
							StatusY = 0;
						}
					}
					else if (StatusY == 4)
					{
						// YesNoX 1 preselects the second choice. Form 15 runs a caption's action
						// only when YesNoX is 0, so this exit needs the player to move to the
						// first choice before confirming.
						YesNoX = 1;
						ModeFormBack = 0;
						ModeForm = 15;
						ModeCaption = 161;
					}
				}
				return true;
			}
			DebugCode = 6160;
			if (ModeForm == 3)
			{
				// CONFIG
				frame_ = (frame_ + 1) % 20;
				ModeFormZenkai = -1;
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					// Adding CONFIG_NAMES.Length before the modulo keeps the index non-negative:
					// with 5 items, select_ 0 moves up to (0 - 1 + 5) % 5 = 4.
					select_ = ((select_ - 1 + CONFIG_NAMES.Length) % CONFIG_NAMES.Length);
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					select_ = ((select_ + 1) % CONFIG_NAMES.Length);
				}
				// The stored setting is turned into a display value. Reversed items are stored
				// inverted, and for a two-valued item (value + 1) % 2 swaps 0 and 1. Orientation
				// is shown as 0 when stored as -1 and as 1 for any other stored value.
				int value = GetTouchValue(CONFIG_VALUES[select_], 0);
				if (CONFIG_VALUE_REVERSE[select_])
				{
					value = ((value + 1) % 2);
				}
				if (select_ == CONFIG_ORIENTATION)
				{
					if (value == -1)
					{
						value = 0;
					}
					else
					{
						value = 1;
					}
				}
				// oldValue keeps the display value so that only a real change is written back with
				// SetTouchValue.
				int oldValue = value;
				// The speed item can be changed only while sysSave_.ints[TYPE_TEST2] is nonzero,
				// and orientation only outside Config.TRIAL_VERSION. Otherwise LEFT and RIGHT are
				// ignored for that item.
				if (select_ != CONFIG_SPEED || apdat_.sysSave_.ints[TYPE_TEST2] != 0)
				{
					if (select_ != CONFIG_ORIENTATION || !Config.TRIAL_VERSION)
					{
						if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
						{
							// Cycles within CONFIG_VALUE_MAX[select_]. With a maximum of 3, LEFT
							// from 0 gives (0 - 1 + 3) % 3 = 2, and RIGHT from 2 gives 0.
							value = (value - 1 + CONFIG_VALUE_MAX[select_])
								% CONFIG_VALUE_MAX[select_];
						}
						if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
						{
							value = (value + 1) % CONFIG_VALUE_MAX[select_];
						}
					}
				}
				// Reverses the display mapping before storing. Reversed items are flipped back,
				// and orientation 0 is stored as -1, while 1 stores the value
				// app_.GetOrientation() returns.
				if (oldValue != value)
				{
					if (CONFIG_VALUE_REVERSE[select_])
					{
						value = ((value + 1) % 2);
					}
					if (select_ == CONFIG_ORIENTATION)
					{
						if (value == 0)
						{
							value = -1;
						}
						else
						{
							value = app_.GetOrientation();
						}
					}
					SetTouchValue(CONFIG_VALUES[select_], value);
				}
				// Leaving config saves the system data. A failure is logged only when Config.PRINT
				// is set, and the screen closes to ModeForm 0 whether or not saving succeeded.
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
				{
					try
					{
						apdat_.SaveSystem();
					}
					catch (System.Exception e)
					{
						if (Config.PRINT)
						{
							Log.Info(e);
						}
					}
					ModeForm = 0;
					return true;
				}
				return true;
			}
			if (ModeForm == 4)
			{
				// index2 records whether a page key was pressed in this call, so the random choice
				// below runs only when the player steps onto page 25, not on every call while it
				// is shown.
				index2 = 0;
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					HelpX++;
					index2 = 1;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					HelpX--;
					index2 = 1;
				}
				// Help pages 0 to 25 wrap both ways: RIGHT past 25 goes to 0 and LEFT below 0 goes
				// to 25.
				if (HelpX > 25)
				{
					HelpX = 0;
				}
				if (HelpX < 0)
				{
					HelpX = 25;
				}
				if (HelpX == 25 && index2 == 1)
				{
					// One Rndm(100) roll picks one of five fixed face/body sets for the three
					// HelpFace/HelpBody slots. The sets are chosen by the thresholds 0, up to 6,
					// up to 40, up to 70 and the rest. The numbers are used as given and are not
					// derived here.
					index = Rndm(100);
					if (index == 0)
					{
						HelpFace[0] = 119;
						HelpBody[0] = 112;
						HelpFace[1] = 110;
						HelpBody[1] = 82;
						HelpFace[2] = 119;
						HelpBody[2] = 98;
					}
					else if (index <= 6)
					{
						HelpFace[0] = 1;
						HelpBody[0] = 123;
						HelpFace[1] = 146;
						HelpBody[1] = 111;
						HelpFace[2] = 110;
						HelpBody[2] = 82;
					}
					else if (index <= 40)
					{
						HelpFace[0] = 12;
						HelpBody[0] = 54;
						HelpFace[1] = 26;
						HelpBody[1] = 26;
						HelpFace[2] = 115;
						HelpBody[2] = 66;
					}
					else if (index <= 70)
					{
						HelpFace[0] = 105;
						HelpBody[0] = 89;
						HelpFace[1] = 27;
						HelpBody[1] = 38;
						HelpFace[2] = 16;
						HelpBody[2] = 9;
					}
					else
					{
						HelpFace[0] = 12;
						HelpBody[0] = 54;
						HelpFace[1] = 108;
						HelpBody[1] = 68;
						HelpFace[2] = 1;
						HelpBody[2] = 118;
					}
				}
				return true;
			}
			// Sub-menu with two rows.
			if (ModeForm == 5)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
					if (StatusY < 0)
					{
						StatusY = 1;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					StatusY++;
					if (StatusY > 1)
					{
						StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					MenuZenkaiY[MenuList[MenuSubY]] = StatusY;
					ModeForm = 0;
					KeyTime = -999;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					ModeMenu = 0;
					MenuZenkaiY[MenuList[MenuSubY]] = StatusY;
					if (StatusY == 0)
					{
						// Row 0 depends on the production state. When AnimeDevNow is above 0,
						// AnimeDevMode 5 passes a waiting message naming
						// SigotoName[AnimeDevSigoto], and any other mode opens form 11. Only when
						// AnimeDevNow is 0 or less is a new plan prepared.
						if (AnimeDevNow > 0 && AnimeDevMode != 5)
						{
							GotoForm(ModeForm = 11);
						}
						else if (AnimeDevNow > 0 && AnimeDevMode == 5)
						{
							AddKaiwa(LT("『<0>』の制作を進めています。完了するまでしばらく待ちましょう。"
								, SigotoName[AnimeDevSigoto]), 0);
						}
						else
						{
							// Prepares defaults for the planning screen, form 13, with up to two
							// content slots. When both slots are empty, the first Settei with
							// SetteiEnabled of 2 or more and a positive SetteiPoint goes into slot
							// 0 and slot 1 is cleared. If none qualifies, both slots stay 0.
							SetteiTempMax = 2;
							if (AnimeDevSettei[0] == 0 && AnimeDevSettei[1] == 0)
							{
								index2 = 0;
								index = 0;
								while (index < SetteiMax)
								{
									if (SetteiEnabled[index] >= 2 && SetteiPoint[index] > 0)
									{
										AnimeDevSettei[index2] = index;
										index2++;
										AnimeDevSettei[index2] = 0;
										break;
									}
									index++;
								}
							}
							// When the current TV index is not at TVEnabled 3 or more, the first
							// index that is replaces it. If none is, AnimeDevTVIndex keeps its old
							// value.
							if (TVEnabled[AnimeDevTVIndex] < 3)
							{
								index = 0;
								while (index < TVMax)
								{
									if (TVEnabled[index] >= 3)
									{
										AnimeDevTVIndex = index;
										break;
									}
									index++;
								}
							}
							GameForm.EventGChange(0, 14);
							GotoForm(ModeForm = 13);
						}
					}
					else if (StatusY == 1)
					{
						GotoForm(ModeForm = 48);
						FormPageNow = 0;
						// HelpTalk[10] is a first-visit flag. The second hint appears only when
						// HelpTalk[14] has been set to 1; it is then moved to 2, so each hint is
						// passed at most once.
						if (HelpTalk[10] == 0)
						{
							HelpTalk[10] = 1;
							AddKaiwa(LT("この画面では自社に登録されている主人公キャラクターが見れます。" +
								"/空きスロットを選ぶと、新しい主人公が制作できますよ。"), ModeForm);
						}
						else if (HelpTalk[14] == 1)
						{
							HelpTalk[14] = 2;
							AddKaiwa(LT("空いているスロットを選ぶと、自社のオリジナルキャラがデザインできますよ!!"), ModeForm);
						}
					}
				}
				return true;
			}
			DebugCode = 6180;
			// Sub-menu with four rows. Rows 0, 1 and 3 open form 10 on different pages (4, 7 and
			// 5) after copying the staff list.
			if (ModeForm == 7)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
					if (StatusY < 0)
					{
						StatusY = 3;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					StatusY++;
					if (StatusY > 3)
					{
						StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					MenuZenkaiY[MenuList[MenuSubY]] = StatusY;
					ModeForm = 0;
					KeyTime = -999;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					ModeMenu = 0;
					MenuZenkaiY[MenuList[MenuSubY]] = StatusY;
					if (StatusY == 0)
					{
						// ZyuminList is a copy of the first StudioStaffMax entries of StaffZyumin,
						// so it is empty only when StudioStaffMax is 0 or less. Form 10 cycles its
						// cursor over this copy.
						ZyuminListMax = 0;
						for (index = 0; index < StudioStaffMax; index++)
						{
							ZyuminList[ZyuminListMax++] = StaffZyumin[index];
						}
						if (ZyuminListMax == 0)
						{
							AddKaiwa(LT("誰も社員がいません…"), ModeForm);
						}
						else
						{
							// EduBackForm 0 makes SOFT2 on page 4 of form 10 return to ModeForm 0.
							// Form 12 sets it to 12 instead.
							EduBackForm = 0;
							GotoForm(ModeForm = 10);
							FormPageNow = 4;
						}
					}
					else if (StatusY == 1)
					{
						ZyuminListMax = 0;
						for (index = 0; index < StudioStaffMax; index++)
						{
							ZyuminList[ZyuminListMax++] = StaffZyumin[index];
						}
						if (ZyuminListMax == 0)
						{
							AddKaiwa(LT("誰も社員がいません…"), ModeForm);
						}
						else
						{
							ModeFormBack = 0;
							GotoForm(ModeForm = 10);
							FormPageNow = 7;
						}
					}
					else if (StatusY == 2)
					{
						// A positive BosyuZikkoWeek means a campaign is already running, so no new
						// one can be picked. Otherwise the Bosyu entries with BosyuEnabled exactly
						// 2 are listed for form 53.
						if (BosyuZikkoWeek > 0)
						{
							AddKaiwa(LT("現在『<0>』を行っています。/応募があるまで少々お待ち下さい。"
								, BosyuName[BosyuZikkoIndex]), 0);
						}
						else
						{
							ListMax = 0;
							for (index = 0; index < BosyuMax; index++)
							{
								if (BosyuEnabled[index] == 2)
								{
									List[ListMax++] = index;
								}
							}
							GotoForm(ModeForm = 53);
						}
					}
					else if (StatusY == 3)
					{
						ZyuminListMax = 0;
						for (index = 0; index < StudioStaffMax; index++)
						{
							ZyuminList[ZyuminListMax++] = StaffZyumin[index];
						}
						if (ZyuminListMax == 0)
						{
							AddKaiwa(LT("誰も社員がいません…"), ModeForm);
						}
						else
						{
							GotoForm(ModeForm = 10);
							FormPageNow = 5;
							// KaikoMode 0 marks a plain dismissal. Form 10 sets KaikoMode 1 when a
							// hire needs a free desk first; SOFT2 and caption 157 then behave
							// differently.
							KaikoMode = 0;
						}
					}
				}
				return true;
			}
			DebugCode = 6200;
			// Sub-menu with five rows, 0 to 4, that wrap.
			if (ModeForm == 9)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
					if (StatusY < 0)
					{
						StatusY = 4;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					StatusY++;
					if (StatusY > 4)
					{
						StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					MenuZenkaiY[MenuList[MenuSubY]] = StatusY;
					ModeForm = 0;
					KeyTime = -999;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					ModeMenu = 0;
					MenuZenkaiY[MenuList[MenuSubY]] = StatusY;
					if (StatusY == 0)
					{
						// WorkListMax is tested right after CommonCode(2). Form 10 page 1 uses the
						// same pair before reading WorkList.
						CommonCode(2);
						if (WorkListMax == 0)
						{
							AddKaiwa(LT("私達のスタジオでは、まだ完成したアニメがありません。"), 0);
						}
						else
						{
							GotoForm(ModeForm = 37);
						}
					}
					else if (StatusY == 1)
					{
						ZyuminListMax = 0;
						for (index = 0; index < StudioStaffMax; index++)
						{
							ZyuminList[ZyuminListMax++] = StaffZyumin[index];
						}
						if (ZyuminListMax == 0)
						{
							AddKaiwa(LT("誰も社員がいません…|急いで雇いましょう!!"), ModeForm);
						}
						else
						{
							GotoForm(ModeForm = 12);
						}
					}
					else if (StatusY == 2)
					{
						CheckStudio();
						GotoForm(ModeForm = 21);
					}
					else if (StatusY == 3)
					{
						GotoForm(ModeForm = 34);
					}
					else if (StatusY == 4)
					{
						// Opens form 49 on page 1 with every TV whose TVEnabled is 2 or more. Form
						// 13 builds the same list for page 0 and also places the cursor on the
						// current AnimeDevTVIndex.
						GotoForm(ModeForm = 49);
						FormPageNow = 1;
						ListMax = 0;
						for (index = 0; index < TVMax; index++)
						{
							if (TVEnabled[index] >= 2)
							{
								List[ListMax++] = index;
							}
						}
					}
				}
				return true;
			}
			// Shared picker for candidates and staff. Page 0 walks List over ListMax; every other
			// page walks ZyuminList over ZyuminListMax. FormPageNow selects what SOFT2 and SELECT
			// do below.
			if (ModeForm == 10)
			{
				if (FormPageNow == 0)
				{
					if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
					{
						StatusX++;
						if (StatusX > ListMax - 1)
						{
							StatusX = 0;
						}
					}
					if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
					{
						StatusX--;
						if (StatusX < 0)
						{
							StatusX = ListMax - 1;
						}
					}
				}
				else
				{
					if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
					{
						StatusX++;
						if (StatusX > ZyuminListMax - 1)
						{
							StatusX = 0;
						}
					}
					if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
					{
						StatusX--;
						if (StatusX < 0)
						{
							StatusX = ZyuminListMax - 1;
						}
					}
				}
				// FormY is clamped to 0 and 1 and does not wrap, unlike StatusX.
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					FormY--;
					if (FormY < 0)
					{
						FormY = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					FormY++;
					if (FormY > 1)
					{
						FormY = 1;
					}
				}
				// SOFT1 on page 0 saves the form state and switches to page 9, a staff list, with
				// the cursor on its first entry. SOFT2 on page 9 restores the saved state with
				// LoadForm and returns to page 0's list.
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT1) && FormPageNow == 0)
				{
					SaveForm();
					AddKaiwa(LT("自社の社員を表示します"), ModeForm);
					FormPageNow = 9;
					ZyuminListMax = 0;
					for (index = 0; index < StudioStaffMax; index++)
					{
						ZyuminList[ZyuminListMax++] = StaffZyumin[index];
					}
					StatusX = 0;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
				{
					if (FormPageNow == 0)
					{
						ModeFormBack = ModeForm;
						ModeForm = 15;
						ModeCaption = 156;
						YesNoX = 0;
					}
					else if (FormPageNow == 1)
					{
						// Page 1 is reached only after form 13 has taken CallHiyou(0) from Shikin,
						// so backing out adds the same call's value back before returning to the
						// plan.
						Shikin += CallHiyou(0);
						ModeForm = 13;
						LoadForm();
					}
					else if (FormPageNow == 3)
					{
						ModeFormBack = ModeForm;
						ModeForm = 15;
						ModeCaption = 154;
						YesNoX = 1;
					}
					else if (FormPageNow == 4)
					{
						GotoForm(ModeForm = EduBackForm);
						LoadForm();
					}
					else if (FormPageNow == 5)
					{
						// With KaikoMode 1 the dismissal list was opened while hiring, so SOFT2
						// returns to the candidate list restored by LoadForm instead of leaving to
						// the main screen.
						if (KaikoMode == 0)
						{
							ModeForm = 0;
						}
						else
						{
							ModeForm = 10;
							LoadForm();
							AddKaiwa(LT("他に誰か雇いますか？"), ModeForm);
						}
					}
					else if (FormPageNow == 9)
					{
						ModeForm = 10;
						LoadForm();
						AddKaiwa(LT("他に誰か雇いますか？"), ModeForm);
					}
					else
					{
						ModeForm = 0;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					if (FormPageNow == 0)
					{
						// The selected id comes from List on page 0 and from ZyuminList on every
						// other page, matching the list that StatusX moved over above.
						ZyuminIndex = List[StatusX];
					}
					else
					{
						ZyuminIndex = ZyuminList[StatusX];
					}
					if (FormPageNow == 0)
					{
						// Hiring first checks money (caption 52 only returns), then looks for the
						// first desk whose DeskHuman is negative. With a free desk CommonCode(1,
						// ZyuminIndex, 0) is called at once.
						if (Shikin < ZyuminKeiyaku[ZyuminIndex])
						{
							ModeFormBack = ModeForm;
							ModeForm = 15;
							ModeCaption = 52;
						}
						else
						{
							DeskIndex = -1;
							for (index = 0; index < OfficeDeskMax; index++)
							{
								if (DeskHuman[index] < 0)
								{
									DeskIndex = index;
									break;
								}
							}
							// With no free desk, the candidate is kept in SaiyoZyumin and the
							// dismissal page opens with KaikoMode 1. Confirming caption 157 then
							// sets KaiwaNextAction 2, and when that farewell finishes form 14
							// calls CommonCode(1, SaiyoZyumin, 0), completing the hire.
							if (DeskIndex == -1)
							{
								SaiyoZyumin = ZyuminIndex;
								ZyuminListMax = 0;
								for (index = 0; index < StudioStaffMax; index++)
								{
									ZyuminList[ZyuminListMax++] = StaffZyumin[index];
								}
								SaveForm();
								GotoForm(ModeForm = 10);
								FormPageNow = 5;
								KaikoMode = 1;
								AddKaiwa(LT("雇える人数がいっぱいです。|<0>さんを雇うには誰か解雇しないといけません。"
									+ "/誰を解雇しますか？", ZyuminName[ZyuminIndex]), ModeForm);
							}
							else
							{
								CommonCode(1, ZyuminIndex, 0);
							}
						}
					}
					else if (FormPageNow == 1)
					{
						// Page 1 picks the director and starts a production. AnimeDevNow becomes
						// 1, the cost is recorded with CallHiyou(0), and every per-production
						// counter and array is zeroed. Because of this reset, nothing from an
						// earlier production carries over.
						HumanIndex = ZyuminHuman[ZyuminIndex];
						AnimeDevNow = 1;
						AnimeDevMax = 7500;
						AnimeDevHiyou = CallHiyou(0);
						AnimeDevMode = 0;
						AnimeDevHero = -1;
						AnimeDevNinki = 0;
						AnimeDevWadai = 0;
						AnimeDevRenzokuButai = 0;
						AnimeDevRenzokuSettei = 0;
						AnimeDevRenzokuZyumin = 0;
						AnimeDevRenzokuHero = 0;
						for (index = 0; index < AnimeDevHighPara.Length; index++)
						{
							AnimeDevHighPara[index] = 0;
						}
						for (index = 0; index < AnimeDevPara.Length; index++)
						{
							AnimeDevPara[index] = 0;
						}
						for (index = 0; index < AnimeDevBombMode.Length; index++)
						{
							AnimeDevBombMode[index] = 0;
						}
						for (index = 0; index < AnimeDevBombIndex.Length; index++)
						{
							AnimeDevBombIndex[index] = 0;
						}
						AnimeDevStopTime = 0;
						for (index = 0; index < AnimeDevEvent.Length; index++)
						{
							AnimeDevEvent[index] = 0;
						}
						// Any chosen Settei (slot value above 0) whose SetteiLevel is below 10 is
						// raised to 10. Higher levels are left as they are.
						for (index = 0; index < SetteiTempMax; index++)
						{
							if (AnimeDevSettei[index] > 0)
							{
								if (SetteiLevel[AnimeDevSettei[index]] < 10)
								{
									SetteiLevel[AnimeDevSettei[index]] = 10;
								}
							}
						}
						CommonCode(2);
						// Repetition is measured only when at least two entries exist in WorkList.
						// For the stage: a match with both WorkList[0] and WorkList[1] scores 2, a
						// match with only WorkList[0] scores 1, and a match with only WorkList[1]
						// scores 0 because of the else.
						if (WorkListMax >= 2)
						{
							if (AnimeDevButai == WorkButai[WorkList[0]]
								&& AnimeDevButai == WorkButai[WorkList[1]])
							{
								AnimeDevRenzokuButai = 2;
								Print("舞台が３回連続");
							}
							else if (AnimeDevButai == WorkButai[WorkList[0]])
							{
								AnimeDevRenzokuButai = 1;
								Print("舞台が２回連続");
							}
							// Counts how often each chosen Settei appears among the two Settei of
							// WorkList[0] and WorkList[1], up to 8 in total. Example: plan {3, 5},
							// WorkList[0] has {3, 7}, WorkList[1] has {5, 3}; 3 scores 2, 5 scores
							// 1, giving 3, which is below the warning level of 4.
							index3 = 0;
							if (AnimeDevSettei[0] > 0)
							{
								for (index = 0; index < 2; index++)
								{
									if (AnimeDevSettei[0] == WorkSettei[WorkList[0]][index])
									{
										index3++;
									}
								}
								for (index = 0; index < 2; index++)
								{
									if (AnimeDevSettei[0] == WorkSettei[WorkList[1]][index])
									{
										index3++;
									}
								}
							}
							if (AnimeDevSettei[1] > 0)
							{
								for (index = 0; index < 2; index++)
								{
									if (AnimeDevSettei[1] == WorkSettei[WorkList[0]][index])
									{
										index3++;
									}
								}
								for (index = 0; index < 2; index++)
								{
									if (AnimeDevSettei[1] == WorkSettei[WorkList[1]][index])
									{
										index3++;
									}
								}
							}
							AnimeDevRenzokuSettei = index3;
							Print("内容の連続は " + AnimeDevRenzokuSettei + "ポイント");
						}
						text = string.Empty;
						KikakuPowerPer = 100;
						// The director's opening line and KikakuPowerPer depend on these checks.
						// Integer division means stamina up to 49 gives 49/10 = 4, so the power
						// drops to 50. A repeated stage or repeated contents only change the text
						// and leave the power at 100.
						if (ZyuminTairyokuNow[ZyuminIndex] / 10 <= 4)
						{
							KikakuPowerPer = 50;
							text = text + LT("ちょっと体力がぜんぜん無くて"
								+ "能力が発揮できなさそうですが…/");
						}
						else if (AnimeDevRenzokuButai >= 2)
						{
							text = text + LT("同じ舞台が続いてて、視聴者が離れないか心配です…/");
						}
						else if (AnimeDevRenzokuSettei >= 4)
						{
							text = text + LT("ちょっと同じ内容が続いてて、"
								+ "視聴者が離れないか心配です…/");
						}
						else
						{
							// When no warning applies, two rolls set the power. The first gives
							// 110, 100 or 95. The second adds 10, nothing or 15. Example: rolls 10
							// and 80 give 110 + 15 = 125, so the range is 95 to 125.
							index3 = Rndm(100);
							if (index3 < 30)
							{
								KikakuPowerPer = 110;
								text = LT("ありがたき幸せ。");
							}
							else if (index3 < 60)
							{
								text = LT("ついに私の出番ですね!!");
							}
							else
							{
								KikakuPowerPer = 95;
								text = LT("おっと私が監督ですか、");
							}
							index3 = Rndm(100);
							if (index3 <= 30)
							{
								KikakuPowerPer += 10;
								text += LT("ちょうど<0>を舞台にした"
									+ "アニメを制作したかったところです。/", ButaiName[AnimeDevButai]);
							}
							else if (index3 <= 45)
							{
								text += LT("舞台が<0>だとあの名作が有名ですが…/", ButaiName[AnimeDevButai]);
							}
							else if (index3 <= 60)
							{
								text += LT("<0>が舞台なので制作がとても楽しみです。/", ButaiName[AnimeDevButai]);
							}
							else
							{
								KikakuPowerPer += 15;
								text += LT("<0>が舞台ということで、実は先週から"
									+ "資料集めをしてました!!/", ButaiName[AnimeDevButai]);
							}
						}
						// Adds one closing sentence for skill indices 0 to 7, quoting SkillName.
						// Any other ZyuminSkillIndex adds nothing.
						if (ZyuminSkillIndex[ZyuminIndex] == 0)
						{
							text = text + LT("<0>として絵では負けないような"
								+ "作品になるよう監督していきます!!",
								SkillName[ZyuminSkillIndex[ZyuminIndex]]);
						}
						else if (ZyuminSkillIndex[ZyuminIndex] == 1)
						{
							text = text + LT("<0>としてステキなシナリオの"
								+ "作品になるよう監督していきます!!",
								SkillName[ZyuminSkillIndex[ZyuminIndex]]);
						}
						else if (ZyuminSkillIndex[ZyuminIndex] == 2)
						{
							text = text + LT("<0>として音楽を大切にセンスの良い"
								+ "作品になるよう頑張ります!!",
								SkillName[ZyuminSkillIndex[ZyuminIndex]]);
						}
						else if (ZyuminSkillIndex[ZyuminIndex] == 3)
						{
							text = text +
								LT("私の担当は<0>なので果たしてうまく"
									+ "監督できるかわかりませんが、最善を尽くします。",
									SkillName[ZyuminSkillIndex[ZyuminIndex]]);
						}
						else if (ZyuminSkillIndex[ZyuminIndex] == 4)
						{
							text = text + LT("<0>の名に恥じぬよう"
								+ "素晴らしい作品にまとめたいと思います!!",
								SkillName[ZyuminSkillIndex[ZyuminIndex]]);
						}
						else if (ZyuminSkillIndex[ZyuminIndex] == 5)
						{
							text = text + LT("<0>の名に恥じぬよう"
								+ "素晴らしい作品にまとめたいと思います!!",
								SkillName[ZyuminSkillIndex[ZyuminIndex]]);
						}
						else if (ZyuminSkillIndex[ZyuminIndex] == 6)
						{
							text = text + LT("<0>として、商品力を高められるよう"
								+ "バランス良い作品を心がけます!!",
								SkillName[ZyuminSkillIndex[ZyuminIndex]]);
						}
						else if (ZyuminSkillIndex[ZyuminIndex] == 7)
						{
							text = text + LT("<0>の経験をいかし、"
								+ "歴史にないすごいアニメに挑戦します!!",
								SkillName[ZyuminSkillIndex[ZyuminIndex]]);
						}
						AddKaiwa(text, 0, 1, !Jp() ? 15 : 14, 4, LT("<0>さん", ZyuminName[ZyuminIndex])
							, ZyuminFace[ZyuminIndex], ZyuminBody[ZyuminIndex]);
						// KaiwaNextAction 1 defers the start: once this dialogue ends in form 14,
						// action 1 plays BGM 5, clears DevParaUpTemp and opens form 25 on page 0.
						KaiwaNextAction = 1;
					}
					else if (FormPageNow == 4)
					{
						// Page 4 lists the Edu entries whose EduRank does not exceed OfficeMode
						// and opens the picker in form 18 for the chosen person. HumanIndex is
						// updated to that person's human slot.
						SaveForm();
						HumanIndex = ZyuminHuman[ZyuminIndex];
						ListMax = 0;
						for (index = 0; index < EduMax; index++)
						{
							if (EduRank[index] <= OfficeMode)
							{
								List[ListMax++] = index;
							}
						}
						ModeForm = 18;
						GotoForm(ModeForm);
					}
					else if (FormPageNow == 5)
					{
						// A studio with one staff member or fewer cannot dismiss anyone. Otherwise
						// caption 157 asks, with the second choice preselected.
						if (StudioStaffMax <= 1)
						{
							AddKaiwa(LT("最後の一人は解雇できません…"), ModeForm);
						}
						else
						{
							ModeFormBack = ModeForm;
							ModeForm = 15;
							ModeCaption = 157;
							YesNoX = 1;
						}
					}
					else if (FormPageNow == 6)
					{
						SaveForm();
						HumanIndex = ZyuminHuman[ZyuminIndex];
						GotoForm(ModeForm = 35);
					}
					else if (FormPageNow == 7)
					{
						// Levelling up the current skill is capped at level 5. The cost is
						// SkillLvUpData[skill][current level] in StudioData, and GaichuPoint keeps
						// that same amount.
						if (ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]] >= 5)
						{
							AddKaiwa(LT("既に<0>の最高ﾚﾍﾞﾙに達しています!!"
								+ "/テナント『転職研究所』を利用すると他の職業になれますよ。",
								SkillName[ZyuminSkillIndex[ZyuminIndex]]), ModeForm);
						}
						else if (StudioData < SkillLvUpData[ZyuminSkillIndex[ZyuminIndex]]
							[ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]]])
						{
							AddKaiwa(LT("資料ﾎﾟｲﾝﾄが足りません…"), ModeForm);
						}
						else
						{
							GaichuPoint = SkillLvUpData[ZyuminSkillIndex[ZyuminIndex]]
								[ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]]];
							StudioData -= SkillLvUpData[ZyuminSkillIndex[ZyuminIndex]]
								[ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]]];
							// The stat gains come from SkillLevelPoint at the current level minus
							// one, read before the level is incremented. They are stored in
							// EventParaUp and only added to ZyuminParaNow when form 17 is
							// confirmed.
							for (index = 0; index < 4; index++)
							{
								EventParaUp[index] = SkillLevelPoint[ZyuminSkillIndex[ZyuminIndex]]
									[ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]] - 1][index];
							}
							ZyuminSkillLevel[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]]++;
							// Salary grows by 15% below 10000 and by 12% from 10000 up, with
							// integer division. Example: 9000 * 115 / 100 = 10350, and 20000 * 112
							// / 100 = 22400.
							if (ZyuminKyuyo[ZyuminIndex] < 10000)
							{
								LevelKyuyoUp = 15;
							}
							else
							{
								LevelKyuyoUp = 12;
							}
							ZyuminKyuyo[ZyuminIndex] = ZyuminKyuyo[ZyuminIndex] * (100 + LevelKyuyoUp) / 100;
							EduTimeNow = 1;
							EduTimeMax = 35;
							SaveForm();
							GotoForm(ModeForm = 17);
						}
					}
					else if (FormPageNow == 8)
					{
						// Lists every skill except the current one. Skills 0 to 3 are always
						// allowed. Skill 4 needs level 5 in skills 0 and 2, skill 5 needs 1 and 3,
						// skill 6 needs 4 and 5, and skill 7 needs 4, 5 and 6.
						ListMax = 0;
						for (index = 0; index < SkillMax; index++)
						{
							if (ZyuminSkillIndex[ZyuminIndex] != index)
							{
								if (index < 4 || (index == 4
									&& ZyuminSkillLevel[ZyuminIndex][0] >= 5
									&& ZyuminSkillLevel[ZyuminIndex][2] >= 5)
									|| (index == 5 && ZyuminSkillLevel[ZyuminIndex][1] >= 5
									&& ZyuminSkillLevel[ZyuminIndex][3] >= 5)
									|| (index == 6 && ZyuminSkillLevel[ZyuminIndex][4] >= 5
									&& ZyuminSkillLevel[ZyuminIndex][5] >= 5)
									|| (index == 7 && ZyuminSkillLevel[ZyuminIndex][4] >= 5
									&& ZyuminSkillLevel[ZyuminIndex][5] >= 5
									&& ZyuminSkillLevel[ZyuminIndex][6] >= 5))
								{
									List[ListMax++] = index;
								}
							}
						}
						GotoForm(ModeForm = 57);
					}
					else if (FormPageNow == 10)
					{
						HumanIndex = ZyuminHuman[ZyuminIndex];
						GameForm.EventGChange(0, 15);
						GotoForm(ModeForm = 62);
					}
				}
				return true;
			}
			DebugCode = 6220;
			// Production status screen. SOFT1 asks caption 154, which cancels the production.
			// SELECT can start broadcasting only when AnimeDevMode is 3.
			if (ModeForm == 11)
			{
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT1))
				{
					ModeFormBack = ModeForm;
					ModeForm = 15;
					ModeCaption = 154;
					YesNoX = 1;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					if (AnimeDevMode == 3)
					{
						// When AnimeDevPara[4] is above 0, broadcasting first needs confirmation
						// through caption 160. Either path ends with AnimeDevMode 4 and
						// SetWorkHanbai().
						if (AnimeDevPara[4] > 0)
						{
							ModeFormBack = ModeForm;
							ModeForm = 15;
							ModeCaption = 160;
							YesNoX = 0;
						}
						else
						{
							AnimeDevMode = 4;
							SetWorkHanbai();
						}
					}
					else
					{
						AddKaiwa(LT("まだ完成していないので放送できません。"), ModeForm);
					}
				}
				return true;
			}
			// Scrolling staff list with eight visible rows: StatusY 0 to 7 is the row, FormY the
			// scroll offset, and FormY + StatusY the list position. Moving up from the top jumps
			// to the end: FormY = ZyuminListMax - 8, not below 0, with StatusY 7. Example: 10
			// staff gives FormY 2 and position 9.
			if (ModeForm == 12)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
					if (StatusY < 0)
					{
						StatusY = 0;
						FormY--;
						if (FormY < 0)
						{
							StatusY = 7;
							FormY = ZyuminListMax - 7 - 1;
							if (FormY < 0)
							{
								FormY = 0;
							}
						}
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					// Moving down past row 7 scrolls by one. Once FormY passes ZyuminListMax - 8
					// the list wraps to the top. With fewer than eight staff, StatusY can rest
					// below the last entry, which SELECT's bounds check then ignores.
					StatusY++;
					if (StatusY > 7)
					{
						StatusY = 7;
						FormY++;
						if (FormY > ZyuminListMax - 7 - 1)
						{
							StatusY = 0;
							FormY = 0;
						}
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					StatusX++;
					if (StatusX > 1)
					{
						StatusX = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					StatusX--;
					if (StatusX < 0)
					{
						StatusX = 1;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT1))
				{
					// SOFT1 swaps the selected staff member with the one above it in StaffZyumin.
					// This works because ZyuminList mirrors StaffZyumin in order. The list is then
					// rebuilt and the cursor moves up one row with the same scrolling rule, so it
					// stays on the moved person. Position 0 has nothing above it and is skipped.
					index = FormY + StatusY;
					if (index > 0)
					{
						if (index < ZyuminListMax)
						{
							index3 = StaffZyumin[index - 1];
							StaffZyumin[index - 1] = StaffZyumin[index];
							StaffZyumin[index] = (short)index3;
							ZyuminListMax = 0;
							for (index2 = 0; index2 < StudioStaffMax; index2++)
							{
								ZyuminList[ZyuminListMax++] = StaffZyumin[index2];
							}
							StatusY--;
							if (StatusY < 0)
							{
								StatusY = 0;
								FormY--;
								if (FormY < 0)
								{
									StatusY = 7;
									FormY = ZyuminListMax - 7 - 1;
									if (FormY < 0)
									{
										FormY = 0;
									}
								}
							}
						}
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					index = FormY + StatusY;
					if (index < ZyuminListMax)
					{
						ZyuminIndex = ZyuminList[index];
						EduBackForm = 12;
						SaveForm();
						GotoForm(ModeForm = 10);
						FormPageNow = 4;
						// Form 10 moves its cursor over ZyuminList, so StatusX is set to the
						// chosen person's position there. EduBackForm 12 makes SOFT2 on page 4
						// come back to this list.
						for (index2 = 0; index2 < ZyuminListMax; index2++)
						{
							if (ZyuminList[index2] == ZyuminIndex)
							{
								StatusX = index2;
							}
						}
					}
				}
				return true;
			}
			DebugCode = 6240;
			// Planning screen with four rows: TV slot, stage, contents, and start. The first three
			// save the form and open a picker with its cursor already on the current choice.
			if (ModeForm == 13)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
					if (StatusY < 0)
					{
						StatusY = 3;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					StatusY++;
					if (StatusY > 3)
					{
						StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					if (StatusY == 0)
					{
						SaveForm();
						GotoForm(ModeForm = 49);
						FormPageNow = 0;
						ListMax = 0;
						// Lists TVs with TVEnabled 2 or more. StatusX is set to the list position
						// of AnimeDevTVIndex; if that TV is not listed, StatusX keeps its previous
						// value.
						for (index = 0; index < TVMax; index++)
						{
							if (TVEnabled[index] >= 2)
							{
								if (AnimeDevTVIndex == index)
								{
									StatusX = ListMax;
								}
								List[ListMax++] = index;
							}
						}
					}
					else if (StatusY == 1)
					{
						SaveForm();
						GotoForm(ModeForm = 47);
						ListMax = 0;
						// The stage picker is a grid of five rows per column. The current stage's
						// list position p becomes FormX = p / 5 and StatusY = p % 5. Example: p 7
						// gives column 1, row 2. This replaces this screen's StatusY, which
						// LoadForm restores on return.
						for (index = 0; index < ButaiMax; index++)
						{
							if (ButaiEnabled[index] >= 2)
							{
								if (AnimeDevButai == index)
								{
									FormX = ListMax / 5;
									StatusY = ListMax % 5;
								}
								List[ListMax++] = index;
							}
						}
						FormPageNow = 0;
					}
					else if (StatusY == 2)
					{
						SaveForm();
						GotoForm(ModeForm = 31);
						// Marks in SetteiTempUse which listed Settei are already in the plan
						// slots. The cursor of form 31's six-row grid is placed on slot 0's entry:
						// FormX = p / 6 and StatusY = p % 6.
						for (index = 0; index < SetteiTempUse.Length; index++)
						{
							SetteiTempUse[index] = 0;
						}
						ListMax = 0;
						for (index = 0; index < SetteiMax; index++)
						{
							if (SetteiEnabled[index] >= 2 && SetteiPoint[index] > 0)
							{
								for (index2 = 0; index2 < SetteiTempMax; index2++)
								{
									if (index == AnimeDevSettei[index2])
									{
										SetteiTempUse[index] = 1;
										if (index2 == 0)
										{
											FormX = ListMax / 6;
											StatusY = ListMax % 6;
										}
									}
								}
								List[ListMax++] = index;
							}
						}
					}
					else if (Shikin < CallHiyou(0))
					{
						ModeFormBack = ModeForm;
						ModeForm = 15;
						ModeCaption = 52;
					}
					else
					{
						// Starting takes CallHiyou(0) from Shikin here; SOFT2 on page 1 of form 10
						// adds it back. A plan whose only Settei is in slot 1 is moved to slot 0,
						// so later code can treat slot 0 as the main one.
						SaveForm();
						Shikin -= CallHiyou(0);
						if (AnimeDevSettei[0] == 0 && AnimeDevSettei[1] > 0)
						{
							AnimeDevSettei[0] = AnimeDevSettei[1];
							AnimeDevSettei[1] = 0;
						}
						text = LT("<0>が舞台で|", ButaiName[AnimeDevButai]);
						index2 = 0;
						// Joins the names of the non-zero Settei slots into the confirmation text,
						// adding a joining word before every name after the first.
						for (index = 0; index < SetteiTempMax; index++)
						{
							if (AnimeDevSettei[index] > 0)
							{
								if (index2 > 0)
								{
									text += LT("と");
								}
								text += SetteiName[AnimeDevSettei[index]];
								index2++;
							}
						}
						text += LT("の物語ですね!!この作品の監督は誰にしましょう。");
						ZyuminListMax = 0;
						for (index = 0; index < StudioStaffMax; index++)
						{
							ZyuminList[ZyuminListMax++] = StaffZyumin[index];
						}
						GotoForm(ModeForm = 10);
						FormPageNow = 1;
						AddKaiwa(text, ModeForm);
					}
				}
				return true;
			}
			// Dialogue paging with four KaiwaLine entries per page. The first SELECT on a page
			// that is not fully shown sets KaiwaTime to the page's total length; the next SELECT
			// moves on.
			if (ModeForm == 14)
			{
				DebugCode = 906000;
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					DebugCode = 906010;
					if (StringEx.Length(KaiwaLine[KaiwaPage * 4]) +
								        StringEx.Length(KaiwaLine[KaiwaPage * 4 + 1]) +
								        StringEx.Length(KaiwaLine[KaiwaPage * 4 + 2]) +
								        StringEx.Length(KaiwaLine[KaiwaPage * 4 + 3]) > KaiwaTime)
					{
						DebugCode = 906015;
						KaiwaTime = StringEx.Length(KaiwaLine[KaiwaPage * 4]) +
									 StringEx.Length(KaiwaLine[KaiwaPage * 4 + 1]) +
									 StringEx.Length(KaiwaLine[KaiwaPage * 4 + 2]) +
									 StringEx.Length(KaiwaLine[KaiwaPage * 4 + 3]);
					}
					else
					{
						DebugCode = 906020;
						KaiwaTime = 0;
						// The last page index is (KaiwaMax - 1) / 4. Example: KaiwaMax 9 gives
						// pages 0, 1 and 2.
						if (KaiwaPage < (KaiwaMax - 1) / 4)
						{
							KaiwaPage++;
						}
						else
						{
							DebugCode = 906030;
							KeyAnimeT = 0;
							KaiwaPage = 0;
							// On the last page the dialogue returns to KaiwaMoforiForm, applies
							// any deferred KaiwaNextShikin through Calcu, and then runs
							// KaiwaNextAction.
							ModeForm = KaiwaMoforiForm;
							canvas_.DecideKeyState();
							FormTime = 0;
							if (KaiwaNextShikin != 0)
							{
								Calcu(KaiwaNextShikin, KaiwaNextShikinMode);
							}
							KaiwaNextShikin = 0;
							if (KaiwaNextAction > 0)
							{
								// The action is copied and cleared before it runs, so an action
								// that starts new dialogue can set a fresh KaiwaNextAction without
								// it being wiped here.
								int action = KaiwaNextAction;
								KaiwaNextAction = 0;
								if (action == 1)
								{
									SoundBGM = 5;
									SoundPlay(0, SoundBGM);
									for (index = 0; index < 4; index++)
									{
										DevParaUpTemp[index] = 0;
									}
									GameForm.EventGChange(0, 15);
									GotoForm(ModeForm = 25);
									FormPageNow = 0;
								}
								// Action 2 completes a hire that was waiting for a dismissal:
								// SaiyoZyumin was stored in form 10 page 0, and caption 157 queued
								// this action.
								if (action == 2)
								{
									CommonCode(1, SaiyoZyumin, 0);
								}
								if (action == 3)
								{
									// Action 3 charges TVKenriHiyou[TVIndex] only after the
									// broadcast-rights dialogue from caption 158 ends.
									// EventActionMode 1 makes form 29 open form 49 when its
									// message finishes.
									Calcu(-TVKenriHiyou[TVIndex], 1);
									EventGraphic = 1;
									GameForm.EventGChange(0, EventGraphic);
									EventActionMode = 1;
									SoundPlay(1, 3);
									AddKaiwa(LT("<0>での|放送権が獲得できました!!", TVName[TVIndex]), 0, 0, 15, 3);
									ModeForm = 29;
								}
								if (action == 4)
								{
									SoundPlay(0, -1);
								}
								// Action 5 finishes a Sigoto job. The job goes back to
								// SigotoEnabled 1 with a wait of SigotoNextWeek plus Rndm(4),
								// MainGetData grows by 15 + Rndm(15), and the payment goes to
								// EventNextShikin, which form 29 applies when its message is
								// closed.
								if (action == 5)
								{
									EventGraphic = 10;
									GameForm.EventGChange(0, EventGraphic);
									EventIrai = SigotoIrai[AnimeDevSigoto];
									EventFuki = 51;
									SigotoEnabled[AnimeDevSigoto] = 1;
									SigotoNextWait[AnimeDevSigoto] = (short)(SigotoNextWeek[AnimeDevSigoto] + Rndm(4));
									SoundPlay(1, 4);
									text = LT("無事に納品して|<0>を受取りました!!", YEN(SigotoHousyu[AnimeDevSigoto], true));
									index = 15 + Rndm(15);
									MainGetData += index;
									text += LT("", index);
									AddKaiwa(text, 0, 0, 15, 3);
									GotoForm(ModeForm = 29);
									EventNextShikin = SigotoHousyu[AnimeDevSigoto];
									EventNextShikinMode = 2;
									AnimeDevNow = 0;
								}
								if (action == 6)
								{
									GameForm.EventGChange(0, 15);
									GotoForm(ModeForm = 58);
								}
								if (action == 7)
								{
									SoundBGM = 6;
									SoundPlay(0, SoundBGM);
									EventGraphic = 8;
									GameForm.EventGChange(0, EventGraphic);
									GotoForm(ModeForm = 32);
									SishaTime = 0;
									SishaStopOn = 0;
									SishaStopTime = 0;
								}
								if (action == 8)
								{
									EventGraphic = 4;
									GameForm.EventGChange(0, EventGraphic);
									GameForm.EventGChange(1, 5);
									EventHyozyo = 0;
									SoundPlay(1, 6);
									AddKaiwa(LT("テレビ局が増えました|視聴者の拡大が見込めます!!"), 0, 0, 15, 3);
									ModeForm = 29;
								}
								if (action == 9)
								{
									EventGraphic = 10;
									GameForm.EventGChange(0, EventGraphic);
									EventIrai = 4;
									EventActionMode = 2;
									EventYesNo = 0;
									AddKaiwa(LT("スタジオを引っ越しますか？|" +
										"費用\u3000<0>", YEN(HikkosiHiyou[OfficeMode], true)), 0, 0, 15, 3);
									GotoForm(ModeForm = 29);
								}
								if (action == 10)
								{
									SoundBGM = 3;
									SoundPlay(0, SoundBGM);
									GameForm.EventGChange(0, 0);
									FormTime = 0;
									MainMode = 2;
								}
								// Action 11 returns MainMode to 0 and queues event 32 for each of
								// the five TorofiZyusyoMax entries that equal 1. EventCall[25] to
								// [29] each guard one entry, so each queues at most once.
								if (action == 11)
								{
									SoundPlay(0, -1);
									MainMode = 0;
									if (EventCall[25] == 0 && TorofiZyusyoMax[0] == 1)
									{
										EventCall[25]++;
										AddEvent(32, 0, 0);
										Print("受賞a");
									}
									if (EventCall[26] == 0 && TorofiZyusyoMax[1] == 1)
									{
										EventCall[26]++;
										AddEvent(32, 1, 0);
										Print("受賞b");
									}
									if (EventCall[27] == 0 && TorofiZyusyoMax[2] == 1)
									{
										EventCall[27]++;
										AddEvent(32, 2, 0);
										Print("受賞c");
									}
									if (EventCall[28] == 0 && TorofiZyusyoMax[3] == 1)
									{
										EventCall[28]++;
										AddEvent(32, 3, 0);
										Print("受賞d");
									}
									if (EventCall[29] == 0 && TorofiZyusyoMax[4] == 1)
									{
										EventCall[29]++;
										AddEvent(32, 4, 0);
										Print("受賞e");
									}
								}
								// Action 99 removes all forms and opens a browser page built from
								// the app's package name shortened by one character. It returns at
								// once, so KaiwaNextNews and KeyTime are not reset in this case.
								if (action == 99)
								{
									formMan_.RemoveAllForms();
									string packageName = IApplication.GetCurrentApp().GetPackageName();
									packageName = StringEx.SubstringJ(packageName, 0, StringEx.Length(packageName) - 1);
									Canvas.OpenBrowser("market://details?id=" + packageName
										+ "&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3D"
										+ packageName + "_lite%26utm_campaign%3Dbanner");
									return true;
								}
							}
							KaiwaNextNews = -1;
							KeyTime = -999;
						}
					}
				}
				return true;
			}
			// Shared yes/no step. LEFT or RIGHT toggles YesNoX between 0 and 1. Callers set
			// ModeFormBack, ModeCaption and often YesNoX before switching here.
			if (ModeForm == 15)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					YesNoX++;
					if (YesNoX > 1)
					{
						YesNoX = 0;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2) || canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					// A caption's action runs only for ModeCaption 150 or above, with SELECT held
					// and the first choice (YesNoX 0) picked. SOFT2 alone, the second choice, or
					// any caption below 150 such as 51 or 52 returns to ModeFormBack instead.
					if (ModeCaption >= 150 && canvas_.CheckKeyState(Canvas.KEY_SELECT) && YesNoX == 0)
					{
						if (ModeCaption == 150)
						{
							return formMan_.RemoveAllForms();
						}
						if (ModeCaption == 154)
						{
							// Caption 154 cancels the production. Every enabled human with
							// HumanSyurui 0 loses all current stamina, has its motion state reset
							// and gets HumanNextGoal 200. A Rndm(100) roll of up to 35 or up to 70
							// shows balloon type 8 or 32, and higher rolls show none.
							AnimeDevNow = 0;
							for (index = 0; index < HumanMax; index++)
							{
								if (HumanEnabled[index] > 0)
								{
									if (HumanSyurui[index] == 0)
									{
										ZyuminTairyokuNow[HumanZyumin[index]] = 0;
										HumanTime[index] = 0;
										HumanMode[index] = 0;
										HumanMeetMode[index] = 0;
										HumanNextGoal[index] = 200;
										HumanBallTime[index] = 0;
										HumanBallWait[index] = 0;
										HumanBallMode[index] = 0;
										HumanTempAnime[index] = 0;
										HumanEffectTime[index] = 0;
										HumanDrawMekuri[index] = 0;
										HumanByte[index][0] = 1;
										var type = -1;
										index2 = Rndm(100);
										if (index2 <= 35)
										{
											type = 8;
										}
										else if (index2 <= 70)
										{
											type = 32;
										}
										if (type >= 0)
										{
											CallFuki(0, type, 0, 40, HumanObjec[index]);
										}
									}
								}
							}
							EventGraphic = 9;
							GameForm.EventGChange(0, EventGraphic);
							SoundPlay(1, 5);
							AddKaiwa(LT("制作を中止しました…|スタッフが急速に|やる気を失いました。"), 0, 0, 15, 3);
							GotoForm(ModeForm = 29);
						}
						else if (ModeCaption == 155)
						{
							// Caption 155 retires HeroIndex for half of HeroSougaku, using integer
							// division: 1001 gives 500. The money is paid through KaiwaNextShikin
							// when the message ends, and HeroBody -1 marks the slot as removed.
							index2 = HeroSougaku(HeroIndex) / 2;
							KaiwaNextShikin = index2;
							KaiwaNextShikinMode = 0;
							GotoForm(ModeForm = 48);
							LoadForm();
							AddKaiwa(LT("『<0>』を引退させました。/" +
								"市場価値の半額 <1>の収入になりました!!", 
								HeroName[HeroIndex] + "\t" + YEN(index2, true)), 48);
							FormPageNow = 0;
							HeroBody[HeroIndex] = -1;
						}
						else if (ModeCaption == 156)
						{
							ModeForm = 0;
						}
						else if (ModeCaption == 157)
						{
							// Caption 157 dismisses ZyuminIndex. It frees the human slot, the desk
							// and the object, sets ZyuminNextWeek to 50 plus Rndm(10), and writes
							// -1 over every StaffZyumin entry holding that id. CheckStudio is then
							// called, and a Rndm(3) roll picks one of three farewell lines.
							HumanIndex = ZyuminHuman[ZyuminIndex];
							ZyuminEnabled[ZyuminIndex] = 4;
							ZyuminNextWeek[ZyuminIndex] = (short)(50 + Rndm(10));
							HumanEnabled[HumanIndex] = 0;
							DeskHuman[HumanDesk[HumanIndex]] = -1;
							ObjecEnabled[HumanObjec[HumanIndex]] = 0;
							ObjecRefresh = 1;
							for (index = 0; index < StaffZyumin.Length; index++)
							{
								if (StaffZyumin[index] == ZyuminIndex)
								{
									StaffZyumin[index] = -1;
								}
							}
							CheckStudio();
							index3 = Rndm(3);
							text = string.Empty;
							if (index3 == 0)
							{
								text = LT("無念です…/" +
									"長年温めていたアイデアがあったのですが、次の会社で使いたいと思います…|さようなら");
							}
							else if (index3 == 1)
							{
								text = LT("あら残念です。|今後は趣味でアニメを" +
									"作るための構想を続けたいと思います。/銀行預金が続くその日まで…");
							}
							else if (index3 == 2)
							{
								text = LT("さようなら。良い職場に出会えて定年まで" +
									"働こうと思ってたのですが…/人生何があるかわかりませんね、"+
									"気を取り直して上を向いて走っていこうと思います。");
							}
							AddKaiwa(text, 0, 1, !Jp() ? 15 : 14, 4,
								LT("<0>さん", ZyuminName[ZyuminIndex]), ZyuminFace[ZyuminIndex],
								ZyuminBody[ZyuminIndex]);
							// When the dismissal came from a hire with no free desk, action 2 is
							// queued so the stored candidate is hired after the farewell.
							if (KaikoMode == 1)
							{
								KaiwaNextAction = 2;
							}
						}
						else if (ModeCaption == 158)
						{
							// Caption 158 sets the TV to TVEnabled 3 at once, while its cost is
							// charged later by action 3 when the dialogue ends.
							TVEnabled[TVIndex] = 3;
							AddKaiwa(LT("こんにちは、番組枠の購入をご検討頂き" +
										"ありがとうございます。/うちの社内でも<0>さんが" +
										"参入してくれるとのことで、話題になっていますよ。/" +
										"ぜひ良いアニメ作品を放送していってください。期待しています。",
										StudioName), ModeForm, 1, !Jp() ? 15 : 14, 4,
										LT("<0> 編成局長", TVName[TVIndex]), -3, TVIraiGraph[TVIndex]);
							KaiwaNextAction = 3;
						}
						else if (ModeCaption == 159)
						{
							// Caption 159 names the removed equipment before clearing TenantSetubi
							// to -1 and passing the cleared slot to CallSetTenant.
							AddMessage(LT("<0>を撤去しました", SetubiName[TenantSetubi[TenantIndex]]));
							TenantSetubi[TenantIndex] = -1;
							CallSetTenant(TenantIndex, TenantSetubi[TenantIndex]);
							ModeForm = 0;
						}
						else if (ModeCaption == 160)
						{
							AnimeDevMode = 4;
							SetWorkHanbai();
						}
						else if (ModeCaption == 161)
						{
							return formMan_.RemoveAllForms();
						}
					}
					else
					{
						ModeForm = ModeFormBack;
						KeyTime = -999;
					}
					// Runs after both the action and the cancel path, so the step always ends with
					// KeyNext107 set and DecideKeyState called.
					KeyNext107 = 1;
					canvas_.DecideKeyState();
				}
				return true;
			}
			DebugCode = 6260;
			if (ModeForm == 16)
			{
				// Page 0 buys equipment for TenantIndex from List. Without enough Shikin it shows
				// caption 52; otherwise it pays through Calcu and stores the choice with
				// TenantKouziTime 1.
				if (FormPageNow == 0)
				{
					if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
					{
						StatusX++;
						if (StatusX > ListMax - 1)
						{
							StatusX = 0;
						}
					}
					if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
					{
						StatusX--;
						if (StatusX < 0)
						{
							StatusX = ListMax - 1;
						}
					}
					if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
					{
						SetubiIndex = List[StatusX];
						if (Shikin < SetubiHiyou[SetubiIndex])
						{
							ModeFormBack = ModeForm;
							ModeForm = 15;
							ModeCaption = 52;
						}
						else
						{
							Calcu(-SetubiHiyou[SetubiIndex], 5);
							TenantSetubi[TenantIndex] = (short)SetubiIndex;
							TenantKouziTime[TenantIndex] = 1;
							AddMessage(LT("<0>を導入します", SetubiName[SetubiIndex]));
							ModeForm = 0;
						}
					}
				}
				else
				{
					if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
					{
						StatusX++;
						StatusX %= 2;
					}
					if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
					{
						// Choice 0, or equipment with SetubiUse 0, asks to remove it through
						// caption 159. Choice 1 uses it. Both are accepted only when
						// TenantKouziTime has run down to 0 or less.
						if (StatusX == 0 || SetubiUse[SetubiIndex] == 0)
						{
							if (TenantKouziTime[TenantIndex] <= 0)
							{
								YesNoX = 1;
								ModeFormBack = ModeForm;
								ModeForm = 15;
								ModeCaption = 159;
							}
						}
						else if (TenantKouziTime[TenantIndex] <= 0)
						{
							// Using equipment always checks Shikin against CallHiyou(2) first.
							// SetubiPoint -1 pays and adds 4 + Rndm(8) to StudioData. SetubiPoint
							// 4 pays and refills every staff member's stamina to
							// ZyuminTairyokuMax_. SetubiPoint 11 opens form 10 page 8 without
							// charging in this method.
							if (SetubiPoint[SetubiIndex] == -1)
							{
								if (Shikin < CallHiyou(2))
								{
									ModeFormBack = ModeForm;
									ModeForm = 15;
									ModeCaption = 52;
								}
								else
								{
									SetubiUseMax[SetubiIndex]++;
									Calcu(-CallHiyou(2), 5);
									EventGraphic = 1;
									GameForm.EventGChange(0, EventGraphic);
									SoundPlay(1, 4);
									index = 4 + Rndm(8);
									StudioData += index;
									AddKaiwa(LT("<0>を利用したところ|資料を <1>ﾎﾟｲﾝﾄ発見しました!!", 
										SetubiName[SetubiIndex] + "\t" + index), 0, 0, 15, 3);
									ModeForm = 29;
								}
							}
							else if (SetubiPoint[SetubiIndex] == 4)
							{
								if (Shikin < CallHiyou(2))
								{
									ModeFormBack = ModeForm;
									ModeForm = 15;
									ModeCaption = 52;
								}
								else
								{
									SetubiUseMax[SetubiIndex]++;
									Calcu(-CallHiyou(2), 5);
									for (index = 0; index < StudioStaffMax; index++)
									{
										ZyuminTairyokuNow[StaffZyumin[index]] = (short)ZyuminTairyokuMax_(StaffZyumin[index]);
									}
									EventGraphic = 1;
									GameForm.EventGChange(0, EventGraphic);
									EventActionMode = 4;
									SoundPlay(1, 4);
									AddKaiwa(LT("全員の気分がリフレッシュし|体力が全回復しました!!"), 0, 0, 15, 3);
									ModeForm = 29;
								}
							}
							else if (SetubiPoint[SetubiIndex] == 11)
							{
								if (Shikin < CallHiyou(2))
								{
									ModeFormBack = ModeForm;
									ModeForm = 15;
									ModeCaption = 52;
								}
								else
								{
									ZyuminListMax = 0;
									for (index = 0; index < StudioStaffMax; index++)
									{
										ZyuminList[ZyuminListMax++] = StaffZyumin[index];
									}
									GotoForm(ModeForm = 10);
									FormPageNow = 8;
								}
							}
						}
					}
				}
				return true;
			}
			if (ModeForm == 17)
			{
				// skill up
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && FormUnload == 1)
				{
					FormUnload = 0;
					for (index = 0; index < 4; index++)
					{
						ZyuminParaNow[ZyuminIndex][index] += (short)EventParaUp[index];
					}
					GotoForm(ModeForm = 10);
					LoadForm();
					if (HelpTalk[5] == 0)
					{
						HelpTalk[5] = 1;
						AddKaiwa(LT("社員のレベルアップを行いました。/職業のレベルが上がると、作品の新しい舞台を発見する場合もあります!!" +
							"/年俸がアップしてしまうので、成長を急いで資金難にならないよう注意して下さいね。"), ModeForm);
					}
				}
				return true;
			}
			// Education picker: a grid of six rows per column. FormX wraps over (ListMax - 1) / 6
			// + 1 columns. Example: ListMax 13 gives columns 0 to 2, and a cell counts only while
			// FormX * 6 + StatusY < ListMax.
			if (ModeForm == 18)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
					if (StatusY < 0)
					{
						StatusY = 5;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					StatusY++;
					if (StatusY > 5)
					{
						StatusY = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					FormX++;
					if (FormX > (ListMax - 1) / 6)
					{
						FormX = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					FormX--;
					if (FormX < 0)
					{
						FormX = (ListMax - 1) / 6;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
				{
					ModeForm = 10;
					LoadForm();
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					if (FormX * 6 + StatusY < ListMax)
					{
						EduIndex = List[FormX * 6 + StatusY];
						if (Shikin < EduHiyou[EduIndex])
						{
							ModeFormBack = ModeForm;
							ModeForm = 15;
							ModeCaption = 52;
						}
						else if (ZyuminTairyokuNow[ZyuminIndex] / 10 < EduTairyoku[EduIndex])
						{
							AddKaiwa(LT("つ、疲れました…|ちょっと休憩させて下さい…"), 
								ModeForm, 1, !Jp() ? 15 : 14, 4, LT("<0>さん", ZyuminName[ZyuminIndex]), 
								ZyuminFace[ZyuminIndex], ZyuminBody[ZyuminIndex]);
						}
						else
						{
							Calcu(-EduHiyou[EduIndex], 3);
							ZyuminTairyokuNow[ZyuminIndex] -= (short)(EduTairyoku[EduIndex] * 10);
							EduTimeNow = 1;
							EduTimeMax = 35;
							EduKekka = 0;
							if (EduKekka == 0)
							{
								// Training unlocks at most one Settei: the first that is still at
								// SetteiEnabled 1, has a positive SetteiPoint, matches this
								// EduPoint and the person's skill, and has SetteiSkillLevel no
								// higher than the skill's level. It moves to SetteiEnabled 2 and
								// EduKekka becomes 2.
								for (index = 0; index < SetteiMax; index++)
								{
									if (SetteiEnabled[index] == 1)
									{
										if (SetteiPoint[index] > 0)
										{
											if (SetteiEduPoint[index] == EduPoint[EduIndex])
											{
												if (SetteiSkillPoint[index] == ZyuminSkillIndex[ZyuminIndex])
												{
													if (SetteiSkillLevel[index] <= ZyuminSkillLevel
														[ZyuminIndex][ZyuminSkillIndex[ZyuminIndex]])
													{
														SetteiIndex = index;
														SetteiEnabled[SetteiIndex] = 2;
														AddMessage(LT("内容 <0> を発見", SetteiName[SetteiIndex]));
														EduKekka = 2;
														break;
													}
												}
											}
										}
									}
								}
							}
							// EventCall[15] counts trainings. A boosted result (EduKekka 1) needs
							// no unlock, a remaining ZyuminSuperEduMax, and an EduPoint other than
							// 9. It then comes either from Rndm(EduSuperRnd) returning 0 or from
							// the counter reaching exactly 3, and it uses up one
							// ZyuminSuperEduMax.
							EventCall[15]++;
							if (EduKekka == 0)
							{
								if (ZyuminSuperEduMax[ZyuminIndex] > 0)
								{
									if (EduPoint[EduIndex] != 9)
									{
										if (Rndm(EduSuperRnd[EduIndex]) == 0 || EventCall[15] == 3)
										{
											ZyuminSuperEduMax[ZyuminIndex]--;
											EduKekka = 1;
										}
									}
								}
							}
							// The normal gain applies only while ZyuminEduPlus is below EduParaMax
							// for that stat. A boosted result triples EduParaPlus whatever the
							// cap. The gain is then clamped so the stat stays between 1 and 999.
							// Example: 995 + 12 becomes 995 + 4.
							for (index = 0; index < 4; index++)
							{
								EventParaUp[index] = 0;
								if (EduParaPlus[EduIndex][index] > 0)
								{
									index3 = 0;
									if (ZyuminEduPlus[ZyuminIndex][index] < EduParaMax[EduIndex][index])
									{
										index3 = EduParaPlus[EduIndex][index];
									}
									if (EduKekka == 1)
									{
										index3 = EduParaPlus[EduIndex][index] * 3;
									}
									EventParaUp[index] = index3;
								}
								if (ZyuminParaNow[ZyuminIndex][index] + EventParaUp[index] < 1)
								{
									EventParaUp[index] = -ZyuminParaNow[ZyuminIndex][index] + 1;
								}
								if (ZyuminParaNow[ZyuminIndex][index] + EventParaUp[index] > 999)
								{
									EventParaUp[index] = 999 - ZyuminParaNow[ZyuminIndex][index];
								}
							}
							SaveForm();
							GotoForm(ModeForm = 19);
						}
					}
				}
				return true;
			}
			if (ModeForm == 19)
			{
				// Confirming the result adds EventParaUp to ZyuminEduPlus, the total compared with
				// EduParaMax in form 18, and returns to that picker. HelpTalk[13] gives the hint
				// only after the first unlock.
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && FormUnload == 1)
				{
					FormUnload = 0;
					for (index = 0; index < 4; index++)
					{
						ZyuminEduPlus[ZyuminIndex][index] += EventParaUp[index];
					}
					GotoForm(ModeForm = 18);
					LoadForm();
					if (EduKekka == 2 && HelpTalk[13] == 0)
					{
						HelpTalk[13] = 1;
						AddKaiwa(LT("教育をしたことでアニメに使える内容が増えました!!" +
							"/職業レベルと教育の組み合わせで今後も新しい内容が見つかる場合があります。"), ModeForm);
					}
				}
				return true;
			}
			if (ModeForm == 20)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					StatusX++;
					StatusX %= 2;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					// StatusX 0 renames the work through a text panel. The callback runs when the
					// panel finishes: a null name leaves the name unchanged, and a name containing
					// a banned word is rejected with a message. The other two panels in form 24
					// use the same pattern.
					if (StatusX == 0)
					{
						PanelMode = 2;
						panel.MainPanel mp = new panel.MainPanel(LT("作品名"), WorkName[WorkIndex], 16);
						mp.Show(canvas_, new dalviren.panel.MainPanel.OnFinishMethod(name =>
						{
                            ModeFormZenkai = -1;
                            formMan_.DrawAllForms();
                            PanelMode = 0;
							if (name == null)
							{
								return;
							}
							if (data.StreamingData.GetInstance().CheckIfHaveBanWord(name))
							{
								Push("不可使用禁用词，请重试");
								return;
							}
							WorkName[WorkIndex] = name;
						}));
					}
					else if (StatusX == 1)
					{
						// StatusX 1 ends the production and builds the review. The first work gets
						// a fixed text. Later works get one of two openings by Rndm(2), then a
						// closing sentence chosen by CallKumi's result 0 to 5; any other result
						// adds none.
						AnimeDevNow = 0;
						SetWorkHanbai(WorkIndex);
						index2 = CallKumi(AnimeDevButai, AnimeDevSettei[0], AnimeDevSettei[1], 0);
						if (WorkMax == 1)
						{
							text = LT("\u3000<0>の初作品ということで期待をしたのですが、"
								+ "技術的に未熟な点が目立ちました。|\u3000しかしキャラクターには魅力があり、"
								+ "舞台や内容の設定もよく考えられており今後に期待が持てる気がしました。", StudioName);
						}
						else
						{
							text = string.Empty;
							if (Rndm(2) == 0)
							{
								text += LT("\u3000<0>の<1>作目ということ、",
									StudioName + "\t" + WorkMax);
								text += LT("舞台は<0>であり、", ButaiName[AnimeDevButai]);
								if (AnimeDevSettei[1] > 0)
								{
									text += LT("内容は<0>と<1>となりました。" +
										"|\u3000なかなかいい感じだと思うので更に頑張ってもらいたいです。",
										SetteiName[AnimeDevSettei[0]] + "\t"
										+ SetteiName[AnimeDevSettei[1]]);
								}
								else
								{
									text += LT("内容は<0>となりました。" +
										"|\u3000なかなかいい感じだと思うので" +
										"更に頑張ってもらいたいです。", SetteiName[AnimeDevSettei[0]]);
								}
							}
							else
							{
								text += LT("\u3000今回は<0>の<1>をご紹介します。",
									StudioName + "\t" + WorkName[WorkIndex]);
								text += LT("物語の舞台は<0>で、主人公の", ButaiName[AnimeDevButai]);
								text += LT("<0>が良い味を出していました。",
									HeroName[CallHeroIndex(WorkIndex)]);
								if (AnimeDevSettei[1] > 0)
								{
									text += LT("内容は<0>と<1>でした。", SetteiName[AnimeDevSettei[0]]
										+ "\t" + SetteiName[AnimeDevSettei[1]]);
								}
								else
								{
									text += LT("内容は<0>でした。", SetteiName[AnimeDevSettei[0]]);
								}
							}
							if (index2 == 0)
							{
								text += LT("|\u3000企画の内容については比較的普通だったので、" +
									"次は良い組み合わせを狙っても良いでしょう。");
							}
							else if (index2 == 1)
							{
								text += LT("|\u3000企画内容はけっこういい感じだったので、"+
									"今後もあっと驚く組み合わせに期待しています。");
							}
							else if (index2 == 2)
							{
								text += LT("|\u3000舞台と内容はまさに傑作と呼べる組み合わせだったので、" +
									"何も文句ありません。");
							}
							else if (index2 == 3)
							{
								text += LT("|\u3000舞台と内容の組み合わせがちょっと微妙だったので、" +
									"次回は見直しても良いかもしれません。");
							}
							else if (index2 == 4)
							{
								text += LT("|\u3000舞台と内容の組み合わせが悪かったので、" +
									"次は良い組み合わせを目指してほしいですね。");
							}
							else if (index2 == 5)
							{
								text += LT("|\u3000企画内容が絶妙でしたが、" +
									"わたしは楽しめました。より多くの人が楽しめる" +
									"組み合わせでも良いでしょう。");
							}
						}
						// The review is split with a different first argument depending on Jp()
						// before the review screen, form 59, opens.
						if (Jp())
						{
							SplitText(text, 13, 5);
						}
						else
						{
							SplitText(text, 15, 5);
						}
						EventGraphic = 14;
						GameForm.EventGChange(0, EventGraphic);
						GotoForm(ModeForm = 59);
					}
				}
				return true;
			}
			if (ModeForm == 21)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					FormX++;
					if (FormX > 2)
					{
						FormX = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					FormX--;
					if (FormX < 0)
					{
						FormX = 2;
					}
				}
				// The two rows switch only while StatusX is 0, and SELECT acts only on column 0 of
				// the three FormX columns.
				if (StatusX == 0)
				{
					if (canvas_.CheckKeyRepeat(Canvas.KEY_UP) || canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
					{
						StatusY++;
						StatusY %= 2;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					if (FormX == 0)
					{
						if (StatusY == 0)
						{
							SaveForm();
							// Lists the used entries among the ten StudioBestProject slots (value
							// 0 or above) and sorts them by StudioBestKazu, highest first, with
							// the same stable insertion sort as the Senden list.
							ListMax = 0;
							for (index = 0; index < 10; index++)
							{
								if (StudioBestProject[index] >= 0)
								{
									List[ListMax++] = index;
								}
							}
							if (ListMax > 0)
							{
								GotoForm(ModeForm = 39);
								for (index = 0; index < ListMax; index++)
								{
									index2 = index;
									while (index2 > 0)
									{
										if (StudioBestKazu[List[index2]] > StudioBestKazu[List[index2 - 1]])
										{
											index3 = List[index2 - 1];
											List[index2 - 1] = List[index2];
											List[index2] = (short)index3;
											index2--;
										}
										else
										{
											break;
										}
									}
								}
							}
							else
							{
								AddKaiwa(LT("私達のスタジオでは、まだ完成したアニメがありません。"), ModeForm);
							}
						}
						else if (StatusY == 1)
						{
							SaveForm();
							GotoForm(ModeForm = 36);
						}
					}
				}
				return true;
			}
			// Work detail view: StatusX cycles over WorkListMax entries, starting at the entry
			// form 37 selected.
			if (ModeForm == 22)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					StatusX++;
					if (StatusX >= WorkListMax)
					{
						StatusX = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					StatusX--;
					if (StatusX < 0)
					{
						StatusX = WorkListMax - 1;
					}
				}
				return true;
			}
			if (ModeForm == 24)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
					if (StatusY < 0)
					{
						StatusY = 2;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					StatusY++;
					if (StatusY > 2)
					{
						StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
				{
					ModeForm = 0;
					StatusY = 0;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					if (StatusY == 0)
					{
						PanelMode = 1;
						panel.MainPanel mp = new panel.MainPanel(LT("スタジオ名"), StudioName, 16);
						mp.Show(canvas_, new dalviren.panel.MainPanel.OnFinishMethod(name =>
						{
                            ModeFormZenkai = -1;
                            formMan_.DrawAllForms();
                            PanelMode = 0;
							if (name == null)
							{
								return;
							}
							if (data.StreamingData.GetInstance().CheckIfHaveBanWord(name))
							{
								Push("不可使用禁用词，请重试");
								return;
							}
							StudioName = name;
						}));
					}
					if (StatusY == 1)
					{
						PanelMode = 3;
						panel.MainPanel mp = new panel.MainPanel(LT("好きなアニメ作品"), StudioLoveAnime, 16);
						mp.Show(canvas_, new dalviren.panel.MainPanel.OnFinishMethod(name =>
						{
                            ModeFormZenkai = -1;
                            formMan_.DrawAllForms();
                            PanelMode = 0;
							if (name == null)
							{
								return;
							}
							if (data.StreamingData.GetInstance().CheckIfHaveBanWord(name))
							{
								Push("不可使用禁用词，请重试");
								return;
							}
							StudioLoveAnime = name;
						}));
					}
					// Row 2 starts a new game. A screen with more than 409920 pixels forces
					// save_.ints[3] to 0; for example 1080 x 1920 = 2073600. Linear filtering is
					// then enabled only when that value is 1.
					if (StatusY == 2)
					{
						SeasonChange();
						SoundPlay(0, -1);
						ModeForm = 0;
						MainMode = 0;
						apdat_.NewGame(string.Empty);
						apdat_.sysSave_.ints[13] = (Jp() ? 0 : 1);
						if (app_.GetWidth() * app_.GetHeight() > 409920)
						{
							apdat_.save_.ints[3] = 0;
						}
						canvas_.SetLinearFilterEnable(apdat_.save_.ints[3] == 1);
						formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
					}
				}
				return true;
			}
			if (ModeForm == 25)
			{
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && FormUnload == 1)
				{
					FormUnload = 0;
					SoundPlay(0, -1);
					// Every page except 3 adds 10 + Rndm(5) to AnimeDevNinki and AnimeDevWadai and
					// moves the four DevParaUpTemp gains into AnimeDevPara, clearing the temporary
					// values.
					if (FormPageNow != 3)
					{
						AnimeDevNinki += 10 + Rndm(5);
						AnimeDevWadai += 10 + Rndm(5);
						for (index = 0; index < 4; index++)
						{
							AnimeDevPara[index] += DevParaUpTemp[index];
							DevParaUpTemp[index] = 0;
						}
					}
					if (FormPageNow == 3)
					{
						GotoForm(ModeForm = 48);
						FormPageNow = 4;
					}
					else if (FormPageNow == 0)
					{
						EventGraphic = 4;
						GameForm.EventGChange(0, EventGraphic);
						GameForm.EventGChange(1, 5);
						// Page 0 scores the stage and Settei combination. Results 1 and 2 add 8 or
						// 12 to all four stats. Result 5 adds 8 and 5 to the first two. Results 3
						// and 4 add 3 or 1 to the first two. Result 0 adds nothing.
						index2 = CallKumi(AnimeDevButai, AnimeDevSettei[0], AnimeDevSettei[1], 1);
						text = string.Empty;
						if (index2 == 0)
						{
							SoundPlay(1, 6);
							EventHyozyo = 0;
							text = LT("脚本が完成しました|これから作画に入ります!!");
						}
						else if (index2 == 1)
						{
							SoundPlay(1, 4);
							EventHyozyo = 1;
							text = LT("人気が出そうな設定です!!|期待が持てますね");
							AnimeDevPara[0] += 8;
							AnimeDevPara[1] += 8;
							AnimeDevPara[2] += 8;
							AnimeDevPara[3] += 8;
						}
						else if (index2 == 2)
						{
							SoundPlay(1, 3);
							EventHyozyo = 1;
							text = LT("傑作の予感がします!!|完成が楽しみです");
							AnimeDevPara[0] += 12;
							AnimeDevPara[1] += 12;
							AnimeDevPara[2] += 12;
							AnimeDevPara[3] += 12;
						}
						else if (index2 == 3)
						{
							SoundPlay(1, 5);
							EventHyozyo = 3;
							text = LT("設定が微妙かもしれません…|どちらに転ぶかﾄﾞｷﾄﾞｷです");
							AnimeDevPara[0] += 3;
							AnimeDevPara[1] += 3;
						}
						else if (index2 == 4)
						{
							SoundPlay(1, 5);
							EventHyozyo = 2;
							text = LT("企画の設定が悪いですね…|出来栄えが心配です");
							AnimeDevPara[0]++;
							AnimeDevPara[1]++;
						}
						else if (index2 == 5)
						{
							SoundPlay(1, 2);
							EventHyozyo = 0;
							text = LT("絶妙な設定ですね!!|うまくいくと人気が出そうです");
							AnimeDevPara[0] += 8;
							AnimeDevPara[1] += 5;
						}
						// SetubiPointBuild[6] adds 10 + Rndm(10) to stat 2. SetubiPointBuild[7]
						// adds a separate roll to all four stats when Rndm(3) is at most 1.
						if (SetubiPointBuild[6] > 0)
						{
							index = 10 + Rndm(10);
							AddMessage(LT("<0>%", index));
							AnimeDevPara[2] += index;
						}
						if (SetubiPointBuild[7] > 0 && Rndm(3) <= 1)
						{
							index = 10 + Rndm(10);
							AddMessage(LT("<0>%", index));
							AnimeDevPara[0] += index;
							AnimeDevPara[1] += index;
							AnimeDevPara[2] += index;
							AnimeDevPara[3] += index;
						}
						AddKaiwa(text, 0, 0, 15, 3);
						ModeForm = 29;
						InfoTarget = 1;
					}
					else if (FormPageNow == 1)
					{
						Print(KikakuUpKaisu + "回活躍");
						// Sets up KikakuUpKaisu bomb slots in a fixed order: slot 6 first, then 1,
						// 3, 4 and 5. Passes beyond the fifth set nothing.
						for (index = 0; index < KikakuUpKaisu; index++)
						{
							if (index == 0)
							{
								AnimeDevBombMode[6] = 4;
								AnimeDevBombIndex[6] = 0;
							}
							else if (index == 1)
							{
								AnimeDevBombMode[1] = 1;
								AnimeDevBombIndex[1] = 0;
							}
							else if (index == 2)
							{
								AnimeDevBombMode[3] = 2;
								AnimeDevBombIndex[3] = 0;
							}
							else if (index == 3)
							{
								AnimeDevBombMode[4] = 3;
								AnimeDevBombIndex[4] = 0;
							}
							else if (index == 4)
							{
								AnimeDevBombMode[5] = 5;
								AnimeDevBombIndex[5] = 0;
							}
						}
						ModeForm = 0;
						// When the level check passes, HeroLevel[HeroIndex] goes up by one and
						// form 60 opens with 5 + Rndm(5) SeikakuPoint and cleared SeikakuUp.
						if (HeroLevel[AnimeDevHero] < 5)
						{
							HeroLevel[HeroIndex]++;
							GotoForm(ModeForm = 60);
							text = LT("『<0>』がレベルアップしました!!", HeroName[HeroIndex]);
							if (HelpTalk[2] == 0)
							{
								HelpTalk[2] = 1;
								text += LT("/次の画面でキャラクターの性格にポイントを割り振れます。" +
									"/キャラの性格は人気アニメキャラへの大切な要素です。今後の活躍を考えて設定すると良いと思いますよ。");
							}
							AddKaiwa(text, ModeForm);
							for (index = 0; index < SeikakuUp.Length; index++)
							{
								SeikakuUp[index] = 0;
							}
							SeikakuPoint = 5 + Rndm(5);
						}
					}
					else
					{
						ModeForm = 0;
					}
				}
				return true;
			}
			DebugCode = 6280;
			DebugCode = 6285;
			if (ModeForm == 29)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					// Event text uses three lines per page, so the last page is (KaiwaMax - 1) /
					// 3. The yes/no toggle works only on that page, and only while EventYesNo is
					// not negative; -1 turns it off.
					if (KaiwaPage >= (KaiwaMax - 1) / 3 && EventYesNo >= 0)
					{
						EventYesNo++;
						EventYesNo %= 2;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					DebugCode = 62850;
					if (FormUnload == 1)
					{
						FormUnload = 0;
						if (KaiwaPage < (KaiwaMax - 1) / 3)
						{
							EventTextTime = 0;
							KaiwaPage++;
						}
						else
						{
							// On the last page, EventNextShikin is applied through Calcu, then
							// EventActionMode selects a follow-up. Both are reset afterwards, so a
							// follow-up that opens another form 29 message ends with no further
							// action.
							EventTextTime = 0;
							KaiwaPage = 0;
							ModeForm = 0;
							if (EventNextShikin != 0)
							{
								Calcu(EventNextShikin, EventNextShikinMode);
							}
							EventNextShikin = 0;
							DebugCode = 62855;
							if (EventActionMode == 0)
							{
								ModeForm = 0;
								if (SoundNextBGM > 0)
								{
									SoundBGM = SoundNextBGM;
									SoundNextBGM = 0;
									SoundPlay(0, SoundBGM);
								}
							}
							else if (EventActionMode == 1)
							{
								GotoForm(ModeForm = 49);
								LoadForm();
							}
							else if (EventActionMode == 2)
							{
								// Moving pays HikkosiHiyou at the current OfficeMode before it is
								// incremented, and names the office at the new OfficeMode. The
								// result message stays in form 29.
								if (EventYesNo == 0)
								{
									SoundPlay(1, 3);
									Calcu(-HikkosiHiyou[OfficeMode], 6);
									ModeFormZenkai = -1;
									OfficeMode++;
									EventGraphic = 1;
									GameForm.EventGChange(0, EventGraphic);
									AddKaiwa(LT("<0>スタジオに|お引っ越しをしました!!" +
										"/雇えるスタッフ数や|テナント数が増えました!!", 
										OfficeName[OfficeMode]), 0, 0, 15, 3);
									GotoForm(ModeForm = 29);
									CallHikkosi(1);
								}
								else
								{
									text = LT("良い物件だったのに残念です。" +
										"もう埋まっちゃったかもしれないなぁ。/" +
										"また移転を検討の際はぜひ我が社をご" +
										"利用下さいませ。/あ、今後もよい作品に期待してますよ。");
									AddKaiwa(text, ModeForm, 1, !Jp() ? 15 : 14, 4,
										LT("森野不動産 営業部長"), -3, 4);
								}
							}
							else if (EventActionMode == 3)
							{
								DebugCode = 628580;
								text = LT("はじめまして、私は<0>をしている者です。", 
									SigotoKatagaki[SigotoIndex]);
								DebugCode = 628582;
								// Collects the personality indices 0 to 4 with a positive
								// SigotoSeikaku and quotes a random one. When there is none, index
								// stays 0. KaiwaNextAction 4 stops the sound after this request
								// dialogue.
								TListMax = 0;
								for (index = 0; index < 5; index++)
								{
									if (SigotoSeikaku[SigotoIndex][index] > 0)
									{
										TList[TListMax++] = (short)index;
									}
								}
								DebugCode = 628584;
								index = 0;
								if (TListMax > 0)
								{
									index = TList[Rndm(TListMax)];
								}
								DebugCode = 628586;
								text += LT("/いま放送中の主人公『<0>』の<1>が良い" +
									"感じでお願いがあります。実は…/",
									HeroName[CallHeroIndex(WorkIndex)] + "\t" + SeikakuName[index]);
								DebugCode = 628587;
								text += SigotoMemo[SigotoIndex];
								DebugCode = 628588;
								text += LT("/ぜひ実現に向けて検討よろしくお願い致します。");
								DebugCode = 628589;
								AddKaiwa(text, ModeForm, 1, !Jp() ? 15 : 14, 4,  
									SigotoKatagaki[SigotoIndex], -3, SigotoIrai[SigotoIndex]);
								KaiwaNextAction = 4;
							}
							else if (EventActionMode == 4)
							{
								DebugCode = 62860;
								// A random staff member thanks the studio, with different lines
								// while a production is running. Rndm(StudioStaffMax) picks an
								// index into StaffZyumin.
								ZyuminIndex = StaffZyumin[Rndm(StudioStaffMax)];
								text = string.Empty;
								index = Rndm(100);
								if (AnimeDevNow > 0)
								{
									if (index < 50)
									{
										text = LT("スッキリと爽快な気分になりました!!今のお仕事もはかどりそうです。");
									}
									else
									{
										text = LT("疲れが吹き飛びました!!" +
											"制作中のお仕事も完成まで頑張っていきたいと思います。");
									}
								}
								else if (index < 50)
								{
									text = LT("ありがとうございました!!" +
										"こんな待遇の良い会社で働けて幸せです。/今後もステキな" +
										"アニメを制作できるよう頑張っていきます!!");
								}
								else
								{
									text = LT("うーむ、極楽です…すっかり体力" +
										"が回復しました。次回作の構想もわいてきた気がします!!");
								}
								AddKaiwa(text, 0, 1, !Jp() ? 15 : 14, 4,  
									LT("<0>さん", ZyuminName[ZyuminIndex]),
									ZyuminFace[ZyuminIndex], ZyuminBody[ZyuminIndex]);
							}
							else if (EventActionMode == 5)
							{
								GotoForm(ModeForm = 46);
								FormPageNow = 3;
							}
							EventActionMode = 0;
							EventYesNo = -1;
							index = 0;
							// Any nonzero FanHenka sends the player to the fan-change screen, form
							// 30. HenkaBackForm keeps the form chosen above so form 30 can return
							// there.
							for (index2 = 0; index2 < 5; index2++)
							{
								if (FanHenka[index2] != 0)
								{
									index = 1;
								}
							}
							if (index == 1)
							{
								HenkaBackForm = ModeForm;
								SaveForm();
								GotoForm(ModeForm = 30);
								FormPageNow = 1;
							}
						}
						KeyTime = -999;
					}
				}
				return true;
			}
			DebugCode = 6290;
			if (ModeForm == 30)
			{
				if (FormPageNow == 1)
				{
					if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && FormUnload == 1)
					{
						FormUnload = 0;
						// Confirming adds every FanHenka entry to StudioFan and clears it, so the
						// same change cannot be applied twice. HelpTalk[9] moves from 1 to 2, so
						// its hint appears only once.
						for (index = 0; index < StudioFan.Length; index++)
						{
							StudioFan[index] += FanHenka[index];
							FanHenka[index] = 0;
						}
						ModeForm = HenkaBackForm;
						LoadForm();
						if (HelpTalk[9] == 1)
						{
							HelpTalk[9] = 2;
							AddKaiwa(LT("広告効果がありませんでした…|この宣伝で獲得" +
								"できるファンの上限になったようです。/他の方法を試すと、" +
								"まだファンが拡大するかもしれませんよ!!"), ModeForm);
						}
					}
				}
				return true;
			}
			DebugCode = 6295;
			// Settei picker: rows 0 to 5 are grid cells and row 6 is the confirm row, so StatusY
			// wraps over 0 to 6. SOFT1 clears all selections, and SOFT2 returns to form 13 without
			// changing the plan.
			if (ModeForm == 31)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					StatusY++;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					FormX++;
					if (FormX > (ListMax - 1) / 6)
					{
						FormX = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					FormX--;
					if (FormX < 0)
					{
						FormX = (ListMax - 1) / 6;
					}
				}
				if (StatusY >= 7)
				{
					StatusY = 0;
				}
				if (StatusY < 0)
				{
					StatusY = 6;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT1))
				{
					for (index = 0; index < SetteiMax; index++)
					{
						SetteiTempUse[index] = 0;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
				{
					ModeForm = 13;
					LoadForm();
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					if (StatusY == 6)
					{
						// Confirming needs one to SetteiTempMax selections. The chosen indices are
						// copied into AnimeDevSettei in ascending order and the remaining slots
						// are zeroed.
						index3 = 0;
						for (index = 0; index < SetteiMax; index++)
						{
							if (SetteiTempUse[index] == 1)
							{
								index3++;
							}
						}
						if (index3 == 0)
						{
							AddKaiwa(LT("最低でも一つの内容を選んで下さい。"), ModeForm);
						}
						else if (SetteiTempMax - index3 < 0)
						{
							AddKaiwa(LT("選べる内容は最大2個です。他の内容にしたい場合は今のを外しましょう。"), ModeForm);
						}
						else
						{
							index2 = 0;
							for (index = 0; index < SetteiMax; index++)
							{
								if (SetteiTempUse[index] == 1)
								{
									AnimeDevSettei[index2++] = (short)index;
								}
							}
							for (index = index2; index < AnimeDevSettei.Length; index++)
							{
								AnimeDevSettei[index] = 0;
							}
							ModeForm = 13;
							LoadForm();
						}
					}
					else
					{
						// Selecting a cell toggles it between 0 and 1. When that brings the count
						// of selections to SetteiTempMax, the cursor jumps to the confirm row.
						// Example: with SetteiTempMax 2, picking the second item moves to row 6.
						index3 = 0;
						if (FormX * 6 + StatusY < ListMax)
						{
							SetteiIndex = List[FormX * 6 + StatusY];
							SetteiTempUse[SetteiIndex]++;
							SetteiTempUse[SetteiIndex] %= 2;
							index3 = SetteiTempUse[SetteiIndex];
						}
						if (index3 == 1)
						{
							index3 = 0;
							for (index = 0; index < SetteiMax; index++)
							{
								if (SetteiTempUse[index] == 1)
								{
									index3++;
								}
							}
							if (SetteiTempMax == index3)
							{
								StatusY = 6;
							}
						}
					}
				}
				return true;
			}
			DebugCode = 6300;
			if (ModeForm == 32)
			{
				// Adds DevDataGet to StudioData and all five DevParaUpTemp entries to
				// AnimeDevPara, one more stat than form 25 moves.
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT) && FormUnload == 1)
				{
					FormUnload = 0;
					SoundPlay(0, -1);
					StudioData += DevDataGet;
					for (index = 0; index < 5; index++)
					{
						AnimeDevPara[index] += DevParaUpTemp[index];
						DevParaUpTemp[index] = 0;
					}
					ModeForm = 0;
				}
				return true;
			}
			if (ModeForm == 33)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					StatusY++;
				}
				if (StatusY < 0)
				{
					StatusY = 4;
				}
				if (StatusY > 4)
				{
					StatusY = 0;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
				{
					ModeForm = 0;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					if (StatusY == 4)
					{
						ModeForm = 0;
					}
				}
				return true;
			}
			// StatusX wraps over 0 to 4. With no return here, the call continues past the later
			// ModeForm checks to the final return true.
			if (ModeForm == 34)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					StatusX++;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					StatusX--;
				}
				if (StatusX > 4)
				{
					StatusX = 0;
				}
				if (StatusX < 0)
				{
					StatusX = 4;
				}
			}
			if (ModeForm == 35)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					StatusY++;
				}
				if (StatusY < 0)
				{
					StatusY = 1;
				}
				if (StatusY > 1)
				{
					StatusY = 0;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					// The row is kept in index2 before GotoForm, then becomes FormPageNow of form
					// 52. Page 0 lists enabled desks and page 1 enabled chairs, each with StatusX
					// on the person's current one.
					index2 = StatusY;
					SaveForm();
					GotoForm(ModeForm = 52);
					FormPageNow = index2;
					if (FormPageNow == 0)
					{
						ListMax = 0;
						for (index = 0; index < StDeskMax; index++)
						{
							if (StDeskEnabled[index] >= 2)
							{
								if (HumanStDesk[ZyuminHuman[ZyuminIndex]] == index)
								{
									StatusX = ListMax;
								}
								List[ListMax++] = index;
							}
						}
					}
					else if (FormPageNow == 1)
					{
						ListMax = 0;
						for (index = 0; index < StChairMax; index++)
						{
							if (StChairEnabled[index] >= 2)
							{
								if (HumanStChair[ZyuminHuman[ZyuminIndex]] == index)
								{
									StatusX = ListMax;
								}
								List[ListMax++] = index;
							}
						}
					}
					else if (FormPageNow == 2)
					{
						PointerMode = 1;
						ModeForm = 0;
					}
				}
				return true;
			}
			if (ModeForm == 36)
			{
				// Three pages that cycle. SELECT also moves forward, and SOFT2 returns to form 21
				// with LoadForm.
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					StatusX++;
					if (StatusX > 2)
					{
						StatusX = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					StatusX--;
					if (StatusX < 0)
					{
						StatusX = 2;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2))
				{
					ModeForm = 21;
					LoadForm();
				}
				return true;
			}
			if (ModeForm == 37)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					StatusY--;
					if (StatusY < 0)
					{
						StatusY = 5;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					StatusY++;
					if (StatusY > 5)
					{
						StatusY = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					FormX++;
					if (FormX > (WorkListMax - 1) / 6)
					{
						FormX = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					FormX--;
					if (FormX < 0)
					{
						FormX = (WorkListMax - 1) / 6;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					// The works grid also uses six rows per column. The absolute position FormX *
					// 6 + StatusY becomes form 22's StatusX, so the detail view opens on the
					// chosen work.
					index2 = FormX * 6 + StatusY;
					if (index2 < WorkListMax)
					{
						SaveForm();
						GotoForm(ModeForm = 22);
						StatusX = index2;
					}
				}
				return true;
			}
			if (ModeForm == 39)
			{
				if (canvas_.CheckKeyPulse(Canvas.KEY_SOFT2) || canvas_.CheckKeyPulse(Canvas.KEY_SELECT))
				{
					GotoForm(ModeForm = 21);
					LoadForm();
				}
				return true;
			}
			// Forms without a branch here take no input from this method.
			return true;
		}
	}
}
