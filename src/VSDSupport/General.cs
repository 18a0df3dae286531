using System;
using System.Globalization;

namespace VSDSupport
{
	public static class General
	{
		// Text boxes, database fields and config values: anything that is not a number gives 0,
		// a decimal number is cut to its integer part.
		public static int ToInt32(string s)
		{
			int value;
			if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
			{
				return value;
			}
			return (int)ToFloat(s);
		}

		// "." is the decimal separator whatever the user's culture; anything else gives 0.
		public static float ToFloat(string s)
		{
			float value;
			if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				return value;
			}
			return 0;
		}

		// Shown as the installation ID in the About box: a number that stays the same on this
		// machine.
		public static uint GetHDSerialNumber()
		{
			return (uint)Environment.MachineName.GetHashCode();
		}
	}
}
