// Stand-in for the Crystal Reports namespaces CrystalDecisions.Shared and
// CrystalDecisions.ReportSource (export options, report parameters, cached-report contract).
// Written for this project from the project's callers; no report renderer stands behind it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Shared
{
	public enum ExportFormatType
	{
		NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat,
		HTML32, HTML40, ExcelRecord, Text, CharacterSeparatedValues, TabSeperatedText, EditableRTF
	}

	public enum ExportDestinationType { NoDestination, DiskFile, ExchangeFolder, MicrosoftMail }

	/// <summary>Where and how ReportDocument.Export writes; every format is written as plain text.</summary>
	public class ExportOptions
	{
		public ExportFormatType ExportFormatType = ExportFormatType.Text;
		public ExportDestinationType ExportDestinationType = ExportDestinationType.DiskFile;
		public object DestinationOptions;
		public object FormatOptions;
	}

	public class DiskFileDestinationOptions
	{
		public string DiskFileName;
	}

	public class RequestContext
	{
	}

	/// <summary>A discrete parameter value, as SetParameterValue keeps it.</summary>
	public class ParameterDiscreteValue
	{
		public object Value;
	}

	public class ParameterValues : List<ParameterDiscreteValue>
	{
	}

	public class ParameterField
	{
		public string Name;
		public ParameterValues CurrentValues = new ParameterValues();
	}

	/// <summary>The report's parameters in the order they were first set, by name (case-insensitive).</summary>
	public class ParameterFields : KeyedCollection<string, ParameterField>
	{
		public ParameterFields() : base(StringComparer.OrdinalIgnoreCase)
		{
		}

		protected override string GetKeyForItem(ParameterField item)
		{
			return item.Name;
		}
	}
}

namespace CrystalDecisions.ReportSource
{
	using CrystalDecisions.Shared;

	public interface ICachedReport
	{
		bool IsCacheable { get; set; }
		bool ShareDBLogonInfo { get; set; }
		TimeSpan CacheTimeOut { get; set; }
		ReportDocument CreateReport();
		string GetCustomizedCacheKey(RequestContext request);
	}

	public class CachedReportConstants
	{
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(1);
	}
}
