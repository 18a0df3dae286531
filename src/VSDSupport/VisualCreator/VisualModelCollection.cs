using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// The sites of a project (its environment). A .pos file is this collection written with
	/// XmlSerializer.
	/// </summary>
	public class VisualModelCollection
	{
		private VisualModelList models;

		public VisualModelCollection()
		{
			models = new VisualModelList();
		}

		public VisualModelList Models
		{
			get { return models; }
		}

		public int ModelCount
		{
			get { return models.Count; }
		}

		public VisualModel get_Models(int index)
		{
			return models[index];
		}

		/// <summary>
		/// Returns the first site with exactly this name, or null when there is none.
		/// </summary>
		public VisualModel get_Models(string name)
		{
			return models[name];
		}

		/// <summary>
		/// Returns null when the index is not a site (e.g. -1 for no current site).
		/// </summary>
		public VisualModel GetModel(int index)
		{
			if (index < 0 || index >= models.Count)
			{
				return null;
			}
			return models[index];
		}

		/// <summary>
		/// Returns the index of the site with exactly this name, or -1 when there is none.
		/// </summary>
		public int GetModelIndex(string name)
		{
			for (int i = 0; i < models.Count; i++)
			{
				if (models[i].Name == name)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Appends a new empty site with this name (the name is taken as it is).
		/// </summary>
		public VisualModel AddModel(string name)
		{
			VisualModel model = new VisualModel();
			model.Name = name;
			models.Add(model);
			return model;
		}

		public void AddModel(VisualModel model)
		{
			models.Add(model);
		}

		public void RemoveModelAt(int index)
		{
			models.RemoveAt(index);
		}

		/// <summary>
		/// The name itself when no site uses it, otherwise "name (2)", "name (3)", ... whichever
		/// is free first. Names are compared ignoring case, as they also name folders on export.
		/// </summary>
		public string GetUniqueModelName(string name)
		{
			string uniqueName = name;
			int number = 2;
			while (IsModelNameUsed(uniqueName))
			{
				uniqueName = name + " (" + number + ")";
				number++;
			}
			return uniqueName;
		}

		private bool IsModelNameUsed(string name)
		{
			for (int i = 0; i < models.Count; i++)
			{
				if (models[i].Name.ToLower() == name.ToLower())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A deep copy: the undo stack keeps it while the project's sites go on changing.
		/// </summary>
		public VisualModelCollection CloneModelCollection()
		{
			VisualModelCollection collection = new VisualModelCollection();
			collection.CopyModelCollection(this);
			return collection;
		}

		/// <summary>
		/// Replaces these sites with copies of the source's sites.
		/// </summary>
		public void CopyModelCollection(VisualModelCollection source)
		{
			models.Clear();
			for (int i = 0; i < source.models.Count; i++)
			{
				models.Add(source.models[i].CloneModel());
			}
		}

		/// <summary>
		/// Adds the sites of a .pos file, with their names as they are in the file.
		/// </summary>
		public void ImportModels(string filename)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(VisualModelCollection));
			FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
			VisualModelCollection collection = (VisualModelCollection)xmlSerializer.Deserialize(fileStream);
			fileStream.Close();
			for (int i = 0; i < collection.models.Count; i++)
			{
				models.Add(collection.models[i]);
			}
		}

		/// <summary>
		/// Writes every site to a .pos file.
		/// </summary>
		public void ExportModels(string filename)
		{
			Save(this, filename);
		}

		/// <summary>
		/// Writes the named sites, in the order given, to a .pos file; unknown names are skipped.
		/// </summary>
		public void ExportModels(string filename, string[] modelNames)
		{
			VisualModelCollection collection = new VisualModelCollection();
			for (int i = 0; i < modelNames.Length; i++)
			{
				VisualModel model = models[modelNames[i]];
				if (model != null)
				{
					collection.models.Add(model);
				}
			}
			Save(collection, filename);
		}

		private static void Save(VisualModelCollection collection, string filename)
		{
			FileStream fileStream = new FileStream(filename, FileMode.Create);
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(VisualModelCollection));
			xmlSerializer.Serialize(fileStream, collection);
			fileStream.Close();
		}
	}

	/// <summary>
	/// The list of sites, indexed by position or by name (null when no site has the name).
	/// </summary>
	public class VisualModelList : List<VisualModel>
	{
		public VisualModel this[string name]
		{
			get
			{
				for (int i = 0; i < Count; i++)
				{
					if (this[i].Name == name)
					{
						return this[i];
					}
				}
				return null;
			}
		}
	}
}
