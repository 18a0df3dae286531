using System;
using System.Globalization;

namespace VSDSupport
{
	/// <summary>
	/// Number parsing that never throws, and the number the About box shows as installation ID.
	/// </summary>
	public static class General
	{
		/// <summary>
		/// Text boxes, database fields and config values: anything that is not a number gives 0,
		/// a decimal number is cut to its integer part.
		/// </summary>
		public static int ToInt32(string s)
		{
			int value;
			if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
			{
				return value;
			}
			return (int)ToFloat(s);
		}

		/// <summary>
		/// "." is the decimal separator whatever the user's culture; anything else gives 0.
		/// </summary>
		public static float ToFloat(string s)
		{
			float value;
			if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				return value;
			}
			return 0;
		}

		/// <summary>
		/// Shown as the installation ID in the About box: a number that stays the same on this
		/// machine.
		/// </summary>
		public static uint GetHDSerialNumber()
		{
			return (uint)Environment.MachineName.GetHashCode();
		}
	}
}
