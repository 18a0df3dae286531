using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace VSDSupport.VisualCreator
{
	// The sites of a project (its environment). A .pos file is this collection written with
	// XmlSerializer.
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

		public VisualModel get_Models(string name)
		{
			return models[name];
		}

		// Returns null when the index is not a site (e.g. -1 for no current site).
		public VisualModel GetModel(int index)
		{
			if (index < 0 || index >= models.Count)
			{
				return null;
			}
			return models[index];
		}

		// Returns the index of the site with exactly this name, or -1 when there is none.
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

		// Appends a new empty site with this name (the name is taken as it is).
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

		// The name itself when no site uses it, otherwise "name (2)", "name (3)", ... whichever
		// is free first. Names are compared ignoring case, as they also name folders on export.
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

		// A deep copy: the undo stack keeps it while the project's sites go on changing.
		public VisualModelCollection CloneModelCollection()
		{
			VisualModelCollection collection = new VisualModelCollection();
			collection.CopyModelCollection(this);
			return collection;
		}

		// Replaces these sites with copies of the source's sites.
		public void CopyModelCollection(VisualModelCollection source)
		{
			models.Clear();
			for (int i = 0; i < source.models.Count; i++)
			{
				models.Add(source.models[i].CloneModel());
			}
		}

		// Adds the sites of a .pos file, with their names as they are in the file.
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

		// Writes every site to a .pos file.
		public void ExportModels(string filename)
		{
			Save(this, filename);
		}

		// Writes the named sites, in the order given, to a .pos file; unknown names are skipped.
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

	// The list of sites, indexed by position or by name (null when no site has the name).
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
