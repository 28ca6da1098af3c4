// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine): a report keeps
// the data source and the parameter values it is given, and its export writes them as plain text.
// Written for this project from the project's callers; there is no .rpt layout or renderer here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A report: the tables given to SetDataSource and the values given to SetParameterValue.
	/// The project's report classes (rptDokaznice, ...) derive from it or from ReportClass.
	/// </summary>
	public class ReportDocument : Component
	{
		private object dataSource;
		private ParameterFields parameterFields = new ParameterFields();
		private ExportOptions exportOptions;
		private string fileName;

		public ReportDocument()
		{
		}

		/// <summary>The file given to Load; nothing is read from it.</summary>
		public virtual string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		public virtual bool IsLoaded
		{
			get { return fileName != null; }
		}

		public virtual void Load(string filename)
		{
			this.fileName = filename;
		}

		/// <summary>Forgets the data source and the parameter values.</summary>
		public virtual void Close()
		{
			dataSource = null;
			parameterFields.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}

		public virtual void SetDataSource(DataSet dataSet)
		{
			this.dataSource = dataSet;
		}

		public virtual void SetDataSource(DataTable dataTable)
		{
			this.dataSource = dataTable;
		}

		/// <summary>The tables of the data source (a DataSet's in its order), as they are now.</summary>
		internal DataTable[] Tables
		{
			get
			{
				DataSet ds = dataSource as DataSet;
				if (ds == null)
					return dataSource == null ? new DataTable[0] : new DataTable[] { (DataTable)dataSource };
				DataTable[] tables = new DataTable[ds.Tables.Count];
				ds.Tables.CopyTo(tables, 0);
				return tables;
			}
		}

		public virtual ParameterFields ParameterFields
		{
			get { return parameterFields; }
		}

		/// <summary>Keeps the value as the parameter's one current value.</summary>
		public virtual void SetParameterValue(string name, object val)
		{
			if (!parameterFields.Contains(name))
			{
				ParameterField field = new ParameterField();
				field.Name = name;
				parameterFields.Add(field);
			}
			ParameterValues values = parameterFields[name].CurrentValues;
			values.Clear();
			ParameterDiscreteValue v = new ParameterDiscreteValue();
			v.Value = val;
			values.Add(v);
		}

		public virtual void SetParameterValue(int index, object val)
		{
			SetParameterValue(parameterFields[index].Name, val);
		}

		public virtual ExportOptions ExportOptions
		{
			get
			{
				if (exportOptions == null)
					exportOptions = new ExportOptions();
				return exportOptions;
			}
		}

		public virtual void Export()
		{
			Export(ExportOptions);
		}

		public virtual void Export(ExportOptions options)
		{
			DiskFileDestinationOptions disk = options.DestinationOptions as DiskFileDestinationOptions;
			if (disk == null || disk.DiskFileName == null)
				throw new ArgumentException("The export needs DiskFileDestinationOptions with a DiskFileName.");
			ExportToDisk(options.ExportFormatType, disk.DiskFileName);
		}

		public virtual void ExportToDisk(ExportFormatType formatType, string fileName)
		{
			File.WriteAllText(fileName, ToText(), new UTF8Encoding(false));
		}

		public virtual Stream ExportToStream(ExportFormatType formatType)
		{
			return new MemoryStream(new UTF8Encoding(false).GetBytes(ToText()));
		}

		/// <summary>
		/// The report as text: per table a title line (its name), a header line and one line per
		/// row, tab-separated, a blank line after each table; then one "name\tvalue" line per parameter.
		/// </summary>
		internal string ToText()
		{
			StringBuilder sb = new StringBuilder();
			foreach (DataTable table in Tables)
			{
				sb.AppendLine(table.TableName);
				string[] cells = new string[table.Columns.Count];
				for (int i = 0; i < cells.Length; i++)
					cells[i] = table.Columns[i].ColumnName;
				sb.AppendLine(string.Join("\t", cells));
				foreach (DataRow row in table.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
						continue;
					for (int i = 0; i < cells.Length; i++)
						cells[i] = FormatValue(row[i]);
					sb.AppendLine(string.Join("\t", cells));
				}
				sb.AppendLine();
			}
			foreach (ParameterField field in parameterFields)
			{
				object val = field.CurrentValues.Count > 0 ? field.CurrentValues[0].Value : null;
				sb.Append(field.Name).Append('\t').AppendLine(FormatValue(val));
			}
			return sb.ToString();
		}

		/// <summary>A value as one cell of the text: current culture, no tabs or line breaks.</summary>
		internal static string FormatValue(object val)
		{
			if (val == null || val == DBNull.Value)
				return "";
			if (val is byte[])
				return "(" + ((byte[])val).Length + " bytes)";
			return Convert.ToString(val).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
		}
	}

	/// <summary>
	/// Base of the generated (strongly typed) report classes. ResourceName names the report's layout;
	/// the stand-in reads no layout, so a subclass may leave all three members as they are.
	/// </summary>
	public class ReportClass : ReportDocument
	{
		private string resourceName;
		private bool newGenerator;

		public virtual string ResourceName
		{
			get { return resourceName; }
			set { resourceName = value; }
		}

		public virtual bool NewGenerator
		{
			get { return newGenerator; }
			set { newGenerator = value; }
		}

		public virtual string FullResourceName
		{
			get { return GetType().Namespace + "." + ResourceName; }
			set { }
		}
	}
}
