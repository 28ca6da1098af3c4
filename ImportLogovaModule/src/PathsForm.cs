/*
 * Shows the active company's typed folder paths as a tree of folders and lets the user assign a
 * play-item type to a folder by clicking a row in the types grid or by pressing a key that matches
 * a type code. Load fills the dataset and builds the tree with the init flag set, so icons are
 * drawn without touching the dataset. After that, every icon change also writes the type into the
 * TypePaths table through UpdateNodeInDataset. OK saves that table and then calls UpdatePathTypes
 * for the company.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;

using BelveTro.UI;

namespace ImportLogovaModule
{
	public partial class PathsForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		#region Private Members
        private Paths paths;
        /// <summary>
        /// Type catalogue used to turn a type code into its item and image, for both tree icons and
        /// grid icons.
        /// </summary>
        private PlayItemTypes.Types pit;
        /// <summary>
        /// Stays true until FillTree finishes, so SetNodeIcon does not write loaded rows back into
        /// TypePaths during the initial build.
        /// </summary>
        private bool init = true;
		#endregion

		public PathsForm()
		{
			InitializeComponent();
		}

        private void PathsForm_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            pit = new PlayItemTypes.Types();
            paths = new Paths();
            // The connection must be set before Init and the Get calls that fill the dataset
            // tables.
            paths.Connection = BelveTro.Context.Connection;
            paths.Init();
            paths.GetCompany(dsPaths.Company);
            paths.GetPlayItemTypes(dsPaths.PlayItemTypes, true);
            FillTree(BelveTro.ActiveCompany.CompanyID);
            init = false;
            this.Cursor = Cursors.Default;
            this.Text += " - " + BelveTro.ActiveCompany.Name;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Paths are saved first; UpdatePathTypes for the company runs only after that.
            paths.UpdatePaths(dsPaths.TypePaths);
            PathsDataAccess pda = new PathsDataAccess(BelveTro.Context.Connection);
            pda.UpdatePathTypes(BelveTro.ActiveCompany.CompanyID);
            this.Cursor = Cursors.Default;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void treePaths_AfterActivate(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in this.grdTypes.Rows)
            {
                // A node's Tag holds the type code set by SetNodeIcon, or " " for an unknown type.
                // Nodes never typed keep their default Tag and match no row.
                if (object.Equals(r.Cells["Code"].Value, e.TreeNode.Tag))
                {
                    r.Selected = true;
                    break;
                }
            }
        }

        private void grdTypes_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            System.Drawing.Image image = this.pit.GetItemByCode(e.Row.Cells["Code"].Value.ToString()).Image;
            // Rows whose type has no image keep an empty Icon cell.
            if (image != null) e.Row.Cells["Icon"].Appearance.Image = image;
        }

        private void grdTypes_Click(object sender, System.EventArgs e)
        {
            if (this.treePaths.SelectedNodes.Count > 0 && this.grdTypes.Selected.Rows.Count > 0)
            {
                string type = this.grdTypes.Selected.Rows[0].Cells["Code"].Value.ToString();
                UltraTreeNode node = this.treePaths.SelectedNodes[0];
                // Ctrl za individualnu promjenu
                if (Control.ModifierKeys != Keys.Control)
                    // --> sve podredjene promijeni u skladu sa tipom
                    InheritNodeType(node, type);
                else
                    // --> sve podredjene ostavi
                    SetNodeIcon(node, type);

                this.treePaths.Focus();
            }
        }

        /// <summary>
        /// Node keys are cumulative uppercase prefixes ending in a backslash. Example:
        /// "C:\Music\Pop\" splits into C:, MUSIC, POP and an empty item, giving keys "C:\",
        /// "C:\MUSIC\" and "C:\MUSIC\POP\". A path with no trailing backslash loses its last
        /// segment, because the loop stops one item short.
        /// </summary>
        private void FillTree(int companyid)
        {
            this.paths.GetPaths(dsPaths.TypePaths, companyid);
            UltraTreeNode node = null;
            this.treePaths.Nodes.Clear();

            foreach (PathsDS.TypePathsRow r in dsPaths.TypePaths.Rows)
            {
                string[] pathItem;

                // za mrezne putanje (\\server)
                if (r.Path.Substring(0, 2) == "\\\\")
                {
                    // For "\\srv\share\" the two leading backslashes are stripped before
                    // splitting, then put back on the first item, so the root node's key is
                    // "\\SRV\".
                    string path = r.Path.Substring(2);
                    pathItem = path.ToUpper().Split(char.Parse("\\"));
                    pathItem[0] = "\\\\" + pathItem[0];
                }
                else
                {
                    pathItem = r.Path.ToUpper().Split(char.Parse("\\"));
                }

                for (int i = 0; i < pathItem.Length - 1; i++)
                {
                    string newpath = "";
                    for (int j = 0; j <= i; j++)
                    {
                        newpath = newpath + pathItem[j] + "\\";
                    }

                    // The node variable carries the previous level's node into the next iteration,
                    // so a new child is always added under its parent prefix.
                    UltraTreeNode n = this.treePaths.GetNodeByKey(newpath);
                    if (n == null)
                    {
                        if (i == 0)
                        {
                            this.treePaths.Nodes.Add(newpath, pathItem[i]);
                        }
                        else
                        {
                            node.Nodes.Add(newpath, pathItem[i]);
                        }

                        node = this.treePaths.GetNodeByKey(newpath);

                        // Only a newly created node gets its icon, taken from the row whose Path
                        // equals this prefix, if such a row exists.
                        if (dsPaths.TypePaths.Select("Path = " + BelveTro.Common.SQLFormatter.FormatString2(newpath)).Length > 0)
                        {
                            PathsDS.TypePathsRow dr = (PathsDS.TypePathsRow)dsPaths.TypePaths.Select("Path = " + BelveTro.Common.SQLFormatter.FormatString2(newpath))[0];
                            SetNodeIcon(node, dr.Type);
                        }
                    }
                    else
                    {
                        node = this.treePaths.GetNodeByKey(newpath);
                    }
                }
            }
        }

        private void SetNodeIcon(UltraTreeNode n, string type)
        {
            n.LeftImages.Clear();

            PlayItemTypes.Types.Item item = this.pit.GetItemByCode(type);
            if (item != null)
            {
                Image image = item.Image;
                if (image != null) n.LeftImages.Add(image);
                n.Tag = type;
                // The dataset is written with the type passed in, even when it is not a known
                // code.
                if (!init) UpdateNodeInDataset(n.Key, type);
            }
            else
            {
                n.Tag = " ";
                if (!init) UpdateNodeInDataset(n.Key, type);
            }
        }

        /// <summary>
        /// Applies the type depth-first, first to the node and then to every descendant, so each
        /// node in the subtree gets its own TypePaths row.
        /// </summary>
        private void InheritNodeType(UltraTreeNode n, string type)
        {
            SetNodeIcon(n, type);
            foreach (UltraTreeNode un in n.Nodes)
            {
                InheritNodeType(un, type);
            }
        }

        /// <summary>
        /// If rows with this Path already exist, only the first one found is changed. Otherwise a
        /// new row is added for the active company, with the uppercase node key as its Path.
        /// </summary>
        private void UpdateNodeInDataset(string key, string type)
        {
            if (dsPaths.TypePaths.Select("Path = " + BelveTro.Common.SQLFormatter.FormatString2(key)).Length > 0)
            {
                foreach (PathsDS.TypePathsRow r in dsPaths.TypePaths.Select("Path = " + BelveTro.Common.SQLFormatter.FormatString2(key)))
                {
                    r.Type = type;
                    break;
                }
            }
            else
            {
                PathsDS.TypePathsRow r = this.dsPaths.TypePaths.NewTypePathsRow();
                r.Path = key;
                r.Type = type;
                r.CompanyID = BelveTro.ActiveCompany.CompanyID;
                dsPaths.TypePaths.Rows.Add(r);
            }
        }

        private void PathsForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the tree or the grid does.
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.Close();
                return;
            }

            if (this.treePaths.SelectedNodes.Count > 0)
            {
                UltraTreeNode node = this.treePaths.SelectedNodes[0];

                switch (e.KeyCode.ToString())
                {
                    case "Delete":
                        // Ctrl za individualnu promjenu
                        if (((int)e.Modifiers & (int)Keys.Control) != (int)Keys.Control)
                            // --> sve podredjene promijeni u skladu sa tipom
                            InheritNodeType(node, " ");
                        else
                            // --> sve podredjene ostavi
                            SetNodeIcon(node, " ");

                        e.Handled = true;
                        return;
                }

                // The key name, for example "A" or "F5", is used as a type code. A key matching a
                // PlayItemTypes Code assigns that type.
                if (this.dsPaths.PlayItemTypes.Select("Code = '" + e.KeyCode.ToString() + "'").Length > 0)
                {
                    // Ctrl za individualnu promjenu
                    if (((int)e.Modifiers & (int)Keys.Control) != (int)Keys.Control)
                        // --> sve podredjene promijeni u skladu sa tipom
                        InheritNodeType(node, e.KeyCode.ToString());
                    else
                        // --> sve podredjene ostavi
                        SetNodeIcon(node, e.KeyCode.ToString());

                    e.Handled = true;
                }
            }

        }

        private void btnPlayLista_Click(object sender, System.EventArgs e)
        {
            if (this.treePaths.SelectedNodes.Count < 1) return;
            
            // The browser gets the node key, which is the uppercase folder prefix, not the path as
            // stored in the database.
            FolderPlayListBrowserForm flp = new FolderPlayListBrowserForm(BelveTro.ActiveCompany.CompanyID, this.treePaths.SelectedNodes[0].Key);
            flp.ShowDialog();
            this.treePaths.Focus();
        }

    }
}
