using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace BelveTro.Common.UI
{
	/// <summary>
	/// Browse of a controller's objects: search, choose, new, edit and delete. Shown as a
	/// dialog it chooses an object; placed in a module window (UseAsChooser false) it
	/// browses, and its host's commands call NoviObject, IzmjeniObject and ObrisiObject.
	/// </summary>
	public class GenericBrowseForm : Form, IHost
	{
		public delegate void ToolChange(bool visible, string key);

		/// <summary>
		/// Tells whether the "edit" and "delete" commands can act on the selection.
		/// </summary>
		public event ToolChange OnToolChange;

		private Label lblTrazilica;
		private TextBox txtTrazilica;
		private AsyncDbGrid grid;
		private Panel panelButtons;
		private Button cmdOdaberi;
		private Button cmdNovi;
		private Button cmdIzmjeni;
		private Button cmdObrisi;
		private Button cmdOdustani;

		IController _controller;
		/// <summary>
		/// -1 means no object; every handler treats a negative ID as no selection.
		/// </summary>
		int _objectID = -1;
		bool _useAsChooser = true;
		bool _canNewItem = true;
		bool _canEditItem = true;
		bool _canDeleteItem = true;

		public GenericBrowseForm(IController Controller)
		{
			InitializeComponent();
			_controller = Controller;
			_controller.Host = this;
			this.Text = Controller.BrowseName;
			grid.Connection = Context.Connection;
			_controller.FormatGrid(grid);
			grid.SetLayout(_controller.GridLayout);
		}

		private void InitializeComponent()
		{
			this.lblTrazilica = new Label();
			this.txtTrazilica = new TextBox();
			this.grid = new AsyncDbGrid();
			this.panelButtons = new Panel();
			this.cmdOdaberi = new Button();
			this.cmdNovi = new Button();
			this.cmdIzmjeni = new Button();
			this.cmdObrisi = new Button();
			this.cmdOdustani = new Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			this.lblTrazilica.Location = new Point(8, 11);
			this.lblTrazilica.Size = new Size(60, 20);
			this.lblTrazilica.Text = "Traži:";
			this.txtTrazilica.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtTrazilica.Location = new Point(70, 8);
			this.txtTrazilica.Name = "txtTrazilica";
			this.txtTrazilica.Size = new Size(512, 20);
			this.txtTrazilica.TextChanged += new EventHandler(this.txtTrazilica_TextChanged);
			this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grid.Location = new Point(8, 36);
			this.grid.Name = "grid";
			this.grid.Size = new Size(574, 290);
			this.grid.OnSelectionChanged += new AsyncDbGrid.SelectionChanged(this.grid_OnSelectionChanged);
			this.grid.DoubleClick += new EventHandler(this.grid_DoubleClick);
			this.panelButtons.Controls.AddRange(new Control[] { this.cmdOdaberi, this.cmdNovi, this.cmdIzmjeni, this.cmdObrisi, this.cmdOdustani });
			this.panelButtons.Dock = DockStyle.Bottom;
			this.panelButtons.Size = new Size(590, 36);
			Button[] buttons = { this.cmdOdaberi, this.cmdNovi, this.cmdIzmjeni, this.cmdObrisi, this.cmdOdustani };
			string[] names = { "cmdOdaberi", "cmdNovi", "cmdIzmjeni", "cmdObrisi", "cmdOdustani" };
			string[] texts = { "Odaberi", "Novi", "Izmijeni", "Obriši", "Odustani" };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Location = new Point(8 + i * 84, 6);
				buttons[i].Name = names[i];
				buttons[i].Size = new Size(78, 24);
				buttons[i].Text = texts[i];
			}
			this.cmdOdaberi.Click += new EventHandler(this.cmdOdaberi_Click);
			this.cmdNovi.Click += new EventHandler(this.cmdNovi_Click);
			this.cmdIzmjeni.Click += new EventHandler(this.cmdIzmjeni_Click);
			this.cmdObrisi.Click += new EventHandler(this.cmdObrisi_Click);
			this.cmdOdustani.DialogResult = DialogResult.Cancel;
			this.CancelButton = this.cmdOdustani;
			this.ClientSize = new Size(590, 370);
			this.Controls.AddRange(new Control[] { this.lblTrazilica, this.txtTrazilica, this.grid, this.panelButtons });
			this.Name = "GenericBrowseForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public IController Controller
		{
			get { return _controller; }
		}

		/// <summary>
		/// The chosen object; set before showing, it is the one selected at start.
		/// </summary>
		public int ObjectID
		{
			get { return _objectID; }
			set
			{
				_objectID = value;
				// Setting the ID also selects that row in the grid.
				grid.SelectedRowID = value;
			}
		}

		public bool UseAsChooser
		{
			get { return _useAsChooser; }
			set
			{
				_useAsChooser = value;
				// Hiding the panel removes the choose, new, edit and delete buttons; the host then
				// drives the commands.
				panelButtons.Visible = value;
			}
		}

		public bool CanNewItem
		{
			get { return _canNewItem; }
			// Only the button is switched here; NoviObject checks the flag too, so the host's
			// command obeys it.
			set { _canNewItem = value; cmdNovi.Enabled = value; }
		}

		public bool CanEditItem
		{
			get { return _canEditItem; }
			// UpdateTools also tells the host, through OnToolChange.
			set { _canEditItem = value; UpdateTools(); }
		}

		public bool CanDeleteItem
		{
			get { return _canDeleteItem; }
			set { _canDeleteItem = value; UpdateTools(); }
		}

		public void txtTrazilica_SetFocus()
		{
			txtTrazilica.Focus();
		}

		public void NoviObject()
		{
			int id;
			// The grid is refreshed before selecting, so the new row is there to select.
			if (_canNewItem && _controller.Add(out id))
			{
				grid.Refresh();
				grid.SelectedRowID = id;
			}
		}

		public void IzmjeniObject()
		{
			int id = grid.SelectedRowID;
			// A negative ID means nothing is selected.
			if (_canEditItem && id >= 0 && _controller.Edit(id))
				grid.Refresh();
		}

		/// <summary>
		/// Deletes the selected object; one the database refuses to delete stays, and the
		/// user is told why.
		/// </summary>
		public void ObrisiObject()
		{
			int id = grid.SelectedRowID;
			if (!_canDeleteItem || id < 0)
				return;
			try
			{
				// Only SqlException is caught; any other exception goes to the caller.
				if (_controller.Delete(id))
					grid.Refresh();
			}
			catch (SqlException ex)
			{
				MessageBox.Show(this, "Brisanje nije moguće.\n\n" + ex.Message, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region IHost Members

		public int SelectedObjectID
		{
			get { return grid.SelectedRowID; }
		}

		Form IHost.Form
		{
			get { return this; }
		}

		public void RefreshBrowser()
		{
			grid.Refresh();
		}

		#endregion

		void UpdateTools()
		{
			// With CanDeleteItem false and a row selected, delete is disabled and the host gets
			// (false, "delete").
			bool selected = grid.SelectedRowID >= 0;
			cmdIzmjeni.Enabled = _canEditItem && selected;
			cmdObrisi.Enabled = _canDeleteItem && selected;
			cmdOdaberi.Enabled = selected;
			// Both keys are sent on every change, so the host needs no state of its own.
			if (OnToolChange != null)
			{
				OnToolChange(_canEditItem && selected, "edit");
				OnToolChange(_canDeleteItem && selected, "delete");
			}
		}

		private void grid_OnSelectionChanged(int SelectedRowID)
		{
			UpdateTools();
		}

		private void txtTrazilica_TextChanged(object sender, EventArgs e)
		{
			// Every keystroke starts a new search.
			grid.Search(txtTrazilica.Text);
		}

		/// <summary>
		/// A double click chooses in chooser mode and edits otherwise.
		/// </summary>
		private void grid_DoubleClick(object sender, EventArgs e)
		{
			if (_useAsChooser)
				cmdOdaberi_Click(sender, e);
			else
				IzmjeniObject();
		}

		private void cmdOdaberi_Click(object sender, EventArgs e)
		{
			if (grid.SelectedRowID < 0)
				return;
			_objectID = grid.SelectedRowID;
			// Setting DialogResult closes the modal dialog; _objectID keeps the choice.
			this.DialogResult = DialogResult.OK;
		}

		private void cmdNovi_Click(object sender, EventArgs e)
		{
			NoviObject();
		}

		private void cmdIzmjeni_Click(object sender, EventArgs e)
		{
			IzmjeniObject();
		}

		private void cmdObrisi_Click(object sender, EventArgs e)
		{
			ObrisiObject();
		}
	}
}
