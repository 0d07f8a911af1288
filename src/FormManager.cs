/*
 * Drives frame timing for the form loop through a singleton created on first use. Its Updated hook
 * sleeps until the target frame period has passed, measures frame time and FPS, advances a timed
 * vibration and calls for garbage collection every 1200 frames. PreUpdate and PreDraw record the
 * top form's id and start times. DoTerminationDialog can hand quit handling to the analytics SDK
 * in place of the base dialog.
 */
using UnityEngine;
using bririlin.unity;
using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;
using form;
using java.lang;
using main;

namespace form
{
	/// <summary>フォーム管理</summary>
	public class FormManager : FormManagerBase
	{
		/// <summary>形見</summary>
		private static FormManager instance_;
		
		/// <summary>ダウンロードデータ最終更新時間</summary>
		private long oldTime_;
		
		/// <summary>更新時間の差分</summary>
		private long subTime_;
		
		/// <summary>FPS算出用時間</summary>
		private long fpsTime_;
		
		/// <summary>FPS解除</summary>
		private bool fpsUnlimited_;
		
		/// <summary>指定FPS</summary>
		private int tagFps_;
		
		/// <summary>フレームカウンタ</summary>
		private int frameCount_;
		
		/// <summary>バイブレータ動作時間</summary>
		private int vibeTime_;
		
		/// <summary>バイブレータ動作フラグ</summary>
		private int vibeFlag_;
		
		/// <summary>FPS</summary>
		private int fps_;
		
		private int lastTopFormId_;
		
		private int lastTopFormType_;
		
		private int lastTopFormChara_;
		
		/// <summary>ループカウンタ</summary>
		public int loopCounter_;
		
		/// <summary>ログ用</summary>
		internal long beginUpdateTime_;
		
		/// <summary>ログ用</summary>
		internal long beginDrawTime_;
		
		/// <summary>フレーム所要時間（ミリ秒）</summary>
		public long frameMillSecond_;
		
		/// <summary>GCカウンター</summary>
		public int gcCount_;
		
		/// <summary>プロテクトコンストラクタ</summary>
		internal FormManager()
		{
			oldTime_ = JSystem.CurrentTimeMillis();
			// SetTargetFps stores fps + 1, so 20 becomes a tagFps_ of 21 and a frame wait of 1000
			// / 21 = 47 ms.
			SetTargetFps(20);
			fps_ = 1;
			lastTopFormId_ = -1;
			lastTopFormType_ = -1;
		}
		
