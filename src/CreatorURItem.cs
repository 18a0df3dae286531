/*
 * Undo/redo history. Each entry keeps an object reference taken at construction: a script, a
 * model's position collection, or the model collection. The Type tag, set by each subclass
 * constructor, lets a caller pick the right cast. CreatorURStack keeps the entries in a list with
 * a cursor, so undo and redo walk back and forth over the same items.
 */
using System;
using System.Collections.Generic;

using VSDSupport.VisualCreator;

namespace DalroTix
{
	public class CreatorURItem
	{
		public CreatorURItem()
		{
			type = CreatorURItemType.None;
		}

		/// <summary>
		/// Stays None on a plain CreatorURItem; each subclass overwrites it in its constructor.
		/// </summary>
		protected CreatorURItemType type;
		public CreatorURItemType Type
		{
			get
			{
				return type;
			}
		}
	}

	public class CreatorURItemScript : CreatorURItem
	{
		public CreatorURItemScript(VisualScript script)
		{
			copiedScript = script;
			type = CreatorURItemType.Script;
		}

		private VisualScript copiedScript;

		public VisualScript Script
		{
			get
			{
				return copiedScript;
			}
		}
	}

	public class CreatorURItemPositions : CreatorURItem
	{
		public CreatorURItemPositions(VisualModelPositionCollection positions, string _modelName)
		{
			copiedPositions = positions;
			modelName = _modelName;
			type = CreatorURItemType.Positions;
		}

		private VisualModelPositionCollection copiedPositions;
		private string modelName;

		public VisualModelPositionCollection Positions
		{
			get
			{
				return copiedPositions;
			}
		}

		public string ModelName
		{
			get
			{
				return modelName;
			}
		}
	}

	public class CreatorURItemModels : CreatorURItem
	{
		public CreatorURItemModels(VisualModelCollection models, bool _needToRefreshSnapshots)
		{
			copiedModels = models;
			needToRefreshSnapshots = _needToRefreshSnapshots;
			type = CreatorURItemType.Models;
		}

		private VisualModelCollection copiedModels;
		private bool needToRefreshSnapshots;

		public VisualModelCollection Models
		{
			get
			{
				return copiedModels;
			}
		}
		public bool NeedToRefreshSnapshots
		{
			get
			{
				return needToRefreshSnapshots;
			}
		}
	}

	public class CreatorURStack
	{
		public CreatorURStack()
		{
			items = new List<CreatorURItem>();
			itemCurrentPos = 0;
		}

		//private
		List<CreatorURItem> items;
		/// <summary>
		/// Counts the items currently applied. Entries at this index and beyond can be redone.
		/// </summary>
		int itemCurrentPos;

		//public
		public void Clear()
		{
			items.Clear();
			itemCurrentPos = 0;
		}

		/// <summary>
		/// Any redo entries beyond the cursor are dropped first. Example: after inserting A and B,
		/// undoing twice, then inserting C, the list becomes [C] with the cursor at 1.
		/// </summary>
		public void InsertItem(CreatorURItem item)
		{
			while (items.Count > itemCurrentPos)
			{
				items.RemoveAt(items.Count - 1);
			}

			items.Add(item);
			itemCurrentPos++;
		}

		/// <summary>
		/// Returns the item just before the cursor and moves the cursor back, so after inserting A
		/// and B the first Undo returns B. Returns null when the cursor is at 0.
		/// </summary>
		public CreatorURItem Undo()
		{
			if (itemCurrentPos > 0)
			{
				itemCurrentPos--;
				return items[itemCurrentPos];
			}
			return null;
		}

		/// <summary>
		/// Returns the item at the cursor and advances it. Returns null when nothing is left to
		/// redo.
		/// </summary>
		public CreatorURItem Redo()
		{
			if (itemCurrentPos < items.Count)
			{
				CreatorURItem item = items[itemCurrentPos];
				itemCurrentPos++;
				return item;
			}
			return null;
		}

	}
}
