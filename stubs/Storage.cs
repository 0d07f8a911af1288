// Stand-in for the maker's framework: resource files and record stores kept as files (bririlin.unity.util).
using System;
using System.IO;

namespace bririlin.unity.util
{
	/// <summary>リソースファイルの読み込み</summary>
	public static class Storage
	{
		/// <summary>Host.ResDir の name を読む（type と flag は使わない）</summary>
		public static byte[] Read(int type, bool flag, string name)
		{
			return File.ReadAllBytes(Path.Combine(Host.ResDir, name));
		}
	}

	/// <summary>
	/// レコードストア。ストア id ごとに、レコード（0 始まりの番号）を Host.DataDir の rs{id}_{番号}.rec に置く。
	/// </summary>
	public class RecordStore
	{
		private static readonly object lock_ = new object();
		private readonly int id_;

		private RecordStore(int id)
		{
			id_ = id;
		}

		/// <summary>保存フォルダを作る</summary>
		public static void CreateRecordStore()
		{
			Directory.CreateDirectory(Host.DataDir);
		}

		public static RecordStore OpenRecordStore(int id)
		{
			Directory.CreateDirectory(Host.DataDir);
			return new RecordStore(id);
		}

		private string FilePath(int index)
		{
			return Path.Combine(Host.DataDir, "rs" + id_ + "_" + index + ".rec");
		}

		public int GetNumRecords()
		{
			lock (lock_)
			{
				int n = 0;
				while (File.Exists(FilePath(n)))
				{
					n++;
				}
				return n;
			}
		}

		/// <summary>size バイトの 0 のレコードを足す。番号を返す。</summary>
		public int AddRecord(int size)
		{
			return AddRecord(new byte[size]);
		}

		/// <summary>レコードを足す。番号を返す。</summary>
		public int AddRecord(byte[] data)
		{
			lock (lock_)
			{
				int n = GetNumRecords();
				File.WriteAllBytes(FilePath(n), data);
				return n;
			}
		}

		/// <summary>番号 index（0 始まり）のレコード</summary>
		public byte[] GetRecord(int index)
		{
			lock (lock_)
			{
				return File.ReadAllBytes(FilePath(index));
			}
		}

		/// <summary>番号 index（0 始まり）のレコードを書き換える</summary>
		public void SetRecord(int index, byte[] data)
		{
			lock (lock_)
			{
				if (!File.Exists(FilePath(index)))
				{
					throw new IOException("no record " + index + " in store " + id_);
				}
				File.WriteAllBytes(FilePath(index), data);
			}
		}

		public void CloseRecordStore()
		{
		}
	}
}
