using System.Collections.Generic;

namespace VSDSupport.VisualCreator
{
	public class VisualVector
	{
		public VisualVector()
		{
		}

		public VisualVector(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public float X { get; set; }
		public float Y { get; set; }
		public float Z { get; set; }
	}

	// A part of a site: the object file drawn for it, placed by its own base (origin and axes)
	// inside its parent.
	public class VisualModelHierarchyNode
	{
		private List<VisualModelHierarchyNode> childNodes;

		public VisualModelHierarchyNode()
		{
			childNodes = new List<VisualModelHierarchyNode>();
			Name = "";
			ObjectFilename = "";
			BaseOrigin = new VisualVector(0.0f, 0.0f, 0.0f);
			BaseX = new VisualVector(1.0f, 0.0f, 0.0f);
			BaseY = new VisualVector(0.0f, 1.0f, 0.0f);
			BaseZ = new VisualVector(0.0f, 0.0f, 1.0f);
		}

		public string Name { get; set; }
		public string ObjectFilename { get; set; }
		public VisualVector BaseOrigin { get; set; }
		public VisualVector BaseX { get; set; }
		public VisualVector BaseY { get; set; }
		public VisualVector BaseZ { get; set; }

		public List<VisualModelHierarchyNode> ChildNodes
		{
			get { return childNodes; }
		}

		internal VisualModelHierarchyNode CloneNode()
		{
			VisualModelHierarchyNode node = new VisualModelHierarchyNode();
			node.Name = Name;
			node.ObjectFilename = ObjectFilename;
			node.BaseOrigin = new VisualVector(BaseOrigin.X, BaseOrigin.Y, BaseOrigin.Z);
			node.BaseX = new VisualVector(BaseX.X, BaseX.Y, BaseX.Z);
			node.BaseY = new VisualVector(BaseY.X, BaseY.Y, BaseY.Z);
			node.BaseZ = new VisualVector(BaseZ.X, BaseZ.Y, BaseZ.Z);
			for (int i = 0; i < childNodes.Count; i++)
			{
				node.childNodes.Add(childNodes[i].CloneNode());
			}
			return node;
		}
	}

	// The parts of a site under a root node named "root" that has no object file.
	public class VisualModelHierarchyTree
	{
		public VisualModelHierarchyTree()
		{
			Root = new VisualModelHierarchyNode();
			Root.Name = "root";
		}

		public VisualModelHierarchyNode Root { get; set; }
	}
}
