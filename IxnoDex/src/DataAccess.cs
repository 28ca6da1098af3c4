/*
 * Loads the data behind the monthly reports from SQL Server and writes report rows back. Each
 * public method sets parameter values on commands and adapters held by one DataAdapters instance
 * built from the connection, then fills a typed DataSet or runs a statement.
 * GetDataForQUADEROExport fills the tables of a FireStatExportDS for one calendar month in a fixed
 * order and adds the Period and Postaja rows itself; QuaderoExport reads that DataSet.
 * GetReportiData and UpdateReportiRow read and write Reporti rows, including their stored report
 * blobs, which are fetched one row at a time.
 */
using System;
using BelveTro.Common;
using System.Data.SqlClient;

namespace IxnoDex
{
    public class DataAccess : SqlAccessBase
    {
        /// <summary>
        /// Holds the commands and adapters that every method reuses. Their parameter values stay
        /// set between calls, so each method assigns its parameters before it executes.
        /// </summary>
        private DataAdapters adapters;

        public DataAccess(SqlConnection Database) : base(Database)
        {
            adapters = new DataAdapters(Database);
        }

        /// <summary>
        /// Expects ExportDate as year and month separated by '/'. A string with no '/' throws
        /// IndexOutOfRangeException, and non-numeric parts throw FormatException from int.Parse.
        /// Clearing the DataSet first stops a second call from appending to earlier rows.
        /// </summary>
        public void GetHUZIPReportData(HUZIPReportDS hrds, int CompanyID, string ExportDate)
        {
            hrds.Clear();
            int Year = int.Parse(ExportDate.Split('/')[0]);
            int Month = int.Parse(ExportDate.Split('/')[1]);

            adapters.GetHUZIPReportData.Parameters["@CompanyID"].Value = CompanyID;
            adapters.GetHUZIPReportData.Parameters["@Mjesec"].Value = Month;
            adapters.GetHUZIPReportData.Parameters["@Godina"].Value = Year;

            // The shared item is a command rather than an adapter, so a temporary SqlDataAdapter
            // wraps it to fill the table.
            SqlDataAdapter sdaTmp = new SqlDataAdapter(adapters.GetHUZIPReportData);

            sdaTmp.Fill(hrds.GetHUZIPReportData);

        }

        public void GetDataForQUADEROExport(FireStatExportDS fseds, int CompanyID, string ExportDate, string Naziv, string Adresa, string Prijavitelj, string PravnaOsoba, string Napomena)
        {
            fseds.Clear();
            // The window starts on the first day of the month at 00:00:00, from the same
            // year/month split as the HUZIP query.
            DateTime Pocetak = new DateTime(int.Parse(ExportDate.Split('/')[0]), int.Parse(ExportDate.Split('/')[1]), 1, 0, 0, 0);
            // The window ends on the last day at 23:59:59, found with DateTime.DaysInMonth, so a
            // February ends on the 28th or 29th depending on the year. Both bounds are passed to
            // every query and stored in the Period row.
            DateTime Zavrsetak = new DateTime(int.Parse(ExportDate.Split('/')[0]), int.Parse(ExportDate.Split('/')[1]), DateTime.DaysInMonth(int.Parse(ExportDate.Split('/')[0]), int.Parse(ExportDate.Split('/')[1])), 23, 59, 59);
            // Lookup tables load before the tables whose rows QuaderoExport reaches them from:
            // Svojstva and Subjekti before Subjekti_Djela, and Izdavaci before Izdanja before
            // Djela.
            GetSvojstva(fseds, CompanyID, Pocetak, Zavrsetak);
            // SetPeriod has to run before GetEmisije, which copies the new Period row's PeriodID
            // into every show row. QuaderoExport later selects shows by that ID.
            SetPeriod(fseds, Pocetak, Zavrsetak);
            GetSubjekti(fseds, CompanyID, Pocetak, Zavrsetak);
            GetIzdavaci(fseds, CompanyID, Pocetak, Zavrsetak);
            GetIzdanja(fseds, CompanyID, Pocetak, Zavrsetak);
            GetDjela(fseds, CompanyID, Pocetak, Zavrsetak);
            GetSubjektiDjela(fseds, CompanyID, Pocetak, Zavrsetak);
            GetEmisije(fseds, CompanyID, Pocetak, Zavrsetak);
            GetDjelaEmisije(fseds, CompanyID, Pocetak, Zavrsetak);
            // The station row is the only one in Postaja and comes from the caller's values rather
            // than the database; QuaderoExport reads it as Rows[0].
            GetPostaja(fseds, Naziv, Adresa, Prijavitelj, PravnaOsoba, Napomena);
        }

        private void GetSvojstva(FireStatExportDS ds, int CompanyID, DateTime DatumOd, DateTime DatumDo)
        {
            adapters.Svojstva.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;
            adapters.Svojstva.SelectCommand.Parameters["@Pocetak"].Value = DatumOd;
            adapters.Svojstva.SelectCommand.Parameters["@Zavrsetak"].Value = DatumDo;
            adapters.Svojstva.Fill(ds.Svojstva);
        }

