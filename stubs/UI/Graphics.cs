// Stand-in for the maker's framework: bririlin.unity.ui.Graphics, records what each frame draws instead of painting.
using System.Collections.Generic;

namespace bririlin.unity.ui
{
	/// <summary>1つの描画の記録（座標は原点とアンカーを適用した左上）</summary>
	public class Drawn
	{
		/// <summary>"string" "rect" "image" "line"</summary>
		public string Kind;
		public string Text;
		public int X;
		public int Y;
		public int Width;
		public int Height;
		public int Color;

		public override string ToString()
		{
			return Kind == "string" ? X + "," + Y + " " + Text : Kind + " " + X + "," + Y + " " + Width + "x" + Height;
		}
	}

	/// <summary>描画の記録係</summary>
	public class Graphics
	{
		/// <summary>アンカー: 左・水平中央・右</summary>
		public const int LEFT = 1;
		public const int HCENTER = 2;
		public const int RIGHT = 4;

		private static bool autoTextLayout_;

		/// <summary>このフレームの描画記録</summary>
		public readonly List<Drawn> Records = new List<Drawn>();
		private int originX_;
		private int originY_;
		private int color_;
		private Font font_ = new Font();
		private int renderMode_;
		private int renderAlpha_ = 255;
		private int[] clip_;

		/// <summary>フレームの始め: 記録と状態を消す</summary>
		public void BeginFrame()
		{
			Records.Clear();
			originX_ = 0;
			originY_ = 0;
			clip_ = null;
		}

		/// <summary>このフレームに描いた文字列</summary>
		public List<Drawn> GetStrings()
		{
			return Records.FindAll(d => d.Kind == "string");
		}

		public static void SetAutoTextLayout(bool enable)
		{
			autoTextLayout_ = enable;
		}

		public static int GetColorOfRGB(int r, int g, int b)
		{
			return (r << 16) | (g << 8) | b;
		}

		public void SetColor(int color)
		{
			color_ = color;
		}

		public void SetColor(int r, int g, int b)
		{
			color_ = GetColorOfRGB(r, g, b);
		}

		public int GetColor()
		{
			return color_;
		}

		public void SetFont(Font font)
		{
			font_ = font;
		}

		public Font GetFont()
		{
			return font_;
		}

		/// <summary>tf の大きさを反映したフォント（null なら今のフォント）</summary>
		public Font GetFont(TextFormat tf)
		{
			if (tf == null || tf.GetFont() == -1)
			{
				return font_;
			}
			Font f = new Font();
			f.SetSize(tf.GetFont(), true);
			return f;
		}

		public void SetOrigin(int x, int y)
		{
			originX_ = x;
			originY_ = y;
		}

		public int GetOriginX()
		{
			return originX_;
		}

		public int GetOriginY()
		{
			return originY_;
		}

		public void SetClip(float x, float y, float w, float h)
		{
			clip_ = new int[] { originX_ + (int)x, originY_ + (int)y, (int)w, (int)h };
		}

		public void ClearClip()
		{
			clip_ = null;
		}

		/// <summary>通常描画に戻す</summary>
		public void SetRenderMode()
		{
			renderMode_ = 0;
			renderAlpha_ = 255;
		}

		public void SetRenderMode(int mode, int alpha)
		{
			renderMode_ = mode;
			renderAlpha_ = alpha;
		}

		public void DrawString(string text, float x, float y)
		{
			DrawString(null, text, x, y, 0);
		}

		public void DrawString(string text, float x, float y, int anchor)
		{
			DrawString(null, text, x, y, anchor);
		}

		public void DrawString(TextFormat tf, string text, float x, float y)
		{
			DrawString(tf, text, x, y, 0);
		}

		/// <summary>anchor の 2 は x が中央、4 は x が右端</summary>
		public void DrawString(TextFormat tf, string text, float x, float y, int anchor)
		{
			Font f = GetFont(tf);
			int w = f.StringWidth(text);
			int left = (int)x;
			if ((anchor & HCENTER) != 0)
			{
				left -= w / 2;
			}
			else if ((anchor & RIGHT) != 0)
			{
				left -= w;
			}
			int top = (int)y + (tf != null ? tf.GetOffset() : 0);
			Add("string", text, left, top, w, f.GetHeight());
		}

		public void DrawStringBold(string text, float x, float y, int color, int anchor)
		{
			int old = color_;
			color_ = color;
			DrawString(null, text, x, y, anchor);
			color_ = old;
		}

		public void FillRect(float x, float y, float w, float h)
		{
			Add("rect", null, (int)x, (int)y, (int)w, (int)h);
		}

		public void DrawLine(float x1, float y1, float x2, float y2, int width)
		{
			Add("line", null, (int)x1, (int)y1, (int)(x2 - x1), (int)(y2 - y1));
		}

		public void DrawImage(Image img, float x, float y)
		{
			Add("image", null, (int)x, (int)y, img != null ? img.GetWidth() : 0, img != null ? img.GetHeight() : 0);
		}

		public void DrawImage(Image img, float x, float y, int sx, int sy, int w, int h)
		{
			Add("image", null, (int)x, (int)y, w, h);
		}

		public void DrawScaledImage(Image img, float x, float y, float w, float h, int sx, int sy, int sw, int sh)
		{
			Add("image", null, (int)x, (int)y, (int)w, (int)h);
		}

		private void Add(string kind, string text, int x, int y, int w, int h)
		{
			Records.Add(new Drawn { Kind = kind, Text = text, X = originX_ + x, Y = originY_ + y, Width = w, Height = h, Color = color_ });
		}
	}
}
