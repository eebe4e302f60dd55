/*
 * Captures, once at construction, the en-US number format, the current culture's number format and
 * the local UTC offset, and exposes them read-only so numbers can be handled in either convention.
 */
namespace CommonCode
{
	using System;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using System.Net.NetworkInformation;
	using System.Globalization;

	public class CommonResources
	{
		public CommonResources()
		{
			privateUSNFI = new CultureInfo("en-US").NumberFormat;

			if (Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				privateCurrentNFI =  new CultureInfo(CultureInfo.CurrentCulture.Name.ToString()).NumberFormat;
			}
			else
				privateCurrentNFI = new CultureInfo(CultureInfo.CurrentCulture.Name.ToString()).NumberFormat;
			// The offset is hours as text in the current culture, for example "2" for UTC+2 or
			// "5,5" for UTC+5:30 in a comma-decimal culture.
			privateTimeZone = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalHours.ToString();
		}

		NumberFormatInfo privateUSNFI;
		public NumberFormatInfo defaultNFI { get { return privateUSNFI; } }

		NumberFormatInfo privateCurrentNFI;
		public NumberFormatInfo userNFI { get { return privateCurrentNFI; } }

		private string privateTimeZone;
		public string systemTimeZoneUTC { get { return privateTimeZone; } }
	}

}