        private void SetPeriod(FireStatExportDS ds, DateTime DatumOd, DateTime DatumDo)
        {
            // Only one Period row is added per export. GetEmisije and QuaderoExport both read it
            // at index 0.
            FireStatExportDS.PeriodRow rowPeriod = ds.Period.NewPeriodRow();
            rowPeriod.Pocetak = DatumOd;
            rowPeriod.Zavrsetak = DatumDo;
            ds.Period.Rows.Add(rowPeriod);
        }

        private void GetSubjekti(FireStatExportDS ds, int CompanyID, DateTime DatumOd, DateTime DatumDo)
        {
            adapters.Subjekti.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;
            adapters.Subjekti.SelectCommand.Parameters["@Pocetak"].Value = DatumOd;
            adapters.Subjekti.SelectCommand.Parameters["@Zavrsetak"].Value = DatumDo;
            adapters.Subjekti.Fill(ds.Subjekti);
        }

        private void GetIzdavaci(FireStatExportDS ds, int CompanyID, DateTime DatumOd, DateTime DatumDo)
        {
            adapters.Izdavaci.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;
            adapters.Izdavaci.SelectCommand.Parameters["@Pocetak"].Value = DatumOd;
            adapters.Izdavaci.SelectCommand.Parameters["@Zavrsetak"].Value = DatumDo;
            adapters.Izdavaci.Fill(ds.Izdavaci);
        }

        private void GetIzdanja(FireStatExportDS ds, int CompanyID, DateTime DatumOd, DateTime DatumDo)
        {
            adapters.Izdanja.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;
            adapters.Izdanja.SelectCommand.Parameters["@Pocetak"].Value = DatumOd;
            adapters.Izdanja.SelectCommand.Parameters["@Zavrsetak"].Value = DatumDo;
            adapters.Izdanja.Fill(ds.Izdanja);
        }

        private void GetDjela(FireStatExportDS ds, int CompanyID, DateTime DatumOd, DateTime DatumDo)
        {
            adapters.Djela.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;
            adapters.Djela.SelectCommand.Parameters["@Pocetak"].Value = DatumOd;
            adapters.Djela.SelectCommand.Parameters["@Zavrsetak"].Value = DatumDo;
            adapters.Djela.Fill(ds.Djela);
        }

        private void GetSubjektiDjela(FireStatExportDS ds, int CompanyID, DateTime DatumOd, DateTime DatumDo)
        {
            adapters.SubjektiDjela.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;
            adapters.SubjektiDjela.SelectCommand.Parameters["@Pocetak"].Value = DatumOd;
            adapters.SubjektiDjela.SelectCommand.Parameters["@Zavrsetak"].Value = DatumDo;
            // Subjekti_Djela is the table CreateDjelo selects by DjeloID to list the people linked
            // to each work.
            adapters.SubjektiDjela.Fill(ds.Subjekti_Djela);
        }

        private void GetDjelaEmisije(FireStatExportDS ds, int CompanyID, DateTime DatumOd, DateTime DatumDo)
        {
            adapters.DjelaEmisije.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;
            adapters.DjelaEmisije.SelectCommand.Parameters["@Pocetak"].Value = DatumOd;
            adapters.DjelaEmisije.SelectCommand.Parameters["@Zavrsetak"].Value = DatumDo;
            // Each row here is one airing of a work in a show. QuaderoExport groups these rows by
            // EmisijaID and DjeloID.
            adapters.DjelaEmisije.Fill(ds.Djela_Emisije);
        }

        private void GetEmisije(FireStatExportDS ds, int CompanyID, DateTime DatumOd, DateTime DatumDo)
        {
            adapters.Emisije.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;
            adapters.Emisije.SelectCommand.Parameters["@Pocetak"].Value = DatumOd;
            adapters.Emisije.SelectCommand.Parameters["@Zavrsetak"].Value = DatumDo;
            adapters.Emisije.Fill(ds.Emisije);

            // Every show gets the single period's ID, so CreatePeriod's "PeriodID = ..." filter
            // matches all shows loaded for this month. An empty Period table throws here, which is
            // why SetPeriod is called first.
            foreach (FireStatExportDS.EmisijeRow Emisija in ds.Emisije.Rows)
            {
                Emisija.PeriodID = ds.Period[0].PeriodID;
            }
        }

        /// <summary>
        /// Adds the one station header row; null values are kept as given, and QuaderoExport then
        /// leaves those elements out.
        /// </summary>
        private void GetPostaja(FireStatExportDS ds, string Naziv, string Adresa, string Prijavitelj, string PravnaOsoba, string Napomena)
        {
            FireStatExportDS.PostajaRow rowPostaja = ds.Postaja.NewPostajaRow();
            rowPostaja.Naziv = Naziv;
            rowPostaja.Adresa = Adresa;
            rowPostaja.Prijavitelj = Prijavitelj;
            rowPostaja.PravnaOsoba = PravnaOsoba;
            rowPostaja.Napomena = Napomena;

            ds.Postaja.Rows.Add(rowPostaja);
        }

