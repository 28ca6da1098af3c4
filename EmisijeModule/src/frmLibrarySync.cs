/*
 * Lays out a fixed 800 by 674 form with a tall grid on the left. On the right it stacks a second
 * grid, a preview label and a property grid above a row of three buttons. The code here binds no
 * data and wires no event handlers, so at run time the form only builds this layout and disposes
 * it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using BazaPjesamaModule;
using System.Data.Common;
using System.Data.SqlClient;


namespace EmisijeModule
{
    public class frmLibrarySync : System.Windows.Forms.Form
    {
        /// <summary>
        /// Left column is 408 by 628 at (4,4), and the right-hand controls start at x 416, leaving
        /// a 4-pixel gap between the columns.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        /// <summary>
        /// Spans y 168 to 640, between the preview label ending at 164 and the button row at 644.
        /// </summary>
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmLibrarySync()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does any work here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGrid2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.Location = new System.Drawing.Point(4, 4);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(408, 628);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "grid sa pjesmama koje treba upariti";
            // 
            // ultraGrid2
            // 
            this.ultraGrid2.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGrid2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid2.Location = new System.Drawing.Point(416, 4);
            this.ultraGrid2.Name = "ultraGrid2";
            this.ultraGrid2.Size = new System.Drawing.Size(380, 136);
            this.ultraGrid2.TabIndex = 1;
            this.ultraGrid2.Text = "za selektiranu pjesmu, lista mogućih";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraLabel1.Location = new System.Drawing.Point(416, 144);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(380, 20);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "preview pjesme koja je selektirana na listi mogućih";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(416, 644);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(104, 23);
            this.ultraButton1.TabIndex = 3;
            this.ultraButton1.Text = "gumb za upariti";
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(524, 644);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(84, 23);
            this.ultraButton2.TabIndex = 4;
            this.ultraButton2.Text = "quadero baza";
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(612, 644);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(88, 23);
            this.ultraButton3.TabIndex = 5;
            this.ultraButton3.Text = "firenet baza";
            // 
            // ultraLabel2
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.ultraLabel2.Location = new System.Drawing.Point(4, 636);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(408, 32);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "ova se forma može otvoriti sa importiranja novih pjesama, ili sa pregleda emisija " +
                "za samo jednu emisiju";
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.CommandsVisibleIfAvailable = true;
            this.propertyGrid1.LargeButtons = false;
            this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid1.Location = new System.Drawing.Point(416, 168);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(380, 472);
            this.propertyGrid1.TabIndex = 7;
            this.propertyGrid1.Text = "propertyGrid1";
            this.propertyGrid1.ViewBackColor = System.Drawing.SystemColors.Control;
            this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // frmLibrarySync
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(800, 674);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraGrid2);
            this.Controls.Add(this.ultraGrid1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.Name = "frmLibrarySync";
            this.Text = "frmLibrarySync";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
