using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelveTro.Common.UI
{
	/// <summary>
	/// Base of the data entry forms: a background filled with a gradient of two colours.
	/// </summary>
	public class DataEntryBaseForm : Form
	{
		Color _backgroundColor1 = SystemColors.Control;
		Color _backgroundColor2 = SystemColors.ControlLightLight;
		int _backgroundFillAngle = 90;

		public DataEntryBaseForm()
		{
			// Without ResizeRedraw only the newly exposed strip would be painted, leaving a
			// stretched, broken gradient.
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public Color BackgroundColor1
		{
			get { return _backgroundColor1; }
			set { _backgroundColor1 = value; Invalidate(); }
		}

		public Color BackgroundColor2
		{
			get { return _backgroundColor2; }
			set { _backgroundColor2 = value; Invalidate(); }
		}

		/// <summary>
		/// Degrees, clockwise from the x-axis; the default 90 runs from top to bottom.
		/// </summary>
		public int BackgroundFillAngle
		{
			get { return _backgroundFillAngle; }
			set { _backgroundFillAngle = value; Invalidate(); }
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// LinearGradientBrush throws on a rectangle of zero width or height, as a minimized
			// form has.
			if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
				return;
			using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, _backgroundColor1, _backgroundColor2, _backgroundFillAngle))
				e.Graphics.FillRectangle(brush, ClientRectangle);
		}
	}
}
