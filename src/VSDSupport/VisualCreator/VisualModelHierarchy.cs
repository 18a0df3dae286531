using System.Collections.Generic;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// A point or a direction by its X, Y and Z; (0, 0, 0) unless given.
	/// </summary>
	public class VisualVector
	{
		private float x;
		private float y;
		private float z;

		public VisualVector()
		{
		}

		public VisualVector(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public float X
		{
			get { return x; }
			set { x = value; }
		}

		public float Y
		{
			get { return y; }
			set { y = value; }
		}

		public float Z
		{
			get { return z; }
			set { z = value; }
		}
	}

	/// <summary>
	/// A part of a site: the object file drawn for it, placed by its own base (origin and axes)
	/// inside its parent.
	/// </summary>
	public class VisualModelHierarchyNode
	{
		private List<VisualModelHierarchyNode> childNodes;
		private string name;
		private string objectFilename;
		private VisualVector baseOrigin;
		private VisualVector baseX;
		private VisualVector baseY;
		private VisualVector baseZ;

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

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string ObjectFilename
		{
			get { return objectFilename; }
			set { objectFilename = value; }
		}

		public VisualVector BaseOrigin
		{
			get { return baseOrigin; }
			set { baseOrigin = value; }
		}

		public VisualVector BaseX
		{
			get { return baseX; }
			set { baseX = value; }
		}

		public VisualVector BaseY
		{
			get { return baseY; }
			set { baseY = value; }
		}

		public VisualVector BaseZ
		{
			get { return baseZ; }
			set { baseZ = value; }
		}

		public List<VisualModelHierarchyNode> ChildNodes
		{
			get { return childNodes; }
		}

		/// <summary>
		/// A copy of the part with copies of its base and of all the parts under it.
		/// </summary>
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

	/// <summary>
	/// The parts of a site under a root node named "root" that has no object file.
	/// </summary>
	public class VisualModelHierarchyTree
	{
		private VisualModelHierarchyNode root;

		public VisualModelHierarchyTree()
		{
			Root = new VisualModelHierarchyNode();
			Root.Name = "root";
		}

		public VisualModelHierarchyNode Root
		{
			get { return root; }
			set { root = value; }
		}
	}
}
