// Stand-in for the publisher's banned-word filter (data.StreamingData): checks a name against banwords.txt beside the program.
using System;
using System.IO;
using System.Linq;

namespace data
{
	public class StreamingData
	{
		private static StreamingData instance_;
		private readonly string[] words_;

		private StreamingData()
		{
			string file = Path.Combine(AppContext.BaseDirectory, "banwords.txt");
			words_ = File.Exists(file)
				? File.ReadAllLines(file).Select(s => s.Trim()).Where(s => s.Length > 0 && !s.StartsWith("#")).ToArray()
				: new string[0];
		}

		public static StreamingData GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new StreamingData();
			}
			return instance_;
		}

		/// <summary>name が一覧の語を含めば true（英字は大文字小文字を区別しない）</summary>
		public bool CheckIfHaveBanWord(string name)
		{
			return words_.Any(w => name.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0);
		}
	}
}
