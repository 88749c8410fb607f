using System;
using System.Globalization;

namespace Com.CalvaZa.RemoteShip.Plugins.ESTDesktop
{
	/// <summary>
	/// Reads dates in the RFC 822 form EST writes, such as "Tue, 14 May 2024 16:05:00 -0400".
	/// </summary>
	public static class Rfc822DateTime
	{
		private static readonly string[] formats = { "d MMM yyyy HH:mm:ss zzz", "d MMM yyyy HH:mm zzz", "d MMM yy HH:mm:ss zzz", "d MMM yy HH:mm zzz" };

		/// <summary>
		/// The day name is optional; the zone is an offset (+hhmm or -hhmm) or one of UT, GMT, Z
		/// and the North American zones. Anything else throws a FormatException.
		/// </summary>
		public static DateTimeOffset Parse(string s)
		{
			string text = s.Trim();
			int comma = text.IndexOf(',');
			if (comma >= 0)
				text = text.Substring(comma + 1).Trim();

			int space = text.LastIndexOf(' ');
			if (space < 0)
				throw new FormatException("Not an RFC 822 date: " + s);

			return DateTimeOffset.ParseExact(text.Substring(0, space) + " " + Offset(text.Substring(space + 1)), formats, CultureInfo.InvariantCulture, DateTimeStyles.None);
		}

		private static string Offset(string zone)
		{
			switch (zone.ToUpperInvariant())
			{
				case "UT":
				case "GMT":
				case "Z": return "+00:00";
				case "EDT": return "-04:00";
				case "EST":
				case "CDT": return "-05:00";
				case "CST":
				case "MDT": return "-06:00";
				case "MST":
				case "PDT": return "-07:00";
				case "PST": return "-08:00";
			}

			if (zone.Length == 5 && (zone[0] == '+' || zone[0] == '-'))
				return zone.Substring(0, 3) + ":" + zone.Substring(3);

			throw new FormatException("Unknown time zone: " + zone);
		}
	}
}
