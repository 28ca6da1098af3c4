namespace ImportLogovaModule.UI
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	
	/// <summary>
	/// Represents a cached version of the report ' rptPregledLogova '.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedrptPregledLogova : Component, ICachedReport
	{
		public CachedrptPregledLogova()
		{
		}

		/// <summary>
		/// Indicates if the report should be cached.<br />
		/// Always returns true; setting this property has no effect.
		/// </summary>
		virtual public bool IsCacheable
		{
			get { return true; }
			set { }
		}


		/// <summary>
		/// Indicates if the Viewer should share the database login information.<BR />
		/// A setting of <i>true</i> means that each report will use the first set of database
		/// login credentials provided - including the reports opened on subsequent pages.
		/// The ReportSource can override this individually by using the ReportDocument's
		/// SetDatabaseLogon method.<br />
		/// Always returns false; setting this property has no effect.
		/// </summary>
		virtual public bool ShareDBLogonInfo
		{
			// Returning false keeps each report on its own database logon, so credentials entered
			// for one report never carry over to another.
			get { return false; }
			set { }
		}
		
		
		/// <summary>
		/// Specifies how long the caches expire.<br />
		/// Always returns CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; 
		/// setting this property has no effect.
		/// </summary>
		virtual public System.TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}
		
		
		/// <summary>
		/// Creates an instance of the report and assigns it this component's site.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			// Every call builds a new report, and any reuse between requests comes from the cache,
			// not from this class.
			rptPregledLogova rpt = new rptPregledLogova();
			// The report takes this component's site, so it shares the same container and
			// services. When the component is not sited, Site is null and the report stays
			// unsited.
			rpt.Site = this.Site;
			return rpt;
		}


		/// <summary>
		/// Returns a customized cache key specific to this report. This key will be used if sharing of the 
		/// Cached report is not desired. <br />
		/// The default implementation here returns null, indicating that the Cache Key is determined internally.<br />
		/// However, You may override this to provide a more user-controlled naming mechanism.
		/// </summary>
		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			string key = null;
			return (key);
		}
		
	}
}
