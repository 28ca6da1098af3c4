// Stand-in for the Dundas chart control (Dundas.Charting.WinControl): the chart's elements (series,
// data points, areas, legends, titles, toolbar commands) and enums. Written for this project from
// the project's callers. Members that change nothing the chart draws are plain properties.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	public enum SeriesChartType { Point, Line, Spline, StepLine, Bar, Column, Area, Pie, Doughnut }

	public enum ChartValueTypes { Auto, Double, Single, Int, Long, UInt, ULong, String, DateTime, Date, Time }

	public enum LegendStyle { Column, Row, Table }

	public enum LegendDocking { Top, Left, Bottom, Right }

	public enum ChartColorPalette { None, Pastel, Bright, Grayscale, Excel, Light, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen }

	/// <summary>A list of chart elements; a change redraws the chart that owns it.</summary>
	public class ElementCollection<T> : Collection<T>
	{
		private Chart owner;

		internal ElementCollection(Chart owner)
		{
			this.owner = owner;
		}

		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
		protected override void ClearItems() { base.ClearItems(); Changed(); }

		private void Changed()
		{
			if (owner != null)
				owner.Invalidate();
		}
	}

	public class DataPoint
	{
		public double XValue { get; set; }
		public double[] YValues { get; set; } = new double[1];
		/// <summary>Text drawn at the point instead of its value; " " draws nothing.</summary>
		public string Label { get; set; } = "";
		/// <summary>The point's label on the X axis; empty: its X value.</summary>
		public string AxisLabel { get; set; } = "";
		public Color Color { get; set; } = Color.Empty;

		public DataPoint()
		{
		}

		public DataPoint(double xValue, double yValue)
		{
			XValue = xValue;
			YValues[0] = yValue;
		}
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		/// <summary>Adds a point; an X that is not a number or a date becomes the axis label.</summary>
		public int AddXY(object xValue, params object[] yValue)
		{
			DataPoint p = new DataPoint();
			if (xValue is DateTime)
				p.XValue = ((DateTime)xValue).ToOADate();
			else if (xValue is string || xValue == null || xValue == DBNull.Value)
			{
				p.XValue = Count + 1;
				p.AxisLabel = Convert.ToString(xValue);
			}
			else
				p.XValue = Convert.ToDouble(xValue);
			p.YValues = new double[Math.Max(1, yValue.Length)];
			for (int i = 0; i < yValue.Length; i++)
				p.YValues[i] = yValue[i] == null || yValue[i] == DBNull.Value ? 0 : Convert.ToDouble(yValue[i]);
			Add(p);
			return Count - 1;
		}

		public int AddY(params object[] yValue)
		{
			return AddXY(Count + 1.0, yValue);
		}
	}

	public class Series
	{
		public string Name { get; set; } = "";
		public SeriesChartType Type { get; set; } = SeriesChartType.Column;
		/// <summary>Empty: the chart's palette gives the colour.</summary>
		public Color Color { get; set; } = Color.Empty;
		public Font Font { get; set; }
		public bool XValueIndexed { get; set; }
		public Color ShadowColor { get; set; } = Color.Black;
		public int ShadowOffset { get; set; }
		public Color BorderColor { get; set; } = Color.Empty;
		public int BorderWidth { get; set; } = 1;
		public string CustomAttributes { get; set; } = "";
		/// <summary>Draws each point's value above it (or its Label, when set).</summary>
		public bool ShowLabelAsValue { get; set; }
		public ChartValueTypes XValueType { get; set; }
		public ChartValueTypes YValueType { get; set; }
		public string ChartArea { get; set; } = "Default";
		public string Legend { get; set; } = "Default";
		public bool ShowInLegend { get; set; } = true;
		public DataPointCollection Points { get; } = new DataPointCollection();

		public Series()
		{
		}

		public Series(string name)
		{
			Name = name;
		}
	}

	public class Cursor
	{
		public bool UserEnabled { get; set; }
		public bool UserSelection { get; set; }
	}

	public class AxisDataView
	{
		public bool Zoomable { get; set; } = true;
	}

	public class AxisScrollBar
	{
		public bool Enabled { get; set; } = true;
		public bool PositionInside { get; set; } = true;
	}

	public class Axis
	{
		public string Title { get; set; } = "";
		public AxisDataView View { get; } = new AxisDataView();
		public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
	}

	public class ChartArea
	{
		public string Name { get; set; } = "";
		public Color BackColor { get; set; } = Color.Empty;
		public Cursor CursorX { get; } = new Cursor();
		public Cursor CursorY { get; } = new Cursor();
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
	}

	public class Legend
	{
		public string Name { get; set; } = "";
		public bool Enabled { get; set; } = true;
		public StringAlignment Alignment { get; set; } = StringAlignment.Near;
		/// <summary>Top draws the legend above the plot; any other docking below it.</summary>
		public LegendDocking Docking { get; set; } = LegendDocking.Right;
		public LegendStyle LegendStyle { get; set; } = LegendStyle.Table;
	}

	public class Title
	{
		public string Name { get; set; } = "";
		public string Text { get; set; } = "";
		public Font Font { get; set; }
		public Color Color { get; set; } = Color.Black;

		public Title()
		{
		}

		public Title(string text)
		{
			Text = text;
		}
	}

	/// <summary>A command of the chart's toolbar (SaveImage, Copy, Print, ToggleLegend, ...), kept, not run.</summary>
	public class CommandUIItem
	{
		public string CommandName { get; set; }
		public string Text { get; set; }

		public CommandUIItem()
		{
		}

		public CommandUIItem(string commandName, string text)
		{
			CommandName = commandName;
			Text = text;
		}
	}

	public class BorderSkin
	{
		public Color PageColor { get; set; } = Color.White;
	}

	public class ChartToolbar
	{
		public bool Enabled { get; set; }
		public bool AllowMouseMoving { get; set; } = true;
		public Color BorderColor { get; set; } = Color.Empty;
		public BorderSkin BorderSkin { get; } = new BorderSkin();
		public List<CommandUIItem> Items { get; } = new List<CommandUIItem>();
	}

	public class UIObject
	{
		public ChartToolbar Toolbar { get; } = new ChartToolbar();
	}
}
