/*
 * Draws the two local records and the networked ranking pages, and links touch components to the
 * form's selection state. A touch component carries a kind in its upper 16 bits and an index or
 * value in its lower 16 bits. GetTouchValue and SetTouchValue map each kind to fields such as
 * StatusX, StatusY, FormX, select_ and scrollValue_. The drawing code reads those same fields on
 * the next frame. DrawMenu registers one touch region per item with the selection kind, so a tap
 * goes through SetTouchValue before the menu is drawn again. OnTouchEvent handles page arrows and
 * camera touches itself and passes everything else on through its return value.
 */
using System;
using System.Threading;
using bririlin.common.cfg;
using bririlin.unity.io;
using bririlin.unity.m3d4.util3d;
using bririlin.unity.surface;
using bririlin.unity.util;
using bririlin.unity.ui;
using bririlin.unity.db;
using bririlin.unity.om;
using bririlin.unity.wall;
using bririlin.unity.m3d4.loader;
using bririlin.unity;
using com.kayac.unity3d;
using ipmaker.wall;
using progress;
using UnityEngine;
using java.io;
using java.lang;
using game;
using cfg;
using mars = main.ars;

using form;

using UExtension;
namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// Picks the screen from ModeForm alone: 91 draws the local record card and 100 draws the
        /// net ranking, whose page comes from NetPage; any other mode draws nothing here. StatusX
        /// chooses between the two records in every branch and indexes KirokuSuzi, KirokuName and
        /// the small lookup arrays, so it must stay 0 or 1.
        /// </summary>
        void DrawRecordScreens(bririlin.unity.ui.Graphics g)
        {
            int i;
            bririlin.unity.ui.Font oldFont = g.GetFont(null);
            if (ModeForm == 91)
            { //資料タブ
                //画面用のメッセージを表示
                DrawWindow(g, 200, 170, 0, LT("ハイスコア") + " " + (StatusX + 1) + "/2");
                // KeyAnimeT/4%3 cycles 0, 1, 2, advancing every 4 ticks, and moves the two arrows
                // in opposite directions. For example, KeyAnimeT 9 gives 2, which puts the left
                // arrow at x 28 and the right arrow at x 212.
                surface.GameView.AddTouch(g, 1, 30 - KeyAnimeT / 4 % 3, 43, apdat_.resCom_.seb[0], 3, 16);
                surface.GameView.AddTouch(g, 1, 210 + KeyAnimeT / 4 % 3, 43, apdat_.resCom_.seb[0], 1, 18);
                // The fill starts one pixel up and left of the 180x80 image and is two pixels
                // larger, so it forms a one-pixel border around the picture drawn next.
                g.SetColor(70, 84, 79);
                g.FillRect(29.0f, 79, 182, 82);
                g.DrawImage(imgEvent[0], 30, 80, 0, 0, 180, 80);
                g.SetColor(60, 100, 200);
                if (StatusX == 0)
                {
                    g.DrawString(Language.TranslateText("最高視聴者アニメ", true), 120, 60, 2);
                }
                else
                {
                    g.DrawString(Language.TranslateText("20年までの最高資金", true), 120, 60, 2);
                }
                g.SetColor(0, 0, 60);
                // A stored value of zero counts as no record, so placeholder text replaces the
                // holder's name; the same test at the block below decides whether a character is
                // drawn.
                if (KirokuSuzi[StatusX] == 0)
                {
                    g.DrawString(Language.TranslateText("記録がありません", true), 120, 166, 2);
                }
                else
                {
                    g.DrawString(KirokuName[StatusX], 120, 166, 2);
                }
                // Record 0 is a count formatted with Unit and the 人 suffix; record 1 is money
                // formatted through YEN.
                if (StatusX == 0)
                {
                    g.DrawString(LT("<0>人", Unit(KirokuSuzi[StatusX], true)), 190, 184, 4);
                }
                else
                {
                    g.DrawString(YEN(KirokuSuzi[StatusX], true), 190, 184, 4);
                }
                if (KirokuSuzi[StatusX] > 0)
                {
                    // Per-record lookup tables indexed by StatusX give the speech-bubble number,
                    // face and body for the character drawn beside the record.
                    int[] fuki = new int[] { 19, 51 };
                    int[] face = new int[] { 19, 18 };
                    int[] body = new int[] { 5, 7 };
                    DrawFuki2(g, 120, 104, fuki[StatusX]);
                    // WalkAnime[KeyAnimeT/6%4] steps through four entries, one every 6 ticks, and
                    // each entry is added to a base of 6.
                    DrawHuman(g, 114, 128, face[StatusX], body[StatusX], 6 + WalkAnime[KeyAnimeT / 6 % 4]);
                }
                g.SetColor(60, 100, 200);
                g.DrawString(Language.TranslateText("ハイスコア", true), 50, 184);
            }
            else if (ModeForm == 100)
            { //Net
                // NetPage selects the step of the ranking flow: 0 is the record summary with two
                // choices, 1 picks a time range, 2 lists entries, and 3 shows the player's own
                // rank per range. On pages 0 to 2 a non-zero NetTime replaces the choices with the
                // 通信中 text.
                if (NetPage == 0)
                {
                    DrawWindow(g, 180, 180, 0, Language.TranslateText("Netランキング ", true) + (StatusX + 1) + "/2");

                    // Both arrows come from imgInterface[0] at source row 89, at x 0 and x 8, and
                    // bob every 6 ticks in opposite directions.
                    g.DrawImage(imgInterface[0], 40 - KeyAnimeT / 6 % 3, 34, 0, 89, 8, 12);
                    g.DrawImage(imgInterface[0], 200 - 8 + KeyAnimeT / 6 % 3, 34, 8, 89, 8, 12);

                    DrawBox(g, 39, 57, 201, 202);

                    //ｺﾝﾃﾝﾂ
                    g.SetColor(0, 0, 60);
                    g.SetColor(60, 100, 200);
                    if (StatusX == 0)
                    {
                        g.DrawString(Language.TranslateText("最高視聴者アニメ", true), 120, 88, 2);
                        g.SetColor(0, 0, 60);
                        // There are three cases: zero means no record; a positive value with
                        // KirokuTouroku zero shows the name with the (未登録) marker; otherwise the
                        // plain name is shown.
                        if (KirokuSuzi[0] == 0)
                        {
                            g.DrawString(Language.TranslateText("記録がありません", true), 120, 114, 2);
                        }
                        else if (KirokuTouroku[StatusX] == 0 && KirokuSuzi[0] > 0)
                        {
                            g.DrawString(LT("<0>(未登録)", KirokuName[0]), 120, 114, 2);
                        }
                        else
                        {
                            g.DrawString(KirokuName[0], 120, 114, 2);
                        }
                        g.SetColor(200, 100, 60);
                        g.DrawString(LT("<0>人", Unit(KirokuSuzi[0], true)), 180, 138, 4);
                        g.SetColor(60, 100, 200);
                        g.DrawString(Language.TranslateText("ﾊｲｽｺｱ", true), 60, 138);
                    }
                    else
                    {
                        g.DrawString(Language.TranslateText("20年までの最高資金", true), 120, 88, 2);
                        g.SetColor(0, 0, 60);
                        if (KirokuSuzi[1] == 0)
                        {
                            g.DrawString(Language.TranslateText("記録がありません", true), 120, 114, 2);
                        }
                        else if (KirokuTouroku[StatusX] == 0 && KirokuSuzi[1] > 0)
                        {
                            g.DrawString(LT("<0>(未登録)", KirokuName[StatusX]), 120, 114, 2);
                        }
                        else
                        {
                            g.DrawString(KirokuName[StatusX], 120, 114, 2);
                        }
                        g.SetColor(200, 100, 60);
                        // The net screen formats money through the YEN overload with the 万 unit,
                        // unlike the local screen.
                        g.DrawString(YEN("万", KirokuSuzi[1], true), 180, 138, 4);
                        g.SetColor(60, 100, 200);
                        g.DrawString(Language.TranslateText("ﾊｲｽｺｱ", true), 60, 138);
                    }
                    //選択枠
                    if (NetTime == 0)
                    {
                        DrawBox(g, 60, 150, 181, 190);
                        g.SetColor(156, 216, 255);
                        // The offsets add up to y = 155 + 16*StatusY, so StatusY 0 and 1 highlight
                        // the rows whose text sits at 168 and 184, 16 pixels apart.
                        g.FillRect(62, 141 + 16 * StatusY - 2 + 8 + 8, 117, 14);
                        g.SetColor(0, 0, 60);
                        g.DrawString(Language.TranslateText("自分の順位を表示", true), 120, 168, 2);
                        g.DrawString(Language.TranslateText("ランキングを表示", true), 120, 184, 2);
                    }
                    else
                    {
                        g.SetColor(0, 0, 0);
                        g.DrawString(Language.TranslateText("通信中", true), 120, 174, 2);
                    }
                }
                else if (NetPage == 1)
                {
                    if (StatusX == 0)
                    {
                        DrawWindow(g, 180, 180, 0, Language.TranslateText("最高視聴者アニメ", true));
                    }
                    else
                    {
                        DrawWindow(g, 180, 180, 0, Language.TranslateText("20年までの最高資金", true));
                    }
                    DrawBox(g, 39, 57, 201, 202);
                    DrawYorokobi(g, 52, 44 + 32 + 1, 0, 7, KeyAnimeT);
                    DrawYorokobi(g, 174, 44 + 32 + 1, 1, 8, KeyAnimeT);
                    g.SetColor(0, 0, 60);
                    g.DrawString(Language.TranslateText("いつのﾗﾝｷﾝｸﾞ", true), 84, 92);
                    g.DrawString(Language.TranslateText("を見ますか？", true), 84, 108);
                    if (NetTime == 0)
                    {
                        DrawBox(g, 70, 122, 171, 192);
                        g.SetColor(156, 216, 255);
                        // The highlight is y = 126 + 16*StatusY across four rows; StatusY 3 gives
                        // 174, the band under the 歴代 row at 186. These four rows are in the same
                        // order as the NetMode headings on page 2.
                        g.FillRect(72, 126 + 16 * StatusY, 97, 14);
                        g.SetColor(0, 0, 60);
                        g.DrawString(Language.TranslateText("今日", true), 108, 138);
                        g.DrawString(Language.TranslateText("最近1週間", true), 93, 154);
                        g.DrawString(Language.TranslateText("最近1ヶ月", true), 93, 170);
                        g.DrawString(Language.TranslateText("歴代", true), 108, 186);
                    }
                    else
                    {
                        g.SetColor(0, 0, 0);
                        g.DrawString(Language.TranslateText("通信中", true), 102, 166);
                    }
                }
                else if (NetPage == 2)
                {
                    if (StatusX == 0)
                    {
                        DrawWindow(g, 180, 180 + 56, 0, Language.TranslateText("最高視聴者アニメ", true));
                    }
                    else
                    {
                        DrawWindow(g, 180, 180 + 56, 0, Language.TranslateText("20年までの最高資金", true));
                    }
                    g.SetClip(0, 23, 240, 19);
                    g.ClearClip();
                    DrawBox(g, 39, 42, 201, 230);
                    g.SetColor(0, 0, 0);
                    // NetMode 0 to 3 picks the heading for the listed range; any other value
                    // leaves the heading blank.
                    if (NetMode == 0)
                    {
                        g.DrawString(Language.TranslateText("今日", true), 120, 39, 2);
                    }
                    else if (NetMode == 1)
                    {
                        g.DrawString(Language.TranslateText("最近1週間", true), 120, 39, 2);
                    }
                    else if (NetMode == 2)
                    {
                        g.DrawString(Language.TranslateText("最近1ヶ月", true), 120, 39, 2);
                    }
                    else if (NetMode == 3)
                    {
                        g.DrawString(Language.TranslateText("歴代", true), 120, 39, 2);
                    }
                    if (NetTime == 0)
                    {
                        // The up marker appears only when NetPageNow is positive, and the down
                        // marker only when NetPageNext is zero or more, so a negative NetPageNext
                        // hides it.
                        if (NetPageNow > 0)
                        {
                            g.DrawImage(imgMain, 202, 48 - KeyAnimeT / 3 % 3 * 2, 54, 0, 6, 3);
                        }
                        if (NetPageNext >= 0)
                        {
                            g.DrawImage(imgMain, 202, 221 + KeyAnimeT / 3 % 3 * 2, 60, 0, 6, 3);
                        }
                        // Rows are 28 pixels apart: row i has a background band at 58+28i, the
                        // name at 65+28i and, for record 0 only, the count at 79+28i. NetListKazu
                        // must have at least as many entries as NetListName.
                        for (i = 0; i < NetListName.Length; i++)
                        {
                            g.SetColor(240, 240, 240);
                            g.FillRect(55, 58 + 28 * i, 127, 14 + 1);
                            g.SetColor(0, 0, 60);
                            g.DrawString(NetListName[i], 48, 60 + 28 * i + 4 + 1);
                            if (StatusX == 0)
                            {
                                // Only the viewer-count record shows a per-entry number; for
                                // StatusX 1 only the names are listed.
                                g.DrawString(LT("<0>人", NetListKazu[i]), 190, 74 + 28 * i + 4 + 1, 4);
                            }
                        }
                    }
                    else
                    {
                        g.SetColor(0, 0, 0);
                        g.DrawString(Language.TranslateText("通信中", true), 120, 139, 2);
                    }
                }
                else if (NetPage == 3)
                {
                    if (StatusX == 0)
                    {
                        DrawWindow(g, 180, 180, 0, Language.TranslateText("最高視聴者アニメ", true));
                    }
                    else
                    {
                        DrawWindow(g, 180, 180, 0, Language.TranslateText("20年までの最高資金", true));
                    }
                    DrawBox(g, 39, 72, 201, 202);
                    g.SetClip(0, 23 + 30, 240, 19);
                    g.ClearClip();
                    g.SetColor(0, 0, 60);
                    // Page 3 reads the first four NetListKazu entries as one value per range, in
                    // the order today, week, month, all-time, so the array must hold at least four
                    // entries when this page is shown.
                    g.DrawString(Language.TranslateText("順位", true), 108, 68);
                    g.DrawString(Language.TranslateText("     今日", true), 102, 104, 4);
                    g.DrawString(Language.TranslateText("最近1週間", true), 102, 130, 4);
                    g.DrawString(Language.TranslateText("最近1ヶ月", true), 102, 156, 4);
                    g.DrawString(Language.TranslateText("     歴代", true), 102, 182, 4);
                    g.DrawString(NetListKazu[0], 152, 104, 2);
                    g.DrawString(NetListKazu[1], 152, 130, 2);
                    g.DrawString(NetListKazu[2], 152, 156, 2);
                    g.DrawString(NetListKazu[3], 152, 182, 2);
                }
            }
        }
        
        //------------------------------------------------
        // タッチコンポーネントの値取得
        public override int GetTouchValue(int type, int index)
        {
            // Clearing the low 16 bits leaves only the kind, so for example 0x00020003 becomes
            // 0x00020000. Kinds not handled here reach the base class with the masked type and the
            // original index.
            type = (int)(type & 0xffff0000);
            switch (type)
            {
                case 0x00010000:
                    return 0;
                case 0x00020000:
                    // On the grids the chosen cell is the cursor's, numbered as SetTouchValue
                    // numbers it, so a tap on another cell moves the cursor first.
                    if (type_ != 1 && ModeForm == 48)
                    {
                        // For example, StatusX 2 and StatusY 1 give cell 6 on the four-column
                        // grid.
                        return StatusX + StatusY * 4;
                    }
                    if (type_ != 1 && ModeForm == 56)
                    {
                        return StatusX + StatusY * 6;
                    }
                    // In other forms the value is select_ as SetTouchValue last stored it.
                    return select_;
                case 0x000c0000:
                    return MenuSubY;
                case 0x000d0000:
                    return YesNoX;
                case 0x000e0000:
                    return EventYesNo;
                case 0x000f0000:
                    return StatusX;
                case 0x00040000:
                    return scrollValue_;
                case 0x00050000:
                    return FormX;
                case 0x00120000:	// トグル
                	// The bottom-bar flag is reported as 1 or 0, the same encoding SetTouchValue
                	// reads back.
                	return (apdat_.frmGame_.bottomBarScrollMode_ ? 1 : 0);
            }
            return base.GetTouchValue(type, index);
        }

        /// <summary>
        /// Draws T_Menu as a vertical list with rows 26 pixels apart. Each row opens over three
        /// calls by a growing clip, gets a touch region, is highlighted when it is row TStatusY,
        /// and the selected row gets a bobbing pointer. The origin and the canvas linear-filter
        /// flag are saved at the start and restored before returning.
        /// </summary>
        public void DrawMenu(bririlin.unity.ui.Graphics g, string[] T_Menu, int tx, int ty, int width_, int TStatusY)
        {
			// tx is moved one pixel right before anything uses it, and most x positions below add
			// another pixel on top of that.
			tx++;
            int i;
            int SetY = 130;
            int OriginX = g.GetOriginX();
            int OriginY = g.GetOriginY();
            // With the origin at 0,0 all coordinates here are absolute; the caller's origin is put
            // back on the last line.
            g.SetOrigin(0, 0);
			bool bak_IsLinearFilterEnable=canvas_.IsLinearFilterEnable();
			// Filtering is turned off for the scaled frame pieces and text and restored before the
			// pointer image is drawn.
			canvas_.SetLinearFilterEnable(false);
			bririlin.unity.ui.Font oldFont = g.GetFont(null);

            // MenuSubTime counts up to 3 and then stays there. With width_ 120 the clip is 40, 80
            // and then 120 wide on successive calls, and 10, 20 and then 31 high. The 0x000c0000
            // kind in SetTouchValue resets it to 0, which replays the opening.
            MenuSubTime++;
            if (MenuSubTime > 3)
            {
                MenuSubTime = 3;
            }
            int width = 3+T_Menu.Length*21;
            for (i = 0; i < T_Menu.Length; i++)
            {
				g.SetClip(tx + 1, ty - 1 + i * 26 , width_ * MenuSubTime / 3, 31*MenuSubTime/3);
                // The first row takes a 28-pixel top piece from source row 212 and lays a 26-pixel
                // body from row 240 two pixels lower. Later rows take 29 pixels from row 240, so
                // with rows 26 apart each piece overlaps the next slot.
                if (i == 0)
                {
                    g.DrawScaledImage(imgInterface[0], tx+1, ty  -1 + 26 * i, width_, 28, 0, 212, 80, 28);

                    g.DrawScaledImage(imgInterface[0], tx+1, ty   -1+ 26 * i+2, width_, 26, 0, 240, 80, 26);
                }
                else
                {
                    g.DrawScaledImage(imgInterface[0], tx+1, ty  -1 + 26 * i + 2, width_, 29, 0, 240, 80, 29);
                }
                g.ClearClip();

                // The touch region covers the row's 26-pixel slot. Its value is the selection kind
                // with the row index in the low bits, which SetTouchValue stores into select_.
                surface.GameView.AddTouch(g, 9, tx+1, ty  -1 + 26 * i + 2, width_, 26, 0x00020000 | i);


            }
            // The highlight piece from source row 214 is drawn after all rows, so it sits on top
            // of the selected slot.
            g.DrawScaledImage(imgInterface[0], tx+1, ty  -1 + 26 * TStatusY + 2, width_, 26, 0, 214, 80, 26);

            g.SetColor(23, 40, 91);
            for (i = 0; i < T_Menu.Length; i++)
            {
                // This first color is used only by the outline pass: orange around the selected
                // row and a pale tint around the others.
                if (TStatusY == i)
                {
                    g.SetColor(234, 134, 39);
                }
                else
                {
                    g.SetColor(224, 236, 255);
                }
                // When SetDrawWall is 1, the text is drawn at the eight surrounding offsets first
                // to form a one-pixel outline. 12 is added and subtracted, so it
                // cancels out of the y position.
                if (SetDrawWall == 1)
                {
                    g.DrawString(LF("10,-4,+2"), T_Menu[i], tx+2+13+1, ty+24 - 19 + 26 * i + 12 + 4 - 12);
                    g.DrawString(LF("10,-4,+2"), T_Menu[i], tx+2+13, ty+24 - 19 + 26 * i + 12 + 4+ 1 - 12);
                    g.DrawString(LF("10,-4,+2"), T_Menu[i], tx+2+13 - 1, ty+24 - 19 + 26 * i + 12 + 4 - 12);
                    g.DrawString(LF("10,-4,+2"), T_Menu[i], tx+2+13 , ty+24 - 19 + 26 * i + 12 + 4 - 1 - 12);
                    g.DrawString(LF("10,-4,+2"), T_Menu[i], tx+2+13 + 1, ty+24 - 19 + 26 * i + 12 + 4 - 1 - 12);
                    g.DrawString(LF("10,-4,+2"), T_Menu[i], tx+2+13 + 1, ty+24 - 19 + 26 * i + 12 + 4 + 1 - 12);
                    g.DrawString(LF("10,-4,+2"), T_Menu[i], tx+2+13 - 1, ty+24 - 19 + 26 * i + 12 + 4 + 1 - 12);
                    g.DrawString(LF("10,-4,+2"), T_Menu[i], tx+2+13 - 1, ty+24 - 19 + 26 * i + 12 + 4 - 1 - 12);
                }
                // Selected text is near-white, or pure white when no outline is drawn; other rows
                // are dark brown.
                if(TStatusY == i) {
                    g.SetColor(242 , 241 , 239);
                    if(SetDrawWall==0) {
                        g.SetColor(255,255,255);
                    }
                } else {
                    g.SetColor(60 , 40, 10);
                }
                // The position simplifies to x = tx+15 and y = ty+9+26*i; for example, ty 40 and
                // row 1 put the text at y 75.
                g.DrawString(LF("10,-4,+2"), T_Menu[i], tx+2+13 , ty+24 - 19 + 26 * i + 12 + 4 - 12);
            }
			canvas_.SetLinearFilterEnable(bak_IsLinearFilterEnable);

            // The offsets reduce to x = tx+68+(width_-80) plus a 0 or 1 bob every 7 ticks, and y =
            // ty+5+26*TStatusY. A width_ of 80 places the pointer at tx+68.
            g.DrawImage(imgMain, tx-52+120 + KeyAnimeT / 7 % 2 + width_-80, ty  + 20-19 + TStatusY * 26 + 4, 66, 0, 16, 10);

            g.SetOrigin(OriginX, OriginY);

        }
        

       
        // タッチコンポーネントに値を設定
        public override void SetTouchValue(int type, int value)
        {
            // Uses the same kind masking as GetTouchValue, so the low 16 bits of the type are
            // ignored and value carries the data.
            type = (int)(type & 0xffff0000);
            switch (type)
            {
                case 0x00010000:
                    // The value is a bit position: value 3 sends key mask 8 through KeyClick.
                    canvas_.KeyClick(1 << value);
                    break;
                case 0x00020000:	// 選択
                    // select_ is stored first and then split for the current form. In ModeForm 48
                    // it is split over 4 columns, so 7 gives StatusX 3 and StatusY 1. In ModeForm
                    // 56 it is split over 6 columns, so 7 gives 1 and 1. Otherwise it becomes a
                    // row relative to the scroll, so select_ 5 with scrollValue_ 2 gives StatusY 3
                    // and FormY 2. When type_ is 1 only select_ changes.
                    select_ = value;
                    if (type_ == 1)
                    {
                    }
                    else if(ModeForm==48) {
                        StatusX = select_ % 4;
                        StatusY = select_ / 4;
                    }
                    else if(ModeForm==56) {
                        StatusX = select_ % 6;
                        StatusY = select_ / 6;
                    } else
                    {
                        StatusY = select_-scrollValue_;
                        FormY = scrollValue_;
                    }
                    break;
                case 0x000c0000:
                    // Choosing a menu item also zeroes MenuSubTime, which restarts DrawMenu's
                    // opening, and sets ModeForm to 0.
                    MenuSubY = value;
                    MenuSubTime=0;
                    ModeForm=0;
                    break;
                case 0x000d0000:
                    YesNoX = value;
                    break;
                case 0x000e0000:
                    EventYesNo = value;
                    break;
                case 0x000f0000:
                    StatusX = value;
                    break;
                case 0x00040000:
                    // ModeForm 1 reads the list as two columns with scrollValue_ counting rows of
                    // two. For example, select_ 7 with scroll 2 leaves offset 3, which gives
                    // StatusX 1 and StatusY 1; FormPageNow follows the scroll and FormY is pinned
                    // to 1.
                    scrollValue_ = value;
                    if(ModeForm==1) {
                        FormY = 1;
                        StatusX = (select_ - scrollValue_*2) % 2;
                        StatusY = (select_ - scrollValue_*2) / 2;
                        FormPageNow = scrollValue_;
                    } else
                    {
                        StatusY = select_-scrollValue_;
                        FormY = scrollValue_;
                    }
                    break;
                case 0x00050000:
                    FormX = value;
                    break;
                case 0x00120000:	// トグル
                	apdat_.frmGame_.bottomBarScrollMode_ = (value == 1);
                break;
                case 0x00140000:	//QRコードURL
                    // If the app is not in orientation 0, the current orientation is saved in
                    // GameDefines.nowScreen before switching to 0.
                    main.Main.QRCode = true;
                    GameDefines.canclickbutton = true;
                    if (app_.GetOrientation() != 0)
                    {
                        GameDefines.nowScreen = app_.GetOrientation();
                        app_.SetOrientation(0);
                    }
                    break;
                case 0x00160000:
                    Debug.LogWarning(new object[]{"点击到了taptap按钮"});
                    TalkingDataGA.IsTapTapInstalled();
                    break;
                case 0x00150000:
                    // PlayerPrefs can only be used on the main thread, so the first-click flag is
                    // read and set here. The click report runs on its own thread so the HTTP
                    // request does not hold up the browser launch on the next line.
                    // The "isclick" key persists across sessions, so only the very first click
                    // sends 0.
                    int isclick = 1;
                    if (!UnityEngine.PlayerPrefs.HasKey("isclick"))
                    {
                        isclick = 0;
                        UnityEngine.PlayerPrefs.SetInt("isclick", 1);
                    }
                    java.lang.JThread thread = new java.lang.JThread(new System.Threading.ThreadStart(() => OnClick(isclick)));
                    thread.Start();
                    UnityEngine.Application.OpenURL (GameDefines.ButtonsURL_SelfSite);
                    break;
                default:
                    base.SetTouchValue(type, value);
                    break;
            }
        }
		
		/// <summary>
		/// This reports a click on the promotional-site button. isclick (clickedBefore) is 0 on the first click
		/// ever recorded in PlayerPrefs and 1 on every later one. Any exception is only logged, so
		/// a failed report never reaches the caller.
		/// </summary>
		private void OnClick(int clickedBefore)
		{
			try
			{
				string channel = "&channel="+ThirdPartyPlatform.ChannelId;
				string pid = "&pid="+GameDefines.GAME_ID;
				string roleid = "&roleid="+Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID;
				string buttonid = "&buttonid="+0;
				string isclick = "&isclick="+clickedBefore;
                string URL = cfg.MyConfig.URL_SITECLICK+pid
								+channel
								+roleid
								+buttonid
								+isclick;
				bririlin.unity.io.Http.Connect(URL, (byte[])null,false);
			}
			catch(System.Exception ex)
			{
				Debug.LogWarning(new object[]{ex});
			}
		}
		
