// Stand-in for the maker's framework: bririlin.unity.surface.TouchEvent, one touch event on a touch area.
namespace bririlin.unity.surface
{
	/// <summary>タッチイベント</summary>
	public class TouchEvent
	{
		public const int TYPE_PRESS = 0;
		public const int TYPE_UP = 1;
		public const int TYPE_CLICK = 2;
		public const int TYPE_PRESS_RELEASE = 3;
		public const int TYPE_GRID_DRAG = 4;
		public const int TYPE_PINCH = 5;

		/// <summary>TYPE_*</summary>
		public int type;
		/// <summary>ゲーム画面上の座標</summary>
		public int x;
		public int y;
		/// <summary>前回からの移動量</summary>
		public int dx;
		public int dy;
		/// <summary>触れたタッチ領域</summary>
		public TouchComponent component;

		public TouchEvent(int type, int x, int y, TouchComponent component)
		{
			this.type = type;
			this.x = x;
			this.y = y;
			this.component = component;
		}
	}
}
