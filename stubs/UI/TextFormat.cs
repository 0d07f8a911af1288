// Stand-in for the maker's framework: bririlin.unity.ui.TextFormat, a "size,option,offset" text format.
namespace bririlin.unity.ui
{
	/// <summary>文字の書式 "大きさ,オプション,縦ずらし"（空欄は指定なし）</summary>
	public class TextFormat
	{
		private int size_ = -1;
		private int offset_;

		public static TextFormat Create(string format)
		{
			TextFormat tf = new TextFormat();
			string[] parts = (format ?? string.Empty).Split(',');
			int v;
			if (parts.Length > 0 && int.TryParse(parts[0], out v))
			{
				tf.size_ = v;
			}
			if (parts.Length > 2 && int.TryParse(parts[2], out v))
			{
				tf.offset_ = v;
			}
			return tf;
		}

		/// <summary>大きさ（指定なしは -1）</summary>
		public int GetFont()
		{
			return size_;
		}

		/// <summary>縦ずらし</summary>
		public int GetOffset()
		{
			return offset_;
		}
	}
}