// タッチイベント処理
		public override bool OnTouchEvent(TouchEvent e)
		{
			// Component id 17 is always handled as a camera touch and returns false. Other ids are
			// dispatched only in ModeForm 1, 48 and 56; every other mode returns true.
			TouchComponent c = e.component;
			if (e.component.id == 17)
			{
			//カメラ操作用
				OnTouchCamera(e.type, e.component.value, e);
				return false;
			}

			if (ModeForm == 1)
			{
			// Story
				bool ret = true;
				int moveX = 0;
				switch (c.id)
				{
					case 3: // キャラ選択
						Log.Info("タッチ1");
						// Tabs carry kind 0x00050000 with the target page in the low bits. On
						// release moveX becomes target minus FormX, so tapping page 2 from page 0
						// gives 2. ret turns false for any event of this kind, released or not.
						if ((e.component.value & 0xffff0000) == 0x00050000)
						{
							if (e.type == TouchEvent.TYPE_UP ||
							e.type == TouchEvent.TYPE_PRESS_RELEASE
							)
							{
								moveX =
								(e.component.value & 0x0000ffff)
								- FormX;
							}
							ret = false;
						}
						break;
					case 18:
						if (e.type == TouchEvent.TYPE_CLICK)
						{
							surface.TouchEffect eff;
							// The effect type is 2 for the left arrow and 3 for any other value.
							eff=view_.AddEffect(0, c.paintX, c.paintY, c.value!=16?3:2 , c);
							// A value of 16 is the left arrow, matching the left
							// AddTouch in DrawRecordScreens. Any other value steps right.
							if (c.value==16)
							{
								eff.vx_=-10;
								moveX=-1;
							}
							else
							{
								eff.vx_=10;
								moveX=1;
							}
							ret=false;
						}
						break;
				}
				if (moveX != 0)
				{
					int oldX = FormX;
					// Adding 3 keeps the sum non-negative for moveX down to -3, and the modulo
					// wraps over pages 0 to 2. For example, FormX 0 with moveX -1 gives 2, and
					// FormX 2 with 1 gives 0. All cursor and scroll state is then zeroed, so the
					// new page starts at its first entry.
					FormX = (FormX + moveX + 3) % 3;
					StatusX = 0;
					StatusY = 0;
					FormPageNow = 0;
					scrollValue_ = 0;
					select_ = 0;
					// The new page's tab component is looked up by kind plus page number; if it
					// exists, an effect is played on it.
					TouchComponent comp = view_.GetComponent(3, 0x00050000 | FormX);
					if (comp != null)
					{
						// 選び直し時
						view_.AddEffect(1, comp.paintX, comp.paintY, -1, comp);
					}
				}
				return ret;
			}
		else if (ModeForm == 48)
			{
				bool ret = true;
				switch (c.id)
				{
					case 1:
						switch (e.type)
						{
							case TouchEvent.TYPE_PRESS:
								// (HeroMax-1)/8 is the last page index with 8 entries per page.
								// HeroMax 20 gives pages 0 to 2, so left from page 0 wraps to 2
								// and right from 2 wraps to 0. Press, up and click on id 1 all
								// return false; other event types return true.
								if (c.value == 16)
								{
									FormX--;
									if (FormX < 0)
									{
										FormX = (HeroMax - 1) / 8;
									}
									if (Config.PRINT) Log.Info("LEFT");
									ret = false;
								}
								else if (c.value == 18)
								{
									FormX++;
									if (FormX > (HeroMax - 1) / 8)
									{
										FormX = 0;
									}
									if (Config.PRINT) Log.Info("RIGHT");
									ret = false;
								}
								return false;
							case TouchEvent.TYPE_UP:
								ret = false;
								return false;
							case TouchEvent.TYPE_CLICK:
								ret = false;
								return false;
						}
						break;
				}
				return ret;
			}
			else if (ModeForm == 56)
			{
				bool ret = true;
				switch (c.id)
				{
					case 1:
						switch (e.type)
						{
							case TouchEvent.TYPE_PRESS:
								if (c.value == 16)
								{
									FormX--;
									// The page limit comes from DDHeroFaceMax when FormPageNow is
									// 0 and from DDHeroBodyMax otherwise, with 18 entries per
									// page. For example, a limit of 40 gives last page (40-1)/18 =
									// 2.
									if (FormPageNow == 0)
									{
										if (FormX < 0)
										{
											FormX = (DDHeroFaceMax - 1) / 18;
										}
									}
									else
									{
										if (FormX < 0)
										{
											FormX = (DDHeroBodyMax - 1) / 18;
										}
									}
								}
								else if (c.value == 18)
								{
									FormX++;
									if (FormPageNow == 0)
									{
										if (FormX > (DDHeroFaceMax - 1) / 18)
										{
											FormX = 0;
										}
									}
									else
									{
										if (FormX > (DDHeroBodyMax - 1) / 18)
										{
											FormX = 0;
										}
									}
									ret = false;
								}
								return false;
							case TouchEvent.TYPE_UP:
								ret = false;
								return false;
							case TouchEvent.TYPE_CLICK:
								ret = false;
								return false;
						}
						break;
				}
				return ret;
			}
			return true;
		}

		// カメラ操作		
		public void OnTouchCamera(int type, int v, TouchEvent e)
		{
			TouchComponent c=e.component;
			int[] runtimeF=null;
			
			// Moves the touch so the game-area center maps to 120; with a game width of 480, e.x
			// 240 gives x 120.
			int x=e.x-view_.GetGameWidth()/2+120;
			int y=e.y-view_.GetGameHeight()/2+120;
			
			int orix=e.x;
			int oriy=e.y;
			float dx=e.dx;
			float dy=e.dy;

			switch (type)
			{
				// A new press clears both drag flags, the recorded camera points and the camera
				// speed, and switches from build drag to camera drag.
				case TouchEvent.TYPE_PRESS:
					TDragOn = 0;
					TDragStart = 0;
					touchCameraPoint_.RemoveAllElements();
					touchCameraSpeed_.Set(0, 0, 0);
					touchDragCamera_ = true;
					touchBuildDrag_ = false;
					break;

				case TouchEvent.TYPE_GRID_DRAG:

					if (Config.PRINT) Log.Info("TYPE_GRID_DRAG " + x+","+y + " " + dx+","+dy);

					// Only while touchBuildDrag_ is set, a move of 2 or more on either axis marks
					// a drag as started. For example, dx 1.5 with dy -2 counts.
					if ( touchBuildDrag_ )
					{
						if (dx >= 2 || dx <= -2 || dy >= 2 || dy <= -2)
						{
							TDragStart = 1;
						}
						break;
					}
					break;

				case TouchEvent.TYPE_CLICK:
					if (Config.PRINT) Log.Info("TYPE_CLICK " + x+","+y + " " + touchCameraPoint_.Size() + " dx="+dx+","+dy);
					if ( TDragStart == 0)
					{
						if ( touchBuildDrag_ )
						{
							// KEY_SELECT is sent as a key click, and only when no drag started during
							// the touch.
							canvas_.KeyClick(Canvas.KEY_SELECT);
							break;
						}
					}
					break;

				case TouchEvent.TYPE_UP:
					if (Config.PRINT) Log.Info("TYPE_UP " + x+","+y + "    " + touchCameraPoint_.Size() + "  dx="+dx+","+dy);
					// Release clears the build-drag and drag-start flags, so a later click is
					// judged against a fresh touch.
					touchBuildDrag_ = false;
					TDragStart = 0;
					break;

				case TouchEvent.TYPE_PINCH:
					if (Config.PRINT) Log.Info("TYPE_PINCH " + x+","+y);
					break;

			}

			return;
		}    

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

    }
}
