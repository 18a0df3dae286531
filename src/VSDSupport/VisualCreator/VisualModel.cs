namespace VSDSupport.VisualCreator
{
	// A site: the stage model (a SketchUp or 3DS model, or a picture), its sky and terrain
	// pictures, its real size and its firing positions.
	public class VisualModel
	{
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

		public string Name { get; set; }
		public string StageFilename { get; set; }
		public string SkyFilename { get; set; }
		public string TerrainFilename { get; set; }

		// Size of the stage in metres.
		public float StageSize { get; set; }

		// How many times the terrain picture repeats across and along the ground.
		public int TileU { get; set; }
		public int TileV { get; set; }

		public VisualModelPositionCollection PositionCollection { get; set; }

		public VisualModelHierarchyTree HierarchyTree { get; set; }

		// Makes a new tree for the stage file: the root and one part, named after the file, that
		// draws the whole stage file with the default base. No stage file leaves the root alone.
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
