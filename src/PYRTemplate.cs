using System;

namespace DalroTix
{
	/// <summary>
	/// Holds the template bytes of a VSD project file (.pyr); null until something assigns it.
	/// </summary>
	public class PYRTemplate
	{
		public static Byte[] content = null;
	}
}
