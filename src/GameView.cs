/*
 * Collects the touch regions that forms register while drawing each frame (Main.Update clears them
 * at the start) and turns presses and releases into TouchEvents for the top form. Release sends a
 * CLICK only when the finger ends over a region with the same id and value as the pressed one. If
 * the form does not consume the click, Apply turns it into key clicks or touch values. Regions
 * later in the list lie on top, so searches run from the end.
 */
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

		/// <summary>TouchOptionのフラグ：スクロールバー</summary>
		private const int FLAG_SCROLLBAR = 4;

		private static GameView instance_;

		/// <summary>今のフレームに登録されたタッチ領域（後に描いたものが上）</summary>
		private readonly List<TouchComponent> components_ = new List<TouchComponent>();

		/// <summary>押している領域（離すまで）</summary>
		private TouchComponent pressed_;

		/// <summary>
		/// Created on first use; all static AddTouch calls add to this one instance.
		/// </summary>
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
			// Value 0 means Apply only clicks SELECT without setting a value.
			AddTouch(id, 0, null);
		}

		/// <summary>画面全体の領域</summary>
		public static void AddTouch(int id, int value, TouchOption option)
		{
			// The huge box contains any screen point, so it shadows every region registered before
			// it.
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
			// Adds the drawing origin so regions drawn under a translated origin land in screen
			// coordinates.
			Add(id, g.GetOriginX() + x, g.GetOriginY() + y, w, h, value, option, 0);
		}

		/// <summary>矢印：スプライトのフレームの大きさで、keyを押す（OnTouchEventが左右を見分けられるよう値もkey）</summary>
		public static void AddTouch(Graphics g, int id, int x, int y, bririlin.unity.util.Seb seb, int frame, int key)
		{
			// Both value and key carry the key, so Apply (via key) and OnTouchEvent (via value)
			// can tell the arrows apart.
			Add(id, g.GetOriginX() + x, g.GetOriginY() + y, seb.GetWidth(frame), seb.GetHeight(frame), key, null, key);
		}

		private static void Add(int id, int x, int y, int w, int h, int value, TouchOption option, int key)
		{
			TouchComponent c = new TouchComponent();
			c.id = id;
			c.x = x;
			c.y = y;
			c.w = w;
			c.h = h;
			// The paint point is the box centre, using integer halves.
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
			// Newest first, so the topmost match is returned.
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
			// The effect is only created and returned; this view does not keep it.
			return new TouchEffect(type, x, y, n, c);
		}

		/// <summary>位置にあるタッチ領域（余白込み、後に描いたものが上）</summary>
		public TouchComponent FindComponent(int x, int y)
		{
			for (int i = components_.Count - 1; i >= 0; i--)
			{
				TouchComponent c = components_[i];
				TouchOption o = c.option;
				// Margins widen the hit box; right and bottom edges are exclusive.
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

		/// <summary>タップ（押して離す）</summary>
		public void Tap(int x, int y)
		{
			Press(x, y);
			Release(x, y);
		}

		/// <summary>押す：位置にあるタッチ領域にPRESS</summary>
		public void Press(int x, int y)
		{
			// Kept even when null, so a release after pressing empty space does nothing.
			pressed_ = FindComponent(x, y);
			if (pressed_ != null)
			{
				Send(TouchEvent.TYPE_PRESS, x, y, pressed_);
			}
		}

		/// <summary>離す：押した領域の上ならCLICK（OnTouchEventが消費しなければ値かキー）、それからUP</summary>
		public void Release(int x, int y)
		{
			TouchComponent c = pressed_;
			if (c == null)
			{
				return;
			}
			pressed_ = null;
			TouchComponent now = FindComponent(x, y);
			// Apply runs only when Send reports the click was not consumed.
			if (now != null && now.id == c.id && now.value == c.value
				&& Send(TouchEvent.TYPE_CLICK, x, y, c))
			{
				Apply(FormManager.GetInstance().GetTopForm(), c, y);
			}
			// UP is always sent, even without a click, so forms can end drags.
			Send(TouchEvent.TYPE_UP, x, y, c);
		}

		/// <summary>最上位フォームのOnTouchEventに渡す</summary>
		/// <returns>消費されなければtrue</returns>
		private bool Send(int type, int x, int y, TouchComponent c)
		{
			return Send(new TouchEvent(type, x, y, c));
		}

		private bool Send(TouchEvent e)
		{
			MyFormBase form = FormManager.GetInstance().GetTopForm() as MyFormBase;
			// With no MyFormBase on top, events count as unconsumed.
			return form == null || form.OnTouchEvent(e);
		}

		/// <summary>スクロールバー（Flag(4)、値は {最大, 表示数, 行の値の種類}）か</summary>
		private static bool IsScrollBar(TouchComponent c)
		{
			return c.option != null && (c.option.GetFlag() & FLAG_SCROLLBAR) != 0 && c.option.GetValues().Length >= 2;
		}

		/// <summary>スクロールバーの位置yをスクロール値にし、選択行が表示範囲から出たら範囲内に戻す</summary>
		private static void Scroll(FormBase top, TouchComponent c, int y)
		{
			int[] v = c.option.GetValues();
			// Example: values {50, 10, row}, c.y 30, c.h 100, y 80 gives range 40 and pos 50 × 41
			// / 100 = 20.
			int range = v[0] - v[1];
			if (top == null || range <= 0)
			{
				return;
			}
			int pos = System.Math.Max(0, System.Math.Min(range, (y - c.y) * (range + 1) / c.h));
			top.SetTouchValue(c.value, pos);
			if (v.Length >= 3)
			{
				int row = top.GetTouchValue(v[2], 0);
				// Keeps the row inside pos..pos+visible-1: with pos 20 and 10 visible, row 5
				// becomes 20 and row 35 becomes 29.
				int to = row < pos ? pos : row >= pos + v[1] ? pos + v[1] - 1 : row;
				if (to != row)
				{
					top.SetTouchValue(v[2] | to, to);
				}
			}
		}

		/// <summary>
		/// タッチ領域の値を適用する。id 1は矢印のキー、id 2は値（あれば）を設定してSELECT、id 4は1 &lt;&lt; 値のキー。
		/// それ以外は、今の値と同じならSELECT、違えば設定。ExtendValuesのある領域（＋－の矢印）は設定だけして、続けて追加の値を設定する。
		/// </summary>
		private void Apply(FormBase top, TouchComponent c, int y)
		{
			Canvas canvas = Canvas.GetInstance();
			if (c.id == 1)
			{
				// Id 1 and id 4 work even without a top form.
				canvas.KeyClick(1 << c.key);
			}
			else if (c.id == 4)
			{
				canvas.KeyClick(1 << c.value);
			}
			else if (top == null)
			{
			}
			else if (c.id == 2)
			{
				if (c.value != 0)
				{
					// The low 16 bits are the value: 0x30005 stores 5.
					top.SetTouchValue(c.value, c.value & 0xffff);
				}
				canvas.KeyClick(Canvas.KEY_SELECT);
			}
			else if (IsScrollBar(c))
			{
				Scroll(top, c, y);
			}
			else if (c.option != null && c.option.GetExtendValues().Length > 0)
			{
				top.SetTouchValue(c.value, c.value & 0xffff);
				foreach (int v in c.option.GetExtendValues())
				{
					top.SetTouchValue(v, v & 0xffff);
				}
			}
			else if (top.GetTouchValue(c.value, c.value & 0xffff) == (c.value & 0xffff))
			{
				canvas.KeyClick(Canvas.KEY_SELECT);
			}
			else
			{
				top.SetTouchValue(c.value, c.value & 0xffff);
			}
		}
	}
}
