// Stand-in for the maker's framework: bririlin.unity.ui.TextLayout, wraps text into a box and draws it line by line.
using System.Collections.Generic;

namespace bririlin.unity.ui
{
	/// <summary>箱の中に折り返して描く文字</summary>
	public class TextLayout
	{
		/// <summary>アンカー: 縦中央</summary>
		public const int VCENTER = 32;

		private int width_;
		private int height_;
		private int speed_;
		private int color_;
		private int lineSpace_;
		private string text_;

		public void SetSize(int width, int height)
		{
			width_ = width;
			height_ = height;
		}

		public void SetSpeed(int speed)
		{
			speed_ = speed;
		}

		public void SetColor(int color)
		{
			color_ = color;
		}

		public void SetLineSpace(int lineSpace)
		{
			lineSpace_ = lineSpace;
		}

		public void SetText(string text)
		{
			text_ = text;
		}

		public static void Draw(Graphics g, string text, float x, float y, float w, float h, int color, int lineSpace, int anchor)
		{
			Draw(null, g, text, x, y, w, h, color, lineSpace, anchor);
		}

		/// <summary>
		/// 幅 w で折り返して全行を描く（箱の高さを超えても省かない）。
		/// anchor の 1/2/4 は左/中央/右寄せ、32 は箱に収まる時だけ縦中央。
		/// </summary>
		public static void Draw(TextFormat tf, Graphics g, string text, float x, float y, float w, float h, int color, int lineSpace, int anchor)
		{
			Font font = g.GetFont(tf);
			List<string> lines = Wrap(font, text ?? string.Empty, (int)w);
			int lineHeight = font.GetHeight() + lineSpace;
			int count = lines.Count;
			int top = (int)y;
			if ((anchor & VCENTER) != 0 && count * lineHeight - lineSpace <= h)
			{
				top += ((int)h - (count * lineHeight - lineSpace)) / 2;
			}
			int old = g.GetColor();
			g.SetColor(color);
			for (int i = 0; i < count; i++)
			{
				float lx = x;
				int a = Graphics.LEFT;
				if ((anchor & Graphics.HCENTER) != 0)
				{
					lx = x + w / 2;
					a = Graphics.HCENTER;
				}
				else if ((anchor & Graphics.RIGHT) != 0)
				{
					lx = x + w;
					a = Graphics.RIGHT;
				}
				g.DrawString(tf, lines[i], lx, top + i * lineHeight, a);
			}
			g.SetColor(old);
		}

		/// <summary>改行と幅で行に分ける</summary>
		private static List<string> Wrap(Font font, string text, int width)
		{
			List<string> lines = new List<string>();
			foreach (string para in text.Replace("\r", string.Empty).Split('\n'))
			{
				string line = string.Empty;
				foreach (char c in para)
				{
					if (line.Length > 0 && font.StringWidth(line + c) > width)
					{
						lines.Add(line);
						line = string.Empty;
					}
					line += c;
				}
				lines.Add(line);
			}
			return lines;
		}
	}
}
