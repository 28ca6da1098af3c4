/*
 * Runs the report queries. The caller picks a report variant in a filter object. The matching
 * adapter, taken from a DataAdapters instance built over the given connection, gets its
 * stored-procedure parameters copied from that filter. Fill then loads the rows into a typed
 * dataset table that was cleared first. Every method uses the same DataAdapters instance, so
 * parameter values stay on its commands between calls until a later call overwrites them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IzvjestajiModule
{
    public class DataAccess
    {
        DataAdapters adapters;
		
		/// <summary>
		/// The connection is only handed on to DataAdapters; this class never opens or closes it
		/// itself.
		/// </summary>
		public DataAccess (SqlConnection Database)
		{
			this.adapters = new IzvjestajiModule.DataAdapters (Database);
		}

		public void GetTopLista ( TopListaDS ds, TopListaFilter filter)
		{

			// Only PoNaslovu and PoAutoru are handled; any other TipTopListe value returns without
			// touching ds.
			if (filter.TipTopListe == TopListaFilter.Tip_TopListe.PoNaslovu) 
			{
				// Fill appends rows, so clearing first keeps rows from an earlier call out of this
				// result; the PoAutoru table is left as it was.
				ds.TopListaPoNaslovu.Clear();

				// Parameters are looked up by name, so their order in InitializeComponent does not
				// matter, but a name the command lacks makes the indexer throw.
				this.adapters.GetTopListaPoNaslovu.SelectCommand.Parameters["@CompanyID"].Value    = filter.CompanyID;
				this.adapters.GetTopListaPoNaslovu.SelectCommand.Parameters["@DatumOd"].Value	   = filter.DatumOd;
				this.adapters.GetTopListaPoNaslovu.SelectCommand.Parameters["@DatumDo"].Value	   = filter.DatumDo;
				this.adapters.GetTopListaPoNaslovu.SelectCommand.Parameters["@Top"].Value	   = filter.Top;

				// Fill opens the connection if it is closed and closes it again afterwards.
				this.adapters.GetTopListaPoNaslovu.Fill (ds.TopListaPoNaslovu);
			}
			else if (filter.TipTopListe ==  TopListaFilter.Tip_TopListe.PoAutoru) 
			{
				ds.TopListaPoAutoru.Clear();

				this.adapters.GetTopListaPoAutoru.SelectCommand.Parameters["@CompanyID"].Value    = filter.CompanyID;
				this.adapters.GetTopListaPoAutoru.SelectCommand.Parameters["@DatumOd"].Value	   = filter.DatumOd;
				this.adapters.GetTopListaPoAutoru.SelectCommand.Parameters["@DatumDo"].Value	   = filter.DatumDo;
				this.adapters.GetTopListaPoAutoru.SelectCommand.Parameters["@Top"].Value	   = filter.Top;
				// Only the author variant sends @TipAutoraID; the title command declares no such
				// parameter.
				this.adapters.GetTopListaPoAutoru.SelectCommand.Parameters["@TipAutoraID"].Value	   = filter.TipAutoraID;

				this.adapters.GetTopListaPoAutoru.Fill (ds.TopListaPoAutoru);
			}
		}

		/// <summary>
		/// Emitiranja Single
		/// </summary>
		public void GetEmitiranjaSingle ( EmitiranjaDS ds, EmitiranjaSingleFilter filter)
		{
			// All three variants fill the same GetEmitiranjaSingle table, so each call replaces
			// what the previous variant loaded; an unmatched TipEmitiranjaSingle leaves ds as it
			// was.
			if (filter.TipEmitiranjaSingle == EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoNaslovu) 
			{
				// Emisije po datumima
				ds.GetEmitiranjaSingle.Clear();

				this.adapters.GetEmitiranjaSinglePoNaslovu.SelectCommand.Parameters["@CompanyID"].Value     = filter.CompanyID;
				this.adapters.GetEmitiranjaSinglePoNaslovu.SelectCommand.Parameters["@DatumOd"].Value	   = filter.DatumOd;
				this.adapters.GetEmitiranjaSinglePoNaslovu.SelectCommand.Parameters["@DatumDo"].Value	   = filter.DatumDo;
				this.adapters.GetEmitiranjaSinglePoNaslovu.SelectCommand.Parameters["@DjeloID"].Value	   = filter.DjeloID;
				// The enum is sent as its number; for example, PoTjednu becomes 1.
				this.adapters.GetEmitiranjaSinglePoNaslovu.SelectCommand.Parameters["@Granulacija"].Value  = (int)filter.TipGranulacije;

				this.adapters.GetEmitiranjaSinglePoNaslovu.Fill (ds.GetEmitiranjaSingle);
			}
			else if (filter.TipEmitiranjaSingle == EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoAutoru) 
			{
				// Emisije po datumima
				ds.GetEmitiranjaSingle.Clear();

				this.adapters.GetEmitiranjaSinglePoAutoru.SelectCommand.Parameters["@CompanyID"].Value     = filter.CompanyID;
				this.adapters.GetEmitiranjaSinglePoAutoru.SelectCommand.Parameters["@DatumOd"].Value	   = filter.DatumOd;
				this.adapters.GetEmitiranjaSinglePoAutoru.SelectCommand.Parameters["@DatumDo"].Value	   = filter.DatumDo;
				this.adapters.GetEmitiranjaSinglePoAutoru.SelectCommand.Parameters["@AutorID"].Value	   = filter.AutorID;
				this.adapters.GetEmitiranjaSinglePoAutoru.SelectCommand.Parameters["@TipAutoraID"].Value  = filter.TipAutoraID;
				this.adapters.GetEmitiranjaSinglePoAutoru.SelectCommand.Parameters["@Granulacija"].Value  = (int)filter.TipGranulacije;

				this.adapters.GetEmitiranjaSinglePoAutoru.Fill (ds.GetEmitiranjaSingle);
			}
			else if (filter.TipEmitiranjaSingle == EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoUredniku) 
			{
				// Emisije po datumima
				ds.GetEmitiranjaSingle.Clear();

				this.adapters.GetEmitiranjaSinglePoUredniku.SelectCommand.Parameters["@CompanyID"].Value     = filter.CompanyID;
				this.adapters.GetEmitiranjaSinglePoUredniku.SelectCommand.Parameters["@DatumOd"].Value	   = filter.DatumOd;
				this.adapters.GetEmitiranjaSinglePoUredniku.SelectCommand.Parameters["@DatumDo"].Value	   = filter.DatumDo;
				this.adapters.GetEmitiranjaSinglePoUredniku.SelectCommand.Parameters["@UrednikID"].Value   = filter.UrednikID;
				// TipUrednikaID from the filter goes into the parameter named @TipUrednika.
				this.adapters.GetEmitiranjaSinglePoUredniku.SelectCommand.Parameters["@TipUrednika"].Value  = filter.TipUrednikaID;
				this.adapters.GetEmitiranjaSinglePoUredniku.SelectCommand.Parameters["@Granulacija"].Value  = filter.TipGranulacije;
				this.adapters.GetEmitiranjaSinglePoUredniku.Fill (ds.GetEmitiranjaSingle);
			}
		}

		// Svojstva

		public void GetSvojstva (DataSet ds)
		{
			// Clears every table in the DataSet, not only Svojstva, so any other tables the caller
			// keeps in it are emptied too.
			ds.Clear();
			// The DataSet must already hold a table named Svojstva; the query fills its SvojstvoID
			// and Naziv columns.
			this.adapters.GetSvojstva.Fill (ds.Tables["Svojstva"]);
		}

    }
}
