/*
 * A dialog for editing users, groups and keys, all held in one dataset, userData, to which every
 * grid, drop-down and text box binds. The Users grid sets the current row, and the detail tabs
 * below it follow that row through relation paths. Hidden drop-downs turn stored group and key IDs
 * into names. On load, the keys tab is removed when the given user lacks "key_admin".
 */
namespace BelveTro.User
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;

    public class UserAdminForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox txtIme;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// The single dataset behind every binding; being public, it can be reached from outside
        /// the form.
        /// </summary>
        public UserData userData;
        private Infragistics.Win.UltraWinGrid.UltraDropDown ddOsnovnaGrupa;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridKorisnici;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridGrupe;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridKeys;
        private Infragistics.Win.UltraWinGrid.UltraDropDown ddPrava;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucUloge;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabKorisnici;
        private System.Windows.Forms.TabPage tabUloge;
        private System.Windows.Forms.TabPage tabPrava;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridDodatneUloge;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridDodatnaPrava;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private System.Windows.Forms.TabControl tabUserData;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        /// <summary>
        /// May be null, in which case no tab is removed on load.
        /// </summary>
        private User _user;

        private System.ComponentModel.Container components = null;

        public UserAdminForm(User User)
        {
            InitializeComponent();

            _user = User;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Paths such as "Users.UsersKeyRing" follow dataset relations, so each detail grid shows
		/// only the current user's child rows; ID columns name ddOsnovnaGrupa or ddPrava as their
		/// value list.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Groups", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUsers");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsGroupKeys");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUserGroups");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUsers", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Login");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Password");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Credits");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cookie");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrimaryGroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersDenyKeyring");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersKeyRing");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserGroups");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserAttrib");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersDenyKeyring", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersKeyRing", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserGroups", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserAttrib", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDAttrib");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AttribValue");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsGroupKeys", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUserGroups", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Users", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Login");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Password");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Credits");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cookie");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrimaryGroupID", -1, "ddOsnovnaGrupa");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersDenyKeyring");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersKeyRing");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserGroups");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserAttrib");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersDenyKeyring", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersKeyRing", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand14 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserGroups", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserAttrib", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDAttrib");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AttribValue");
            Infragistics.Win.UltraWinGrid.UltraGridLayout ultraGridLayout4 = new Infragistics.Win.UltraWinGrid.UltraGridLayout("boje za grid");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand20 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UserGroups", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID", -1, "ddOsnovnaGrupa");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand21 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeyRing", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID", -1, "ddPrava");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand22 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DenyKeyring", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID", -1, "ddPrava");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand23 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Groups", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUsers");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsGroupKeys");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUserGroups");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand24 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUsers", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Login");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Password");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Credits");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cookie");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrimaryGroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersDenyKeyring");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersKeyRing");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserGroups");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserAttrib");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand25 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersDenyKeyring", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn98 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn99 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand26 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersKeyRing", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand27 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserGroups", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand28 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserAttrib", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDAttrib");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AttribValue");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand29 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsGroupKeys", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn108 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand30 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUserGroups", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand31 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Groups", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUsers");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsGroupKeys");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn117 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupsUserGroups");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand32 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUsers", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn119 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Login");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn120 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn121 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Password");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn122 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Credits");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn123 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cookie");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn124 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrimaryGroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn125 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersDenyKeyring");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn126 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersKeyRing");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn127 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserGroups");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn128 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UsersUserAttrib");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand33 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersDenyKeyring", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn129 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn130 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand34 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersKeyRing", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn131 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn132 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand35 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserGroups", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn133 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn134 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand36 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UsersUserAttrib", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn135 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn136 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn137 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDAttrib");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn138 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AttribValue");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand37 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsGroupKeys", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn139 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn140 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID", -1, "ddPrava");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand38 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GroupsUserGroups", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn141 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn142 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand39 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Keys", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn143 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn144 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn145 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn146 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysKeyRing");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn147 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysDenyKeyring");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn148 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysGroupKeys");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand40 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysKeyRing", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn149 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn150 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand41 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysDenyKeyring", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn151 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn152 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand42 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysGroupKeys", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn153 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn154 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand43 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Keys", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn155 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn156 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn157 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn158 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysKeyRing");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn159 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysDenyKeyring");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn160 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeysGroupKeys");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand44 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysKeyRing", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn161 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand45 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysDenyKeyring", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn163 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand46 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KeysGroupKeys", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn165 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn166 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KeyID");
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BelveTro.User.UserAdminForm));
            this.ucUloge = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.userData = new BelveTro.User.UserData();
            this.gridKorisnici = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabUserData = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIme = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gridDodatneUloge = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gridDodatnaPrava = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ddOsnovnaGrupa = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabKorisnici = new System.Windows.Forms.TabPage();
            this.tabUloge = new System.Windows.Forms.TabPage();
            this.gridGrupe = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabPrava = new System.Windows.Forms.TabPage();
            this.gridKeys = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ddPrava = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ucUloge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKorisnici)).BeginInit();
            this.tabUserData.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDodatneUloge)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDodatnaPrava)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOsnovnaGrupa)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabKorisnici.SuspendLayout();
            this.tabUloge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGrupe)).BeginInit();
            this.tabPrava.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPrava)).BeginInit();
            this.SuspendLayout();
            // 
            // ucUloge
            // 
            this.ucUloge.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucUloge.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.userData, "Users.PrimaryGroupID"));
            this.ucUloge.DataMember = "Groups";
            this.ucUloge.DataSource = this.userData;
            ultraGridColumn15.Header.VisiblePosition = ((int)(0));
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.Caption = "Naziv uloge";
            ultraGridColumn16.Header.VisiblePosition = ((int)(1));
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(133, 0);
            ultraGridColumn17.Header.Caption = "Opis uloge";
            ultraGridColumn17.Header.VisiblePosition = ((int)(2));
            ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(217, 0);
            ultraGridColumn18.Header.VisiblePosition = ((int)(3));
            ultraGridColumn19.Header.VisiblePosition = ((int)(4));
            ultraGridColumn20.Header.VisiblePosition = ((int)(5));
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
            ultraGridBand3.UseRowLayout = true;
            ultraGridColumn21.Header.VisiblePosition = ((int)(0));
            ultraGridColumn22.Header.VisiblePosition = ((int)(1));
            ultraGridColumn23.Header.VisiblePosition = ((int)(2));
            ultraGridColumn24.Header.VisiblePosition = ((int)(3));
            ultraGridColumn25.Header.VisiblePosition = ((int)(4));
            ultraGridColumn26.Header.VisiblePosition = ((int)(5));
            ultraGridColumn27.Header.VisiblePosition = ((int)(6));
            ultraGridColumn28.Header.VisiblePosition = ((int)(7));
            ultraGridColumn29.Header.VisiblePosition = ((int)(8));
            ultraGridColumn30.Header.VisiblePosition = ((int)(9));
            ultraGridColumn31.Header.VisiblePosition = ((int)(10));
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31});
            ultraGridColumn32.Header.VisiblePosition = ((int)(0));
            ultraGridColumn33.Header.VisiblePosition = ((int)(1));
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn32,
            ultraGridColumn33});
            ultraGridColumn34.Header.VisiblePosition = ((int)(0));
            ultraGridColumn35.Header.VisiblePosition = ((int)(1));
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn34,
            ultraGridColumn35});
            ultraGridColumn36.Header.VisiblePosition = ((int)(0));
            ultraGridColumn37.Header.VisiblePosition = ((int)(1));
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn36,
            ultraGridColumn37});
            ultraGridColumn38.Header.VisiblePosition = ((int)(0));
            ultraGridColumn39.Header.VisiblePosition = ((int)(1));
            ultraGridColumn40.Header.VisiblePosition = ((int)(2));
            ultraGridColumn41.Header.VisiblePosition = ((int)(3));
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41});
            ultraGridColumn42.Header.VisiblePosition = ((int)(0));
            ultraGridColumn43.Header.VisiblePosition = ((int)(1));
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn42,
            ultraGridColumn43});
            ultraGridColumn44.Header.VisiblePosition = ((int)(0));
            ultraGridColumn45.Header.VisiblePosition = ((int)(1));
            ultraGridBand10.Columns.AddRange(new object[] {
            ultraGridColumn44,
            ultraGridColumn45});
            this.ucUloge.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ucUloge.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ucUloge.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.ucUloge.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.ucUloge.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.ucUloge.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.ucUloge.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.ucUloge.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            this.ucUloge.DisplayMember = "GroupName";
            this.ucUloge.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucUloge.Location = new System.Drawing.Point(92, 64);
            this.ucUloge.Name = "ucUloge";
            this.ucUloge.Size = new System.Drawing.Size(216, 22);
            this.ucUloge.TabIndex = 6;
            this.ucUloge.ValueMember = "GroupID";
            // 
            // userData
            // 
            this.userData.DataSetName = "UserData";
            this.userData.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // gridKorisnici
            // 
            this.gridKorisnici.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridKorisnici.DataMember = "Users";
            this.gridKorisnici.DataSource = this.userData;
            ultraGridColumn46.Header.VisiblePosition = ((int)(0));
            ultraGridColumn46.Hidden = true;
            ultraGridColumn47.Header.VisiblePosition = ((int)(1));
            ultraGridColumn47.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(105, 0);
            ultraGridColumn48.Header.VisiblePosition = ((int)(2));
            ultraGridColumn48.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(131, 0);
            ultraGridColumn49.Header.VisiblePosition = ((int)(3));
            ultraGridColumn49.Hidden = true;
            ultraGridColumn50.Header.VisiblePosition = ((int)(4));
            ultraGridColumn50.Hidden = true;
            ultraGridColumn51.Header.VisiblePosition = ((int)(5));
            ultraGridColumn51.Hidden = true;
            ultraGridColumn52.Header.Caption = "Osnovna uloga";
            ultraGridColumn52.Header.VisiblePosition = ((int)(6));
            ultraGridColumn52.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(187, 0);
            ultraGridColumn52.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridColumn53.Header.VisiblePosition = ((int)(7));
            ultraGridColumn54.Header.VisiblePosition = ((int)(8));
            ultraGridColumn55.Header.VisiblePosition = ((int)(9));
            ultraGridColumn56.Header.VisiblePosition = ((int)(10));
            ultraGridBand11.Columns.AddRange(new object[] {
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56});
            ultraGridBand11.UseRowLayout = true;
            ultraGridColumn57.Header.VisiblePosition = ((int)(0));
            ultraGridColumn58.Header.VisiblePosition = ((int)(1));
            ultraGridBand12.Columns.AddRange(new object[] {
            ultraGridColumn57,
            ultraGridColumn58});
            ultraGridBand12.Hidden = true;
            ultraGridColumn59.Header.VisiblePosition = ((int)(0));
            ultraGridColumn60.Header.VisiblePosition = ((int)(1));
            ultraGridBand13.Columns.AddRange(new object[] {
            ultraGridColumn59,
            ultraGridColumn60});
            ultraGridBand13.Hidden = true;
            ultraGridColumn61.Header.VisiblePosition = ((int)(0));
            ultraGridColumn62.Header.VisiblePosition = ((int)(1));
            ultraGridBand14.Columns.AddRange(new object[] {
            ultraGridColumn61,
            ultraGridColumn62});
            ultraGridBand14.Hidden = true;
            ultraGridColumn63.Header.VisiblePosition = ((int)(0));
            ultraGridColumn64.Header.VisiblePosition = ((int)(1));
            ultraGridColumn65.Header.VisiblePosition = ((int)(2));
            ultraGridColumn66.Header.VisiblePosition = ((int)(3));
            ultraGridBand15.Columns.AddRange(new object[] {
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66});
            this.gridKorisnici.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
            this.gridKorisnici.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.gridKorisnici.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
            this.gridKorisnici.DisplayLayout.BandsSerializer.Add(ultraGridBand14);
            this.gridKorisnici.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
            this.gridKorisnici.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridKorisnici.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridKorisnici.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKorisnici.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ultraGridLayout4.Key = "boje za grid";
            ultraGridLayout4.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridKorisnici.Layouts.Add(ultraGridLayout4);
            this.gridKorisnici.Location = new System.Drawing.Point(0, 0);
            this.gridKorisnici.Name = "gridKorisnici";
            this.gridKorisnici.Size = new System.Drawing.Size(460, 286);
            this.gridKorisnici.TabIndex = 0;
            this.gridKorisnici.Text = "Lista korisnika programa";
            // 
            // tabUserData
            // 
            this.tabUserData.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabUserData.Controls.Add(this.tabPage1);
            this.tabUserData.Controls.Add(this.tabPage2);
            this.tabUserData.Controls.Add(this.tabPage3);
            this.tabUserData.Controls.Add(this.tabPage4);
            this.tabUserData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabUserData.Location = new System.Drawing.Point(0, 286);
            this.tabUserData.Multiline = true;
            this.tabUserData.Name = "tabUserData";
            this.tabUserData.SelectedIndex = 0;
            this.tabUserData.Size = new System.Drawing.Size(460, 200);
            this.tabUserData.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage1.Controls.Add(this.ucUloge);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtIme);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtLogin);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(452, 171);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Osnovni podaci";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "Glavna uloga:";
            // 
            // txtIme
            // 
            this.txtIme.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userData, "Users.Ime"));
            this.txtIme.Location = new System.Drawing.Point(52, 36);
            this.txtIme.Name = "txtIme";
            this.txtIme.Size = new System.Drawing.Size(196, 21);
            this.txtIme.TabIndex = 3;
            this.txtIme.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Ime:";
            // 
            // txtLogin
            // 
            this.txtLogin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userData, "Users.Login"));
            this.txtLogin.Location = new System.Drawing.Point(52, 8);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(196, 21);
            this.txtLogin.TabIndex = 1;
            this.txtLogin.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Login:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gridDodatneUloge);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(452, 171);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Dodatne uloge";
            this.tabPage2.Visible = false;
            // 
            // gridDodatneUloge
            // 
            this.gridDodatneUloge.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridDodatneUloge.DataMember = "Users.UsersUserGroups";
            this.gridDodatneUloge.DataSource = this.userData;
            ultraGridColumn75.Header.VisiblePosition = ((int)(0));
            ultraGridColumn75.Hidden = true;
            ultraGridColumn76.Header.Caption = "Uloga";
            ultraGridColumn76.Header.VisiblePosition = ((int)(1));
            ultraGridColumn76.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(302, 0);
            ultraGridColumn76.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridBand20.Columns.AddRange(new object[] {
            ultraGridColumn75,
            ultraGridColumn76});
            ultraGridBand20.UseRowLayout = true;
            this.gridDodatneUloge.DisplayLayout.BandsSerializer.Add(ultraGridBand20);
            this.gridDodatneUloge.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridDodatneUloge.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridDodatneUloge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDodatneUloge.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridDodatneUloge.Location = new System.Drawing.Point(0, 0);
            this.gridDodatneUloge.Name = "gridDodatneUloge";
            this.gridDodatneUloge.Size = new System.Drawing.Size(452, 171);
            this.gridDodatneUloge.TabIndex = 0;
            this.gridDodatneUloge.Text = "Dodatne uloge korisnika";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gridDodatnaPrava);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(452, 171);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Dodatna prava";
            this.tabPage3.Visible = false;
            // 
            // gridDodatnaPrava
            // 
            this.gridDodatnaPrava.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridDodatnaPrava.DataMember = "Users.UsersKeyRing";
            this.gridDodatnaPrava.DataSource = this.userData;
            ultraGridColumn77.Header.VisiblePosition = ((int)(0));
            ultraGridColumn77.Hidden = true;
            ultraGridColumn78.Header.Caption = "Pravo";
            ultraGridColumn78.Header.VisiblePosition = ((int)(1));
            ultraGridColumn78.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(408, 0);
            ultraGridColumn78.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridBand21.Columns.AddRange(new object[] {
            ultraGridColumn77,
            ultraGridColumn78});
            ultraGridBand21.UseRowLayout = true;
            this.gridDodatnaPrava.DisplayLayout.BandsSerializer.Add(ultraGridBand21);
            this.gridDodatnaPrava.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridDodatnaPrava.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridDodatnaPrava.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDodatnaPrava.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridDodatnaPrava.Location = new System.Drawing.Point(0, 0);
            this.gridDodatnaPrava.Name = "gridDodatnaPrava";
            this.gridDodatnaPrava.Size = new System.Drawing.Size(452, 171);
            this.gridDodatnaPrava.TabIndex = 0;
            this.gridDodatnaPrava.Text = "Dodatna prava korisnika";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.ultraGrid1);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(452, 171);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Zabrane";
            this.tabPage4.Visible = false;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGrid1.DataMember = "Users.UsersDenyKeyring";
            this.ultraGrid1.DataSource = this.userData;
            ultraGridColumn79.Header.VisiblePosition = ((int)(0));
            ultraGridColumn79.Hidden = true;
            ultraGridColumn80.Header.Caption = "Zabrana";
            ultraGridColumn80.Header.VisiblePosition = ((int)(1));
            ultraGridColumn80.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(262, 0);
            ultraGridColumn80.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridBand22.Columns.AddRange(new object[] {
            ultraGridColumn79,
            ultraGridColumn80});
            ultraGridBand22.UseRowLayout = true;
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand22);
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(452, 171);
            this.ultraGrid1.TabIndex = 1;
            this.ultraGrid1.Text = "Zabrane za korisnika";
            // 
            // ddOsnovnaGrupa
            // 
            this.ddOsnovnaGrupa.DataMember = "Groups";
            this.ddOsnovnaGrupa.DataSource = this.userData;
            ultraGridColumn81.Header.VisiblePosition = ((int)(0));
            ultraGridColumn81.Hidden = true;
            ultraGridColumn82.Header.Caption = "Naziv prava";
            ultraGridColumn82.Header.VisiblePosition = ((int)(1));
            ultraGridColumn82.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(106, 0);
            ultraGridColumn83.Header.Caption = "Opis prava";
            ultraGridColumn83.Header.VisiblePosition = ((int)(2));
            ultraGridColumn83.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(217, 0);
            ultraGridColumn84.Header.VisiblePosition = ((int)(3));
            ultraGridColumn85.Header.VisiblePosition = ((int)(4));
            ultraGridColumn86.Header.VisiblePosition = ((int)(5));
            ultraGridBand23.Columns.AddRange(new object[] {
            ultraGridColumn81,
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84,
            ultraGridColumn85,
            ultraGridColumn86});
            ultraGridBand23.UseRowLayout = true;
            ultraGridColumn87.Header.VisiblePosition = ((int)(0));
            ultraGridColumn88.Header.VisiblePosition = ((int)(1));
            ultraGridColumn89.Header.VisiblePosition = ((int)(2));
            ultraGridColumn90.Header.VisiblePosition = ((int)(3));
            ultraGridColumn91.Header.VisiblePosition = ((int)(4));
            ultraGridColumn92.Header.VisiblePosition = ((int)(5));
            ultraGridColumn93.Header.VisiblePosition = ((int)(6));
            ultraGridColumn94.Header.VisiblePosition = ((int)(7));
            ultraGridColumn95.Header.VisiblePosition = ((int)(8));
            ultraGridColumn96.Header.VisiblePosition = ((int)(9));
            ultraGridColumn97.Header.VisiblePosition = ((int)(10));
            ultraGridBand24.Columns.AddRange(new object[] {
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn92,
            ultraGridColumn93,
            ultraGridColumn94,
            ultraGridColumn95,
            ultraGridColumn96,
            ultraGridColumn97});
            ultraGridColumn98.Header.VisiblePosition = ((int)(0));
            ultraGridColumn99.Header.VisiblePosition = ((int)(1));
            ultraGridBand25.Columns.AddRange(new object[] {
            ultraGridColumn98,
            ultraGridColumn99});
            ultraGridColumn100.Header.VisiblePosition = ((int)(0));
            ultraGridColumn101.Header.VisiblePosition = ((int)(1));
            ultraGridBand26.Columns.AddRange(new object[] {
            ultraGridColumn100,
            ultraGridColumn101});
            ultraGridColumn102.Header.VisiblePosition = ((int)(0));
            ultraGridColumn103.Header.VisiblePosition = ((int)(1));
            ultraGridBand27.Columns.AddRange(new object[] {
            ultraGridColumn102,
            ultraGridColumn103});
            ultraGridColumn104.Header.VisiblePosition = ((int)(0));
            ultraGridColumn105.Header.VisiblePosition = ((int)(1));
            ultraGridColumn106.Header.VisiblePosition = ((int)(2));
            ultraGridColumn107.Header.VisiblePosition = ((int)(3));
            ultraGridBand28.Columns.AddRange(new object[] {
            ultraGridColumn104,
            ultraGridColumn105,
            ultraGridColumn106,
            ultraGridColumn107});
            ultraGridColumn108.Header.VisiblePosition = ((int)(0));
            ultraGridColumn109.Header.VisiblePosition = ((int)(1));
            ultraGridBand29.Columns.AddRange(new object[] {
            ultraGridColumn108,
            ultraGridColumn109});
            ultraGridColumn110.Header.VisiblePosition = ((int)(0));
            ultraGridColumn111.Header.VisiblePosition = ((int)(1));
            ultraGridBand30.Columns.AddRange(new object[] {
            ultraGridColumn110,
            ultraGridColumn111});
            this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand23);
            this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand24);
            this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand25);
            this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand26);
            this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand27);
            this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand28);
            this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand29);
            this.ddOsnovnaGrupa.DisplayLayout.BandsSerializer.Add(ultraGridBand30);
            this.ddOsnovnaGrupa.DisplayMember = "GroupName";
            this.ddOsnovnaGrupa.Location = new System.Drawing.Point(8, 520);
            this.ddOsnovnaGrupa.Name = "ddOsnovnaGrupa";
            this.ddOsnovnaGrupa.Size = new System.Drawing.Size(340, 80);
            this.ddOsnovnaGrupa.TabIndex = 5;
            this.ddOsnovnaGrupa.ValueMember = "GroupID";
            this.ddOsnovnaGrupa.Visible = false;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabKorisnici);
            this.tabMain.Controls.Add(this.tabUloge);
            this.tabMain.Controls.Add(this.tabPrava);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(468, 512);
            this.tabMain.TabIndex = 0;
            // 
            // tabKorisnici
            // 
            this.tabKorisnici.Controls.Add(this.gridKorisnici);
            this.tabKorisnici.Controls.Add(this.tabUserData);
            this.tabKorisnici.Location = new System.Drawing.Point(4, 22);
            this.tabKorisnici.Name = "tabKorisnici";
            this.tabKorisnici.Size = new System.Drawing.Size(460, 486);
            this.tabKorisnici.TabIndex = 0;
            this.tabKorisnici.Text = "Administracija korisnika";
            // 
            // tabUloge
            // 
            this.tabUloge.Controls.Add(this.gridGrupe);
            this.tabUloge.Location = new System.Drawing.Point(4, 22);
            this.tabUloge.Name = "tabUloge";
            this.tabUloge.Size = new System.Drawing.Size(460, 486);
            this.tabUloge.TabIndex = 1;
            this.tabUloge.Text = "Administracija uloga";
            // 
            // gridGrupe
            // 
            this.gridGrupe.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridGrupe.DataMember = "Groups";
            this.gridGrupe.DataSource = this.userData;
            ultraGridColumn112.Header.VisiblePosition = ((int)(0));
            ultraGridColumn112.Hidden = true;
            ultraGridColumn113.Header.Caption = "Naziv uloge";
            ultraGridColumn113.Header.VisiblePosition = ((int)(1));
            ultraGridColumn113.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(149, 0);
            ultraGridColumn114.Header.Caption = "Opis uloge";
            ultraGridColumn114.Header.VisiblePosition = ((int)(2));
            ultraGridColumn114.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(247, 0);
            ultraGridColumn115.Header.VisiblePosition = ((int)(3));
            ultraGridColumn116.Header.VisiblePosition = ((int)(4));
            ultraGridColumn117.Header.VisiblePosition = ((int)(5));
            ultraGridBand31.Columns.AddRange(new object[] {
            ultraGridColumn112,
            ultraGridColumn113,
            ultraGridColumn114,
            ultraGridColumn115,
            ultraGridColumn116,
            ultraGridColumn117});
            ultraGridBand31.UseRowLayout = true;
            ultraGridColumn118.Header.VisiblePosition = ((int)(0));
            ultraGridColumn119.Header.VisiblePosition = ((int)(1));
            ultraGridColumn120.Header.VisiblePosition = ((int)(2));
            ultraGridColumn121.Header.VisiblePosition = ((int)(3));
            ultraGridColumn122.Header.VisiblePosition = ((int)(4));
            ultraGridColumn123.Header.VisiblePosition = ((int)(5));
            ultraGridColumn124.Header.VisiblePosition = ((int)(6));
            ultraGridColumn125.Header.VisiblePosition = ((int)(7));
            ultraGridColumn126.Header.VisiblePosition = ((int)(8));
            ultraGridColumn127.Header.VisiblePosition = ((int)(9));
            ultraGridColumn128.Header.VisiblePosition = ((int)(10));
            ultraGridBand32.Columns.AddRange(new object[] {
            ultraGridColumn118,
            ultraGridColumn119,
            ultraGridColumn120,
            ultraGridColumn121,
            ultraGridColumn122,
            ultraGridColumn123,
            ultraGridColumn124,
            ultraGridColumn125,
            ultraGridColumn126,
            ultraGridColumn127,
            ultraGridColumn128});
            ultraGridBand32.Hidden = true;
            ultraGridColumn129.Header.VisiblePosition = ((int)(0));
            ultraGridColumn130.Header.VisiblePosition = ((int)(1));
            ultraGridBand33.Columns.AddRange(new object[] {
            ultraGridColumn129,
            ultraGridColumn130});
            ultraGridBand33.Hidden = true;
            ultraGridColumn131.Header.VisiblePosition = ((int)(0));
            ultraGridColumn132.Header.VisiblePosition = ((int)(1));
            ultraGridBand34.Columns.AddRange(new object[] {
            ultraGridColumn131,
            ultraGridColumn132});
            ultraGridBand34.Hidden = true;
            ultraGridColumn133.Header.VisiblePosition = ((int)(0));
            ultraGridColumn134.Header.VisiblePosition = ((int)(1));
            ultraGridBand35.Columns.AddRange(new object[] {
            ultraGridColumn133,
            ultraGridColumn134});
            ultraGridBand35.Hidden = true;
            ultraGridColumn135.Header.VisiblePosition = ((int)(0));
            ultraGridColumn136.Header.VisiblePosition = ((int)(1));
            ultraGridColumn137.Header.VisiblePosition = ((int)(2));
            ultraGridColumn138.Header.VisiblePosition = ((int)(3));
            ultraGridBand36.Columns.AddRange(new object[] {
            ultraGridColumn135,
            ultraGridColumn136,
            ultraGridColumn137,
            ultraGridColumn138});
            ultraGridColumn139.Header.VisiblePosition = ((int)(0));
            ultraGridColumn139.Hidden = true;
            ultraGridColumn140.Header.Caption = "Pravo";
            ultraGridColumn140.Header.VisiblePosition = ((int)(1));
            ultraGridColumn140.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridColumn140.Width = 330;
            ultraGridBand37.Columns.AddRange(new object[] {
            ultraGridColumn139,
            ultraGridColumn140});
            ultraGridBand37.UseRowLayout = true;
            ultraGridColumn141.Header.VisiblePosition = ((int)(0));
            ultraGridColumn142.Header.VisiblePosition = ((int)(1));
            ultraGridBand38.Columns.AddRange(new object[] {
            ultraGridColumn141,
            ultraGridColumn142});
            ultraGridBand38.Hidden = true;
            this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand31);
            this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand32);
            this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand33);
            this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand34);
            this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand35);
            this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand36);
            this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand37);
            this.gridGrupe.DisplayLayout.BandsSerializer.Add(ultraGridBand38);
            this.gridGrupe.DisplayLayout.InterBandSpacing = ((int)(0));
            this.gridGrupe.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridGrupe.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridGrupe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGrupe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridGrupe.Location = new System.Drawing.Point(0, 0);
            this.gridGrupe.Name = "gridGrupe";
            this.gridGrupe.Size = new System.Drawing.Size(460, 486);
            this.gridGrupe.TabIndex = 0;
            this.gridGrupe.Text = "Korisničke uloge";
            // 
            // tabPrava
            // 
            this.tabPrava.Controls.Add(this.gridKeys);
            this.tabPrava.Location = new System.Drawing.Point(4, 22);
            this.tabPrava.Name = "tabPrava";
            this.tabPrava.Size = new System.Drawing.Size(460, 486);
            this.tabPrava.TabIndex = 2;
            this.tabPrava.Text = "Administracija prava";
            // 
            // gridKeys
            // 
            this.gridKeys.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridKeys.DataMember = "Keys";
            this.gridKeys.DataSource = this.userData;
            ultraGridColumn143.Header.VisiblePosition = ((int)(0));
            ultraGridColumn143.Hidden = true;
            ultraGridColumn144.Header.Caption = "Naziv prava";
            ultraGridColumn144.Header.VisiblePosition = ((int)(1));
            ultraGridColumn144.Width = 125;
            ultraGridColumn145.Header.Caption = "Opis prava";
            ultraGridColumn145.Header.VisiblePosition = ((int)(2));
            ultraGridColumn145.Width = 296;
            ultraGridColumn146.Header.VisiblePosition = ((int)(3));
            ultraGridColumn147.Header.VisiblePosition = ((int)(4));
            ultraGridColumn148.Header.VisiblePosition = ((int)(5));
            ultraGridBand39.Columns.AddRange(new object[] {
            ultraGridColumn143,
            ultraGridColumn144,
            ultraGridColumn145,
            ultraGridColumn146,
            ultraGridColumn147,
            ultraGridColumn148});
            ultraGridColumn149.Header.VisiblePosition = ((int)(0));
            ultraGridColumn150.Header.VisiblePosition = ((int)(1));
            ultraGridBand40.Columns.AddRange(new object[] {
            ultraGridColumn149,
            ultraGridColumn150});
            ultraGridBand40.Hidden = true;
            ultraGridColumn151.Header.VisiblePosition = ((int)(0));
            ultraGridColumn152.Header.VisiblePosition = ((int)(1));
            ultraGridBand41.Columns.AddRange(new object[] {
            ultraGridColumn151,
            ultraGridColumn152});
            ultraGridBand41.Hidden = true;
            ultraGridColumn153.Header.VisiblePosition = ((int)(0));
            ultraGridColumn154.Header.VisiblePosition = ((int)(1));
            ultraGridBand42.Columns.AddRange(new object[] {
            ultraGridColumn153,
            ultraGridColumn154});
            ultraGridBand42.Hidden = true;
            this.gridKeys.DisplayLayout.BandsSerializer.Add(ultraGridBand39);
            this.gridKeys.DisplayLayout.BandsSerializer.Add(ultraGridBand40);
            this.gridKeys.DisplayLayout.BandsSerializer.Add(ultraGridBand41);
            this.gridKeys.DisplayLayout.BandsSerializer.Add(ultraGridBand42);
            this.gridKeys.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridKeys.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKeys.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridKeys.Location = new System.Drawing.Point(0, 0);
            this.gridKeys.Name = "gridKeys";
            this.gridKeys.Size = new System.Drawing.Size(460, 486);
            this.gridKeys.TabIndex = 0;
            this.gridKeys.Text = "Prava u aplikaciji";
            // 
            // ddPrava
            // 
            this.ddPrava.DataMember = "Keys";
            this.ddPrava.DataSource = this.userData;
            ultraGridColumn155.Header.VisiblePosition = ((int)(0));
            ultraGridColumn155.Hidden = true;
            ultraGridColumn156.Header.VisiblePosition = ((int)(1));
            ultraGridColumn156.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(189, 0);
            ultraGridColumn157.Header.VisiblePosition = ((int)(2));
            ultraGridColumn157.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(164, 0);
            ultraGridColumn158.Header.VisiblePosition = ((int)(3));
            ultraGridColumn159.Header.VisiblePosition = ((int)(4));
            ultraGridColumn160.Header.VisiblePosition = ((int)(5));
            ultraGridBand43.Columns.AddRange(new object[] {
            ultraGridColumn155,
            ultraGridColumn156,
            ultraGridColumn157,
            ultraGridColumn158,
            ultraGridColumn159,
            ultraGridColumn160});
            ultraGridBand43.UseRowLayout = true;
            ultraGridColumn161.Header.VisiblePosition = ((int)(0));
            ultraGridColumn162.Header.VisiblePosition = ((int)(1));
            ultraGridBand44.Columns.AddRange(new object[] {
            ultraGridColumn161,
            ultraGridColumn162});
            ultraGridColumn163.Header.VisiblePosition = ((int)(0));
            ultraGridColumn164.Header.VisiblePosition = ((int)(1));
            ultraGridBand45.Columns.AddRange(new object[] {
            ultraGridColumn163,
            ultraGridColumn164});
            ultraGridColumn165.Header.VisiblePosition = ((int)(0));
            ultraGridColumn166.Header.VisiblePosition = ((int)(1));
            ultraGridBand46.Columns.AddRange(new object[] {
            ultraGridColumn165,
            ultraGridColumn166});
            this.ddPrava.DisplayLayout.BandsSerializer.Add(ultraGridBand43);
            this.ddPrava.DisplayLayout.BandsSerializer.Add(ultraGridBand44);
            this.ddPrava.DisplayLayout.BandsSerializer.Add(ultraGridBand45);
            this.ddPrava.DisplayLayout.BandsSerializer.Add(ultraGridBand46);
            this.ddPrava.DisplayMember = "Description";
            this.ddPrava.Location = new System.Drawing.Point(8, 524);
            this.ddPrava.Name = "ddPrava";
            this.ddPrava.Size = new System.Drawing.Size(360, 72);
            this.ddPrava.TabIndex = 7;
            this.ddPrava.Text = "ultraDropDown1";
            this.ddPrava.ValueMember = "KeyID";
            this.ddPrava.Visible = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(388, 520);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Odustani";
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOK.Location = new System.Drawing.Point(308, 520);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.TabIndex = 9;
            this.cmdOK.Text = "Prihvati";
            // 
            // UserAdminForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(468, 548);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.ddPrava);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.ddOsnovnaGrupa);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserAdminForm";
            this.Text = "Administracija korisnika i korisničkih prava";
            this.Load += new System.EventHandler(this.UserAdminForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ucUloge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKorisnici)).EndInit();
            this.tabUserData.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDodatneUloge)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDodatnaPrava)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOsnovnaGrupa)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabKorisnici.ResumeLayout(false);
            this.tabUloge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGrupe)).EndInit();
            this.tabPrava.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPrava)).EndInit();
            this.ResumeLayout(false);

        }

        #region Event Handlers

        private void UserAdminForm_Load(object sender, System.EventArgs e)
        {
            if (_user != null && !_user.HasKey("key_admin"))
            {
                tabMain.TabPages.Remove(tabPrava);
                // Selection is moved to a tab that still exists after the removal.
                tabMain.SelectedTab = tabKorisnici;
            }
        }

        #endregion

    }
}
