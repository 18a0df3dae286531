namespace DalroTix
{
	/// <summary>
	/// A check point descriptor is a label used
	/// in models.
	/// It describes the beginning of a scene.
	/// </summary>
	public class CreatorCheckpointDescriptor
	{
        int time;
		string sceneName;
		string modelName;

		
		/// <summary>
		/// A time of -1 marks a checkpoint with no time assigned.
		/// </summary>
		public CreatorCheckpointDescriptor()
		{
            this.time = -1;
			this.sceneName = "";
			this.modelName = "";
		}
		public CreatorCheckpointDescriptor(int _time, string _sceneName, string _modelName)
		{
			this.time = _time;
			this.sceneName = _sceneName;
			this.modelName = _modelName;
		}

        public int Time
        {
            set { time = value; }
            get { return time; }
        }
		public string SceneName
		{
			set { sceneName = value; }
			get { return sceneName; }
		}
		public string ModelName
		{
			set { modelName = value; }
			get { return modelName; }
		}
	}
}
