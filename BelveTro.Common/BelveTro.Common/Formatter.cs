using System;
using System.Globalization;

namespace BelveTro.Common
{
	/// <summary>
	/// Text forms of durations, kept in milliseconds.
	/// </summary>
	public class Formatter
	{
		/// <summary>
		/// Minutes and seconds, "3:05" for 185000 ms.
		/// </summary>
		public static string FormatDuration(int Milliseconds)
		{
			int seconds = Milliseconds / 1000;
			return string.Format("{0}:{1:d2}", seconds / 60, seconds % 60);
		}

		/// <summary>
		/// Milliseconds of a duration typed as [[hours:]minutes:]seconds[.fraction]; the empty
		/// places of a mask count as 0, so "001:23.456" gives 83456.
		/// </summary>
		public static int UnformatDurationAsInt(string Duration)
		{
			string[] parts = Duration.Replace('_', '0').Replace(' ', '0').Split(':');
			double seconds = 0;
			foreach (string part in parts)
				seconds = seconds * 60 + (part.Length == 0 ? 0 : double.Parse(part, CultureInfo.InvariantCulture));
			return (int)Math.Round(seconds * 1000);
		}
	}

	/// <summary>
	/// Values written as literals of DataTable.Select filters.
	/// </summary>
	public class SQLFormatter
	{
		public static string FormatString2(string Value)
		{
			return "'" + Value.Replace("'", "''") + "'";
		}

		public static string FormatDateTimeSQL(DateTime Value)
		{
			return "#" + Value.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
		}
	}
}
