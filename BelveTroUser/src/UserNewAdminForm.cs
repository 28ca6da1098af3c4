/*
 * A dialog for editing users, roles (groups) and rights (keys). Every control binds to one
 * UserData dataset, and the designer method builds the whole layout. The user grid and the nested
 * tab controls all bind through the Users table, so they share that table's current row through
 * the form's binding context. The nested grids show that user's child rows through the
 * UsersUserGroups, UsersKeyRing and UsersDenyKeyring relations. On Load, the rights tab is hidden
 * unless the given User holds the admin key.
 */
namespace BelveTro.User
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinEditors;

	/// <summary>
	/// Dialog with three main tabs for users, roles and rights. The user tab holds a nested tab set
	/// for the selected user.
	/// </summary>
	public class UserNewAdminForm: System.Windows.Forms.Form
	{
		/// <summary>
		/// Every grid, drop-down and text box on the form binds to this dataset. Edits land in its
		/// tables, and this form writes them nowhere else.
		/// </summary>
		public UserData userData;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
		private Infragistics.Win.Misc.UltraLabel lblName;
		private Infragistics.Win.Misc.UltraLabel lblLogin;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLogin;
		/// <summary>
		/// Bound to the Users table, with at most one selected row. Selecting a row moves the
		/// current user that the nested tabs display.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid grdUsers;
		/// <summary>
		/// DialogResult is OK here and Cancel on cmdCancel, so either button closes a modal dialog
		/// with that result.
		/// </summary>
		public Infragistics.Win.Misc.UltraButton cmdOK;
		public Infragistics.Win.Misc.UltraButton cmdCancel;
		/// <summary>
		/// Hidden drop-down over Groups that maps GroupID to GroupName. Grid columns that name it
		/// as their list show group names instead of IDs.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraDropDown ddOsnovnaGrupa;
		/// <summary>
		/// Hidden drop-down bound straight to userData.Keys that maps KeyID to Description. The key
		/// columns in the rights, deny and role grids name it.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraDropDown ddPrava;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridDodatneUloge;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridDodatnaPrava;
		/// <summary>
		/// Shows the current user's UsersDenyKeyring rows.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridGrupe;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridKeys;
		/// <summary>
		/// Its tabs carry the keys tabKorisnici, tabUloge and tabPrava. Load looks tabs up by these
		/// strings, so renaming a key breaks that lookup.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabMain;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabUserData;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		/// <summary>
		/// Its Value is bound to Users.PrimaryGroupID and its list comes from Groups. The
		/// DropDownList style allows only groups that exist in the list.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPrimaryGroup;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Its keys decide whether the rights tab is shown. It may be null.
		/// </summary>
		User _user = null;
		/// <summary>
		/// The user is only stored here. The rights check waits for Load, after the designer has
		/// built the tabs.
		/// </summary>
		public UserNewAdminForm(User User)
		{
			// userData is created inside this call, so nothing may touch the dataset before it.
			InitializeComponent();
			this._user = User;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Groups", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupName", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUsers");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsGroupKeys");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUserGroups");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUsers", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Login");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Password");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Credits");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cookie");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrimaryGroupID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersDenyKeyring");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersKeyRing");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserGroups");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserAttrib");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersDenyKeyring", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersKeyRing", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserGroups", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserAttrib", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDUser");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDAttrib");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AttribValue");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsGroupKeys", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUserGroups", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UserGroups", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID", -1, "ddOsnovnaGrupa");
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeyRing", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID", -1, "ddPrava");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DenyKeyring", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID", -1, "ddPrava");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Users", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Login");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Password");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Credits");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cookie");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrimaryGroupID", -1, "ddOsnovnaGrupa");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersDenyKeyring");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersKeyRing");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserGroups");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserAttrib");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersDenyKeyring", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand14 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersKeyRing", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserGroups", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand16 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserAttrib", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDUser");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDAttrib");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AttribValue");
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand17 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Groups", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupName", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUsers");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsGroupKeys");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUserGroups");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand18 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUsers", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Login");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Password");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Credits");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cookie");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrimaryGroupID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersDenyKeyring");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersKeyRing");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserGroups");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserAttrib");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand19 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersDenyKeyring", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand20 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersKeyRing", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand21 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserGroups", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand22 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserAttrib", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDUser");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDAttrib");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AttribValue");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand23 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsGroupKeys", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID", -1, "ddPrava");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand24 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUserGroups", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand25 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Keys", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysKeyRing");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysDenyKeyring");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysGroupKeys");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand26 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysKeyRing", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand27 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysDenyKeyring", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn98 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn99 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand28 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysGroupKeys", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand29 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Groups", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupName", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUsers");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsGroupKeys");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUserGroups");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand30 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUsers", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn108 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Login");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Password");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Credits");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cookie");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrimaryGroupID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersDenyKeyring");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersKeyRing");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn117 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserGroups");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserAttrib");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand31 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersDenyKeyring", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn119 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn120 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand32 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersKeyRing", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn121 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn122 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand33 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserGroups", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn123 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn124 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand34 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserAttrib", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn125 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn126 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDUser");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn127 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDAttrib");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn128 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AttribValue");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand35 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsGroupKeys", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn129 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn130 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand36 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUserGroups", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn131 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn132 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand37 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Keys", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn133 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn134 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn135 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn136 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysKeyRing");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn137 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysDenyKeyring");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn138 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysGroupKeys");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand38 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysKeyRing", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn139 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn140 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand39 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysDenyKeyring", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn141 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn142 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand40 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysGroupKeys", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn143 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn144 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserNewAdminForm));
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.cmbPrimaryGroup = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.userData = new UserData();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblName = new Infragistics.Win.Misc.UltraLabel();
			this.lblLogin = new Infragistics.Win.Misc.UltraLabel();
			this.txtLogin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.panel4 = new System.Windows.Forms.Panel();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gridDodatneUloge = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel5 = new System.Windows.Forms.Panel();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gridDodatnaPrava = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel6 = new System.Windows.Forms.Panel();
			this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel7 = new System.Windows.Forms.Panel();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tabUserData = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.grdUsers = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gridGrupe = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gridKeys = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel3 = new System.Windows.Forms.Panel();
			this.tabMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ddOsnovnaGrupa = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.cmdOK = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.ddPrava = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrimaryGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLogin)).BeginInit();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDodatneUloge)).BeginInit();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDodatnaPrava)).BeginInit();
			this.ultraTabPageControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabUserData)).BeginInit();
			this.tabUserData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdUsers)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridGrupe)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridKeys)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
			this.tabMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ddOsnovnaGrupa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddPrava)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.cmbPrimaryGroup);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel1);
			this.ultraTabPageControl4.Controls.Add(this.txtName);
			this.ultraTabPageControl4.Controls.Add(this.lblName);
			this.ultraTabPageControl4.Controls.Add(this.lblLogin);
			this.ultraTabPageControl4.Controls.Add(this.txtLogin);
			this.ultraTabPageControl4.Controls.Add(this.panel4);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(344, 122);
			// 
			// cmbPrimaryGroup
			// 
			this.cmbPrimaryGroup.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbPrimaryGroup.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbPrimaryGroup.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.userData, "Users.PrimaryGroupID"));
			this.cmbPrimaryGroup.DataMember = "Groups";
			this.cmbPrimaryGroup.DataSource = this.userData;
			this.cmbPrimaryGroup.DisplayLayout.AutoFitColumns = true;
			ultraGridBand1.AddButtonCaption = "Users";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.MaxWidth = 80;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3,
															 ultraGridColumn4,
															 ultraGridColumn5,
															 ultraGridColumn6});
			ultraGridBand1.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
			ultraGridBand1.RowLayoutLabelStyle = Infragistics.Win.UltraWinGrid.RowLayoutLabelStyle.WithCellData;
			ultraGridBand1.UseRowLayout = true;
			ultraGridColumn7.Header.VisiblePosition = 0;
			ultraGridColumn8.Header.VisiblePosition = 1;
			ultraGridColumn9.Header.VisiblePosition = 2;
			ultraGridColumn10.Header.VisiblePosition = 3;
			ultraGridColumn11.Header.VisiblePosition = 4;
			ultraGridColumn12.Header.VisiblePosition = 5;
			ultraGridColumn13.Header.VisiblePosition = 6;
			ultraGridColumn14.Header.VisiblePosition = 7;
			ultraGridColumn15.Header.VisiblePosition = 8;
			ultraGridColumn16.Header.VisiblePosition = 9;
			ultraGridColumn17.Header.VisiblePosition = 10;
			ultraGridBand2.Columns.AddRange(new object[] {
															 ultraGridColumn7,
															 ultraGridColumn8,
															 ultraGridColumn9,
															 ultraGridColumn10,
															 ultraGridColumn11,
															 ultraGridColumn12,
															 ultraGridColumn13,
															 ultraGridColumn14,
															 ultraGridColumn15,
															 ultraGridColumn16,
															 ultraGridColumn17});
			ultraGridColumn18.Header.VisiblePosition = 0;
			ultraGridColumn19.Header.VisiblePosition = 1;
			ultraGridBand3.Columns.AddRange(new object[] {
															 ultraGridColumn18,
															 ultraGridColumn19});
			ultraGridColumn20.Header.VisiblePosition = 0;
			ultraGridColumn21.Header.VisiblePosition = 1;
			ultraGridBand4.Columns.AddRange(new object[] {
															 ultraGridColumn20,
															 ultraGridColumn21});
			ultraGridColumn22.Header.VisiblePosition = 0;
			ultraGridColumn23.Header.VisiblePosition = 1;
			ultraGridBand5.Columns.AddRange(new object[] {
															 ultraGridColumn22,
															 ultraGridColumn23});
			ultraGridColumn24.Header.VisiblePosition = 0;
			ultraGridColumn25.Header.VisiblePosition = 1;
			ultraGridColumn26.Header.VisiblePosition = 2;
			ultraGridColumn27.Header.VisiblePosition = 3;
			ultraGridBand6.Columns.AddRange(new object[] {
															 ultraGridColumn24,
															 ultraGridColumn25,
															 ultraGridColumn26,
															 ultraGridColumn27});
			ultraGridColumn28.Header.VisiblePosition = 0;
			ultraGridColumn29.Header.VisiblePosition = 1;
			ultraGridBand7.Columns.AddRange(new object[] {
															 ultraGridColumn28,
															 ultraGridColumn29});
			ultraGridColumn30.Header.VisiblePosition = 0;
			ultraGridColumn31.Header.VisiblePosition = 1;
			ultraGridBand8.Columns.AddRange(new object[] {
															 ultraGridColumn30,
															 ultraGridColumn31});
			this.cmbPrimaryGroup.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.cmbPrimaryGroup.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.cmbPrimaryGroup.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.cmbPrimaryGroup.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.cmbPrimaryGroup.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
			this.cmbPrimaryGroup.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
			this.cmbPrimaryGroup.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
			this.cmbPrimaryGroup.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
			this.cmbPrimaryGroup.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cmbPrimaryGroup.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.cmbPrimaryGroup.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.cmbPrimaryGroup.DisplayMember = "GroupName";
			this.cmbPrimaryGroup.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmbPrimaryGroup.Location = new System.Drawing.Point(80, 56);
			this.cmbPrimaryGroup.Name = "cmbPrimaryGroup";
			this.cmbPrimaryGroup.Size = new System.Drawing.Size(200, 22);
			this.cmbPrimaryGroup.TabIndex = 11;
			this.cmbPrimaryGroup.ValueMember = "GroupID";
			// 
			// userData
			// 
			this.userData.DataSetName = "UserData";
			this.userData.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// ultraLabel1
			// 
			appearance30.BackColor = System.Drawing.Color.White;
			this.ultraLabel1.Appearance = appearance30;
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 60);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(80, 16);
			this.ultraLabel1.TabIndex = 10;
			this.ultraLabel1.Text = "Glavna uloga:";
			// 
			// txtName
			// 
			this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userData, "Users.Ime"));
			this.txtName.Location = new System.Drawing.Point(80, 32);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(180, 22);
			this.txtName.TabIndex = 8;
			// 
			// lblName
			// 
			appearance36.BackColor = System.Drawing.Color.White;
			this.lblName.Appearance = appearance36;
			this.lblName.BackColor = System.Drawing.Color.Transparent;
			this.lblName.Location = new System.Drawing.Point(8, 36);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(56, 16);
			this.lblName.TabIndex = 7;
			this.lblName.Text = "Ime:";
			// 
			// lblLogin
			// 
			appearance37.BackColor = System.Drawing.Color.White;
			this.lblLogin.Appearance = appearance37;
			this.lblLogin.BackColor = System.Drawing.Color.Transparent;
			this.lblLogin.Location = new System.Drawing.Point(8, 12);
			this.lblLogin.Name = "lblLogin";
			this.lblLogin.Size = new System.Drawing.Size(56, 16);
			this.lblLogin.TabIndex = 6;
			this.lblLogin.Text = "Login:";
			// 
			// txtLogin
			// 
			this.txtLogin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userData, "Users.Login"));
			this.txtLogin.Location = new System.Drawing.Point(80, 8);
			this.txtLogin.Name = "txtLogin";
			this.txtLogin.Size = new System.Drawing.Size(180, 22);
			this.txtLogin.TabIndex = 5;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(344, 122);
			this.panel4.TabIndex = 18;
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.gridDodatneUloge);
			this.ultraTabPageControl5.Controls.Add(this.panel5);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(344, 122);
			// 
			// gridDodatneUloge
			// 
			this.gridDodatneUloge.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridDodatneUloge.DataMember = "Users.UsersUserGroups";
			this.gridDodatneUloge.DataSource = this.userData;
			appearance38.BackColor = System.Drawing.Color.White;
			appearance38.BackColor2 = System.Drawing.Color.White;
			this.gridDodatneUloge.DisplayLayout.Appearance = appearance38;
			this.gridDodatneUloge.DisplayLayout.AutoFitColumns = true;
			ultraGridBand9.AddButtonCaption = "Users";
			ultraGridBand9.ColHeadersVisible = false;
			ultraGridColumn32.Header.VisiblePosition = 0;
			ultraGridColumn32.Hidden = true;
			ultraGridColumn32.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn32.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn32.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn32.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn32.Width = 172;
			ultraGridColumn33.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn33.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn33.Header.Caption = "Dodatne uloge korisnika";
			ultraGridColumn33.Header.VisiblePosition = 1;
			ultraGridColumn33.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn33.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn33.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn33.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn33.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			ultraGridColumn33.Width = 563;
			ultraGridBand9.Columns.AddRange(new object[] {
															 ultraGridColumn32,
															 ultraGridColumn33});
			ultraGridBand9.GroupHeadersVisible = false;
			ultraGridBand9.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			ultraGridBand9.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			ultraGridBand9.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridBand9.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
			ultraGridBand9.UseRowLayout = true;
			this.gridDodatneUloge.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
			this.gridDodatneUloge.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridDodatneUloge.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridDodatneUloge.DisplayLayout.InterBandSpacing = 10;
			this.gridDodatneUloge.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			this.gridDodatneUloge.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			this.gridDodatneUloge.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			this.gridDodatneUloge.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridDodatneUloge.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridDodatneUloge.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.gridDodatneUloge.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			this.gridDodatneUloge.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridDodatneUloge.DisplayLayout.Override.RowSelectorWidth = 20;
			this.gridDodatneUloge.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.gridDodatneUloge.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridDodatneUloge.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance39.BackColor = System.Drawing.Color.White;
			this.gridDodatneUloge.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
			this.gridDodatneUloge.DisplayLayout.Override.TemplateAddRowSpacingBefore = 5;
			this.gridDodatneUloge.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(68)), ((System.Byte)(208)));
			this.gridDodatneUloge.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.gridDodatneUloge.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.gridDodatneUloge.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridDodatneUloge.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.gridDodatneUloge.Location = new System.Drawing.Point(8, 8);
			this.gridDodatneUloge.Name = "gridDodatneUloge";
			this.gridDodatneUloge.Size = new System.Drawing.Size(328, 104);
			this.gridDodatneUloge.TabIndex = 1;
			this.gridDodatneUloge.Text = "Dodatne uloge korisnika";
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(344, 122);
			this.panel5.TabIndex = 19;
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.gridDodatnaPrava);
			this.ultraTabPageControl6.Controls.Add(this.panel6);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(344, 122);
			// 
			// gridDodatnaPrava
			// 
			this.gridDodatnaPrava.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridDodatnaPrava.DataMember = "Users.UsersKeyRing";
			this.gridDodatnaPrava.DataSource = this.userData;
			appearance9.BackColor = System.Drawing.Color.White;
			appearance9.BackColor2 = System.Drawing.Color.White;
			this.gridDodatnaPrava.DisplayLayout.Appearance = appearance9;
			this.gridDodatnaPrava.DisplayLayout.AutoFitColumns = true;
			ultraGridBand10.AddButtonCaption = "Users";
			ultraGridBand10.ColHeadersVisible = false;
			ultraGridColumn34.Header.VisiblePosition = 0;
			ultraGridColumn34.Hidden = true;
			ultraGridColumn34.Width = 172;
			ultraGridColumn35.Header.Caption = "Pravo";
			ultraGridColumn35.Header.VisiblePosition = 1;
			ultraGridColumn35.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			ultraGridBand10.Columns.AddRange(new object[] {
															  ultraGridColumn34,
															  ultraGridColumn35});
			ultraGridBand10.GroupHeadersVisible = false;
			ultraGridBand10.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			ultraGridBand10.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			ultraGridBand10.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridBand10.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
			ultraGridBand10.UseRowLayout = true;
			this.gridDodatnaPrava.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
			this.gridDodatnaPrava.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridDodatnaPrava.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridDodatnaPrava.DisplayLayout.InterBandSpacing = 10;
			this.gridDodatnaPrava.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			this.gridDodatnaPrava.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			this.gridDodatnaPrava.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			this.gridDodatnaPrava.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridDodatnaPrava.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridDodatnaPrava.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.gridDodatnaPrava.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			this.gridDodatnaPrava.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridDodatnaPrava.DisplayLayout.Override.RowSelectorWidth = 20;
			this.gridDodatnaPrava.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.gridDodatnaPrava.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridDodatnaPrava.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance10.BackColor = System.Drawing.Color.White;
			this.gridDodatnaPrava.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
			this.gridDodatnaPrava.DisplayLayout.Override.TemplateAddRowSpacingBefore = 5;
			this.gridDodatnaPrava.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(68)), ((System.Byte)(208)));
			this.gridDodatnaPrava.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.gridDodatnaPrava.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.gridDodatnaPrava.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridDodatnaPrava.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.gridDodatnaPrava.Location = new System.Drawing.Point(8, 8);
			this.gridDodatnaPrava.Name = "gridDodatnaPrava";
			this.gridDodatnaPrava.Size = new System.Drawing.Size(328, 104);
			this.gridDodatnaPrava.TabIndex = 1;
			this.gridDodatnaPrava.Text = "Dodatna prava korisnika";
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(344, 122);
			this.panel6.TabIndex = 19;
			// 
			// ultraTabPageControl7
			// 
			this.ultraTabPageControl7.Controls.Add(this.ultraGrid1);
			this.ultraTabPageControl7.Controls.Add(this.panel7);
			this.ultraTabPageControl7.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.ultraTabPageControl7.Size = new System.Drawing.Size(344, 122);
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraGrid1.DataMember = "Users.UsersDenyKeyring";
			this.ultraGrid1.DataSource = this.userData;
			appearance11.BackColor = System.Drawing.Color.White;
			appearance11.BackColor2 = System.Drawing.Color.White;
			this.ultraGrid1.DisplayLayout.Appearance = appearance11;
			this.ultraGrid1.DisplayLayout.AutoFitColumns = true;
			ultraGridBand11.AddButtonCaption = "Users";
			ultraGridBand11.ColHeadersVisible = false;
			ultraGridColumn36.Header.VisiblePosition = 0;
			ultraGridColumn36.Hidden = true;
			ultraGridColumn36.Width = 172;
			ultraGridColumn37.Header.Caption = "Zabrana";
			ultraGridColumn37.Header.VisiblePosition = 1;
			ultraGridColumn37.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			ultraGridBand11.Columns.AddRange(new object[] {
															  ultraGridColumn36,
															  ultraGridColumn37});
			ultraGridBand11.GroupHeadersVisible = false;
			ultraGridBand11.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			ultraGridBand11.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			ultraGridBand11.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridBand11.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
			ultraGridBand11.UseRowLayout = true;
			this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
			this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.InterBandSpacing = 10;
			this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			this.ultraGrid1.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			this.ultraGrid1.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGrid1.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid1.DisplayLayout.Override.RowSelectorWidth = 20;
			this.ultraGrid1.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance12.BackColor = System.Drawing.Color.White;
			this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ultraGrid1.DisplayLayout.Override.TemplateAddRowSpacingBefore = 5;
			this.ultraGrid1.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(68)), ((System.Byte)(208)));
			this.ultraGrid1.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.ultraGrid1.Location = new System.Drawing.Point(8, 8);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(328, 104);
			this.ultraGrid1.TabIndex = 2;
			this.ultraGrid1.Text = "Zabrane za korisnika";
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(344, 122);
			this.panel7.TabIndex = 19;
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.tabUserData);
			this.ultraTabPageControl1.Controls.Add(this.grdUsers);
			this.ultraTabPageControl1.Controls.Add(this.panel1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(476, 482);
			// 
			// tabUserData
			// 
			this.tabUserData.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			appearance13.BackColor = System.Drawing.Color.White;
			appearance13.BackColor2 = System.Drawing.Color.White;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			this.tabUserData.Appearance = appearance13;
			this.tabUserData.BackColor = System.Drawing.Color.White;
			this.tabUserData.Controls.Add(this.ultraTabSharedControlsPage2);
			this.tabUserData.Controls.Add(this.ultraTabPageControl4);
			this.tabUserData.Controls.Add(this.ultraTabPageControl5);
			this.tabUserData.Controls.Add(this.ultraTabPageControl7);
			this.tabUserData.Controls.Add(this.ultraTabPageControl6);
			this.tabUserData.Location = new System.Drawing.Point(8, 328);
			this.tabUserData.Name = "tabUserData";
			this.tabUserData.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.tabUserData.Size = new System.Drawing.Size(348, 148);
			this.tabUserData.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.tabUserData.TabIndex = 15;
			ultraTab1.TabPage = this.ultraTabPageControl4;
			ultraTab1.Text = "Osnovni podaci";
			ultraTab2.TabPage = this.ultraTabPageControl5;
			ultraTab2.Text = "Dodatne uloge";
			ultraTab3.TabPage = this.ultraTabPageControl6;
			ultraTab3.Text = "Dodatna prava";
			ultraTab4.TabPage = this.ultraTabPageControl7;
			ultraTab4.Text = "Zabrane";
			this.tabUserData.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																								  ultraTab1,
																								  ultraTab2,
																								  ultraTab3,
																								  ultraTab4});
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(344, 122);
			// 
			// grdUsers
			// 
			this.grdUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grdUsers.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdUsers.DataMember = "Users";
			this.grdUsers.DataSource = this.userData;
			appearance14.BackColor = System.Drawing.SystemColors.Control;
			this.grdUsers.DisplayLayout.AddNewBox.Appearance = appearance14;
			this.grdUsers.DisplayLayout.AddNewBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.grdUsers.DisplayLayout.AddNewBox.ButtonConnectorStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.grdUsers.DisplayLayout.AddNewBox.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003RightAlignedToolbarButton;
			this.grdUsers.DisplayLayout.AddNewBox.Prompt = "Dodaj korisnika ...";
			this.grdUsers.DisplayLayout.AddNewBox.Style = Infragistics.Win.UltraWinGrid.AddNewBoxStyle.Compact;
			appearance15.BackColor = System.Drawing.Color.White;
			this.grdUsers.DisplayLayout.Appearance = appearance15;
			this.grdUsers.DisplayLayout.AutoFitColumns = true;
			ultraGridBand12.AddButtonCaption = "Novi korisnik";
			ultraGridColumn38.Header.VisiblePosition = 0;
			ultraGridColumn38.Hidden = true;
			ultraGridColumn38.Width = 56;
			ultraGridColumn39.Header.VisiblePosition = 1;
			ultraGridColumn39.MaxWidth = 100;
			ultraGridColumn39.Width = 50;
			ultraGridColumn40.Header.VisiblePosition = 2;
			ultraGridColumn40.MaxWidth = 200;
			ultraGridColumn40.Width = 126;
			ultraGridColumn41.Header.VisiblePosition = 3;
			ultraGridColumn41.Hidden = true;
			ultraGridColumn41.Width = 108;
			ultraGridColumn42.Header.VisiblePosition = 4;
			ultraGridColumn42.Hidden = true;
			ultraGridColumn42.Width = 77;
			ultraGridColumn43.Header.VisiblePosition = 5;
			ultraGridColumn43.Hidden = true;
			ultraGridColumn43.Width = 79;
			ultraGridColumn44.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			ultraGridColumn44.Header.Caption = "Glavna uloga";
			ultraGridColumn44.Header.VisiblePosition = 6;
			ultraGridColumn44.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			ultraGridColumn44.Width = 262;
			ultraGridColumn45.Header.VisiblePosition = 7;
			ultraGridColumn46.Header.VisiblePosition = 8;
			ultraGridColumn47.Header.VisiblePosition = 9;
			ultraGridColumn48.Header.VisiblePosition = 10;
			ultraGridBand12.Columns.AddRange(new object[] {
															  ultraGridColumn38,
															  ultraGridColumn39,
															  ultraGridColumn40,
															  ultraGridColumn41,
															  ultraGridColumn42,
															  ultraGridColumn43,
															  ultraGridColumn44,
															  ultraGridColumn45,
															  ultraGridColumn46,
															  ultraGridColumn47,
															  ultraGridColumn48});
			ultraGridBand12.GroupHeadersVisible = false;
			ultraGridBand12.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			ultraGridBand12.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			ultraGridBand12.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			ultraGridBand12.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			ultraGridBand12.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			ultraGridBand12.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
			ultraGridBand12.RowLayoutLabelStyle = Infragistics.Win.UltraWinGrid.RowLayoutLabelStyle.WithCellData;
			ultraGridColumn49.Header.VisiblePosition = 0;
			ultraGridColumn49.Width = 271;
			ultraGridColumn50.Header.VisiblePosition = 1;
			ultraGridColumn50.Width = 271;
			ultraGridBand13.Columns.AddRange(new object[] {
															  ultraGridColumn49,
															  ultraGridColumn50});
			ultraGridColumn51.Header.VisiblePosition = 0;
			ultraGridColumn51.Width = 271;
			ultraGridColumn52.Header.VisiblePosition = 1;
			ultraGridColumn52.Width = 271;
			ultraGridBand14.Columns.AddRange(new object[] {
															  ultraGridColumn51,
															  ultraGridColumn52});
			ultraGridColumn53.Header.VisiblePosition = 0;
			ultraGridColumn53.Width = 271;
			ultraGridColumn54.Header.VisiblePosition = 1;
			ultraGridColumn54.Width = 271;
			ultraGridBand15.Columns.AddRange(new object[] {
															  ultraGridColumn53,
															  ultraGridColumn54});
			ultraGridColumn55.Header.VisiblePosition = 0;
			ultraGridColumn55.Width = 118;
			ultraGridColumn56.Header.VisiblePosition = 1;
			ultraGridColumn56.Width = 114;
			ultraGridColumn57.Header.VisiblePosition = 2;
			ultraGridColumn57.Width = 114;
			ultraGridColumn58.Header.VisiblePosition = 3;
			ultraGridColumn58.Width = 196;
			ultraGridBand16.Columns.AddRange(new object[] {
															  ultraGridColumn55,
															  ultraGridColumn56,
															  ultraGridColumn57,
															  ultraGridColumn58});
			this.grdUsers.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
			this.grdUsers.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
			this.grdUsers.DisplayLayout.BandsSerializer.Add(ultraGridBand14);
			this.grdUsers.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
			this.grdUsers.DisplayLayout.BandsSerializer.Add(ultraGridBand16);
			this.grdUsers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grdUsers.DisplayLayout.InterBandSpacing = 10;
			appearance40.BackColor = System.Drawing.Color.White;
			appearance40.BackColor2 = System.Drawing.Color.White;
			this.grdUsers.DisplayLayout.Override.AddRowAppearance = appearance40;
			appearance41.BackColor = System.Drawing.Color.White;
			appearance41.BackColor2 = System.Drawing.Color.White;
			this.grdUsers.DisplayLayout.Override.AddRowCellAppearance = appearance41;
			this.grdUsers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			this.grdUsers.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.grdUsers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			this.grdUsers.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			this.grdUsers.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
			this.grdUsers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdUsers.DisplayLayout.Override.MaxSelectedRows = 1;
			this.grdUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.grdUsers.DisplayLayout.Override.RowSelectorWidth = 20;
			this.grdUsers.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			appearance44.BackColor = System.Drawing.Color.White;
			this.grdUsers.DisplayLayout.Override.TemplateAddRowAppearance = appearance44;
			this.grdUsers.DisplayLayout.Override.TemplateAddRowSpacingBefore = 5;
			this.grdUsers.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(68)), ((System.Byte)(208)));
			this.grdUsers.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.grdUsers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.grdUsers.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grdUsers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.grdUsers.Location = new System.Drawing.Point(8, 8);
			this.grdUsers.Name = "grdUsers";
			this.grdUsers.Size = new System.Drawing.Size(460, 308);
			this.grdUsers.TabIndex = 16;
			this.grdUsers.Text = "Lista korisnika";
			this.grdUsers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdUsers_InitializeLayout);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(476, 482);
			this.panel1.TabIndex = 17;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.gridGrupe);
			this.ultraTabPageControl2.Controls.Add(this.panel2);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(476, 482);
			// 
			// gridGrupe
			// 
			this.gridGrupe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridGrupe.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridGrupe.DataMember = "Groups";
			this.gridGrupe.DataSource = this.userData;
			this.gridGrupe.DisplayLayout.AddNewBox.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.gridGrupe.DisplayLayout.AddNewBox.Style = Infragistics.Win.UltraWinGrid.AddNewBoxStyle.Compact;
			appearance16.BackColor = System.Drawing.Color.White;
			this.gridGrupe.DisplayLayout.Appearance = appearance16;
			this.gridGrupe.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn59.Header.VisiblePosition = 0;
			ultraGridColumn59.Hidden = true;
			ultraGridColumn60.Header.Caption = "Naziv uloge";
			ultraGridColumn60.Header.VisiblePosition = 1;
			ultraGridColumn60.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(149, 0);
			ultraGridColumn61.Header.Caption = "Opis uloge";
			ultraGridColumn61.Header.VisiblePosition = 2;
			ultraGridColumn61.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(247, 0);
			ultraGridColumn62.Header.VisiblePosition = 3;
			ultraGridColumn63.Header.VisiblePosition = 4;
			ultraGridColumn64.Header.VisiblePosition = 5;
			ultraGridBand17.Columns.AddRange(new object[] {
															  ultraGridColumn59,
															  ultraGridColumn60,
															  ultraGridColumn61,
															  ultraGridColumn62,
															  ultraGridColumn63,
															  ultraGridColumn64});
			ultraGridBand17.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			ultraGridBand17.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			ultraGridBand17.Override.RowSpacingBefore = 0;
			ultraGridBand17.Override.TemplateAddRowSpacingAfter = 5;
			ultraGridBand17.Override.TemplateAddRowSpacingBefore = 5;
			ultraGridBand17.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
			ultraGridBand17.UseRowLayout = true;
			ultraGridColumn65.Header.VisiblePosition = 0;
			ultraGridColumn66.Header.VisiblePosition = 1;
			ultraGridColumn67.Header.VisiblePosition = 2;
			ultraGridColumn68.Header.VisiblePosition = 3;
			ultraGridColumn69.Header.VisiblePosition = 4;
			ultraGridColumn70.Header.VisiblePosition = 5;
			ultraGridColumn71.Header.VisiblePosition = 6;
			ultraGridColumn72.Header.VisiblePosition = 7;
			ultraGridColumn73.Header.VisiblePosition = 8;
			ultraGridColumn74.Header.VisiblePosition = 9;
			ultraGridColumn75.Header.VisiblePosition = 10;
			ultraGridBand18.Columns.AddRange(new object[] {
															  ultraGridColumn65,
															  ultraGridColumn66,
															  ultraGridColumn67,
															  ultraGridColumn68,
															  ultraGridColumn69,
															  ultraGridColumn70,
															  ultraGridColumn71,
															  ultraGridColumn72,
															  ultraGridColumn73,
															  ultraGridColumn74,
															  ultraGridColumn75});
			ultraGridBand18.Hidden = true;
			ultraGridColumn76.Header.VisiblePosition = 0;
			ultraGridColumn77.Header.VisiblePosition = 1;
			ultraGridBand19.Columns.AddRange(new object[] {
															  ultraGridColumn76,
															  ultraGridColumn77});
			ultraGridBand19.Hidden = true;
			ultraGridColumn78.Header.VisiblePosition = 0;
			ultraGridColumn79.Header.VisiblePosition = 1;
			ultraGridBand20.Columns.AddRange(new object[] {
															  ultraGridColumn78,
															  ultraGridColumn79});
			ultraGridBand20.Hidden = true;
			ultraGridColumn80.Header.VisiblePosition = 0;
			ultraGridColumn81.Header.VisiblePosition = 1;
			ultraGridBand21.Columns.AddRange(new object[] {
															  ultraGridColumn80,
															  ultraGridColumn81});
			ultraGridBand21.Hidden = true;
			ultraGridColumn82.Header.VisiblePosition = 0;
			ultraGridColumn83.Header.VisiblePosition = 1;
			ultraGridColumn84.Header.VisiblePosition = 2;
			ultraGridColumn85.Header.VisiblePosition = 3;
			ultraGridBand22.Columns.AddRange(new object[] {
															  ultraGridColumn82,
															  ultraGridColumn83,
															  ultraGridColumn84,
															  ultraGridColumn85});
			ultraGridColumn86.Header.VisiblePosition = 0;
			ultraGridColumn86.Hidden = true;
			ultraGridColumn87.Header.Caption = "Pravo";
			ultraGridColumn87.Header.VisiblePosition = 1;
			ultraGridColumn87.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			ultraGridColumn87.Width = 330;
			ultraGridBand23.Columns.AddRange(new object[] {
															  ultraGridColumn86,
															  ultraGridColumn87});
			ultraGridBand23.UseRowLayout = true;
			ultraGridColumn88.Header.VisiblePosition = 0;
			ultraGridColumn89.Header.VisiblePosition = 1;
			ultraGridBand24.Columns.AddRange(new object[] {
															  ultraGridColumn88,
															  ultraGridColumn89});
			ultraGridBand24.Hidden = true;
			this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand17);
			this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand18);
			this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand19);
			this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand20);
			this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand21);
			this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand22);
			this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand23);
			this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand24);
			this.gridGrupe.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridGrupe.DisplayLayout.InterBandSpacing = 0;
			this.gridGrupe.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			this.gridGrupe.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.gridGrupe.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			this.gridGrupe.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			this.gridGrupe.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridGrupe.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridGrupe.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			this.gridGrupe.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			this.gridGrupe.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
			this.gridGrupe.DisplayLayout.Override.MaxSelectedCells = 1;
			this.gridGrupe.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridGrupe.DisplayLayout.Override.RowSelectorWidth = 20;
			this.gridGrupe.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.gridGrupe.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
			appearance45.BackColor = System.Drawing.Color.White;
			this.gridGrupe.DisplayLayout.Override.TemplateAddRowAppearance = appearance45;
			this.gridGrupe.DisplayLayout.Override.TemplateAddRowSpacingBefore = 5;
			this.gridGrupe.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Inset;
			this.gridGrupe.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.gridGrupe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.gridGrupe.Location = new System.Drawing.Point(8, 8);
			this.gridGrupe.Name = "gridGrupe";
			this.gridGrupe.Size = new System.Drawing.Size(460, 468);
			this.gridGrupe.TabIndex = 1;
			this.gridGrupe.Text = "Korisničke uloge";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(476, 482);
			this.panel2.TabIndex = 18;
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.gridKeys);
			this.ultraTabPageControl3.Controls.Add(this.panel3);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(476, 482);
			// 
			// gridKeys
			// 
			this.gridKeys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridKeys.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridKeys.DataMember = "Keys";
			this.gridKeys.DataSource = this.userData;
			this.gridKeys.DisplayLayout.AddNewBox.Style = Infragistics.Win.UltraWinGrid.AddNewBoxStyle.Compact;
			appearance46.BackColor = System.Drawing.Color.White;
			this.gridKeys.DisplayLayout.Appearance = appearance46;
			this.gridKeys.DisplayLayout.AutoFitColumns = true;
			ultraGridBand25.AddButtonCaption = "Groups";
			ultraGridBand25.ColHeadersVisible = false;
			ultraGridColumn90.Header.VisiblePosition = 0;
			ultraGridColumn90.Hidden = true;
			ultraGridColumn91.Header.VisiblePosition = 1;
			ultraGridColumn92.Header.Caption = "Opis uloge";
			ultraGridColumn92.Header.VisiblePosition = 2;
			ultraGridColumn92.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(247, 0);
			ultraGridColumn93.Header.VisiblePosition = 3;
			ultraGridColumn94.Header.VisiblePosition = 4;
			ultraGridColumn95.Header.VisiblePosition = 5;
			ultraGridBand25.Columns.AddRange(new object[] {
															  ultraGridColumn90,
															  ultraGridColumn91,
															  ultraGridColumn92,
															  ultraGridColumn93,
															  ultraGridColumn94,
															  ultraGridColumn95});
			ultraGridBand25.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			ultraGridBand25.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			ultraGridBand25.Override.RowSpacingBefore = 0;
			ultraGridBand25.Override.TemplateAddRowSpacingAfter = 5;
			ultraGridBand25.Override.TemplateAddRowSpacingBefore = 5;
			ultraGridBand25.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
			ultraGridBand25.UseRowLayout = true;
			ultraGridColumn96.Header.VisiblePosition = 0;
			ultraGridColumn97.Header.VisiblePosition = 1;
			ultraGridBand26.Columns.AddRange(new object[] {
															  ultraGridColumn96,
															  ultraGridColumn97});
			ultraGridBand26.Hidden = true;
			ultraGridColumn98.Header.VisiblePosition = 0;
			ultraGridColumn99.Header.VisiblePosition = 1;
			ultraGridBand27.Columns.AddRange(new object[] {
															  ultraGridColumn98,
															  ultraGridColumn99});
			ultraGridBand27.Hidden = true;
			ultraGridColumn100.Header.VisiblePosition = 0;
			ultraGridColumn101.Header.VisiblePosition = 1;
			ultraGridBand28.Columns.AddRange(new object[] {
															  ultraGridColumn100,
															  ultraGridColumn101});
			ultraGridBand28.Hidden = true;
			this.gridKeys.DisplayLayout.BandsSerializer.Add(ultraGridBand25);
			this.gridKeys.DisplayLayout.BandsSerializer.Add(ultraGridBand26);
			this.gridKeys.DisplayLayout.BandsSerializer.Add(ultraGridBand27);
			this.gridKeys.DisplayLayout.BandsSerializer.Add(ultraGridBand28);
			this.gridKeys.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridKeys.DisplayLayout.InterBandSpacing = 0;
			this.gridKeys.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			this.gridKeys.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			this.gridKeys.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			this.gridKeys.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridKeys.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridKeys.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			this.gridKeys.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			this.gridKeys.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
			this.gridKeys.DisplayLayout.Override.MaxSelectedCells = 1;
			this.gridKeys.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridKeys.DisplayLayout.Override.RowSelectorWidth = 20;
			this.gridKeys.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.gridKeys.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
			appearance2.BackColor = System.Drawing.Color.White;
			this.gridKeys.DisplayLayout.Override.TemplateAddRowAppearance = appearance2;
			this.gridKeys.DisplayLayout.Override.TemplateAddRowSpacingBefore = 5;
			this.gridKeys.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Inset;
			this.gridKeys.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.gridKeys.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.gridKeys.Location = new System.Drawing.Point(8, 8);
			this.gridKeys.Name = "gridKeys";
			this.gridKeys.Size = new System.Drawing.Size(460, 468);
			this.gridKeys.TabIndex = 1;
			this.gridKeys.Text = "Prava u aplikaciji";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(476, 482);
			this.panel3.TabIndex = 18;
			// 
			// tabMain
			// 
			appearance18.BackColor = System.Drawing.Color.White;
			appearance18.BackColor2 = System.Drawing.Color.White;
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			this.tabMain.ActiveTabAppearance = appearance18;
			this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			appearance19.BackColor = System.Drawing.Color.White;
			appearance19.BackColor2 = System.Drawing.Color.White;
			appearance19.BackColorDisabled = System.Drawing.Color.White;
			appearance19.BackColorDisabled2 = System.Drawing.Color.White;
			appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
			appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance19.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			this.tabMain.Appearance = appearance19;
			this.tabMain.BackColor = System.Drawing.Color.White;
			appearance20.BackColor = System.Drawing.Color.White;
			appearance20.BackColor2 = System.Drawing.Color.White;
			appearance20.BackColorDisabled = System.Drawing.Color.White;
			appearance20.BackColorDisabled2 = System.Drawing.Color.White;
			appearance20.BackGradientAlignment = Infragistics.Win.GradientAlignment.Container;
			appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance20.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			this.tabMain.ClientAreaAppearance = appearance20;
			this.tabMain.Controls.Add(this.ultraTabSharedControlsPage3);
			this.tabMain.Controls.Add(this.ultraTabPageControl1);
			this.tabMain.Controls.Add(this.ultraTabPageControl2);
			this.tabMain.Controls.Add(this.ultraTabPageControl3);
			appearance21.BackColor = System.Drawing.Color.White;
			appearance21.BackColor2 = System.Drawing.Color.White;
			appearance21.BackColorDisabled = System.Drawing.Color.White;
			appearance21.BackColorDisabled2 = System.Drawing.Color.White;
			appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance21.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			this.tabMain.HotTrackAppearance = appearance21;
			this.tabMain.Location = new System.Drawing.Point(8, 8);
			this.tabMain.Name = "tabMain";
			appearance22.BackColor = System.Drawing.Color.White;
			appearance22.BackColor2 = System.Drawing.Color.White;
			appearance22.BackColorDisabled = System.Drawing.Color.White;
			appearance22.BackColorDisabled2 = System.Drawing.Color.White;
			appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance22.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			this.tabMain.SelectedTabAppearance = appearance22;
			this.tabMain.SharedControlsPage = this.ultraTabSharedControlsPage3;
			this.tabMain.Size = new System.Drawing.Size(480, 508);
			appearance23.BackColor = System.Drawing.Color.Transparent;
			this.tabMain.TabHeaderAreaAppearance = appearance23;
			this.tabMain.TabIndex = 13;
			appearance24.BackColor = System.Drawing.Color.White;
			appearance24.BackColor2 = System.Drawing.Color.White;
			appearance24.BackColorDisabled = System.Drawing.Color.White;
			appearance24.BackColorDisabled2 = System.Drawing.Color.White;
			appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance24.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			ultraTab5.ActiveAppearance = appearance24;
			appearance25.BackColor = System.Drawing.Color.White;
			appearance25.BackColor2 = System.Drawing.Color.White;
			appearance25.BackColorDisabled = System.Drawing.Color.White;
			appearance25.BackColorDisabled2 = System.Drawing.Color.White;
			appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance25.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			ultraTab5.Appearance = appearance25;
			appearance26.BackColor = System.Drawing.Color.White;
			appearance26.BackColor2 = System.Drawing.Color.White;
			appearance26.BackColorDisabled = System.Drawing.Color.White;
			appearance26.BackColorDisabled2 = System.Drawing.Color.White;
			appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance26.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			ultraTab5.ClientAreaAppearance = appearance26;
			appearance27.BackColor = System.Drawing.Color.White;
			appearance27.BackColor2 = System.Drawing.Color.White;
			appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			ultraTab5.HotTrackAppearance = appearance27;
			ultraTab5.Key = "tabKorisnici";
			appearance28.BackColor = System.Drawing.Color.White;
			appearance28.BackColor2 = System.Drawing.Color.White;
			appearance28.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance28.BackColorDisabled = System.Drawing.Color.White;
			appearance28.BackColorDisabled2 = System.Drawing.Color.White;
			appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance28.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			ultraTab5.SelectedAppearance = appearance28;
			ultraTab5.TabPage = this.ultraTabPageControl1;
			ultraTab5.Text = "Administracija korisnika";
			appearance29.BackColor = System.Drawing.Color.White;
			appearance29.BackColor2 = System.Drawing.Color.White;
			appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			ultraTab6.Appearance = appearance29;
			ultraTab6.Key = "tabUloge";
			ultraTab6.TabPage = this.ultraTabPageControl2;
			ultraTab6.Text = "Administracija uloga";
			ultraTab7.Key = "tabPrava";
			ultraTab7.TabPage = this.ultraTabPageControl3;
			ultraTab7.Text = "Administracija prava";
			this.tabMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																							  ultraTab5,
																							  ultraTab6,
																							  ultraTab7});
			this.tabMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage3
			// 
			this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
			this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(476, 482);
			// 
			// ddOsnovnaGrupa
			// 
			this.ddOsnovnaGrupa.Cursor = System.Windows.Forms.Cursors.Default;
			this.ddOsnovnaGrupa.DataMember = "Groups";
			this.ddOsnovnaGrupa.DataSource = this.userData;
			this.ddOsnovnaGrupa.DisplayLayout.AutoFitColumns = true;
			ultraGridBand29.AddButtonCaption = "Users";
			ultraGridColumn102.Header.VisiblePosition = 0;
			ultraGridColumn102.Hidden = true;
			ultraGridColumn103.Header.VisiblePosition = 1;
			ultraGridColumn103.MaxWidth = 80;
			ultraGridColumn104.Header.VisiblePosition = 2;
			ultraGridColumn105.Header.VisiblePosition = 3;
			ultraGridColumn106.Header.VisiblePosition = 4;
			ultraGridColumn107.Header.VisiblePosition = 5;
			ultraGridBand29.Columns.AddRange(new object[] {
															  ultraGridColumn102,
															  ultraGridColumn103,
															  ultraGridColumn104,
															  ultraGridColumn105,
															  ultraGridColumn106,
															  ultraGridColumn107});
			ultraGridBand29.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
			ultraGridBand29.RowLayoutLabelStyle = Infragistics.Win.UltraWinGrid.RowLayoutLabelStyle.WithCellData;
			ultraGridBand29.UseRowLayout = true;
			ultraGridColumn108.Header.VisiblePosition = 0;
			ultraGridColumn109.Header.VisiblePosition = 1;
			ultraGridColumn110.Header.VisiblePosition = 2;
			ultraGridColumn111.Header.VisiblePosition = 3;
			ultraGridColumn112.Header.VisiblePosition = 4;
			ultraGridColumn113.Header.VisiblePosition = 5;
			ultraGridColumn114.Header.VisiblePosition = 6;
			ultraGridColumn115.Header.VisiblePosition = 7;
			ultraGridColumn116.Header.VisiblePosition = 8;
			ultraGridColumn117.Header.VisiblePosition = 9;
			ultraGridColumn118.Header.VisiblePosition = 10;
			ultraGridBand30.Columns.AddRange(new object[] {
															  ultraGridColumn108,
															  ultraGridColumn109,
															  ultraGridColumn110,
															  ultraGridColumn111,
															  ultraGridColumn112,
															  ultraGridColumn113,
															  ultraGridColumn114,
															  ultraGridColumn115,
															  ultraGridColumn116,
															  ultraGridColumn117,
															  ultraGridColumn118});
			ultraGridColumn119.Header.VisiblePosition = 0;
			ultraGridColumn120.Header.VisiblePosition = 1;
			ultraGridBand31.Columns.AddRange(new object[] {
															  ultraGridColumn119,
															  ultraGridColumn120});
			ultraGridColumn121.Header.VisiblePosition = 0;
			ultraGridColumn122.Header.VisiblePosition = 1;
			ultraGridBand32.Columns.AddRange(new object[] {
															  ultraGridColumn121,
															  ultraGridColumn122});
			ultraGridColumn123.Header.VisiblePosition = 0;
			ultraGridColumn124.Header.VisiblePosition = 1;
			ultraGridBand33.Columns.AddRange(new object[] {
															  ultraGridColumn123,
															  ultraGridColumn124});
			ultraGridColumn125.Header.VisiblePosition = 0;
			ultraGridColumn126.Header.VisiblePosition = 1;
			ultraGridColumn127.Header.VisiblePosition = 2;
			ultraGridColumn128.Header.VisiblePosition = 3;
			ultraGridBand34.Columns.AddRange(new object[] {
															  ultraGridColumn125,
															  ultraGridColumn126,
															  ultraGridColumn127,
															  ultraGridColumn128});
			ultraGridColumn129.Header.VisiblePosition = 0;
			ultraGridColumn130.Header.VisiblePosition = 1;
			ultraGridBand35.Columns.AddRange(new object[] {
															  ultraGridColumn129,
															  ultraGridColumn130});
			ultraGridColumn131.Header.VisiblePosition = 0;
			ultraGridColumn132.Header.VisiblePosition = 1;
			ultraGridBand36.Columns.AddRange(new object[] {
															  ultraGridColumn131,
															  ultraGridColumn132});
			this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand29);
			this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand30);
			this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand31);
			this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand32);
			this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand33);
			this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand34);
			this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand35);
			this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand36);
			this.ddOsnovnaGrupa.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ddOsnovnaGrupa.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.ddOsnovnaGrupa.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.ddOsnovnaGrupa.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
			this.ddOsnovnaGrupa.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ddOsnovnaGrupa.DisplayMember = "GroupName";
			this.ddOsnovnaGrupa.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ddOsnovnaGrupa.Location = new System.Drawing.Point(0, 516);
			this.ddOsnovnaGrupa.Name = "ddOsnovnaGrupa";
			this.ddOsnovnaGrupa.Size = new System.Drawing.Size(494, 32);
			this.ddOsnovnaGrupa.TabIndex = 15;
			this.ddOsnovnaGrupa.Text = "ddUloge";
			this.ddOsnovnaGrupa.ValueMember = "GroupID";
			this.ddOsnovnaGrupa.Visible = false;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(328, 520);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(76, 24);
			this.cmdOK.TabIndex = 16;
			this.cmdOK.Text = "Prihvati";
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(412, 520);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(76, 24);
			this.cmdCancel.TabIndex = 17;
			this.cmdCancel.Text = "Odustani";
			// 
			// ddPrava
			// 
			this.ddPrava.Cursor = System.Windows.Forms.Cursors.Default;
			this.ddPrava.DataSource = this.userData.Keys;
			this.ddPrava.DisplayLayout.AutoFitColumns = true;
			ultraGridBand37.AddButtonCaption = "Users";
			ultraGridColumn133.Header.VisiblePosition = 0;
			ultraGridColumn133.Hidden = true;
			ultraGridColumn134.Header.VisiblePosition = 1;
			ultraGridColumn134.Hidden = true;
			ultraGridColumn134.MaxWidth = 100;
			ultraGridColumn135.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			ultraGridColumn135.Header.VisiblePosition = 2;
			ultraGridColumn135.MaxWidth = 200;
			ultraGridColumn135.Width = 200;
			ultraGridColumn136.Header.VisiblePosition = 3;
			ultraGridColumn137.Header.VisiblePosition = 4;
			ultraGridColumn138.Header.VisiblePosition = 5;
			ultraGridBand37.Columns.AddRange(new object[] {
															  ultraGridColumn133,
															  ultraGridColumn134,
															  ultraGridColumn135,
															  ultraGridColumn136,
															  ultraGridColumn137,
															  ultraGridColumn138});
			ultraGridBand37.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			ultraGridBand37.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			ultraGridBand37.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			ultraGridBand37.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
			ultraGridBand37.RowLayoutLabelStyle = Infragistics.Win.UltraWinGrid.RowLayoutLabelStyle.WithCellData;
			ultraGridBand37.UseRowLayout = true;
			ultraGridColumn139.Header.VisiblePosition = 0;
			ultraGridColumn140.Header.VisiblePosition = 1;
			ultraGridBand38.Columns.AddRange(new object[] {
															  ultraGridColumn139,
															  ultraGridColumn140});
			ultraGridColumn141.Header.VisiblePosition = 0;
			ultraGridColumn142.Header.VisiblePosition = 1;
			ultraGridBand39.Columns.AddRange(new object[] {
															  ultraGridColumn141,
															  ultraGridColumn142});
			ultraGridColumn143.Header.VisiblePosition = 0;
			ultraGridColumn144.Header.VisiblePosition = 1;
			ultraGridBand40.Columns.AddRange(new object[] {
															  ultraGridColumn143,
															  ultraGridColumn144});
			this.ddPrava.DisplayLayout.BandsSerializer.Add(ultraGridBand37);
			this.ddPrava.DisplayLayout.BandsSerializer.Add(ultraGridBand38);
			this.ddPrava.DisplayLayout.BandsSerializer.Add(ultraGridBand39);
			this.ddPrava.DisplayLayout.BandsSerializer.Add(ultraGridBand40);
			this.ddPrava.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ddPrava.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.ddPrava.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.ddPrava.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			this.ddPrava.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
			this.ddPrava.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ddPrava.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ddPrava.DisplayMember = "Description";
			this.ddPrava.Location = new System.Drawing.Point(0, 516);
			this.ddPrava.Name = "ddPrava";
			this.ddPrava.Size = new System.Drawing.Size(494, 32);
			this.ddPrava.TabIndex = 18;
			this.ddPrava.Text = "ultraDropDown1";
			this.ddPrava.ValueMember = "KeyID";
			this.ddPrava.Visible = false;
			// 
			// UserNewAdminForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(494, 548);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.ddOsnovnaGrupa);
			this.Controls.Add(this.tabMain);
			this.Controls.Add(this.ddPrava);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserNewAdminForm";
			this.Text = "Administracija korisnika i korisničkih prava";
			this.Load += new System.EventHandler(this.UserAdminForm_Load);
			this.ultraTabPageControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbPrimaryGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLogin)).EndInit();
			this.ultraTabPageControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridDodatneUloge)).EndInit();
			this.ultraTabPageControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridDodatnaPrava)).EndInit();
			this.ultraTabPageControl7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabUserData)).EndInit();
			this.tabUserData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdUsers)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridGrupe)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridKeys)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
			this.tabMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ddOsnovnaGrupa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddPrava)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Methods
		/// <summary>
		/// Runs once, before the form is first shown, so a user without the admin key never sees
		/// the rights tab.
		/// </summary>
		private void UserAdminForm_Load(object sender, System.EventArgs e)
		{
			// Ukoliko user nema u keyringu adminske privilegije tab s privilegijama mu se ne prikazuje
			if (this._user != null) {
				// A null user skips this check and leaves all three tabs visible.
				if (!(this._user.HasKey("key_admin"))) {
					this.tabMain.Tabs["tabPrava"].Visible = false;
					// Select the users tab explicitly so the hidden rights tab cannot remain the
					// active one.
					this.tabMain.SelectedTab = this.tabMain.Tabs["tabKorisnici"];
				}
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Wired to tabMain.SelectedTabChanged, but empty, so switching tabs runs no code of this
		/// form.
		/// </summary>
		private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
		
		}

		/// <summary>
		/// Empty, so the grid's layout is exactly the bands serialized in the designer method.
		/// </summary>
		private void grdUsers_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		
		}
		#endregion
	}
}
