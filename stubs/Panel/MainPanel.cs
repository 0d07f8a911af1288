// Stand-in for the engine-side text-entry panel: dalviren.panel.MainPanel, answered by the player's `text` command.
using bririlin.unity;
using bririlin.unity.ui;

namespace dalviren.panel
{
	/// <summary>文字入力パネル</summary>
	public class MainPanel
	{
		/// <summary>入力が終わった時に呼ばれる</summary>
		public delegate void OnFinishMethod(string text);

		/// <summary>開いているパネル</summary>
		private static MainPanel open_;

		private readonly string title_;
		private OnFinishMethod onFinish_;

		public MainPanel(string title, string initial, int length)
		{
			title_ = title;
		}

		/// <summary>パネルが開いているか</summary>
		public static bool IsOpen
		{
			get { return open_ != null; }
		}

		/// <summary>開く（"panel: TITLE" を報告）</summary>
		public void Show(Canvas canvas, OnFinishMethod onFinish)
		{
			onFinish_ = onFinish;
			open_ = this;
			Host.Report("panel: " + title_);
		}

		/// <summary>開いているパネルに答えて閉じる（コールバックは1回）</summary>
		public static void Answer(string text)
		{
			MainPanel p = open_;
			if (p == null)
			{
				return;
			}
			open_ = null;
			p.onFinish_(text);
		}

	}
}

namespace panel
{
	/// <summary>
	/// `panel.MainPanel` の名前で呼ぶファイル用（using dalviren; では入れ子の名前空間は見えないため）。
	/// 中身は dalviren.panel.MainPanel そのもの。
	/// </summary>
	public class MainPanel : dalviren.panel.MainPanel
	{
		public MainPanel(string title, string initial, int length) : base(title, initial, length)
		{
		}
	}
}
