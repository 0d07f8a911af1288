// Stand-in for the maker's framework: bririlin.unity.ui.Font, measures 6 px per half-width and 12 px per full-width character at size 12.
namespace bririlin.unity.ui
{
	/// <summary>フォント（大きさだけを持つ）</summary>
	public class Font
	{
		private int size_ = 12;

		public int GetSize()
		{
			return size_;
		}

		public void SetSize(int size, bool apply)
		{
			size_ = size;
		}

		public int GetHeight()
		{
			return size_;
		}

		public int StringWidth(string text)
		{
			return Width(text, size_);
		}

		/// <summary>tf に大きさがあればその大きさで測る</summary>
		public int StringWidth(TextFormat tf, string text)
		{
			return Width(text, tf != null && tf.GetFont() != -1 ? tf.GetFont() : size_);
		}

		public void Dispose()
		{
		}

		/// <summary>半角は size/2、全角は size</summary>
		internal static int Width(string text, int size)
		{
			if (text == null)
			{
				return 0;
			}
			int halves = 0;
			foreach (char c in text)
			{
				halves += IsHalf(c) ? 1 : 2;
			}
			return halves * size / 2;
		}

		/// <summary>ASCII と半角カナは半角</summary>
		internal static bool IsHalf(char c)
		{
			return c < 0x80 || (c >= '\uff61' && c <= '\uff9f');
		}
	}
}
