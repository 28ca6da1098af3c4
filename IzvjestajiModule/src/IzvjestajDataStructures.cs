/*
 * Defines the filter objects that callers fill before asking DataAccess for a report. FilterBase
 * carries the date range and company. EmitiranjaSingleFilter and TopListaFilter add the ids and
 * enum choices that decide which stored procedure runs and which parameters it gets. Filter holds
 * a similar set of values in private fields, set only through its constructors.
 */
using System;

namespace IzvjestajiModule
{
	/// <summary>
	/// Summary description for IzvjestajDataStructures.
	/// </summary>
	#region Base structures
	
	public class FilterBase
	{
		/// <summary>
		/// Both dates must be set before a query runs, because the default DateTime.MinValue is
		/// below the range SqlDbType.DateTime accepts.
		/// </summary>
		public DateTime DatumOd;
		public DateTime DatumDo;
		public int CompanyID;
	}

	#endregion

	#region Emitiranja Single

	public class EmitiranjaSingleFilter : FilterBase
	{

		// Public fields
		public int		DjeloID;
		/// <summary>
		/// Read only by the PoAutoru variant; PoNaslovu reads DjeloID, and PoUredniku reads
		/// UrednikID and TipUrednikaID.
		/// </summary>
		public int		AutorID;
		public int		TipAutoraID;
		public int		TipUrednikaID;
		public int		UrednikID;

		/// <summary>
		/// If left unset, this is PoNaslovu, the enum's zero value.
		/// </summary>
		public Tip_EmitiranjaSingle TipEmitiranjaSingle;
		public Tip_Granulacije		TipGranulacije;

		// Definicije enuma tipovi izvjestaja FC
		public enum Tip_EmitiranjaSingle : int
		{
			PoNaslovu		= 0,
			PoAutoru		= 1,
			PoUredniku		= 2
		}

		public enum Tip_Granulacije : int
		{
			PoMjesecu		= 0,
			PoTjednu		= 1,
			PoDatumu		= 2
		}
	}

	#endregion

	#region TOP liste

	public class TopListaFilter : FilterBase
	{
		// Public fields
		public int		Top;
		/// <summary>
		/// Defaults to PoNaslovu; TipAutoraID is sent only when this is PoAutoru.
		/// </summary>
		public Tip_TopListe		TipTopListe;
		public int	TipAutoraID;

		// Definicije enuma tipovi izvjestaja FC
		public enum Tip_TopListe : int
		{
			PoNaslovu		= 0,
			PoAutoru		= 1
		}
	}
	#endregion

	/// <summary>
	/// Each constructor sets only its own subset of fields and leaves the rest at their defaults.
	/// For example, the Top-list constructor leaves _djeloID at 0, _tipUrednika at Urednik and all
	/// three arrays null.
	/// </summary>
	public class Filter
	{
		// Privatne varijable
		private Tip_Urednika	_tipUrednika;
		private DateTime	_datumOd;
		private DateTime    _datumDo;
		private int			_djeloID;
		private int			_autorID;
		private int			_tipAutoraID;
		private int			_top;

		private int _companyID;
		/// <summary>
		/// Arrays are kept by reference, so later changes to the caller's array show up here.
		/// </summary>
		private int [] _multiDjeloID;
		private int [] _multiAutorID;
		private int [] _multiTipAutoraID;


		
		#region Konstruktori za filter

		// Konstruktor za Top liste
		public Filter ( int Top, DateTime DatumOd, DateTime DatumDo, int CompanyID)
		{
			this._top = Top;

			this._datumOd = DatumOd;
			this._datumDo = DatumDo;
			this._companyID = CompanyID;
		}
		// Konstruktor za Top liste po autorima
		public Filter ( int AutorID, int TipAutoraID, int Top, DateTime DatumOd, DateTime DatumDo, int CompanyID)
		{
			this._autorID = AutorID;
			this._tipAutoraID = TipAutoraID;
			this._top = Top;

			this._datumOd = DatumOd;
			this._datumDo = DatumDo;
			this._companyID = CompanyID;
		}
		// Konstruktor za emitiranje single po naslovu
		public Filter (DateTime DatumOd, DateTime DatumDo, int CompanyID, int DjeloID)
		{
			this._datumOd = DatumOd;
			this._datumDo = DatumDo;
			this._companyID = CompanyID;
			this._djeloID = DjeloID;
		}
		// Konstruktor za emitiranje sinlge po autoru
		public Filter (int AutorID, int TipAutoraID, DateTime DatumOd, DateTime DatumDo, int CompanyID)
		{
			this._autorID = AutorID;
			this._tipAutoraID = TipAutoraID;
			this._datumOd = DatumOd;
			this._datumDo = DatumDo;
			this._companyID = CompanyID;
		}
		// Konstruktor za emitiranje sinlge po uredniku
		public Filter (DateTime DatumOd, DateTime DatumDo, int CompanyID, Tip_Urednika TipUrednika)
		{
			// new Filter(d1, d2, 5, 0) picks the DjeloID overload, because a literal int matches
			// int exactly; only a Tip_Urednika argument selects this one.
			this._datumOd = DatumOd;
			this._datumDo = DatumDo;
			this._companyID = CompanyID;
			this._tipUrednika = TipUrednika;
		}
		// Konstruktor za emitiranje multi po naslovu
		public Filter (DateTime DatumOd, DateTime DatumDo, int CompanyID, int [] MultiDjeloID)
		{
			this._datumOd = DatumOd;
			this._datumDo = DatumDo;
			this._companyID = CompanyID;
			this._multiDjeloID = MultiDjeloID;
		}
		// Konstruktor za emitiranje multi po autoru
		public Filter (int [] MultiAutorID, int [] MultiTipAutoraID, DateTime DatumOd, DateTime DatumDo, int CompanyID)
		{
			this._multiAutorID = MultiAutorID;
			this._multiTipAutoraID = MultiTipAutoraID;

			this._datumOd = DatumOd;
			this._datumDo = DatumDo;
			this._companyID = CompanyID;
		}

		#endregion

		#region Enumeracije

		/// <summary>
		/// Svi is 2; a filter built by any other constructor holds 0, which is Urednik.
		/// </summary>
		public enum Tip_Urednika : int
		{
			Urednik			= 0,
			GlavniUrednik	= 1,
			Svi			    = 2
		}



		#endregion
	}
}
