// Stands in for the LicenseValidator library: the licence check (an unlocking code and a serial
// read from the registry, and an activation server). This stand-in always refuses: it finds no
// unlocking code, reads an empty serial, never gets an active answer and stores no expiry.
using System;
using log4net;

namespace LicenseValidator
{
	/// <summary>
	/// Answers of the activation check.
	/// </summary>
	public enum IsActiveStatCodes
	{
		/// <summary>
		/// Listed first, so the default value is not ISSTATUS_ACTIVE.
		/// </summary>
		ISSTATUS_NO_INTERNET_ACCESS,
		ISSTATUS_ACTIVE
	}

	/// <summary>
	/// The licence check; this stand-in refuses every licence.
	/// </summary>
	public class UnlockingCodeProtection
	{
		public int SECURITY_PRO_OFFLINE_DELAY_MINUTES = 4320;
		public int SECURITY_CLOUD_OFFLINE_DELAY_MINUTES = 4320;
		public int SECURITY_PRO_ACTIVECYCLE_CHECK_MINUTES = 30;
		public int SECURITY_CLOUD_ACTIVECYCLE_CHECK_MINUTES = 30;
		public int SECURITY_EXPIRE_WARNING_MINUTES = 60;
		public int SECURITY_OFFLINE_WARNING_MINUTES = 60;

		public long checked_expireMinutes = 0;
		public string checked_keyLocation = "";

		public UnlockingCodeProtection(ILog log)
		{
		}

		/// <summary>
		/// No unlocking code is ever found: 0 is none of the edition codes 1, 2, 5 and 6.
		/// </summary>
		public int CheckForUnlockingCode()
		{
			return 0;
		}

		public void OpenSystemRegistry(string keyLocation)
		{
		}

		public void CloseSystemRegistry()
		{
		}

		/// <summary>
		/// The serial read is always empty.
		/// </summary>
		public string ReadSerialNumber()
		{
			return "";
		}

		/// <summary>
		/// There is no activation server to reach.
		/// </summary>
		public IsActiveStatCodes CheckIsActiveSN()
		{
			return IsActiveStatCodes.ISSTATUS_NO_INTERNET_ACCESS;
		}

		/// <summary>
		/// Nothing is stored, so no offline allowance is ever left.
		/// </summary>
		public void StoreExpireTime(long minutes)
		{
		}

		public long MinutesUntilExpire()
		{
			return 0;
		}
	}

	/// <summary>
	/// Time and status text helpers of the licence check.
	/// </summary>
	public static class Utilities
	{
		/// <summary>
		/// The current UTC time in minutes since 1 January 0001.
		/// </summary>
		public static long GetNowAsMinutes()
		{
			return DateTime.UtcNow.Ticks / TimeSpan.TicksPerMinute;
		}

		/// <summary>
		/// The message shown for an answer of the activation check.
		/// </summary>
		public static string GetIsActiveStatString(IsActiveStatCodes code)
		{
			if (code == IsActiveStatCodes.ISSTATUS_ACTIVE)
			{
				return "The serial number is active.";
			}
			return "The activation server cannot be reached.";
		}
	}
}
