using System.Collections.Generic;
using System.Xml.Serialization;

namespace VSDSupport.VisualCreator
{
	// A firing position on a site: a point (X, Y, Z) with its own axes, X axis (X_x, X_y, X_z),
	// Y axis (Y_x, Y_y, Y_z) and Z axis (Z_x, Z_y, Z_z).
	public class VisualModelPosition
	{
		public VisualModelPosition()
		{
			Name = "";
			X_x = 1.0f;
			Y_y = 1.0f;
			Z_z = 1.0f;
			IsVisible = true;
			IsNameVisible = true;
		}

		public string Name { get; set; }

		public float X { get; set; }
		public float Y { get; set; }
		public float Z { get; set; }

		public float X_x { get; set; }
		public float X_y { get; set; }
		public float X_z { get; set; }
		public float Y_x { get; set; }
		public float Y_y { get; set; }
		public float Y_z { get; set; }
		public float Z_x { get; set; }
		public float Z_y { get; set; }
		public float Z_z { get; set; }

		// Editing and display state only; not saved.
		[XmlIgnore]
		public bool IsSelected { get; set; }
		[XmlIgnore]
		public bool IsVisible { get; set; }
		[XmlIgnore]
		public bool IsNameVisible { get; set; }

		internal VisualModelPosition ClonePosition()
		{
			return (VisualModelPosition)MemberwiseClone();
		}
	}

	// The positions of one site, in the order they were added.
	public class VisualModelPositionCollection
	{
		private List<VisualModelPosition> positions;

		public VisualModelPositionCollection()
		{
			positions = new List<VisualModelPosition>();
		}

		public List<VisualModelPosition> Positions
		{
			get { return positions; }
		}

		public int PositionCount
		{
			get { return positions.Count; }
		}

		public VisualModelPosition get_Positions(int index)
		{
			return positions[index];
		}

		public VisualModelPosition get_Positions(string name)
		{
			return GetPosition(name);
		}

		// Returns the first position with this name, or null when there is none.
		public VisualModelPosition GetPosition(string name)
		{
			for (int i = 0; i < positions.Count; i++)
			{
				if (positions[i].Name == name)
				{
					return positions[i];
				}
			}
			return null;
		}

		// Appends a position with this name at the origin with the default axes.
		public VisualModelPosition AddPosition(string name)
		{
			VisualModelPosition position = new VisualModelPosition();
			position.Name = name;
			positions.Add(position);
			return position;
		}

		// Removes the first position with this name; nothing happens when there is none.
		public void RemovePosition(string name)
		{
			VisualModelPosition position = GetPosition(name);
			if (position != null)
			{
				positions.Remove(position);
			}
		}

		public void RemovePositionAt(int index)
		{
			positions.RemoveAt(index);
		}

		// Replaces these positions with copies of the source's.
		public void CopyPositionCollection(VisualModelPositionCollection source)
		{
			positions.Clear();
			for (int i = 0; i < source.positions.Count; i++)
			{
				positions.Add(source.positions[i].ClonePosition());
			}
		}
	}
}
