/*
 * Controller for client records, built the same way as the agency controller but with its own
 * permission keys, form and grid layout. Choose shows GenericBrowseForm on this controller and,
 * when the user confirms, loads the chosen client into the caller's dataset. Add and Edit save
 * only when their KlijentForm returns OK. Delete runs only after a Yes confirmation. The grid hook
 * leaves every column value unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using BelveTro.Common;
using ReklameModule.UI;
using ReklameModule.Data;
using Data=ReklameModule.Data;
using BelveTro.Common.UI;

namespace ReklameModule.Controllers
{

	public class Klijenti:IController
	{
		SqlConnection _connection;
		IHost _host;

		#region --- constructor ---	
		public Klijenti(SqlConnection Connection)
		{
			_connection=Connection;
		}
		public static IController GetController(SqlConnection Connection)
		{
			return new Klijenti(Connection);
		}
		#endregion

		#region --- metode ---

		public bool Choose(ref int ObjectID, DataSet Data)
		{
			// Checked first, so a wrong DataSet type fails before the browse form is shown.
			if(!(Data is Data.Reklame))throw new Exception("krivi tip podataka");

			//browse
			GenericBrowseForm frm=new GenericBrowseForm(this);
			frm.ObjectID=ObjectID;

			frm.CanNewItem=BelveTro.Context.User.HasKey("stat_reklame_klijent_new");
			frm.CanEditItem=BelveTro.Context.User.HasKey("stat_reklame_klijent_edit");
			frm.CanDeleteItem=BelveTro.Context.User.HasKey("stat_reklame_klijent_del");

			// ObjectID is overwritten only on OK; on cancel the caller's value survives.
			if(frm.ShowDialog()==DialogResult.OK)
			{
				//postavi vrijednosti
				ObjectID=frm.ObjectID;

				DataAccess da=new DataAccess(_connection);
				da.GetKlijentiByID((Data.Reklame)Data,ObjectID);

				return true;
			}

			return false;
		}

		#endregion

		#region IController2

		public bool Add(out int ObjectID){
			KlijentForm frm=new KlijentForm();
			DataAccess da=new DataAccess(_connection);
			// Prepares frm.reklame before the dialog; after UpdateReklame the new ID is taken from
			// the first KLIJENTI row.
			DataAccess.CreateKlijent(frm.reklame);

			if(frm.ShowDialog()==DialogResult.OK)
			{
				//nadi ID novog klijenta i posalji ka parentu
				da.UpdateReklame(frm.reklame);
				ObjectID=frm.reklame.KLIJENTI[0].ClientID;
				
				return true;
			}
			// A cancelled add persists nothing and reports -1.
			ObjectID=-1;
			return false;
		}

		public bool Delete(int ObjectID){
			//confirmation
			if(MessageBox.Show("Sigurno želite obrisati odabranog klijenta?","Upozorenje!",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
			{
				// Only reached on Yes; the return value tells the caller whether a delete was
				// issued.
				DataAccess da=new DataAccess(_connection);
				da.DeleteKlijentByID(ObjectID);
				return true;
			}
			return false;
		}

		public bool Edit(int ObjectID){
			KlijentForm frm=new KlijentForm();
			DataAccess da=new DataAccess(_connection);

			// Fills the form's dataset with the existing client before display so the user edits
			// current values.
			da.GetKlijentiByID(frm.reklame,ObjectID);

			if(frm.ShowDialog()==DialogResult.OK)
			{
				da.UpdateReklame(frm.reklame);
				return true;
			}
			return false;
		}

		public string BrowseName 				
		{
			get { return "Odabir klijenta"; }
		}

		public IAsyncGridLayout GridLayout 
		{
			// A new layout object is returned on every read.
			get { return new BrowseKlijentiTemplate(); }
		}

		public void FormatGrid	(AsyncDbGrid Grid)
		{
			// Repeated calls on one grid stack subscriptions, each running the handler once.
			Grid.FormatColumn+=new AsyncDbGrid.OnFormatColumn(Grid_FormatColumn);
		}

	private void Grid_FormatColumn(string ColumnName, ref object Value)
		{
			//none
		}
		#endregion

		public IHost Host
		{
			get{return _host;}
			set {_host=value;}
		}

	}
}
