// Stand-in for the maker's Java-compatibility layer (java.lang / java.util / java.io): only what src/ calls.
using System;
using System.Globalization;
using System.Text;
using System.Threading;

namespace java.lang
{
	/// <summary>スレッドで実行する処理</summary>
	public interface JRunnable
	{
		void Run();
	}

	/// <summary>本物のスレッドで JRunnable か ThreadStart を実行する</summary>
	public class JThread
	{
		private readonly ThreadStart body_;

		public JThread(JRunnable runnable)
		{
			body_ = runnable.Run;
		}

		public JThread(ThreadStart start)
		{
			body_ = start;
		}

		/// <summary>開始する。Java と同じく、捕まらなかった例外はそのスレッドだけを終わらせる。</summary>
		public void Start()
		{
			Thread t = new Thread(() =>
			{
				try
				{
					body_();
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e);
				}
			});
			// Background thread: the process can exit while it runs, unlike Java, where threads
			// are non-daemon by default and keep the JVM alive.
			t.IsBackground = true;
			t.Start();
		}

		public static void Sleep(long millis)
		{
			// Non-positive times are skipped; Java's Thread.sleep throws IllegalArgumentException
			// for negatives.
			if (millis > 0)
			{
				Thread.Sleep(TimeSpan.FromMilliseconds(millis));
			}
		}
	}

	public static class JSystem
	{
		public static long CurrentTimeMillis()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		public static void Arraycopy(Array src, int srcPos, Array dest, int destPos, int length)
		{
			Array.Copy(src, srcPos, dest, destPos, length);
		}

		public static void Gc()
		{
			GC.Collect();
		}
	}

	public static class JString
	{
		/// <summary>UTF-8 のバイト列から文字列を作る</summary>
		public static string New(byte[] bytes)
		{
			return Encoding.UTF8.GetString(bytes);
		}

		public static string ValueOf(int v)
		{
			return v.ToString(CultureInfo.InvariantCulture);
		}

		public static string ValueOf(long v)
		{
			return v.ToString(CultureInfo.InvariantCulture);
		}

		public static string ValueOf(char v)
		{
			return v.ToString();
		}

		public static string ValueOf(bool v)
		{
			return v ? "true" : "false";
		}

		public static string ValueOf(string v)
		{
			return v ?? "null";
		}

		public static string ValueOf(object v)
		{
			return v == null ? "null" : v.ToString();
		}
	}

	public static class JInteger
	{
		public static int ParseInt(string s)
		{
			// Allows surrounding white space and throws FormatException; Java's Integer.parseInt
			// rejects white space with NumberFormatException.
			return int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
		}
	}

	public static class Integer
	{
		public const int MAX_VALUE = int.MaxValue;
	}

	public static class JLong
	{
		public static long ParseLong(string s)
		{
			return long.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
		}
	}

	public static class JMath
	{
		public static int Abs(int v)
		{
			return v < 0 ? -v : v;
		}

		public static long Abs(long v)
		{
			return v < 0 ? -v : v;
		}
	}

	/// <summary>Java の String メソッド</summary>
	public static class StringEx
	{
		public static char CharAt(string s, int index)
		{
			return s[index];
		}

		public static int Length(string s)
		{
			return s.Length;
		}

		/// <summary>Java の substring(begin, end)</summary>
		public static string SubstringJ(string s, int begin, int end)
		{
			return s.Substring(begin, end - begin);
		}

		/// <summary>Java の substring(begin)</summary>
		public static string SubstringJ(string s, int begin)
		{
			return s.Substring(begin);
		}
	}

	/// <summary>Java の多次元配列生成の代わり</summary>
	public static class JTool
	{
		/// <summary>T（ジャグ配列の型、例 sbyte[][]）を dims の大きさで作る。各段は全部埋める。</summary>
		public static T MakeArray<T>(int[] dims)
		{
			return (T)(object)Make(typeof(T), dims, 0);
		}

		private static Array Make(Type arrayType, int[] dims, int level)
		{
			Type elem = arrayType.GetElementType();
			Array a = Array.CreateInstance(elem, dims[level]);
			if (elem.IsArray && level + 1 < dims.Length)
			{
				for (int i = 0; i < a.Length; i++)
				{
					a.SetValue(Make(elem, dims, level + 1), i);
				}
			}
			return a;
		}
	}
}

namespace java.util
{
	/// <summary>java.util.Random と同じ線形合同法の乱数（種を指定できる）</summary>
	public class JRandom
	{
		private long seed_;

		/// <summary>
		/// Clock-only seed: two made in one tick give one sequence, unlike Java's no-argument
		/// Random, which also mixes in a changing value.
		/// </summary>
		public JRandom() : this(DateTime.UtcNow.Ticks)
		{
		}

		public JRandom(long seed)
		{
			SetSeed(seed);
		}

		public void SetSeed(long seed)
		{
			seed_ = (seed ^ 0x5DEECE66DL) & ((1L << 48) - 1);
		}

		private int Next(int bits)
		{
			seed_ = (seed_ * 0x5DEECE66DL + 0xBL) & ((1L << 48) - 1);
			return (int)((long)((ulong)seed_ >> (48 - bits)));
		}

		public int NextInt()
		{
			return Next(32);
		}

		/// <summary>0 以上 n 未満</summary>
		public int NextInt(int n)
		{
			if (n <= 0)
			{
				throw new ArgumentException("n must be positive");
			}
			if ((n & -n) == n)
			{
				return (int)((n * (long)Next(31)) >> 31);
			}
			int bits, val;
			do
			{
				bits = Next(31);
				val = bits % n;
			} while (bits - val + (n - 1) < 0);
			return val;
		}
	}
}

namespace java.io
{
	internal static class NamespaceMarker { }
}
