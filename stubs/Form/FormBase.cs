// Stand-in for the maker's framework: bririlin.unity.form.FormBase, one screen on the form stack.
using bririlin.unity.ui;

namespace bririlin.unity.form
{
	/// <summary>フォームの基底</summary>
	public class FormBase
	{
		/// <summary>フォームID</summary>
		private readonly int id_;

		public FormBase(int id)
		{
			id_ = id;
		}

		public int GetId()
		{
			return id_;
		}

		/// <summary>スタックに積まれた時</summary>
		public virtual bool Init()
		{
			return true;
		}

		/// <summary>最上位の時に毎フレーム</summary>
		public virtual bool Update()
		{
			return true;
		}

		/// <summary>毎フレーム（下から上へ）</summary>
		public virtual void Draw(Graphics g)
		{
		}

		/// <summary>再び最上位になった時</summary>
		public virtual bool Resume()
		{
			return true;
		}

		/// <summary>スタックから外された時</summary>
		public virtual bool Finish()
		{
			return true;
		}

		public virtual int GetTouchValue(int type, int index)
		{
			return 0;
		}

		public virtual void SetTouchValue(int type, int value)
		{
		}

		/// <summary>戻るキーで終了ダイアログを出すフォームか</summary>
		public virtual bool CheckMainWindow()
		{
			return false;
		}

		/// <summary>ソフトキーのラベルを設定する</summary>
		public void SetSoftLabel(string soft1, string soft2, string soft3, string soft4)
		{
			Canvas.GetInstance().SetSoftLabel(soft1, soft2, soft3, soft4);
		}

		public bool Push(params FormBase[] forms)
		{
			return FormManagerBase.Current.Push(forms);
		}

		public bool Pop()
		{
			return FormManagerBase.Current.Pop();
		}
	}
}
