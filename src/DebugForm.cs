using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;
using form;
using main;

namespace form
{
	/// <summary>デバッグ表示フォーム</summary>
	public class DebugForm : MyFormBase
	{
		private const int STATE_MAIN = 0;
		
		/// <summary>アプリデータ</summary>
		private AppData apdat_;
		
		/// <summary>キャンバスオブジェクト</summary>
		private Canvas canvas_;
		
		/// <summary>フォーム管理</summary>
		private FormManager formMan_;
		
		/// <summary>メイン画面で選択中の項目</summary>
		private int select_;
		
		/// <summary>状態</summary>
		private int state_;
		
		/// <summary>wait</summary>
		public int wait_;
		
		/// <summary>表示文字列</summary>
		public string text_ = string.Empty;
		public DebugForm() : base(5)
		{
		}
		
		internal string[][] GetText()
		{
			return new string[][]{new string[]
			{
				"資金", 
				AppData.CommaSeparate(apdat_.save_.lngs[0]) + " 円"
			}};
		}
		
		public override bool Init()
		{
			apdat_ = AppData.GetInstance();
			canvas_ = Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			canvas_.DecideKeyState();
			SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
			state_ = STATE_MAIN;
			return true;
		}
		
		/// <summary>アップデート</summary>
		/// <returns>アップデートに成功した場合はtrue</returns>
		public override bool Update()
		{
			string[][] rows = GetText();
			if (state_ == STATE_MAIN)
			{
				int rowCount;
				rowCount = 0;
				// rowCount counts the rows handled above it. Each row takes the next index, so it must end
				// equal to the number of rows in GetText.
				if (select_ == rowCount++)
				{
					if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
					{
						// Money changes by 10,000 per key repeat. No lower bound is applied, so
						// the value can go negative.
						apdat_.save_.lngs[0] = apdat_.save_.lngs[0] - 10000;
					}
					if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
					{
						apdat_.save_.lngs[0] = apdat_.save_.lngs[0] + 10000;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					// Adding rowCount before the modulo keeps the index non-negative when moving up from
					// row 0. With one row, the selection stays 0.
					select_ = (select_ - 1 + rowCount) % rowCount;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					select_ = (select_ + 1 + rowCount) % rowCount;
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					return formMan_.Pop();
				}
			}
			return true;
		}
		
		/// <summary>描画</summary>
		/// <param name="g">グラフィックス</param>
		public override void Draw(Graphics g)
		{
			string[][] rows = GetText();
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			g.FillRect(0, 0, 240, 240);
			if (state_ == STATE_MAIN)
			{
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				int i;
				for (i = 0; i < rows.Length; i++)
				{
					g.DrawString(rows[i][0], 20, 10 + i * 14);
					g.DrawString(rows[i][1], 120, 10 + i * 14);
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + i * 14);
					}
				}
				// The message is shown for the 20 draws set by ShowText, counting down once per
				// Draw.
				if (wait_-- > 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(0, 255, 255));
					g.DrawString(text_, 2, 226);
				}
			}
		}
		
		/// <summary>フォーム開始時の処理</summary>
		/// <returns>処理の結果</returns>
		public override bool Resume()
		{
			return true;
		}
		
		/// <summary>終了処理</summary>
		/// <returns>終了処理に成功した場合はtrue</returns>
		public override bool Finish()
		{
			return true;
		}
		
		/// <summary>メインウインドウに置くべき描画処理がある場合はtrueを返す</summary>
		public override bool CheckMainWindow()
		{
			return false;
		}
		
		private void ShowText(string str)
		{
			text_ = str;
			wait_ = 20;
		}
	}
}
