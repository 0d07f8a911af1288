using System.Collections.Generic;
using bririlin.unity.form;
using bririlin.unity.surface;
using bririlin.unity.ui;
using form;
using Canvas = bririlin.unity.ui.Canvas;
using Graphics = bririlin.unity.ui.Graphics;

namespace surface
{
	/// <summary>ゲーム画面（描画中に登録されたタッチ領域とタップの処理）</summary>
	public class GameView
	{
		/// <summary>ゲーム画面の幅</summary>
		public const int GAME_WIDTH = 240;

		/// <summary>ゲーム画面の高さ</summary>
		public const int GAME_HEIGHT = 240;

		/// <summary>SELECTキー</summary>
		private const int KEY_SELECT = 1 << 20;

		private static GameView instance_;

		/// <summary>今のフレームに登録されたタッチ領域（後に描いたものが上）</summary>
		private readonly List<TouchComponent> components_ = new List<TouchComponent>();

		/// <summary>タッチエフェクト</summary>
		private readonly List<TouchEffect> effects_ = new List<TouchEffect>();

		public static GameView GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new GameView();
			}
			return instance_;
		}

		public int GetGameWidth()
		{
			return GAME_WIDTH;
		}

		public int GetGameHeight()
		{
			return GAME_HEIGHT;
		}

		/// <summary>フレームの始まり：前のフレームのタッチ領域を捨てる</summary>
		public void ClearTouchComponent()
		{
			components_.Clear();
		}

		/// <summary>画面全体の領域（id 2 は SELECT を押す）</summary>
		public static void AddTouch(int id)
		{
			AddTouch(id, 0, null);
		}

		/// <summary>画面全体の領域</summary>
		public static void AddTouch(int id, int value, TouchOption option)
		{
			Add(id, -10000, -10000, 20000, 20000, value, option, 0);
		}

		/// <summary>矩形の領域（座標は描画原点から）</summary>
		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value)
		{
			AddTouch(g, id, x, y, w, h, value, null);
		}

		/// <summary>矩形の領域（座標は描画原点から）</summary>
		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value, TouchOption option)
		{
			Add(id, g.GetOriginX() + x, g.GetOriginY() + y, w, h, value, option, 0);
		}

		/// <summary>矢印：スプライトのフレームの大きさで、keyを押す</summary>
		public static void AddTouch(Graphics g, int id, int x, int y, bririlin.unity.util.Seb seb, int frame, int key)
		{
			Add(id, g.GetOriginX() + x, g.GetOriginY() + y, seb.GetWidth(frame), seb.GetHeight(frame), 0, null, key);
		}

		private static void Add(int id, int x, int y, int w, int h, int value, TouchOption option, int key)
		{
			TouchComponent c = new TouchComponent();
			c.id = id;
			c.x = x;
			c.y = y;
			c.w = w;
			c.h = h;
			c.paintX = x + w / 2;
			c.paintY = y + h / 2;
			c.value = value;
			c.option = option;
			c.key = key;
			GetInstance().components_.Add(c);
		}

		/// <summary>idとvalueの合うタッチ領域</summary>
		public TouchComponent GetComponent(int id, int value)
		{
			for (int i = components_.Count - 1; i >= 0; i--)
			{
				if (components_[i].id == id && components_[i].value == value)
				{
					return components_[i];
				}
			}
			return null;
		}

		/// <summary>タッチエフェクトを足す</summary>
		public TouchEffect AddEffect(int type, int x, int y, int n, TouchComponent c)
		{
			TouchEffect eff = new TouchEffect(type, x, y, n, c);
			effects_.Add(eff);
			return eff;
		}

		/// <summary>位置にあるタッチ領域（余白込み、後に描いたものが上）</summary>
		public TouchComponent FindComponent(int x, int y)
		{
			for (int i = components_.Count - 1; i >= 0; i--)
			{
				TouchComponent c = components_[i];
				TouchOption o = c.option;
				int l = c.x - (o == null ? 0 : o.GetMarginLeft());
				int t = c.y - (o == null ? 0 : o.GetMarginTop());
				int r = c.x + c.w + (o == null ? 0 : o.GetMarginRight());
				int b = c.y + c.h + (o == null ? 0 : o.GetMarginBottom());
				if (x >= l && x < r && y >= t && y < b)
				{
					return c;
				}
			}
			return null;
		}

		/// <summary>タップ（押して離す）：最上位フォームのOnTouchEventが先、次に値かキー</summary>
		public void Tap(int x, int y)
		{
			TouchComponent c = FindComponent(x, y);
			if (c == null)
			{
				return;
			}
			FormBase top = FormManager.GetInstance().GetTopForm();
			MyFormBase form = top as MyFormBase;
			if (form != null)
			{
				if (!form.OnTouchEvent(new TouchEvent(TouchEvent.TYPE_PRESS, x, y, c))
					| !form.OnTouchEvent(new TouchEvent(TouchEvent.TYPE_UP, x, y, c))
					| !form.OnTouchEvent(new TouchEvent(TouchEvent.TYPE_CLICK, x, y, c)))
				{
					return;
				}
			}
			Apply(top, c);
		}

		/// <summary>タッチ領域の値を適用する</summary>
		private void Apply(FormBase top, TouchComponent c)
		{
			Canvas canvas = Canvas.GetInstance();
			if (c.id == 1)
			{
				canvas.KeyClick(1 << c.key);
			}
			else if (c.id == 2)
			{
				canvas.KeyClick(KEY_SELECT);
			}
			else if (c.id == 4)
			{
				canvas.KeyClick(1 << c.value);
			}
			else if (top != null)
			{
				if (top.GetTouchValue(c.value, c.value & 0xffff) == (c.value & 0xffff))
				{
					canvas.KeyClick(KEY_SELECT);
				}
				else
				{
					top.SetTouchValue(c.value, c.value & 0xffff);
				}
				if (c.option != null)
				{
					foreach (int v in c.option.GetExtendValues())
					{
						top.SetTouchValue(v, v & 0xffff);
					}
				}
			}
		}
	}
}
