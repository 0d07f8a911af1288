/*
 * Holds the game view and game pad in static fields, set when Main.Start builds the manager.
 * TouchEffect only stores the values given to it, and TouchEffectManager is a lazily made
 * singleton whose RemoveSurface clears a view's touch regions.
 */
using bririlin.unity.surface;

namespace surface
{
	/// <summary>サーフェス管理（ゲーム画面とゲームパッドを持つ）</summary>
	public class SurfaceManager : SurfaceManagerBase
	{
		/// <summary>ゲーム画面</summary>
		public static GameView view_;

		/// <summary>ゲームパッド</summary>
		public static GamePad gpad_;

		public SurfaceManager()
		{
			// GameView is a singleton, so every manager shares one view, while each construction
			// makes a new pad.
			view_ = GameView.GetInstance();
			gpad_ = new GamePad();
		}
	}

	/// <summary>ゲームパッド（画面上のキー）</summary>
	public class GamePad
	{
	}

	/// <summary>タッチエフェクト</summary>
	public class TouchEffect
	{
		/// <summary>種類</summary>
		public int type_;

		/// <summary>位置</summary>
		public int x_;
		public int y_;

		/// <summary>横の速さ</summary>
		public int vx_;

		/// <summary>対象のタッチ領域</summary>
		public TouchComponent component_;

		/// <summary>
		/// vx_ keeps its default 0 here.
		/// </summary>
		public TouchEffect(int type, int x, int y, int n, TouchComponent c)
		{
			type_ = type;
			x_ = x;
			y_ = y;
			component_ = c;
		}
	}

	/// <summary>タッチエフェクト管理</summary>
	public class TouchEffectManager
	{
		private static TouchEffectManager instance_;

		public static TouchEffectManager GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new TouchEffectManager();
			}
			return instance_;
		}

		/// <summary>画面のタッチ領域を外す</summary>
		public void RemoveSurface(GameView view)
		{
			// A null view is ignored.
			if (view != null)
			{
				view.ClearTouchComponent();
			}
		}
	}
}
