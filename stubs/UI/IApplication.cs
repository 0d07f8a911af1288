// Stand-in for the maker's framework: bririlin.unity.ui.IApplication, the running application's screen and properties.
namespace bririlin.unity.ui
{
	/// <summary>アプリケーション</summary>
	public class IApplication
	{
		private static IApplication current_;

		private int width_ = 240;
		private int height_ = 240;
		private int orientation_;

		public static IApplication GetCurrentApp()
		{
			if (current_ == null)
			{
				current_ = new IApplication();
			}
			return current_;
		}

		/// <summary>システムプロパティ（"Platform" はプレイヤー名、他は空）</summary>
		public static string GetProperty(string key)
		{
			return key == "Platform" ? "Player" : string.Empty;
		}

		public int GetWidth()
		{
			return width_;
		}

		public int GetHeight()
		{
			return height_;
		}

		/// <summary>プレイヤー・テスト用: 画面の大きさ</summary>
		public void SetSize(int width, int height)
		{
			width_ = width;
			height_ = height;
		}

		public int GetOrientation()
		{
			return orientation_;
		}

		public void SetOrientation(int orientation)
		{
			orientation_ = orientation;
		}

		public string GetPackageName()
		{
			return "bririlin.player";
		}

		/// <summary>横向きか</summary>
		public bool IsSide()
		{
			return width_ > height_;
		}
	}
}
