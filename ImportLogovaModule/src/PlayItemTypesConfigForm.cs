/*
 * Edits the list of play item types in a dialog. Load fills dsPaths1's PlayItemTypes table through
 * Paths and binds the code and name text boxes to the same currency manager. Selecting a grid row
 * then drives the icon preview, the colour picker and whether the code and Delete can be changed.
 * Add, Delete, icon and colour edits touch only the in-memory table. OK checks for duplicate codes
 * and names and the "_" placeholder before saving through SavePlayItemTypes; a failed check sets
 * _cancel so the Closing handler keeps the dialog open. Each row stores image bytes in Ikona and
 * an ARGB int in Boja, and InitializeRow turns these into the visible Icon and Color columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Microsoft.Win32;

namespace ImportLogovaModule
{
	/// <summary>
	/// Dialog for editing play item types; rows live in dsPaths1 and are written back through Paths
	/// only when OK passes validation.
	/// </summary>
	public class PlayItemTypesConfigForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		private Infragistics.Win.UltraWinGrid.UltraGrid grid;
		private Infragistics.Win.Misc.UltraButton cmdCancel;
		private Infragistics.Win.Misc.UltraButton cmdOK;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFile;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private ImportLogovaModule.PathsDS dsPaths1;
		private Infragistics.Win.Misc.UltraButton btnAdd;
		private Infragistics.Win.Misc.UltraButton btnDel;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNaziv;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker colorPicker;
		/// <summary>
		/// Set in Load; the OK, Add and Delete handlers and CurrentPlayItemType all use it, so they
		/// assume Load has already run.
		/// </summary>
		private CurrencyManager cm;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Gets its connection and Init in Load, reads the table there and writes it back in
		/// cmdOK_Click.
		/// </summary>
		private Paths paths = new Paths();
		/// <summary>
		/// Stays true until Load finishes so the colour picker's initial assignment is not written
		/// back into a row.
		/// </summary>
		private bool init = true;
		/// <summary>
		/// Set by a failed OK validation; the Closing handler reads and clears it so only that one
		/// close attempt is blocked.
		/// </summary>
		private bool _cancel = false;

		public PlayItemTypesConfigForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand33 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PlayItemTypes", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlayItemTypeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ikona");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Boja");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Icon", 0);
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Color", 1);
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			this.txtFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsPaths1 = new ImportLogovaModule.PathsDS();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.cmdOK = new Infragistics.Win.Misc.UltraButton();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.btnAdd = new Infragistics.Win.Misc.UltraButton();
			this.btnDel = new Infragistics.Win.Misc.UltraButton();
			this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtNaziv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.colorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.txtFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPaths1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorPicker)).BeginInit();
			this.SuspendLayout();
			// 
			// txtFile
			// 
			editorButton1.Text = "...";
			this.txtFile.ButtonsRight.Add(editorButton1);
			this.txtFile.Location = new System.Drawing.Point(12, 264);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(76, 22);
			this.txtFile.TabIndex = 9;
			this.txtFile.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtFile_EditorButtonClick);
			// 
			// grid
			// 
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.grid.Cursor = System.Windows.Forms.Cursors.Default;
			this.grid.DataMember = "PlayItemTypes";
			this.grid.DataSource = this.dsPaths1;
			appearance47.BackColor = System.Drawing.Color.White;
			this.grid.DisplayLayout.Appearance = appearance47;
			this.grid.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn42.Header.VisiblePosition = 0;
			ultraGridColumn42.Hidden = true;
			ultraGridColumn42.Width = 83;
			ultraGridColumn43.Header.VisiblePosition = 1;
			ultraGridColumn43.Width = 44;
			ultraGridColumn44.Header.VisiblePosition = 2;
			ultraGridColumn44.Width = 212;
			ultraGridColumn45.Header.VisiblePosition = 3;
			ultraGridColumn45.Hidden = true;
			ultraGridColumn45.Width = 38;
			ultraGridColumn46.Header.VisiblePosition = 5;
			ultraGridColumn46.Hidden = true;
			ultraGridColumn46.Width = 43;
			appearance48.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance48.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance48.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance48.TextVAlign = Infragistics.Win.VAlign.Middle;
			ultraGridColumn47.CellAppearance = appearance48;
			ultraGridColumn47.DataType = typeof(System.Drawing.Bitmap);
			ultraGridColumn47.Header.Caption = "Ikona";
			ultraGridColumn47.Header.VisiblePosition = 4;
			ultraGridColumn47.Width = 56;
			ultraGridColumn48.Header.Caption = "Boja";
			ultraGridColumn48.Header.VisiblePosition = 6;
			ultraGridColumn48.Width = 54;
			ultraGridBand33.Columns.AddRange(new object[] {
															  ultraGridColumn42,
															  ultraGridColumn43,
															  ultraGridColumn44,
															  ultraGridColumn45,
															  ultraGridColumn46,
															  ultraGridColumn47,
															  ultraGridColumn48});
			this.grid.DisplayLayout.BandsSerializer.Add(ultraGridBand33);
			this.grid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			appearance49.BorderColor = System.Drawing.Color.Silver;
			this.grid.DisplayLayout.Override.RowAppearance = appearance49;
			this.grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.grid.Location = new System.Drawing.Point(12, 12);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(368, 232);
			this.grid.TabIndex = 0;
			this.grid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.grid_AfterSelectChange);
			this.grid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_InitializeRow);
			// 
			// dsPaths1
			// 
			this.dsPaths1.DataSetName = "dsPaths1";
			this.dsPaths1.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(304, 344);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "Obustavi";
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(224, 344);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 8;
			this.cmdOK.Text = "Prihvati";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAdd.Location = new System.Drawing.Point(304, 264);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.TabIndex = 10;
			this.btnAdd.Text = "Dodaj";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDel
			// 
			this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDel.Enabled = false;
			this.btnDel.Location = new System.Drawing.Point(304, 296);
			this.btnDel.Name = "btnDel";
			this.btnDel.TabIndex = 11;
			this.btnDel.Text = "Obriši";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point(12, 308);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(76, 22);
			this.txtCode.TabIndex = 12;
			// 
			// txtNaziv
			// 
			this.txtNaziv.Location = new System.Drawing.Point(112, 308);
			this.txtNaziv.Name = "txtNaziv";
			this.txtNaziv.Size = new System.Drawing.Size(156, 22);
			this.txtNaziv.TabIndex = 13;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(12, 248);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(76, 16);
			this.ultraLabel1.TabIndex = 14;
			this.ultraLabel1.Text = "Ikona";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Location = new System.Drawing.Point(12, 292);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(76, 16);
			this.ultraLabel2.TabIndex = 15;
			this.ultraLabel2.Text = "Kod";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Location = new System.Drawing.Point(112, 292);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(156, 16);
			this.ultraLabel3.TabIndex = 16;
			this.ultraLabel3.Text = "Naziv";
			// 
			// colorPicker
			// 
			this.colorPicker.Location = new System.Drawing.Point(112, 264);
			this.colorPicker.Name = "colorPicker";
			this.colorPicker.Size = new System.Drawing.Size(156, 22);
			this.colorPicker.TabIndex = 17;
			this.colorPicker.Text = "Control";
			this.colorPicker.ColorChanged += new System.EventHandler(this.colorPicker_ColorChanged);
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Location = new System.Drawing.Point(112, 248);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(156, 16);
			this.ultraLabel4.TabIndex = 18;
			this.ultraLabel4.Text = "Boja";
			// 
			// PlayItemTypesConfigForm
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackgroundColor1 = System.Drawing.Color.LightSteelBlue;
			this.BackgroundColor2 = System.Drawing.Color.LightBlue;
			this.BackgroundFillAngle = 135;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(390, 380);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.colorPicker);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.txtNaziv);
			this.Controls.Add(this.txtCode);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.txtFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PlayItemTypesConfigForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Konfiguriranje audio tipova";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PlayItemTypesConfigForm_Closing);
			this.Load += new System.EventHandler(this.PlayItemTypesConfigForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPaths1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorPicker)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void PlayItemTypesConfigForm_Load(object sender, System.EventArgs e)
		{
			paths.Connection = BelveTro.Context.Connection;
			paths.Init();
			paths.GetPlayItemTypes(dsPaths1.PlayItemTypes, false);
			// All edits and row moves go through this manager; the bound text boxes and
			// CurrentPlayItemType follow its position.
			cm = (CurrencyManager)this.BindingContext[dsPaths1, "PlayItemTypes"];
			// These bindings use the same data source and member as cm, so the text boxes share
			// its position and always show the current row.
			Binding bindingCode = new Binding("Text", dsPaths1, "PlayItemTypes.Code");
			txtCode.DataBindings.Add(bindingCode);
			Binding bindingNaziv = new Binding("Text", dsPaths1, "PlayItemTypes.Naziv");
			txtNaziv.DataBindings.Add(bindingNaziv);
			// Shows the first row's icon and colour, so at least one play item type is assumed to
			// be loaded.
			txtFile.Appearance.Image = CurrentPlayItemType.Ikona;
			colorPicker.Color = Color.FromArgb(CurrentPlayItemType.Boja);
			// Cleared last, so later ColorChanged events, from the user or from
			// grid_AfterSelectChange, write into the current row.
			init = false;
		}
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// Commits pending text box edits into the row before checking for duplicates.
			cm.EndCurrentEdit();
			// Deleted rows are skipped because reading their fields would throw
			// DeletedRowInaccessibleException. For example, with live codes "A", "A" and "B", the
			// first "A" row finds two matches and stops the save.
			foreach (PathsDS.PlayItemTypesRow row in dsPaths1.PlayItemTypes.Rows)
				if (row.RowState != DataRowState.Deleted)
				{
					// A count above 1 means another live row shares this code; the row itself
					// always counts once.
					if (dsPaths1.PlayItemTypes.Select("Code = '" + EscapeFilterValue(row.Code) + "'", "", DataViewRowState.Added | DataViewRowState.CurrentRows).Length > 1)
					{
						// Without _cancel the form would still close, because the OK button's
						// DialogResult closes it after this handler returns.
						MessageBox.Show("Postoji dupli ili višestruki tip \"" + row.Code + "\" Tipovi moraju biti unikatni.", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Information);
						_cancel = true;
						return;
					}
					if (dsPaths1.PlayItemTypes.Select("Naziv = '" + EscapeFilterValue(row.Naziv) + "'", "", DataViewRowState.Added | DataViewRowState.CurrentRows).Length > 1)
					{
						MessageBox.Show("Postoji dupli ili višestruki naziv \"" + row.Naziv + "\" Nazivi moraju biti unikatni.", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Information);
						_cancel = true;
						return;
					}
					// "_" is the placeholder code given to new rows, so a new row cannot be saved
					// until it is renamed.
					if (row.RowState != DataRowState.Deleted && row.Code == "_")
					{
						MessageBox.Show("Obavezno je promijeniti Tip \"_\" u neki drugi.", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Information);
						_cancel = true;
						return;
					}
				}
			// Reached only when every live row passes all three checks.
			paths.SavePlayItemTypes(dsPaths1.PlayItemTypes);
			this.Close();
		}

		private static string EscapeFilterValue(string value)
		{
			// Doubles single quotes so a code or name such as O'Brien stays a valid DataTable
			// filter literal; null is returned unchanged.
			return value == null ? value : value.Replace("'", "''");
		}

		private void txtFile_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Kreiranje novog
				Bitmap icona;
				try
				{
					// GDI+ throws ArgumentException for a file it cannot read as an image, and
					// that case becomes a message instead of a crash.
					icona = new Bitmap(openFileDialog.FileName);
				}
				catch (ArgumentException)
				{
					MessageBox.Show("Odabrana datoteka nije slika!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// The top-left pixel is taken as the background colour and made transparent.
				Color c = icona.GetPixel(0, 0);
				icona.MakeTransparent(c);
				// Only 16x16 images are accepted; larger or smaller files are rejected before any
				// cell is changed.
				if (icona.Width != 16 || icona.Height != 16)
				{
					MessageBox.Show("Ikona mora biti 16x16 pixela veličine!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// Ikona holds the BMP bytes that get saved, while Icon holds the display bitmap
				// for the grid.
				grid.ActiveRow.Cells["Ikona"].Value = Bitmap2ByteArray(openFileDialog.FileName);
				// Writes to the grid's active row, so a row must be active when the button is
				// used.
				grid.ActiveRow.Cells["Icon"].Value = icona;
				txtFile.Appearance.Image = icona;
			}
		}

		/// <summary>
		/// Re-reads the file and stores it as BMP whatever its original format, so InitializeRow
		/// can decode it later.
		/// </summary>
		private byte[] Bitmap2ByteArray(string fileName)
		{
			Image image = new System.Drawing.Bitmap(fileName);
			MemoryStream ms = new MemoryStream();
			image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
			// ToArray copies the whole stream whatever its current position, so no rewind is
			// needed after Save.
			return ms.ToArray();
		}

		private void grid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			// Rows without stored bytes keep an empty Icon cell.
			if (e.Row.Cells["Ikona"].Value != DBNull.Value)
			{
				MemoryStream ms = new MemoryStream((byte[])e.Row.Cells["Ikona"].Value);
				Bitmap icona = new Bitmap(ms);
				// The same top-left transparency is applied here as when a file is chosen, because
				// Ikona keeps the unmodified image bytes.
				Color c = icona.GetPixel(0, 0);
				icona.MakeTransparent(c);
				e.Row.Cells["Icon"].Value = icona;
			}
			// Predefined rows are greyed out so the protected codes stand out.
			string kod = (string)e.Row.Cells["Code"].Value;
			if (IsPredefinedItem(kod))
				e.Row.Appearance.BackColor = Color.Gainsboro;

			// A row without a stored colour keeps the Color cell's default appearance.
			if (e.Row.Cells["Boja"].Value != DBNull.Value)
				e.Row.Cells["Color"].Appearance.BackColor = Color.FromArgb((int)e.Row.Cells["Boja"].Value);
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Commits edits to the previous row before the position moves to the new one, so they
			// are not lost.
			cm.EndCurrentEdit();
			ImportLogovaModule.PathsDS.PlayItemTypesRow row = dsPaths1.PlayItemTypes.NewPlayItemTypesRow();
			// The placeholder code blocks OK until it is renamed. Boja is a signed ARGB int:
			// Color.Blue.ToArgb() is 0xFF0000FF, which is stored as -16776961.
			row.Code = "_";
			row.Naziv = "Nova kategorija";
			row.Boja = Color.Blue.ToArgb();
			dsPaths1.PlayItemTypes.Rows.Add(row);
			// Moves to the added row, which is last in the table, so the text boxes edit it at
			// once.
			cm.Position = dsPaths1.PlayItemTypes.Count - 1;
			cm.Refresh();
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			// Removes the row at the manager's position, which follows the grid selection. The
			// button is disabled while a predefined code is selected.
			if (MessageBox.Show("Želite li obrisati selektirani tip?", "Obrisati?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				cm.RemoveAt(cm.Position);
		}
		private bool IsPredefinedItem(string kod)
		{
			// These built-in codes, including a single space, cannot have their code edited or be
			// deleted.
			if ((kod == "P") || (kod == "R") || (kod == "J") || (kod == "V") || (kod == "O") || (kod == " "))
				return true;
			else
				return false;
		}
		private void grid_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			// Only row selections refresh the editors; other selection changes are ignored.
			if (e.Type == typeof(UltraGridRow))
			{
				// The preview uses the Icon cell, which InitializeRow or a picked file has filled,
				// and not the raw bytes.
				txtFile.Appearance.Image = grid.ActiveRow.Cells["Icon"].Value;
				if (grid.ActiveRow.Cells["Boja"].Value != DBNull.Value)
					colorPicker.Color = Color.FromArgb((int)grid.ActiveRow.Cells["Boja"].Value);
				// Reads the code from the bound text box, so this relies on the binding having
				// moved to the new row already.
				bool isEnabled = !IsPredefinedItem(this.txtCode.Text);
				txtCode.Enabled = isEnabled;
				btnDel.Enabled = isEnabled;
			}
		}

		private void PlayItemTypesConfigForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancel and the window's close box also come here with _cancel false, so they close
			// normally.
			e.Cancel = _cancel;
			_cancel = false;
		}

		private void colorPicker_ColorChanged(object sender, System.EventArgs e)
		{
			if (init)
				return;
			// Writes the colour as an ARGB int into the current row's Boja column.
			CurrentPlayItemType.Boja = ((Color)(colorPicker.Value)).ToArgb();
		}

		private ImportLogovaModule.PathsDS.PlayItemTypesRow CurrentPlayItemType
		{
			// Returns the DataRow behind the DataRowView at cm's position, so edits through it go
			// straight into dsPaths1.
			get { return (PathsDS.PlayItemTypesRow)((DataRowView)cm.Current).Row; }
		}
	}
}
