// Stand-in for the maker's framework: bririlin.unity.surface.TouchOption, chainable options of a touch area.
namespace bririlin.unity.surface
{
	/// <summary>タッチ領域のオプション</summary>
	public class TouchOption
	{
		private int[] values_ = new int[0];
		private int marginLeft_;
		private int marginTop_;
		private int marginRight_;
		private int marginBottom_;
		private int flag_;
		private int[] extendValues_ = new int[0];

		/// <summary>values: 種類ごとの値（例: Flag(4) のスクロールバーの {最大, 表示数, 行の値の種類}）</summary>
		public static TouchOption Create(params int[] values)
		{
			TouchOption o = new TouchOption();
			o.values_ = values;
			return o;
		}

		/// <summary>当たり判定を広げる（左・右・上・下の順：並んだ行は Margin(20, 20, 0, 0) で左右だけ広げる）</summary>
		public TouchOption Margin(int left, int right, int top, int bottom)
		{
			marginLeft_ = left;
			marginTop_ = top;
			marginRight_ = right;
			marginBottom_ = bottom;
			return this;
		}

		public TouchOption Flag(int flag)
		{
			flag_ |= flag;
			return this;
		}

		/// <summary>本来の値の後に適用する値</summary>
		public TouchOption ExtendValues(params int[] values)
		{
			extendValues_ = values;
			return this;
		}

		public int[] GetValues()
		{
			return values_;
		}

		public int GetMarginLeft()
		{
			return marginLeft_;
		}

		public int GetMarginTop()
		{
			return marginTop_;
		}

		public int GetMarginRight()
		{
			return marginRight_;
		}

		public int GetMarginBottom()
		{
			return marginBottom_;
		}

		public int GetFlag()
		{
			return flag_;
		}

		public int[] GetExtendValues()
		{
			return extendValues_;
		}
	}
}
