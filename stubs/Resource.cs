// Stand-in for the maker's framework: resource sets with blank art and silent sound, and the sound player (bririlin.unity.util).
using System.Collections.Generic;
using bririlin.unity.ui;

namespace bririlin.unity.util
{
	/// <summary>
	/// リソースセット。ファイルの中身は読まず、どの番号にも空の画像・空のスプライト・無音の音がある。
	/// </summary>
	public class ResourceManager
	{
		/// <summary>配列の大きさ（呼び出し側が使う番号をすべて覆う）</summary>
		public const int SIZE = 256;

		/// <summary>空の画像の大きさ</summary>
		public const int BLANK_SIZE = 16;

		public Image[] img;
		public Seb[] seb;
		public Sound[] sound;

		public ResourceManager(object a, object b, object c, object d, object e, object f, object g)
		{
			img = new Image[SIZE];
			seb = new Seb[SIZE];
			sound = new Sound[SIZE];
			for (int i = 0; i < SIZE; i++)
			{
				img[i] = new Image(BLANK_SIZE, BLANK_SIZE);
				seb[i] = new Seb();
				sound[i] = new Sound(i);
			}
		}

		/// <summary>読み込み（中身は使わない）</summary>
		public void Load(byte[] data, int type)
		{
		}

		/// <summary>Host.ResDir のファイルを読み込む</summary>
		public void Load(string name, int type)
		{
			Load(Storage.Read(type, false, name), type);
		}

		/// <summary>seb[index] のフレーム frame を描く</summary>
		public void DrawSeb(Graphics g, int x, int y, int index, int frame)
		{
			seb[index].DrawFrame(g, x, y, img, frame, -1);
		}

		public void Dispose()
		{
			foreach (Image i in img)
			{
				i.Dispose();
			}
		}
	}

	/// <summary>空のスプライト（各フレーム 16x16、何も描かない）</summary>
	public class Seb
	{
		private int frame_;

		/// <summary>アニメーションを1コマ進める</summary>
		public void Frame()
		{
			frame_++;
		}

		public void Draw(Graphics g, int x, int y, Image[] imgs)
		{
		}

		public void DrawFrame(Graphics g, int x, int y, Image[] imgs, int frame, int option)
		{
		}

		public int GetWidth(int frame)
		{
			return ResourceManager.BLANK_SIZE;
		}

		public int GetHeight(int frame)
		{
			return ResourceManager.BLANK_SIZE;
		}
	}

	/// <summary>無音の音。番号と種類（0 BGM、1 効果音）を持つ。</summary>
	public class Sound
	{
		public readonly int index;
		private int type_;

		public Sound(int index)
		{
			this.index = index;
		}

		/// <summary>ループ回数（無音なので使わない）</summary>
		public void SetLoop(int loop)
		{
		}

		public void SetSoundType(int type)
		{
			type_ = type;
		}

		public int GetSoundType()
		{
			return type_;
		}
	}

	/// <summary>
	/// 音の再生。チャンネル 0 が BGM、1 が効果音。ミュートでないチャンネルの再生を
	/// Host.Report に "bgm: 番号" / "se: 番号" で知らせる。
	/// </summary>
	public class SoundPlayer
	{
		private static readonly SoundPlayer instance_ = new SoundPlayer();
		private readonly int[] volume_ = { 255, 255 };
		private readonly bool[] mute_ = new bool[2];
		private Sound bgm_;

		public static SoundPlayer GetInstance()
		{
			return instance_;
		}

		public void Play(Sound s)
		{
			int ch = s.GetSoundType() == 0 ? 0 : 1;
			if (ch == 0)
			{
				// 流れている BGM をもう一度鳴らしても始め直さない
				if (bgm_ == s)
				{
					return;
				}
				bgm_ = s;
			}
			if (!mute_[ch])
			{
				Host.Report((ch == 0 ? "bgm: " : "se: ") + s.index);
			}
		}

		/// <summary>BGM を止める</summary>
		public void Stop()
		{
			bgm_ = null;
		}

		public void SetVolume(int channel, int volume)
		{
			volume_[channel] = volume;
		}

		public void SetMute(int channel, bool mute)
		{
			mute_[channel] = mute;
		}

		/// <summary>音量とミュートを反映する（無音なので何もしない）</summary>
		public void ReflectVolumeAndMute()
		{
		}
	}
}
