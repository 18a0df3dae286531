/*
 * Holds the settings of an effect list filter. There is a master applyFilter switch, plus name,
 * caliber, shell type and duration criteria, each with its own enable flag and range or category.
 * The constructor starts every criterion disabled, with empty or zero bounds and IMPACT as the
 * category.
 */
using VSDSupport;

namespace DalroTix
{
	public class CreatorFilter
	{
		public bool applyFilter;
		public bool nameFilter;
		public string nameFilterStart;
		public string nameFilterFinish;
		public bool caliberFilter;
		public int caliberFilterStart;
		public int caliberFilterFinish;
		public bool typeFilter;
		public SHELL_TYPE typeFilterShellCategory;
		public bool durationFilter;
		public int durationFilterStart;
		public int durationFilterFinish;

		public CreatorFilter()
		{
			applyFilter = false;
			nameFilter = false;
			nameFilterStart = "";
			nameFilterFinish = "";
			caliberFilter = false;
			caliberFilterStart = 0;
			caliberFilterFinish = 0;
			typeFilter = false;
			typeFilterShellCategory = SHELL_TYPE.IMPACT;
			durationFilter = false;
			durationFilterStart = 0;
			durationFilterFinish = 0;

		}

		/// <summary>
		/// Copies every criterion field into a new instance. applyFilter is not copied, so the
		/// clone keeps false from the constructor.
		/// </summary>
		private CreatorFilter CloneFilter()
		{
			CreatorFilter cloned = new CreatorFilter();

			cloned.caliberFilter = caliberFilter;
			cloned.caliberFilterFinish = caliberFilterFinish;
			cloned.caliberFilterStart = caliberFilterStart;
			cloned.durationFilter = durationFilter;
			cloned.durationFilterFinish = durationFilterFinish;
			cloned.durationFilterStart = durationFilterStart;
			cloned.nameFilter = nameFilter;
			cloned.nameFilterFinish = nameFilterFinish;
			cloned.nameFilterStart = nameFilterStart;
			cloned.typeFilter = typeFilter;
			cloned.typeFilterShellCategory = typeFilterShellCategory;

			return cloned;
		}
	}
}
