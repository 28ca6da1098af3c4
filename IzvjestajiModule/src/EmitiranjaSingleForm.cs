/*
 * Runs the emission query for the current filter and shows the result three ways: as a grid, a
 * column chart and a Crystal report. btnGO_Click reads the filter from ctlFilter, fills
 * dsEmitiranja through DataAccess, binds the table to the chart, then styles the generated series
 * in SetSeries. The grid needs no rebinding here because it is bound to the same dataset. The
 * report is built only when its tab is showing, either right after a query or when the user
 * switches to that tab. The form is also the grid's draw filter, which lets it redraw the grid's
 * background image at a fixed offset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Dundas.Charting.WinControl;
using CrystalDecisions.Windows.Forms;

using BelveTro;

namespace IzvjestajiModule
{
	public partial class EmitiranjaSingleForm : System.Windows.Forms.Form, IUIElementDrawFilter
	{
        #region IUIElementDrawFilter Members

        /// <summary>
        /// Only the grid's own element with a background image is redrawn, and returning true stops
        /// the default background drawing for it. The image sits 125 px from the right edge and 85
        /// px from the bottom. For example, a 556×354 grid with a 100×50 image is drawn at (331,
        /// 219). All other elements return false and draw normally.
        /// </summary>
        public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            if (drawParams.Element is UltraGridUIElement && drawParams.AppearanceData.ImageBackground != null)
            {
                drawParams.Graphics.DrawImage(drawParams.AppearanceData.ImageBackground, drawParams.Element.Rect.Width - drawParams.AppearanceData.ImageBackground.Width - 125, drawParams.Element.Rect.Height - drawParams.AppearanceData.ImageBackground.Height - 85);
                return true;
            }
            else
            {
                return false;
            }
        }

        public DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            // Only the BeforeDrawImageBackground phase is filtered, so DrawElement runs once per element,
            // before its background image is drawn.
            return DrawPhase.BeforeDrawImageBackground;
        }
        #endregion

        /// <summary>
        /// Built when the form is created, so it uses whatever BelveTro.Context.Connection holds at
        /// that moment.
        /// </summary>
        DataAccess da = new DataAccess(BelveTro.Context.Connection);

        private void EmitiranjaSingleForm_Load(object sender, System.EventArgs e)
        {
            // Removes the two series that InitializeComponent adds, so the chart stays empty until
            // the first query.
            SetUpChart();
            grdResults.DrawFilter = this;

        }


        private void btnGO_Click(object sender, System.EventArgs e)
        {
            // DataBindTable adds new series, so the old ones are removed first to stop duplicates
            // piling up. If the filter comes back null, the chart is left empty.
            ClearSeries();

            EmitiranjaSingleFilter filter = (EmitiranjaSingleFilter)ctlFilter.GetFilter();
            if (filter == null)
                return;

            da.GetEmitiranjaSingle(dsEmitiranja, filter);

            // Makes one series per non-X column with "Datum" as the X value, and names each series
            // after its column. SetSeries depends on those names.
            chtSingle.DataBindTable(dsEmitiranja.GetEmitiranjaSingle, "Datum");
            SetSeries(filter);

            // The Urednik column is shown only for the per-editor query and hidden for every other
            // filter type.
            if (filter.TipEmitiranjaSingle == EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoUredniku)
            {
                grdResults.DisplayLayout.Bands[0].Columns["Urednik"].Hidden = false;
            }
            else
            {
                grdResults.DisplayLayout.Bands[0].Columns["Urednik"].Hidden = true;

            }
            // A report is built here only if its tab is already open. Otherwise
            // tabResults_SelectedTabChanged builds it later.
            if (tabResults.SelectedTab == tabpReport.Tab)
            {
                SetReport();
            }

        }
        /// <summary>
        /// Passes the values into the filter control and clears the chart, but runs no query. The
        /// data updates only on the next btnGO_Click.
        /// </summary>
        public void SetFilter(Object Filter, int ItemID, string ItemText)
        {
            ClearSeries();
            ctlFilter.SetFilter(Filter, ItemID, ItemText);
        }
        #region Private Methods

        private void ClearSeries()
        {
            while (chtSingle.Series.Count > 0)
            {
                chtSingle.Series.RemoveAt(0);
            }
        }

        /// <summary>
        /// Sets up chart series params: name and color
        /// </summary>
        private void SetSeries(EmitiranjaSingleFilter filter)
        {
            // Colors are given out by series position, so the first series gets the first color.
            System.Drawing.Color[] BarColors = new System.Drawing.Color[] {
									Color.FromArgb(244, 233, 175),
									Color.FromArgb(254, 179, 190),
									Color.FromArgb(202, 169, 222),
									Color.FromArgb(162, 231, 215),
									Color.FromArgb(193, 205, 227),
									Color.FromArgb(205, 232, 190),
									Color.FromArgb(205, 198, 193),
									Color.FromArgb(239, 217, 184)};


            // set chart title according to the filter type
            switch (filter.TipEmitiranjaSingle)
            {
                // Filter types without a case here keep the previous title.
                case EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoNaslovu:
                    chtSingle.Titles[0].Text = "IZVOĐENJA DJELA";
                    break;
                case EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoAutoru:
                    chtSingle.Titles[0].Text = "IZVOĐENJA AUTORA";
                    break;
                case EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoUredniku:
                    chtSingle.Titles[0].Text = "IZVOĐENJA PO UREDNIKU";
                    break;
            }

            int i = 0;
            foreach (Series series in chtSingle.Series)
            {
                series.Color = BarColors[i];
                series.Type = SeriesChartType.Column;

                series.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
                series.XValueIndexed = true;
                series.ShadowColor = System.Drawing.Color.Gray;
                series.ShadowOffset = 2;

                series.BorderColor = Color.Black;
                series.BorderWidth = 1;
                series.CustomAttributes = "LabelStyle=Top";
                series.ShowLabelAsValue = true;

                // Replaces the raw column name with a readable caption in the legend.
                if (series.Name == "BrojIzvodjenja")
                    series.Name = "Broj izvođenja";
                foreach (DataPoint point in series.Points)
                {
                    // Zero-height columns get a blank label, so ShowLabelAsValue doesn't print "0"
                    // above them.
                    if (point.YValues[0] == 0)
                        point.Label = " ";
                }
                i++;
            }
        }
        private void SetUpChart()
        {
            ClearSeries();

            chtSingle.ChartAreas[0].CursorX.UserEnabled = true;
            chtSingle.ChartAreas[0].CursorX.UserSelection = true;
            // Together with the cursor selection above, this lets the user drag across the X axis
            // to zoom. The scrollbar is placed outside the plot area.
            chtSingle.ChartAreas[0].AxisX.View.Zoomable = true;
            chtSingle.ChartAreas[0].AxisX.ScrollBar.PositionInside = false;
        }
        #endregion

        private void tabResults_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (e.Tab == tabpReport.Tab)
                SetReport();
        }

        private void SetReport()
        {

            // The report parameters come from the current values in ctlFilter, while the rows come
            // from whatever dsEmitiranja last loaded in btnGO_Click.
            EmitiranjaSingleFilter filter = (EmitiranjaSingleFilter)ctlFilter.GetFilter();
            if (filter == null)
                return;


            switch (filter.TipEmitiranjaSingle)
            {
                case EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoNaslovu:
                    // A new report object is created on every call and bound to the shared
                    // dataset. The other two cases follow the same steps with their own parameter
                    // sets. A filter type with no case leaves the viewer's existing ReportSource
                    // unchanged.
                    rptEmitiranjaSinglePoNaslovu rptPoN = new rptEmitiranjaSinglePoNaslovu();
                    rptPoN.SetDataSource(dsEmitiranja);
                    rptPoN.SetParameterValue("Postaja", BelveTro.ActiveCompany.Name);
                    rptPoN.SetParameterValue("Djelo", ctlFilter.ItemText);
                    rptPoN.SetParameterValue("OdDatuma", ctlFilter.OdDatuma);
                    rptPoN.SetParameterValue("DoDatuma", ctlFilter.DoDatuma);
                    rptPoN.SetParameterValue("Podjela", ctlFilter.PodjelaText);

                    crw.ReportSource = rptPoN;
                    break;
                case EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoAutoru:
                    rptEmitiranjaSinglePoAutoru rptPoA = new rptEmitiranjaSinglePoAutoru();
                    rptPoA.SetDataSource(dsEmitiranja);
                    rptPoA.SetParameterValue("Postaja", BelveTro.ActiveCompany.Name);
                    rptPoA.SetParameterValue("Autor", ctlFilter.ItemText);
                    rptPoA.SetParameterValue("TipAutora", ctlFilter.TipAutoraText);
                    rptPoA.SetParameterValue("OdDatuma", ctlFilter.OdDatuma);
                    rptPoA.SetParameterValue("DoDatuma", ctlFilter.DoDatuma);
                    rptPoA.SetParameterValue("Podjela", ctlFilter.PodjelaText);

                    crw.ReportSource = rptPoA;
                    break;
                case EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoUredniku:
                    rptEmitiranjaSinglePoUredniku rptPoU = new rptEmitiranjaSinglePoUredniku();
                    rptPoU.SetDataSource(dsEmitiranja);
                    rptPoU.SetParameterValue("Postaja", BelveTro.ActiveCompany.Name);
                    rptPoU.SetParameterValue("Urednik", ctlFilter.ItemText);
                    rptPoU.SetParameterValue("TipUrednika", ctlFilter.TipUrednikaText);
                    rptPoU.SetParameterValue("OdDatuma", ctlFilter.OdDatuma);
                    rptPoU.SetParameterValue("DoDatuma", ctlFilter.DoDatuma);
                    rptPoU.SetParameterValue("Podjela", ctlFilter.PodjelaText);

                    crw.ReportSource = rptPoU;
                    break;
            }
        }

    }
}
