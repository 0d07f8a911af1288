// Stand-in for the maker's framework: bririlin.unity.form.FormManagerBase, the form stack and its frame loop.
using System.Collections.Generic;
using bririlin.unity.ui;

namespace bririlin.unity.form
{
	/// <summary>フォームスタックの管理と1フレームの処理</summary>
	public class FormManagerBase
	{
		/// <summary>最後に作られたマネージャ（FormBase.Push/Pop の委譲先）</summary>
		public static FormManagerBase Current { get; private set; }

		/// <summary>フォームスタック（0 が一番下）</summary>
		private readonly List<FormBase> forms_ = new List<FormBase>();

		public FormManagerBase()
		{
			Current = this;
		}

		/// <summary>積まれているフォームの数</summary>
		public int GetFormCount()
		{
			return forms_.Count;
		}

		/// <summary>下から index 番目のフォーム（無ければ null）</summary>
		public FormBase GetForm(int index)
		{
			return index >= 0 && index < forms_.Count ? forms_[index] : null;
		}

		public FormBase GetTopForm()
		{
			return forms_.Count > 0 ? forms_[forms_.Count - 1] : null;
		}

		/// <summary>積んで Init を呼ぶ</summary>
		public bool Push(params FormBase[] forms)
		{
			foreach (FormBase form in forms)
			{
				forms_.Add(form);
				form.Init();
			}
			return true;
		}

		/// <summary>最上位を外して Finish、次の最上位に Resume</summary>
		public bool Pop()
		{
			if (forms_.Count == 0)
			{
				return false;
			}
			FormBase top = forms_[forms_.Count - 1];
			forms_.RemoveAt(forms_.Count - 1);
			top.Finish();
			FormBase next = GetTopForm();
			if (next != null)
			{
				next.Resume();
			}
			return true;
		}

		/// <summary>全フォームを外して（上から Finish）、form を積む。onlyTop なら最上位だけ入れ替える</summary>
		public bool ChangeCurrentForm(FormBase form, bool onlyTop)
		{
			while (forms_.Count > 0)
			{
				FormBase top = forms_[forms_.Count - 1];
				forms_.RemoveAt(forms_.Count - 1);
				top.Finish();
				if (onlyTop)
				{
					break;
				}
			}
			return Push(form);
		}

		/// <summary>全フォームを外す（上から Finish）</summary>
		public bool RemoveAllForms()
		{
			while (forms_.Count > 0)
			{
				FormBase top = forms_[forms_.Count - 1];
				forms_.RemoveAt(forms_.Count - 1);
				top.Finish();
			}
			return true;
		}

		/// <summary>全フォームの再描画を求める（毎フレーム全フォームを描くので印だけ）</summary>
		public void DrawAllForms()
		{
			drawAll_ = true;
		}

		/// <summary>DrawAllForms の印</summary>
		protected bool drawAll_;

		/// <summary>Canvas の Graphics で1フレーム進める</summary>
		public bool RunFrame()
		{
			return RunFrame(Canvas.GetInstance().BeginPaint());
		}

		/// <summary>1フレーム: キー更新、最上位の Update、下から上へ全フォームの Draw。フォームが残っていれば true</summary>
		public bool RunFrame(Graphics g)
		{
			Canvas canvas = Canvas.GetInstance();
			canvas.NextFrame();
			if (forms_.Count == 0)
			{
				return false;
			}
			FormBase top = GetTopForm();
			if (top.CheckMainWindow() && canvas.CheckKeyPulse(Canvas.KEY_BACK))
			{
				DoTerminationDialog();
			}
			else
			{
				PreUpdate();
				top.Update();
				if (forms_.Count > 0)
				{
					Updated();
				}
			}
			if (forms_.Count == 0)
			{
				return false;
			}
			PreDraw();
			g.BeginFrame();
			drawAll_ = false;
			foreach (FormBase form in forms_.ToArray())
			{
				form.Draw(g);
			}
			Drawn();
			return forms_.Count > 0;
		}

		/// <summary>アプリ復帰時</summary>
		public virtual void Resume()
		{
			FormBase top = GetTopForm();
			if (top != null)
			{
				top.Resume();
			}
		}

		protected virtual void PreUpdate()
		{
		}

		protected virtual void Updated()
		{
		}

		protected virtual void PreDraw()
		{
		}

		protected virtual void Drawn()
		{
		}

		/// <summary>終了確認。はい（0 以外）なら全フォームを外す</summary>
		protected virtual bool DoTerminationDialog()
		{
			Dialog dialog = new Dialog(Dialog.DIALOG_YESNO, "終了");
			dialog.SetText("ゲームを終了しますか？");
			if (dialog.Show() != 0)
			{
				return RemoveAllForms();
			}
			return false;
		}
	}
}
