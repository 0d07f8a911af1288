// Stand-in for the engine: the text player that creates main.Main, ticks it frame by frame, feeds it input and prints what it shows.
using System;
using System.Collections.Generic;
using System.Linq;
using bririlin.unity;
using bririlin.unity.ui;

namespace player
{
	/// <summary>標準入力のコマンドでゲームを動かすプレイヤー</summary>
	public static class Program
	{
		/// <summary>キー・タップ・入力の後に進めるフレーム数</summary>
		private const int FRAMES_AFTER_INPUT = 3;

		private static main.Main game_;

		public static int Main(string[] args)
		{
			Host.Report = line => Console.WriteLine(line);
			server.GameServer gameServer = new server.GameServer();
			gameServer.Start();
			try
			{
				game_ = new main.Main();
				game_.Start();
				if (!Run(FRAMES_AFTER_INPUT))
				{
					return 0;
				}
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					line = line.Trim();
					if (line.Length == 0 || line.StartsWith("#"))
					{
						continue;
					}
					Console.WriteLine("> " + line);
					if (!Command(line))
					{
						break;
					}
				}
			}
			finally
			{
				gameServer.Stop();
			}
			return 0;
		}

		/// <summary>1行のコマンドを実行する。ゲームが終わったら false</summary>
		private static bool Command(string line)
		{
			string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			string name = words[0];
			int n;
			switch (name)
			{
				case "tap":
					int x, y;
					if (words.Length < 3 || !int.TryParse(words[1], out x) || !int.TryParse(words[2], out y))
					{
						Console.WriteLine("usage: tap X Y");
						return true;
					}
					if (!Canvas.GetInstance().TapSoftLabel(x, y))
					{
						surface.GameView.GetInstance().Tap(x, y);
					}
					return Run(FRAMES_AFTER_INPUT);
				case "text":
					if (!dalviren.panel.MainPanel.IsOpen)
					{
						Console.WriteLine("no text panel is open");
						return true;
					}
					dalviren.panel.MainPanel.Answer(line.Substring(4).Trim());
					return Run(FRAMES_AFTER_INPUT);
				case "wait":
					if (words.Length < 2 || !int.TryParse(words[1], out n) || n < 0)
					{
						Console.WriteLine("usage: wait N");
						return true;
					}
					return Run(n);
				case "show":
					Show();
					return true;
			}
			int key = KeyBits(name.ToUpperInvariant());
			if (key == 0)
			{
				Console.WriteLine("unknown command: " + name);
				return true;
			}
			Canvas.GetInstance().Press(key);
			return Run(FRAMES_AFTER_INPUT);
		}

		/// <summary>キー名のビット（知らない名前は 0）</summary>
		private static int KeyBits(string name)
		{
			switch (name)
			{
				case "UP": return Canvas.KEY_UP;
				case "DOWN": return Canvas.KEY_DOWN;
				case "LEFT": return Canvas.KEY_LEFT;
				case "RIGHT": return Canvas.KEY_RIGHT;
				case "SELECT": return Canvas.KEY_SELECT;
				case "SOFT1": return Canvas.KEY_SOFT1;
				case "SOFT2": return Canvas.KEY_SOFT2;
				case "STAR": return Canvas.KEY_STAR;
				case "POUND": return Canvas.KEY_POUND;
			}
			if (name.Length == 1 && name[0] >= '0' && name[0] <= '9')
			{
				return Canvas.KEY_NUM0 << (name[0] - '0');
			}
			return 0;
		}

		/// <summary>n フレーム進める。ゲームが終わったら false</summary>
		private static bool Run(int n)
		{
			for (int i = 0; i < n; i++)
			{
				if (!game_.IsRunning)
				{
					break;
				}
				game_.Update();
			}
			if (!game_.IsRunning)
			{
				Console.WriteLine("game ended");
				return false;
			}
			return true;
		}

		/// <summary>最後のフレームの文字列を読む順（上から、左から）に、ソフトラベルと一緒に出す</summary>
		private static void Show()
		{
			Canvas canvas = Canvas.GetInstance();
			List<Drawn> strings = canvas.BeginPaint().GetStrings()
				.Where(d => !string.IsNullOrWhiteSpace(d.Text))
				.OrderBy(d => d.Y).ThenBy(d => d.X).ToList();
			foreach (Drawn d in strings)
			{
				Console.WriteLine("  " + d.X + "," + d.Y + " " + d.Text.Replace("\n", "\\n"));
			}
			Console.WriteLine("  soft: " + (canvas.GetSoftLabel(0) ?? string.Empty) + " | " + (canvas.GetSoftLabel(1) ?? string.Empty));
		}
	}
}
