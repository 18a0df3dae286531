using System.Collections.Generic;
using System.Xml.Serialization;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// A firing position on a site: a point (X, Y, Z) with its own axes, X axis (X_x, X_y, X_z),
	/// Y axis (Y_x, Y_y, Y_z) and Z axis (Z_x, Z_y, Z_z).
	/// </summary>
	public class VisualModelPosition
	{
		private string name;
		private float x;
		private float y;
		private float z;
		private float x_x;
		private float x_y;
		private float x_z;
		private float y_x;
		private float y_y;
		private float y_z;
		private float z_x;
		private float z_y;
		private float z_z;
		private bool isSelected;
		private bool isVisible;
		private bool isNameVisible;

		public VisualModelPosition()
		{
			Name = "";
			X_x = 1.0f;
			Y_y = 1.0f;
			Z_z = 1.0f;
			IsVisible = true;
			IsNameVisible = true;
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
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

		public float X_x
		{
			get { return x_x; }
			set { x_x = value; }
		}

		public float X_y
		{
			get { return x_y; }
			set { x_y = value; }
		}

		public float X_z
		{
			get { return x_z; }
			set { x_z = value; }
		}

		public float Y_x
		{
			get { return y_x; }
			set { y_x = value; }
		}

		public float Y_y
		{
			get { return y_y; }
			set { y_y = value; }
		}

		public float Y_z
		{
			get { return y_z; }
			set { y_z = value; }
		}

		public float Z_x
		{
			get { return z_x; }
			set { z_x = value; }
		}

		public float Z_y
		{
			get { return z_y; }
			set { z_y = value; }
		}

		public float Z_z
		{
			get { return z_z; }
			set { z_z = value; }
		}

		/// <summary>
		/// Editing and display state only; not saved.
		/// </summary>
		[XmlIgnore]
		public bool IsSelected
		{
			get { return isSelected; }
			set { isSelected = value; }
		}

		/// <summary>
		/// Whether the position is shown. Display state only; not saved.
		/// </summary>
		[XmlIgnore]
		public bool IsVisible
		{
			get { return isVisible; }
			set { isVisible = value; }
		}

		/// <summary>
		/// Whether the position's name is shown. Display state only; not saved.
		/// </summary>
		[XmlIgnore]
		public bool IsNameVisible
		{
			get { return isNameVisible; }
			set { isNameVisible = value; }
		}

		/// <summary>
		/// A copy of the position, its editing and display state included.
		/// </summary>
		internal VisualModelPosition ClonePosition()
		{
			return (VisualModelPosition)MemberwiseClone();
		}
	}

	/// <summary>
	/// The positions of one site, in the order they were added.
	/// </summary>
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

		/// <summary>
		/// Returns the first position with this name, or null when there is none.
		/// </summary>
		public VisualModelPosition get_Positions(string name)
		{
			return GetPosition(name);
		}

		/// <summary>
		/// Returns the first position with this name, or null when there is none.
		/// </summary>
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

		/// <summary>
		/// Appends a position with this name at the origin with the default axes.
		/// </summary>
		public VisualModelPosition AddPosition(string name)
		{
			VisualModelPosition position = new VisualModelPosition();
			position.Name = name;
			positions.Add(position);
			return position;
		}

		/// <summary>
		/// Removes the first position with this name; nothing happens when there is none.
		/// </summary>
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

		/// <summary>
		/// Replaces these positions with copies of the source's.
		/// </summary>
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
