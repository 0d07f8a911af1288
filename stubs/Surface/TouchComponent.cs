// Stand-in for the maker's framework: bririlin.unity.surface.TouchComponent, one registered touch area (plain data).
namespace bririlin.unity.surface
{
	/// <summary>タッチ領域</summary>
	public class TouchComponent
	{
		/// <summary>種類（AddTouch の id）</summary>
		public int id;
		/// <summary>タッチ値</summary>
		public int value;
		/// <summary>描画位置（エフェクト用）</summary>
		public int paintX;
		public int paintY;
		/// <summary>当たり判定の矩形</summary>
		public int x;
		public int y;
		public int w;
		public int h;
		/// <summary>オプション（null 可）</summary>
		public TouchOption option;
		/// <summary>矢印が押すキー</summary>
		public int key;
	}
}
