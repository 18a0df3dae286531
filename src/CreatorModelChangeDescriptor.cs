/*
 * Pairs a time with a model name. The parameterless form starts with time -1 and an empty model
 * name.
 */
namespace DalroTix
{
	public class CreatorModelChangeDescriptor
	{
		public CreatorModelChangeDescriptor()
		{
			time = -1;
			modelName = "";
		}

		public CreatorModelChangeDescriptor(int _time, string _modelName)
		{
			time = _time;
			modelName = _modelName;
		}

		public int Time
		{
			get
			{
				return time;
			}
			set
			{
				time = value;
			}
		}
		public string ModelName
		{
			get
			{
				return modelName;
			}
			set
			{
				modelName = value;
			}
		}
		private int time;
		private string modelName;
	}
}
