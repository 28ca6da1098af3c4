// Stand-in for the Crystal Reports WinForms viewer (CrystalDecisions.Windows.Forms): it shows the
// report's parameter values and, below them, its tables in read-only grids, one tab per table.
// Written for this project from the project's callers; no report layout is rendered.
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : UserControl
	{
		private object reportSource;
		private Label lblParameters;
		private TabControl tabTables;
		private bool displayGroupTree = true;
		private bool showGroupTreeButton = true;
		private bool showRefreshButton = true;
		private int activeViewIndex = -1;

		public CrystalReportViewer()
		{
			tabTables = new TabControl();
			tabTables.Dock = DockStyle.Fill;
			lblParameters = new Label();
			lblParameters.Dock = DockStyle.Top;
			lblParameters.AutoSize = true;
			lblParameters.Padding = new Padding(4);
			// the fill control goes first, so that the label docks at the top above it
			Controls.Add(tabTables);
			Controls.Add(lblParameters);
		}

		/// <summary>A ReportDocument (or an ICachedReport, whose report is made); null clears the view.</summary>
		public object ReportSource
		{
			get { return reportSource; }
			set
			{
				reportSource = value;
				ICachedReport cached = value as ICachedReport;
				ShowReport(cached != null ? cached.CreateReport() : value as ReportDocument);
			}
		}

		public bool DisplayGroupTree
		{
			get { return displayGroupTree; }
			set { displayGroupTree = value; }
		}

		public bool ShowGroupTreeButton
		{
			get { return showGroupTreeButton; }
			set { showGroupTreeButton = value; }
		}

		public bool ShowRefreshButton
		{
			get { return showRefreshButton; }
			set { showRefreshButton = value; }
		}

		public int ActiveViewIndex
		{
			get { return activeViewIndex; }
			set { activeViewIndex = value; }
		}

		private void ShowReport(ReportDocument report)
		{
			while (tabTables.TabPages.Count > 0)
			{
				TabPage old = tabTables.TabPages[0];
				tabTables.TabPages.RemoveAt(0);
				old.Dispose();
			}
			lblParameters.Text = "";
			if (report == null)
				return;

			StringBuilder sb = new StringBuilder();
			foreach (ParameterField field in report.ParameterFields)
			{
				object val = field.CurrentValues.Count > 0 ? field.CurrentValues[0].Value : null;
				if (sb.Length > 0)
					sb.Append("\n");
				sb.Append(field.Name).Append(": ").Append(ReportDocument.FormatValue(val));
			}
			lblParameters.Text = sb.ToString();

			foreach (DataTable table in report.Tables)
			{
				DataGridView grid = new DataGridView();
				grid.Dock = DockStyle.Fill;
				grid.ReadOnly = true;
				grid.AllowUserToAddRows = false;
				grid.AllowUserToDeleteRows = false;
				grid.BackgroundColor = SystemColors.Window;
				grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
				grid.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
				grid.DataSource = table;
				TabPage page = new TabPage(table.TableName);
				page.Controls.Add(grid);
				tabTables.TabPages.Add(page);
			}
		}
	}
}
