namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// A site: the stage model (a SketchUp or 3DS model, or a picture), its sky and terrain
	/// pictures, its real size and its firing positions.
	/// </summary>
	public class VisualModel
	{
		private string name;
		private string stageFilename;
		private string skyFilename;
		private string terrainFilename;
		private float stageSize;
		private int tileU;
		private int tileV;
		private VisualModelPositionCollection positionCollection;
		private VisualModelHierarchyTree hierarchyTree;

		public VisualModel()
		{
			Name = "";
			StageFilename = "";
			SkyFilename = "";
			TerrainFilename = "";
			StageSize = 100.0f;
			TileU = 1;
			TileV = 1;
			PositionCollection = new VisualModelPositionCollection();
			HierarchyTree = new VisualModelHierarchyTree();
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string StageFilename
		{
			get { return stageFilename; }
			set { stageFilename = value; }
		}

		public string SkyFilename
		{
			get { return skyFilename; }
			set { skyFilename = value; }
		}

		public string TerrainFilename
		{
			get { return terrainFilename; }
			set { terrainFilename = value; }
		}

		/// <summary>
		/// Size of the stage in metres.
		/// </summary>
		public float StageSize
		{
			get { return stageSize; }
			set { stageSize = value; }
		}

		/// <summary>
		/// How many times the terrain picture repeats across the ground.
		/// </summary>
		public int TileU
		{
			get { return tileU; }
			set { tileU = value; }
		}

		/// <summary>
		/// How many times the terrain picture repeats along the ground.
		/// </summary>
		public int TileV
		{
			get { return tileV; }
			set { tileV = value; }
		}

		public VisualModelPositionCollection PositionCollection
		{
			get { return positionCollection; }
			set { positionCollection = value; }
		}

		public VisualModelHierarchyTree HierarchyTree
		{
			get { return hierarchyTree; }
			set { hierarchyTree = value; }
		}

		/// <summary>
		/// Makes a new tree for the stage file: the root and one part, named after the file, that
		/// draws the whole stage file with the default base. No stage file leaves the root alone.
		/// </summary>
		public void RebuildHierarchyTreeFromStageFilename()
		{
			HierarchyTree = new VisualModelHierarchyTree();
			if (StageFilename.Length > 0)
			{
				VisualModelHierarchyNode node = new VisualModelHierarchyNode();
				string name = StageFilename.Substring(StageFilename.LastIndexOf('\\') + 1);
				if (name.LastIndexOf('.') > 0)
				{
					name = name.Substring(0, name.LastIndexOf('.'));
				}
				node.Name = name;
				node.ObjectFilename = StageFilename;
				HierarchyTree.Root.ChildNodes.Add(node);
			}
		}

		/// <summary>
		/// A copy of the site; its positions and parts are copied, not shared.
		/// </summary>
		public VisualModel CloneModel()
		{
			VisualModel model = new VisualModel();
			model.Name = Name;
			model.StageFilename = StageFilename;
			model.SkyFilename = SkyFilename;
			model.TerrainFilename = TerrainFilename;
			model.StageSize = StageSize;
			model.TileU = TileU;
			model.TileV = TileV;
			model.PositionCollection.CopyPositionCollection(PositionCollection);
			model.HierarchyTree.Root = HierarchyTree.Root.CloneNode();
			return model;
		}
	}
}
