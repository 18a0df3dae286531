/*
 * Builds and holds a flat list of effect descriptors from one of two sources.
 * LoadFromEffectLibrary makes one descriptor per shell per caliber from fixed caliber and duration
 * tables. Load reads the rows of an Access table through Jet OLE DB. Each load clears the list
 * first, so the two sources never mix. Callers read the result through the count, the indexer and
 * a case-insensitive name lookup.
 */
using System;
using System.Collections.Generic;

using VSDSupport;

using System.Data.OleDb;

namespace DalroTix
{
	public class CreatorEffectManager
	{
		/// <summary>
		/// The library path can hold several entries that share an effectName, one per caliber.
		/// </summary>
		List<CreatorEffectDescriptor> descriptors;

		public CreatorEffectManager()
		{
			descriptors = new List<CreatorEffectDescriptor>();
		}

		public void AddToEffectManager(Shell shell, int[] calibers, int[] durations)
		{
			// If the two arrays differ in length, nothing is added. Otherwise position j pairs
			// calibers[j] with durations[j], and height is set equal to the caliber.
			if( calibers.Length == durations.Length )
			{
				for (int j = 0; j < calibers.Length; j++)
				{
					CreatorEffectDescriptor desc = new CreatorEffectDescriptor();
					desc.caliber = calibers[j];
					desc.colorString = shell.GetTestingColorString();
					desc.duration = durations[j];
					desc.effectName = shell.Name;
					desc.height = calibers[j];
					desc.effectDescription = shell.Description;
					desc.effectRef = "";
					descriptors.Add(desc);
				}
			}
		}

		public void LoadFromEffectLibrary(EffectLibrary library)
		{
			// The caliber and duration arrays are matched by position. An IMPACT shell gets 9
			// descriptors, for example caliber 100 with 3000 ms. Every other shell type gets 8.
			int[] calibersM = { 50, 60, 75, 100, 125, 150, 200, 250, 300 };
			int[] calibersG = { 20, 30, 40, 45, 50, 60, 75, 100 };
			int[] durationsM = { 2000, 2500, 3000, 3000, 3250, 3500, 4000, 5000, 7000 };
			int[] durationsG = { 2000, 3000, 3250, 3250, 3500, 3500, 3500, 4000 };

			descriptors.Clear();

			for( int i=0; i<library.ShellLibrary.GetShellCount(); i++ )
			{
				Shell shell = library.ShellLibrary.GetShell(i);
				if( shell.ShellType == SHELL_TYPE.IMPACT )
				{
					AddToEffectManager(shell, calibersM, durationsM);
				}
				else
				{
					AddToEffectManager(shell, calibersG, durationsG);
				}
			}

		}

		public int EffectDescriptorCount
		{
			get
			{
				return descriptors.Count;
			}
		}

		public CreatorEffectDescriptor this[int index]
		{
			get
			{
				return descriptors[index];
			}
		}

		/// <summary>
		/// Compares names in lower case and returns the first one added, so a library-built name
		/// gives its smallest caliber. Returns null if nothing matches, and a null argument throws.
		/// </summary>
		public CreatorEffectDescriptor GetDescriptorFromEffectName(string effectName)
		{
			effectName = effectName.ToLower();
			for (int i = 0; i < descriptors.Count; i++)
			{
				if (descriptors[i].effectName.ToLower().Equals(effectName))
				{
					return descriptors[i];
				}
			}
			return null;
		}

		/// <summary>
		/// A row is kept only if CAL, VISUALREFERENCE and DUR are all non-null and its effect name
		/// resolves in the shell library. REF, PFT, Custom1, Custom2 and the description are
		/// optional.
		/// </summary>
		public void Load(string filename, EffectLibrary fxLib)
		{
			descriptors.Clear();
			OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + filename);
			conn.Open();

			OleDbCommand cmd = new OleDbCommand("SELECT * FROM Effects", conn);
			OleDbDataReader dataReader = cmd.ExecuteReader();

			while (dataReader.Read())
			{
				CreatorEffectDescriptor desc = new CreatorEffectDescriptor();

				if (!dataReader.IsDBNull(dataReader.GetOrdinal("CAL")))
				{
					desc.caliber = Utilities.ToInt32(dataReader["CAL"]);
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("VISUALREFERENCE")))
					{
						String visRef = dataReader["VISUALREFERENCE"].ToString();
						desc.colorString = CreatorVisualReference.GetColorStringFromVisualReference(visRef);

						if (!dataReader.IsDBNull(dataReader.GetOrdinal("DUR")))
						{
							desc.duration = Utilities.GetMillisFromScriptDuration(Utilities.ToInt32(dataReader["DUR"]));

							if (!dataReader.IsDBNull(dataReader.GetOrdinal("REF")))
							{
								desc.effectRef = dataReader["REF"].ToString();
							}

							if (!dataReader.IsDBNull(dataReader.GetOrdinal("PFT")))
							{
								desc.effectPft = Utilities.ToInt32(dataReader["PFT"]);
							}

							if (!dataReader.IsDBNull(dataReader.GetOrdinal("Custom1")))
							{
								desc.custom1 = dataReader["Custom1"].ToString();
							}

							if (!dataReader.IsDBNull(dataReader.GetOrdinal("Custom2")))
							{
								desc.custom2 = dataReader["Custom2"].ToString();
							}

							desc.effectName = CreatorVisualReference.GetEffectNameFromVisualReference(visRef);
							desc.height = CreatorVisualReference.GetHeightFromVisualReference(visRef);
							// A height of 0 from the visual reference falls back to the caliber.
							if (desc.height == 0)
							{
								desc.height = desc.caliber;
							}

							if (!dataReader.IsDBNull(dataReader.GetOrdinal("Effect Description")))
							{
								desc.effectDescription = dataReader["Effect Description"].ToString();
							}
							if (fxLib.ShellLibrary.GetShell(desc.effectName) != null)
								descriptors.Add(desc);
						}
					}
				}
			}

			// The connection is closed only when reading finishes without an exception.
			conn.Close();
		}
	}
}
