/*
 * Draws one of three screens of the form, chosen by ModeForm: 60 lets the player share out points
 * across one hero's five values, 61 shows an ending group picture of heroes and staff, and 62
 * plays a timed making animation for one resident. Each screen paints with the Graphics calls and
 * registers touch regions through GameView.AddTouch, whose codes carry the row or button touched.
 * Animation follows KeyAnimeT, while FormTime paces the phases of screens 61 and 62, and both of
 * those set FormUnload to 1 once their closing phase is reached.
 */
using bririlin.unity.surface;

namespace form
{
using bririlin.unity.ui;
using bririlin.unity.util;

public partial class SubForm : MyFormBase
{
	//能力値振り分け
	void DrawLevelUpAndEndingScreens(Graphics g)
	{
		Font OldFont=g.GetFont(null);

		// Each row shows the stored HeroSeikaku value plus the pending SeikakuUp, and SeikakuPoint
		// holds the points still to give out.
		if(ModeForm == 60)
		{
			DrawWindow(g, 220, 170, TYPE_TEST2, Language.TranslateText("キャラがレベルアップ",true));
			DrawBox(g, 17, 85, 223, 195);

			g.SetColor(60,100,200);
			g.DrawString(HeroName[HeroIndex], 120,70, 2);

			g.SetColor(30,30,30);
			g.DrawImage(imgButaiEdu[1], 28,94, 0,6, 72,58);
			g.DrawImage(imgButaiEdu[1], 28,94, 0,0, 72,1);
			DrawHero(g,50,112, HeroFace[HeroIndex],HeroBody[HeroIndex]);
			g.DrawImage(imgMain,   30, 96, 9*12,1*16, 14,10);
			DrawYen(g,  60, 96, HeroLevel[HeroIndex], 0, 1,0);

			// A StatusY of 0 to 4 highlights that row; any other value highlights the confirm
			// button at 137,197 and animates an arrow beside it.
			if(StatusY < 5)
			{
				g.SetColor(156,216,255);
				// Row tops follow 106+20*i-13, so StatusY 2 puts the highlight at y 133; the x
				// depends on Jp().
				g.FillRect(Jp()?130:124, 106+20*StatusY-13, 86,1*15);

			}
			else
			{
				g.SetColor(156,216,255);
				g.FillRect(137,197, 62,1*14);
				g.DrawImage(imgMain,  30+168+(KeyAnimeT/4)%3-2, 199, 66,0, 16,10);
			}


			for(int i=0; i<5; i++)
			{
				g.DrawImage(imgInterface[17],  Jp()?110:105, 106+20*i-13, 0,1*16*i, 16,1*16);
				if(StatusY == i)
					g.SetColor(30,30,30);
				else
					g.SetColor(60,100,200);

				g.DrawString(LF("10,-6,+2"), SeikakuName[i]+"", 132, 106+20*i-13+1);
				// The final DrawYen2 argument is 0 for a row that has been raised and 1 otherwise.
				if(SeikakuUp[i] > 0)
					DrawYen2(g, 204, 106+20*i-11, HeroSeikaku[HeroIndex][i]+SeikakuUp[i], 1,0);
				else
					DrawYen2(g, 204, 106+20*i-11, HeroSeikaku[HeroIndex][i]+SeikakuUp[i], 1,1);

				// The low bits of the code carry the row, so row 3 yields 0x020003; the confirm
				// button uses 0x020005, one past the last row.
				GameView.AddTouch(g, 3, 130, 106+20*i-13, 86,15, 0x020000|i);

				// The minus arrow exists only while points are added to that row, so it cannot
				// take a value below its stored amount; the plus arrow needs points left and a
				// total under 99.
				if(SeikakuUp[i] > 0)
					GameView.AddTouch(g, 28, 174-(KeyAnimeT/6)%3, 106+20*i-13+3, 0,8, 0x020000|i, TouchOption.Create().ExtendValues(0x010010).Margin(35, 25, 15, 15));
				if(SeikakuPoint > 0 && HeroSeikaku[HeroIndex][i]+SeikakuUp[i] < 99)
					GameView.AddTouch(g, 27, 212+(KeyAnimeT/6)%3, 106+20*i-13+3, 0,8, 0x020000|i, TouchOption.Create().ExtendValues(0x010012).Margin(25, 35, 15, 15));
			}


			GameView.AddTouch(g, 3, 137,197, 62,14, 0x020005);

			g.SetColor(60,100,200);
			g.DrawString(Language.TranslateText("市場価値", true), 28, 158);
			g.SetColor(30,30,30);
			g.DrawString(YEN(HeroSougaku(HeroIndex), true),   100, 174, 4);
			g.SetColor(30,30,30);
			g.DrawString(Language.TranslateText("決定する", true),     168, 198, 2);

			g.SetColor(30,30,30);
			g.DrawString(Language.TranslateText("残り", true),   38, 198);
			DrawYen2(g,84,199, SeikakuPoint,1,1);
		}
		if(ModeForm == 61)
		{
			DrawWindow(g, 214, 176, TYPE_TEST2, Language.TranslateText("エンディング",true));
			DrawBox(g,  20, 66, 220, 198);
			DrawEvent(g, 30,75, EventGraphic);

			// The clip keeps heroes and staff inside the 176 by 78 picture area.
			g.SetClip(32,76, 176,78);
			int j=0;
			// Every hero down to index 0 is drawn; heroes with HeroBody below zero are skipped and
			// the rest move left 20 pixels each.
			for(int i=HeroMax-1; i>=0; i--)
			{
				if(HeroBody[i] >= 0)
				{
					DrawHero(g, 80-20*j, 115+2,HeroFace[i],HeroBody[i]);
					j++;
				}
			}
			// Staff sit 20 pixels apart from x 124, so index 2 lands at 164.
			for(int i=0; i<StudioStaffMax; i++)
			{
				//着席
				DrawHuman(g, 124+20*i, 118+2, ZyuminFace[StaffZyumin[i]], ZyuminBody[StaffZyumin[i]],6);
			}
			g.ClearClip();
			g.ClearClip();

			g.SetColor(30,30,30);
			g.DrawString(Language.TranslateText("歴代主人公たちと記念撮影", true), 32, 158+2);
			g.SetColor(30,30,30);
			g.DrawString(LT("～<0>にて", StudioName), 208,178, 4);

			// From FormTime 40 the bubble, the button and its 0x020000 touch code appear, and the
			// screen may close.
			if(FormTime>=40)
			{
				DrawFuki2(g, 96,96, 29);
				FormUnload = 1;

				g.SetColor(159,189,255);
				g.FillRect(90,200, 60,14);
				g.DrawImage(imgMain,  150-(KeyAnimeT/5)%3-2, 202, 66,0, 16,10);
				g.SetColor(30,30,30);
				g.DrawString(Language.TranslateText("了解", true), 120,201, 2);
			}
			if(FormTime>=40)
			{
				GameView.AddTouch(g, 3, 90,200, 60,14, 0x020000);
			}
		}
		//住民制作
		if(ModeForm == 62)
		{
			DrawWindow(g, 220, 154, 2, Language.TranslateText("新キャラ制作中",true));
			DrawBox(g,  17, 85, 219, 178);

			g.SetColor(30,30,30);
			g.DrawString(LT("<0>さん", ZyuminName[ZyuminIndex]), 120,70, 2);

			DrawBox(g,  17, 84, 223, 178);
			g.SetClip(0, 86,240,2*45);
			g.DrawImage(imgEvent[0], 20,90, 0,0, 200,80);

			int x=32;
			int y=108;
			int pose=0;
			// The desk tile sits on a 54 by 48 grid, column graph/5 and row graph%5; graph 7 reads
			// from 54,96.
			int graph=StDeskGraph[HumanStDesk[HumanIndex]];
			g.DrawImage(imgItem[0], x,y, 54*(graph/5), 48*(graph%5), 54,48);
			// The source row cycles through three frames, changing every 5 ticks of FormTime2.
			g.DrawImage(imgItem[5], x+21,y+20,   16-15,16+14*((FormTime2/5)%3), 30,13);

			pose = 43;
			// The drawing animation and the FormTime2 count only advance while FormTime is under
			// 60; after that pose stays at 43.
			if(FormTime < 60)
			{
				FormTime2++;
		 		pose = 43+DrawAnime[(FormTime/2)%DrawAnime.Length];
				g.DrawImage(imgEffect[1], x+9-3, y+13-21, 26*(KeyAnimeT/3%3), 0, 32-6,5*11);
			}
			DrawHuman(g, x+9, y+13, ZyuminFace[HumanZyumin[HumanIndex]], ZyuminBody[HumanZyumin[HumanIndex]],pose);


			graph=StChairGraph[HumanStChair[HumanIndex]];
			g.DrawImage(imgItem[1], x+6,y+27, 32-13,20*(graph%8), 19,20);


			// Progress is capped at 60, so FormTime 30 fills 28 of the bar's 56 pixels.
			int per=FormTime;
			if(per > 60) per=60;

			int fill=per*56/60;
			// The bar stays at y+9 whatever chair graph is drawn.
			g.DrawImage(imgBar, 131, y-195+195+2+7, 0,10,56,8);
			g.DrawImage(imgBar, 131, y-195+195+2+7, 0,18,fill,8);
			g.DrawImage(imgBar, 131+56, y-195+195+2+7, 0,10,1,8);

			// The in-progress label shows up to FormTime 70, nothing from 71 to 89, and the
			// finished label from 90.
			if(FormTime <= 70)
			{
				g.SetColor(30,30,30);
				g.DrawString(Language.TranslateText("制作中", true), 160-1, 136, 2);
			}

			if(FormTime >= 90)
			{
				g.SetColor(30,30,255);
				g.DrawString(Language.TranslateText("完成!!", true), 160-1, 136, 2);

			}
			if(FormTime <= 40)
			{
				DrawFuki2(g, 51,99-1, 26);

			}
			// From 110 the second bubble appears and the screen may close.
			if(FormTime >= 110)
			{
				DrawFuki2(g, 51,99-1, 52);
				FormUnload = 1;
			}

			x=18;
			y=175;
			g.ClearClip();

			{
				int m=2*(FormTime-110);
				if(m>16) m=16;
				// The blinking mark toggles every 8 KeyAnimeT ticks once FormUnload is 1.
				if(FormUnload==1 && (KeyAnimeT/8)%2==0)
					g.DrawImage(imgMain, 218-2,192-1, 60,0, 6,3);
			}
			GameView.AddTouch(2);

		}
	}
	//評価
	void _draw7(Graphics g)
	{
		// _draw7 fetches the current font and draws nothing.
		Font OldFont=g.GetFont(null);
	}
}
}
