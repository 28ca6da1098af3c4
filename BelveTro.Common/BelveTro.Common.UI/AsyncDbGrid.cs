using System;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;

namespace BelveTro.Common.UI
{
	/// <summary>
	/// What a browse grid shows: its query, the column holding each row's ID and the columns
	/// searched. The query may use @CompanyID, the active company.
	/// </summary>
	public interface IAsyncGridLayout
	{
		string SelectCommand { get; }
		string IDColumn { get; }
		string[] SearchColumns { get; }
	}

	/// <summary>
	/// Grid of the rows that a layout's query reads from the database, searched by text.
	/// </summary>
	public class AsyncDbGrid : UltraGrid
	{
		public delegate void SelectionChanged(int SelectedRowID);
		public delegate void OnFormatColumn(string ColumnName, ref object Value);

		public event SelectionChanged OnSelectionChanged;
		public event OnFormatColumn FormatColumn;

		SqlConnection _connection;
		IAsyncGridLayout _layout;
		string _search = "";

		public AsyncDbGrid()
		{
			this.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.AfterRowActivate += new EventHandler(AsyncDbGrid_AfterRowActivate);
		}

		public SqlConnection Connection
		{
			get { return _connection; }
			set { _connection = value; }
		}

		public void SetLayout(IAsyncGridLayout Layout)
		{
			_layout = Layout;
			Refresh();
		}

		/// <summary>
		/// Shows only the rows with the text in one of the layout's search columns.
		/// </summary>
		public void Search(string Text)
		{
			_search = Text;
			Refresh();
		}

		/// <summary>
		/// ID of the active row, -1 when there is none.
		/// </summary>
		public int SelectedRowID
		{
			get
			{
				if (_layout == null || ActiveRow == null)
					return -1;
				object id = ActiveRow.Cells[_layout.IDColumn].Value;
				return id == null || id == DBNull.Value ? -1 : Convert.ToInt32(id);
			}
			set
			{
				foreach (UltraGridRow row in Rows)
					if (Convert.ToInt32(row.Cells[_layout.IDColumn].Value) == value)
					{
						ActiveRow = row;
						return;
					}
			}
		}

		/// <summary>
		/// Reads the rows again, keeping the active one.
		/// </summary>
		public override void Refresh()
		{
			if (_layout != null && _connection != null)
			{
				int selected = SelectedRowID;
				string sql = "SELECT * FROM (" + _layout.SelectCommand + ") AS [browse]";
				SqlCommand cmd = new SqlCommand();
				if (_search.Length > 0 && _layout.SearchColumns.Length > 0)
				{
					sql += " WHERE";
					for (int i = 0; i < _layout.SearchColumns.Length; i++)
						sql += (i > 0 ? " OR " : " ") + "[" + _layout.SearchColumns[i] + "] LIKE @Search";
					cmd.Parameters.AddWithValue("@Search", "%" + _search + "%");
				}
				if (_layout.SearchColumns.Length > 0)
					sql += " ORDER BY [" + _layout.SearchColumns[0] + "]";
				if (_layout.SelectCommand.IndexOf("@CompanyID") >= 0)
					cmd.Parameters.AddWithValue("@CompanyID", ActiveCompany.CompanyID);
				cmd.CommandText = sql;
				cmd.Connection = _connection;
				DataTable table = new DataTable("browse");
				new SqlDataAdapter(cmd).Fill(table);
				if (FormatColumn != null)
					table = Formatted(table);
				DataSource = table;
				DisplayLayout.Bands[0].Columns[_layout.IDColumn].Hidden = true;
				if (selected >= 0)
					SelectedRowID = selected;
				if (ActiveRow == null && Rows.Count > 0)
					ActiveRow = Rows[0];
				AsyncDbGrid_AfterRowActivate(this, EventArgs.Empty);
			}
			base.Refresh();
		}

		DataTable Formatted(DataTable Table)
		{
			DataTable shown = new DataTable(Table.TableName);
			foreach (DataColumn column in Table.Columns)
				shown.Columns.Add(column.ColumnName, typeof(object));
			foreach (DataRow row in Table.Rows)
			{
				object[] values = row.ItemArray;
				for (int i = 0; i < values.Length; i++)
					if (values[i] != DBNull.Value)
						FormatColumn(Table.Columns[i].ColumnName, ref values[i]);
				shown.Rows.Add(values);
			}
			return shown;
		}

		void AsyncDbGrid_AfterRowActivate(object sender, EventArgs e)
		{
			if (OnSelectionChanged != null)
				OnSelectionChanged(SelectedRowID);
		}
	}
}
