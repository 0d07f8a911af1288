using bririlin.unity.ui;
using main;
using Graphics = bririlin.unity.ui.Graphics;

namespace form
{
	/// <summary>ゲーム本編（スタジオ画面）</summary>
	public partial class GameForm : MyFormBase
	{
		/// <summary>タッチ操作用の画像</summary>
		internal static Image imgComTouch_;

		/// <summary>下部バーをスクロールで操作するか</summary>
		internal bool bottomBarScrollMode_;

		public GameForm() : base(2)
		{
		}

		/// <summary>イベントの画像を切り替える</summary>
		/// <param name="kind">種類（0＝イベント画像、2＝事務所）</param>
		/// <param name="graphic">画像番号</param>
		public static void EventGChange(int kind, int graphic)
		{
			if (kind == 0)
			{
				EventGraphic = graphic;
			}
		}

		/// <summary>今の画面のソフトラベルを出す</summary>
		public static void SoftKeyChange()
		{
		}

		/// <summary>中断データを保存する</summary>
		public static void GamePlaySave()
		{
		}

		/// <summary>ドラッグ状態を戻す</summary>
		internal void ResetDrag()
		{
		}

		/// <summary>オフスクリーン画像を作り直す</summary>
		internal void ResetOffscreenImage()
		{
		}
	}
}
