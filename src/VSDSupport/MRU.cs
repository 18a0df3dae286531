using System;
using System.Collections.Generic;
using System.IO;

namespace VSDSupport
{
	/// <summary>
	/// The recent-files list, newest first. The file (mru.dat) holds one path per line in the
	/// same order.
	/// </summary>
	public class MRU
	{
		private int capacity;
		private List<string> items = new List<string>();

		public MRU(int capacity)
		{
			this.capacity = capacity;
		}

		public int Count
		{
			get { return items.Count; }
		}

		public string this[int index]
		{
			get { return items[index]; }
		}

		/// <summary>
		/// The file goes to the top; a file already listed moves there, and the oldest entry past
		/// the capacity drops off.
		/// </summary>
		public void AddItem(string filename)
		{
			items.Remove(filename);
			items.Insert(0, filename);
			if (items.Count > capacity)
			{
				items.RemoveRange(capacity, items.Count - capacity);
			}
		}

		/// <summary>
		/// A missing file gives an empty list (first start).
		/// </summary>
		public void Load(string filename)
		{
			items.Clear();
			if (File.Exists(filename))
			{
				string[] lines = File.ReadAllLines(filename);
				for (int i = 0; i < lines.Length; i++)
				{
					if (lines[i].Length > 0 && items.Count < capacity)
					{
						items.Add(lines[i]);
					}
				}
			}
		}

		public void Save(string filename)
		{
			File.WriteAllLines(filename, items.ToArray());
		}
	}
}
