/*
 * Controller for agency records: the user can pick, create, edit or delete them through a shared
 * browse form, and changes are stored via DataAccess over one SqlConnection. Choose opens
 * GenericBrowseForm on this controller, which supplies its title, grid layout and column hook.
 * New, edit and delete are enabled from the current user's keys. Add, Edit and Delete change the
 * database only after the user confirms.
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

	public class Agencije:IController
	{
		/// <summary>
		/// Every DataAccess created in this class is built over this connection.
		/// </summary>
		SqlConnection _connection;
		IHost _host;

		#region --- constructor --- 
		public Agencije(SqlConnection Connection)
		{
			_connection=Connection;
		}
		public static IController GetController(SqlConnection Connection)
		{
			return new Agencije(Connection);
		}
		#endregion


		#region --- metode ---

		public bool Choose(ref int ObjectID, DataSet Data)
		{
			// The chosen record is loaded into the caller's DataSet, so it must be a Data.Reklame;
			// anything else throws before any form opens.
			if(!(Data is Data.Reklame))throw new Exception("krivi tip podataka");

			//browse
			GenericBrowseForm frm=new GenericBrowseForm(this);
			frm.ObjectID=ObjectID;

			frm.CanNewItem=BelveTro.Context.User.HasKey("stat_reklame_agencija_new");
			frm.CanEditItem=BelveTro.Context.User.HasKey("stat_reklame_agencija_edit");
			frm.CanDeleteItem=BelveTro.Context.User.HasKey("stat_reklame_agencija_del");
			
			// On cancel ObjectID keeps its incoming value and the DataSet is left untouched.
			if(frm.ShowDialog()==DialogResult.OK)
			{
				//postavi vrijednosti
				ObjectID=frm.ObjectID;

				DataAccess da=new DataAccess(_connection);
				da.GetAgencijaByID((Data.Reklame)Data,ObjectID);

				return true;
			}

			return false;
		}

		#endregion
		
		#region --- IController2 ---

		public bool Add(out int ObjectID)
		{
			AgencijaForm frm=new AgencijaForm();
			DataAccess da=new DataAccess(_connection);

			// Runs before ShowDialog so the form opens on the dataset CreateAgencija prepared; on
			// OK the ID is read from the first AGENCIJE row only after UpdateReklame has saved it.
			DataAccess.CreateAgencija(frm.reklame);

			if(frm.ShowDialog()==DialogResult.OK)
			{
				//nadi ID nove agencije i posalji ka parentu
				da.UpdateReklame(frm.reklame);
				ObjectID=frm.reklame.AGENCIJE[0].AgencyID;
				return true;
			}
			// Cancelling saves nothing and hands back -1 as the ID.
			ObjectID=-1;
			return false;
		}

		public bool Delete(int ObjectID)
		{
			//confirmation
			if(MessageBox.Show("Sigurno želite obrisati odabranu agenciju?","Upozorenje!",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
			{
				DataAccess da=new DataAccess(_connection);
				// Reached only after a Yes answer; true means the delete was issued, false that
				// the user declined.
				da.DeleteAgencijaByID(ObjectID);
				return true;
			}
			return false;
		}
		
		public bool Edit(int ObjectID)
		{
			AgencijaForm frm=new AgencijaForm();
			DataAccess da=new DataAccess(_connection);

			// The record is loaded into the form's dataset before display, and saved back only if
			// the dialog returns OK.
			da.GetAgencijaByID(frm.reklame,ObjectID);

			if(frm.ShowDialog()==DialogResult.OK)
			{
				da.UpdateReklame(frm.reklame);
				return true;
			}
			return false;
		}				

		public string BrowseName
		{
			get { return "Odabir agencije"; }
		}

		public IAsyncGridLayout GridLayout
		{
			get { return new BrowseAgencyTemplate(); }
		}

		public void FormatGrid(AsyncDbGrid Grid)
		{
			// Each call adds another subscription, so formatting the same grid twice runs the
			// handler twice.
			Grid.FormatColumn+=new AsyncDbGrid.OnFormatColumn(Grid_FormatColumn);
		}

		private void Grid_FormatColumn(string ColumnName, ref object Value)
		{
			//nista
		}
		#endregion

		public IHost Host
		{
			get{return _host;}
			set {_host=value;}
		}
	}

	
}
