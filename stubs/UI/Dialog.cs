// Stand-in for the maker's framework: bririlin.unity.ui.Dialog, a system dialog reported to the player.
namespace bririlin.unity.ui
{
	/// <summary>システムダイアログ</summary>
	public class Dialog
	{
		public const int DIALOG_OK = 0;
		public const int DIALOG_YESNO = 1;

		/// <summary>Show が返す答え（プレイヤー・テストが設定する、既定 0）</summary>
		public static int Answer;

		private readonly int type_;
		private readonly string title_;
		private string text_ = string.Empty;

		public Dialog(int type, string title)
		{
			type_ = type;
			title_ = title;
		}

		public void SetText(string text)
		{
			text_ = text;
		}

		/// <summary>"dialog: TITLE: TEXT" を報告して Answer を返す</summary>
		public int Show()
		{
			Host.Report("dialog: " + title_ + ": " + text_);
			return Answer;
		}
	}
}