		/// <summary>インスタンス取得</summary>
		/// <returns>インスタンス</returns>
		public static FormManager GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new FormManager();
			}
			return instance_;
		}
		
		public override void Resume()
		{
			base.Resume();
		}
		
		protected override void PreUpdate()
		{
			base.PreUpdate();
			FormBase formBase = GetTopForm();
			// GetTopForm must return a form here, since its id is read directly.
			lastTopFormId_ = formBase.GetId();
			beginUpdateTime_ = JSystem.CurrentTimeMillis();
		}

		protected override void Updated()
		{
			AppData apdat_ = AppData.GetInstance();
			// fpsVal is read before the SetTargetFps call below, so a change of target takes
			// effect from the next frame.
			int fpsVal = this.tagFps_;
			if (bririlin.common.cfg.Config.DEBUG_SLOW && bririlin.unity.ui.Canvas.GetInstance().CheckKeyState(bririlin.unity.ui.Canvas.KEY_STAR))
			{
				// The slow debug mode forces a 500 ms frame wait while KEY_STAR is held.
				fpsVal = 2;
			}
			FormBase localFormBase = GetTopForm();
			int targetFps = 20;
			bririlin.unity.ui.Canvas canvas;
			if (bririlin.common.cfg.Config.DEBUG_FAST)
			{
				canvas = bririlin.unity.ui.Canvas.GetInstance();
				// Holding key 16 or 32 raises the target to 120; otherwise the target is set back
				// to 20 on every frame.
				if ((canvas.CheckKeyState(16)) || (canvas.CheckKeyState(32)))
				{
					targetFps = 120;
				}
			}
			if (targetFps != this.GetTargetFps()) {
				SetTargetFps(targetFps);
			}
			long elapsed = JSystem.CurrentTimeMillis() - oldTime_;
			int frameWait = 1000 / fpsVal;
			// Sleeps until frameWait ms have passed since the previous frame ended; fpsUnlimited_
			// skips the wait.
			while ((elapsed < frameWait) && (!fpsUnlimited_))
			{
				try
				{
					JThread.Sleep(frameWait - elapsed);
				}
				catch (System.Exception e) {
					
				}
				elapsed = JSystem.CurrentTimeMillis() - oldTime_;
				// If the clock went backwards, the reference time is reset and the wait counts as
				// done, which ends the loop.
				if (elapsed < 0L)
				{
					oldTime_ = JSystem.CurrentTimeMillis();
					elapsed = frameWait;
				}
			}
			// frameMillSecond_ includes the sleep above, measured from the end of the previous
			// frame.
			frameMillSecond_ = JSystem.CurrentTimeMillis() - oldTime_;
			oldTime_ = JSystem.CurrentTimeMillis();
			// elapsed is raised to at least 1 before it is stored in subTime_.
			if (elapsed == 0L)
			{
				elapsed = 1L;
			}
			subTime_ = (int)elapsed;
			this.frameCount_ += 1;
			// Once per second the frame count becomes fps_, with a floor of 1.
			if (JSystem.CurrentTimeMillis() - this.fpsTime_ >= 1000L)
			{
				this.fps_ = this.frameCount_;
				if (this.fps_ <= 0)
				{
					this.fps_ = 1;
				}
				this.frameCount_ = 0;
				this.fpsTime_ = JSystem.CurrentTimeMillis();
			}
			// Flag 1 starts the vibrator and moves to state 2, where each frame's elapsed time is
			// subtracted from vibeTime_. StartVibrator(100) with 47 ms frames stops on the third
			// frame in state 2 (53, 6, then below 0).
			switch (this.vibeFlag_)
			{
			case 1: 
				bririlin.unity.ui.Canvas.Vibrator(10L);
				this.vibeFlag_ = 2;
				break;
			case 2: 
				this.vibeTime_ -= (int)elapsed;
				if (this.vibeTime_ <= 0)
				{
					bririlin.unity.ui.Canvas.Vibrator(0L);
					this.vibeFlag_ = 0;
					this.vibeTime_ = 0;
				}
				break;
			}
			// Wraps to 0 after 2147483646, so the counter never goes negative.
			this.loopCounter_ = ((this.loopCounter_ + 1) % 2147483647);
			this.gcCount_ += 1;
			// At about 47 ms per frame, 1200 frames is roughly 56 seconds between collections.
			if (this.gcCount_ >= 1200)
			{
				this.gcCount_ = 0;
				JSystem.Gc();
			}
			base.Updated();
		}
		
		protected override void PreDraw()
		{
			base.PreDraw();
			beginDrawTime_ = JSystem.CurrentTimeMillis();
		}

		protected override void Drawn()
		{
			base.Drawn();
		}
		
		/// <summary>FPSを取得</summary>
		/// <returns>FPS</returns>
		public int GetFps()
		{
			return fps_;
		}
		
		/// <summary>バイブレータを起動する</summary>
		/// <param name="ms">バイブレーションの継続時間（ミリ秒）</param>
		public void StartVibrator(int ms)
		{
			vibeFlag_ = 1;
			vibeTime_ = ms;
		}
		
		/// <summary>バイブレータを停止する</summary>
		public void StopVibrator()
		{
			vibeFlag_ = 0;
		}
		
		/// <summary>目標fpsを変える</summary>
		/// <param name="fps">fps</param>
		public void SetTargetFps(int fps)
		{
			// GetTargetFps subtracts the 1 again, so callers see the value they passed in.
			tagFps_ = fps + 1;
		}
		
		/// <summary>目標FPSを取得</summary>
		/// <returns>目標FPS</returns>
		public int GetTargetFps()
		{
			return tagFps_ - 1;
		}
		
		protected override bool DoTerminationDialog()
		{
			Debug.LogWarning ("DoTerminationDialog");
			// When the SDK quit flag is set, the SDK's quit call replaces the base termination
			// dialog and false is returned.
			if (GameDefines.B_NeedCallSDKQuit) {
				TalkingDataGA.DoSDKCallQuit ();
				return false;
			} else {
				return base.DoTerminationDialog ();
			}
		}
	}
}
