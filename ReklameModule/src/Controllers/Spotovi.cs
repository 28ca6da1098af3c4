/*
 * Controller for spot records that lets the user browse, pick, add, edit and delete them, with
 * permissions taken from the current user's keys. Choose loads the chosen spot into the caller's
 * Data.Reklame. Add and Edit open a SpotForm that is handed client and agency controllers, so that
 * form can reuse their browse-and-choose flow. The grid hook rewrites the SpotDuration column
 * through Formatter.FormatDuration before display.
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
	public class Spotovi:IController
	{
		SqlConnection _connection;
		IHost _host;

		#region --- constructor ---	
		public Spotovi(SqlConnection Connection)
		{
			_connection=Connection;
		}
		public static IController GetController(SqlConnection Connection)
		{
			return new Spotovi(Connection);
		}
		#endregion

		#region --- metode ---

		public bool Choose(ref int ObjectID, DataSet Data)
		{
			// Rejects any DataSet that is not a Data.Reklame, since GetSpotoviByID fills that
			// type.
			if(!(Data is Data.Reklame))throw new Exception("krivi tip podataka");

			//browse
			GenericBrowseForm frm=new GenericBrowseForm(this);
			frm.ObjectID=ObjectID;

			frm.CanNewItem=BelveTro.Context.User.HasKey("stat_reklame_spot_new");
			frm.CanEditItem=BelveTro.Context.User.HasKey("stat_reklame_spot_edit");
			frm.CanDeleteItem=BelveTro.Context.User.HasKey("stat_reklame_spot_del");

			// Only on OK are ObjectID and the dataset updated; cancel leaves both as they were.
			if(frm.ShowDialog()==DialogResult.OK)
			{
				//postavi vrijednosti
				ObjectID=frm.ObjectID;

				DataAccess da=new DataAccess(_connection);
				da.GetSpotoviByID((Data.Reklame)Data,ObjectID);

				return true;
			}

			return false;
		}

		#endregion

		#region IController2

		public bool Add(out int ObjectID){
			// The nested controllers are built over BelveTro.Context.Connection, not _connection,
			// so lookups started from the form use the context connection.
			SpotForm frm=new SpotForm(Klijenti.GetController(BelveTro.Context.Connection),Agencije.GetController(BelveTro.Context.Connection));
			DataAccess da=new DataAccess(_connection);
			DataAccess.CreateSpot(frm.reklame);

			if(frm.ShowDialog()==DialogResult.OK)
			{
				//nadi ID novog spota i posalji ka parentu
				da.UpdateReklame(frm.reklame);
				// The ID is read from the first SPOTOVI row after UpdateReklame, the row
				// CreateSpot prepared before the dialog.
				ObjectID=frm.reklame.SPOTOVI[0].SpotID;
				
				return true;
			}
			// On cancel nothing is saved and -1 is reported.
			ObjectID=-1;
			return false;
		}

		public bool Delete(int ObjectID){
			//confirmation
			if(MessageBox.Show("Sigurno želite obrisati odabrani spot?","Upozorenje!",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
			{
				DataAccess da=new DataAccess(_connection);
				// Runs only after the user answers Yes to the warning.
				da.DeleteSpotByID(ObjectID);
				return true;
			}
			return false;
		}

		public bool Edit(int ObjectID){
			SpotForm frm=new SpotForm(Klijenti.GetController(BelveTro.Context.Connection),Agencije.GetController(BelveTro.Context.Connection));
			DataAccess da=new DataAccess(_connection);

			// The existing spot is loaded into the form first; changes reach the database only if
			// the dialog returns OK.
			da.GetSpotoviByID(frm.reklame,ObjectID);

			if(frm.ShowDialog()==DialogResult.OK)
			{
				da.UpdateReklame(frm.reklame);
				return true;
			}
			return false;
		}

		public string BrowseName 				
		{
			get { return "Odabir spota"; }
		}

		public IAsyncGridLayout GridLayout 
		{
			get { return new BrowseSpotoviTemplate(); }
		}

		public void FormatGrid	(AsyncDbGrid Grid)
		{
			// Each call adds one more subscription, so the handler runs once per call for every
			// formatted cell.
			Grid.FormatColumn+=new AsyncDbGrid.OnFormatColumn(Grid_FormatColumn);
		}

		private void Grid_FormatColumn(string ColumnName, ref object Value)
		{
			// Only SpotDuration is rewritten. Its value must arrive as a boxed int, since the
			// unboxing cast throws on anything else. The formatted result replaces the value
			// handed back through the ref parameter.
			if(ColumnName == "SpotDuration")
			{
				Value=Formatter.FormatDuration((int)Value);
			}
		}
		#endregion

		public IHost Host
		{
			get{return _host;}
			set {_host=value;}
		}
	}
}
