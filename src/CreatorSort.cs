/*
 * Holds a master sort switch plus one flag per sort key, all false at start.
 */
namespace DalroTix
{
	public class CreatorSort
	{
		public bool applySort;
		public bool sortName;
		public bool sortType;
		public bool sortCaliber;
		public bool sortDuration;

		public CreatorSort()
		{
			applySort = false;
			sortName = false;
			sortType = false;
			sortCaliber = false;
			sortDuration = false;
		}
	}
}
