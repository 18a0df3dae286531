/*
 * Parses a visual reference of the form shoot(...) with fields separated by asterisks. The fields
 * are, in order, effect name, colour string, caliber and height. A string without the shoot(
 * prefix gives an empty string or 0.
 */
using System;

using VSDSupport;

namespace DalroTix
{
	public class CreatorVisualReference
	{
		public CreatorVisualReference()
		{
		}

		public static string[] SplitVisualReference(string visualReference)
		{
			// Empty entries are dropped, so an empty field shifts the later ones down. Example:
			// "A**100" splits to ["A","100"].
			return visualReference.Split(new string[] { "*" }, StringSplitOptions.RemoveEmptyEntries);
		}

		public static string GetColorStringFromVisualReference(string visualReference)
		{
			if (visualReference.StartsWith("shoot("))
			{
				// Drops the six-character prefix and the final character. Example:
				// "shoot(N*C*100*80)" becomes "N*C*100*80".
				visualReference = visualReference.Substring(6, visualReference.Length - 6 - 1);
				string[] arr = SplitVisualReference(visualReference);
				// The array length is not checked, so a reference with only one field throws
				// IndexOutOfRangeException here.
				return arr[1];
			}
			return "";
		}
		public static string GetEffectNameFromVisualReference(string visualReference)
		{
			if (visualReference.StartsWith("shoot("))
			{
				visualReference = visualReference.Substring(6, visualReference.Length - 6 - 1);
				string[] arr = SplitVisualReference(visualReference);
				return arr[0];
			}
			return "";
		}

		public static int GetCaliberFromVisualReference(string visualReference)
		{
			if (visualReference.StartsWith("shoot("))
			{
				visualReference = visualReference.Substring(6, visualReference.Length - 6 - 1);
				string[] arr = SplitVisualReference(visualReference);
				// When the caliber field is absent, the method returns 0.
				if (arr.Length >= 3)
				{
					return General.ToInt32(arr[2]);
				}
			}
			return 0;

		}

		public static int GetHeightFromVisualReference(string visualReference)
		{
			if (visualReference.StartsWith("shoot("))
			{
				visualReference = visualReference.Substring(6, visualReference.Length - 6 - 1);
				string[] arr = SplitVisualReference(visualReference);
				if (arr.Length >= 4)
				{
					return General.ToInt32(arr[3]);
				}
			}
			return 0;
		}
	}
}
