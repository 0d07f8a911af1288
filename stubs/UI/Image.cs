// Stand-in for the maker's framework: bririlin.unity.ui.Image, a blank image of a given size.
namespace bririlin.unity.ui
{
	/// <summary>空の画像</summary>
	public class Image
	{
		private readonly int width_;
		private readonly int height_;

		public Image(int width, int height)
		{
			width_ = width;
			height_ = height;
		}

		public int GetWidth()
		{
			return width_;
		}

		public int GetHeight()
		{
			return height_;
		}

		public void Dispose()
		{
		}
	}
}
