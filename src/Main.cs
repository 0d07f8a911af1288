/*
 * The engine's entry point: Start builds the app data, links a SurfaceManager to the canvas,
 * creates the title and game forms and pushes BootForm. Each Update clears the last frame's touch
 * regions and then lets the form manager run one frame, during which drawing registers new ones.
 */
using bririlin.unity.ui;
using form;
using surface;
using UnityEngine;
using Canvas = bririlin.unity.ui.Canvas;

namespace main
{
	/// <summary>エンジンが作って毎フレーム呼ぶクラス（プログラムの開始点）</summary>
	public class Main : MonoBehaviour
	{
		/// <summary>QRコード画面を開いたか</summary>
		public static bool QRCode = false;

		/// <summary>フォームが残っている間はtrue</summary>
		public bool IsRunning
		{
			get { return FormManager.GetInstance().GetFormCount() > 0; }
		}

		/// <summary>開始：アプリデータとフォームを作り、起動フォームを積む</summary>
		public void Start()
		{
			AppData apdat = AppData.GetInstance();
			SurfaceManager sm = new SurfaceManager();
			// The canvas gets its surface manager before any form runs.
			Canvas.GetInstance().SetSurfaceManager(sm);
			// Both forms are created up front and kept on AppData; only BootForm starts on the
			// stack.
			apdat.frmTitle_ = new TitleForm();
			apdat.frmGame_ = new GameForm();
			FormManager.GetInstance().Push(new BootForm());
		}

		/// <summary>1フレーム進める</summary>
		public void Update()
		{
			// タッチ領域はこのフレームの描画で登録し直す
			GameView.GetInstance().ClearTouchComponent();
			FormManager.GetInstance().RunFrame();
		}
	}
}