        /// <summary>
        /// Fills the month list for one company, then attaches the binary report bodies. The fill
        /// does not load those bodies; they are fetched separately for each row.
        /// </summary>
        public void GetReportiData(ReportiDS ds, int CompanyID)
        {
            ds.Clear();

            adapters.Reporti.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;
            adapters.Reporti.Fill(ds.Reporti);

            // A row without a ReportID is deleted when another row has the same ReportMonth; the
            // Select count includes the row itself, hence > 1. Example: a month with one saved
            // report and one null-ID row loses the null-ID row. Deleted rows drop out of later
            // Select results, so when two null-ID rows share a month and no report is saved, the
            // second one is kept.
            foreach (ReportiDS.ReportiRow rowReport in ds.Reporti.Select("ReportID IS NULL"))
            {
                if (ds.Reporti.Select("ReportMonth = '" + rowReport.ReportMonth + "'").Length > 1)
                {
                    rowReport.Delete();
                }
            }

            // Each row with a ReportID gets its two blobs through separate scalar queries. A
            // DBNull result leaves that column null.
            foreach (ReportiDS.ReportiRow rowReport in ds.Reporti.Select("ReportID NOT IS NULL"))
            {
                adapters.GetReport.Parameters["@ReportID"].Value = rowReport.ReportID;
                object objTmp = adapters.GetReport.ExecuteScalar();
                if (objTmp != DBNull.Value)
                    rowReport.Report = (byte[])objTmp;



                adapters.GetReportHUZIP.Parameters["@ReportID"].Value = rowReport.ReportID;
                object objTmp2 = adapters.GetReportHUZIP.ExecuteScalar();
                if (objTmp2 != DBNull.Value)
                    rowReport.ReportHUZIP = (byte[])objTmp2;
            }
        }

        /// <summary>
        /// Copies each column of the row into the shared command's parameters, then executes the
        /// command once.
        /// </summary>
        public void UpdateReportiRow(ReportiDS.ReportiRow row)
        {
            adapters.UpdateReportiRow.Parameters["@CompanyID"].Value = row.CompanyID;
            adapters.UpdateReportiRow.Parameters["@ReportMonth"].Value = row.ReportMonth;

            // Each parameter is reset to null before the null check. Without the reset, a value
            // left from a previous row would carry over when this row's column is null.
            adapters.UpdateReportiRow.Parameters["@TotalSongs"].Value = null;
            if (!row.IsTotalSongsNull())
                adapters.UpdateReportiRow.Parameters["@TotalSongs"].Value = row.TotalSongs;

            adapters.UpdateReportiRow.Parameters["@EditedSongs"].Value = null;
            if (!row.IsEditedSongsNull())
                adapters.UpdateReportiRow.Parameters["@EditedSongs"].Value = row.EditedSongs;

            adapters.UpdateReportiRow.Parameters["@CreatorID"].Value = null;
            if (!row.IsCreatorIDNull())
                adapters.UpdateReportiRow.Parameters["@CreatorID"].Value = row.CreatorID;

            adapters.UpdateReportiRow.Parameters["@Created"].Value = null;
            if (!row.IsCreatedNull())
                adapters.UpdateReportiRow.Parameters["@Created"].Value = row.Created;

            adapters.UpdateReportiRow.Parameters["@SenderID"].Value = null;
            if (!row.IsSenderIDNull())
                adapters.UpdateReportiRow.Parameters["@SenderID"].Value = row.SenderID;

            adapters.UpdateReportiRow.Parameters["@Send"].Value = null;
            if (!row.IsSendNull())
                adapters.UpdateReportiRow.Parameters["@Send"].Value = row.Send;

            adapters.UpdateReportiRow.Parameters["@Report"].Value = null;
            if (!row.IsReportNull())
                adapters.UpdateReportiRow.Parameters["@Report"].Value = row.Report;

            //HUZIP
            adapters.UpdateReportiRow.Parameters["@CreatorHUZIPID"].Value = null;
            if (!row.IsCreatorHUZIPIDNull())
                adapters.UpdateReportiRow.Parameters["@CreatorHUZIPID"].Value = row.CreatorHUZIPID;

            adapters.UpdateReportiRow.Parameters["@CreatedHUZIP"].Value = null;
            if (!row.IsCreatedHUZIPNull())
                adapters.UpdateReportiRow.Parameters["@CreatedHUZIP"].Value = row.CreatedHUZIP;

            adapters.UpdateReportiRow.Parameters["@SenderHUZIPID"].Value = null;
            if (!row.IsSenderHUZIPIDNull())
                adapters.UpdateReportiRow.Parameters["@SenderHUZIPID"].Value = row.SenderHUZIPID;

            adapters.UpdateReportiRow.Parameters["@SendHUZIP"].Value = null;
            if (!row.IsSendHUZIPNull())
                adapters.UpdateReportiRow.Parameters["@SendHUZIP"].Value = row.SendHUZIP;

            adapters.UpdateReportiRow.Parameters["@ReportHUZIP"].Value = null;
            if (!row.IsReportHUZIPNull())
                adapters.UpdateReportiRow.Parameters["@ReportHUZIP"].Value = row.ReportHUZIP;

            adapters.UpdateReportiRow.ExecuteNonQuery();
        }

    }
}
