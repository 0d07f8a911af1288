// Stand-in for the maker's framework: bririlin.unity.ui.Canvas, key state, soft labels and device calls.
using bririlin.unity.surface;

namespace bririlin.unity.ui
{
	/// <summary>キー入力・ソフトラベル・描画先</summary>
	public class Canvas
	{
		public const int KEY_NUM0 = 1 << 0;
		public const int KEY_STAR = 1 << 10;
		public const int KEY_POUND = 1 << 11;
		public const int KEY_LEFT = 1 << 16;
		public const int KEY_UP = 1 << 17;
		public const int KEY_RIGHT = 1 << 18;
		public const int KEY_DOWN = 1 << 19;
		public const int KEY_SELECT = 1 << 20;
		public const int KEY_FIRE = 1 << 20;
		public const int KEY_SOFT1 = 1 << 21;
		public const int KEY_SOFT2 = 1 << 22;
		public const int KEY_BACK = 1 << 22;
		/// <summary>アイコンキー（入力されることは無い）</summary>
		public const int KEY_UNITY_ICON = 1 << 30;

		private static Canvas instance_;

		/// <summary>次のフレームに押されるキー</summary>
		private int pending_;
		/// <summary>押されているキー</summary>
		private int state_;
		/// <summary>このフレームに押されたキー</summary>
		private int pulse_;
		/// <summary>このフレームのリピート</summary>
		private int repeat_;
		/// <summary>押し続けているフレーム数</summary>
		private readonly int[] held_ = new int[32];
		private int repeatInterval_ = 10;
		private int doubleInterval_ = 4;

		/// <summary>ソフトラベル（4つ）</summary>
		private readonly string[] softLabels_ = new string[4];
		private bool linearFilter_;
		private SurfaceManagerBase surfaceManager_;
		private readonly Graphics graphics_ = new Graphics();

		public static Canvas GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new Canvas();
			}
			return instance_;
		}

		/// <summary>プレイヤー用: 次のフレームに1フレームだけ押す</summary>
		public void Press(int bits)
		{
			pending_ |= bits;
		}

		/// <summary>1フレーム分キー状態を進める（FormManagerBase が毎フレーム呼ぶ）</summary>
		public void NextFrame()
		{
			int old = state_;
			state_ = pending_;
			pending_ = 0;
			pulse_ = state_ & ~old;
			repeat_ = pulse_;
			for (int i = 0; i < 32; i++)
			{
				int bit = 1 << i;
				if ((state_ & bit) == 0)
				{
					held_[i] = 0;
					continue;
				}
				held_[i]++;
				// 最初は repeatInterval_ フレーム後、以降 doubleInterval_ 毎
				int h = held_[i] - 1;
				if (h >= repeatInterval_ && (h - repeatInterval_) % doubleInterval_ == 0)
				{
					repeat_ |= bit;
				}
			}
		}

		public bool CheckKeyPulse(int key)
		{
			return (pulse_ & key) != 0;
		}

		public bool CheckKeyRepeat(int key)
		{
			return (repeat_ & key) != 0;
		}

		public bool CheckKeyState(int key)
		{
			return (state_ & key) != 0;
		}

		/// <summary>押下とリピートを捨てる</summary>
		public void ClearKeyBuffer()
		{
			pending_ = 0;
			pulse_ = 0;
			repeat_ = 0;
		}

		/// <summary>今の押下を消化済みにする（新しいフォームで反応しないように）</summary>
		public void DecideKeyState()
		{
			pulse_ = 0;
			repeat_ = 0;
		}

		/// <summary>キーを1フレームだけ押す</summary>
		public void KeyClick(int key)
		{
			pending_ |= key;
		}

		public void SetKeyRepeatInterval(int frames)
		{
			repeatInterval_ = frames;
		}

		public void SetKeyDoubleInterval(int frames)
		{
			doubleInterval_ = frames;
		}

		public void SetSoftLabel(string soft1, string soft2, string soft3, string soft4)
		{
			softLabels_[0] = soft1;
			softLabels_[1] = soft2;
			softLabels_[2] = soft3;
			softLabels_[3] = soft4;
		}

		/// <summary>ソフトラベルの帯：ゲーム画面（240x240）の下の y 240〜263。左半分が SOFT1、右半分が SOFT2</summary>
		public const int SOFT_STRIP_Y = 240;
		public const int SOFT_STRIP_HEIGHT = 24;

		/// <summary>プレイヤー用: 帯の上のタップ。空でないソフトラベルの所ならそのソフトキーを押して true</summary>
		public bool TapSoftLabel(int x, int y)
		{
			if (y < SOFT_STRIP_Y || y >= SOFT_STRIP_Y + SOFT_STRIP_HEIGHT || x < 0 || x >= 240)
			{
				return false;
			}
			int index = x < 120 ? 0 : 1;
			if (string.IsNullOrWhiteSpace(softLabels_[index]))
			{
				return false;
			}
			Press(index == 0 ? KEY_SOFT1 : KEY_SOFT2);
			return true;
		}

		/// <summary>ラベルの反映（設定時に反映済み）</summary>
		public void UpdateSoftLabel()
		{
		}

		/// <summary>index 番目（0: SOFT1, 1: SOFT2）のソフトラベル</summary>
		public string GetSoftLabel(int index)
		{
			return softLabels_[index];
		}

		/// <summary>背景色（描画を記録するだけなので使わない）</summary>
		public void SetBackground(int color)
		{
		}

		public bool IsLinearFilterEnable()
		{
			return linearFilter_;
		}

		public void SetLinearFilterEnable(bool enable)
		{
			linearFilter_ = enable;
		}

		/// <summary>描画先（計測にも使う）</summary>
		public Graphics BeginPaint()
		{
			return graphics_;
		}

		public SurfaceManagerBase GetSurfaceManager()
		{
			return surfaceManager_;
		}

		public void SetSurfaceManager(SurfaceManagerBase manager)
		{
			surfaceManager_ = manager;
		}

		public static void OpenBrowser(string url)
		{
			Host.Report("browser: " + url);
		}

		public static void VersionUp(string url)
		{
			Host.Report("versionup: " + url);
		}

		/// <summary>ms ミリ秒振動（0 で停止）</summary>
		public static void Vibrator(long ms)
		{
			Host.Report("vibrate: " + ms);
		}
	}
}
