/*
 * Manages broadcast records (emisija) by connecting WinForms dialogs to
 * EmisijeModule.Data.DataAccess over the SqlConnection passed to the constructor. Each operation
 * creates a new DataAccess on that shared connection. Add and Edit open EmisijaForm, built with
 * the Djela and Subjekti controllers from the song-base module, and write the form's dataset back
 * only when the dialog returns OK. Choose opens a GenericBrowseForm that takes its title and grid
 * layout from this object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using EmisijeModule.UI;
using BelveTro;
using BelveTro.Common;
using BelveTro.Common.UI;

namespace EmisijeModule.Controllers
	{
	public class Emisije: IController
		{
		private SqlConnection _connection;
		private IHost _host = null;
		public Emisije (SqlConnection Connection)
			{
			_connection = Connection;
			}
		static public IController GetController (SqlConnection Connection)
			{
			Emisije emisije = new Emisije (Connection);
			return emisije;
			}
		#region IController Members

		/// <summary>
		/// Data must be an EmisijaData. The browse form opens positioned on the incoming ObjectID.
		/// On OK, the selected ID is written back through the ref parameter and that record is
		/// loaded into Data. On cancel, both are left unchanged.
		/// </summary>
		public bool Choose (ref int ObjectID, DataSet Data)
			{
			if( !(Data is EmisijaData) )
				throw new Exception ("krivi tip podataka");
			GenericBrowseForm browseForm = new GenericBrowseForm (this);
			browseForm.ObjectID = ObjectID;
			if( browseForm.ShowDialog () == DialogResult.OK )
				{
				ObjectID = browseForm.ObjectID;
				EmisijeModule.Data.DataAccess DBControl = new EmisijeModule.Data.DataAccess (_connection);
				DBControl.GetEmisijaByID ((EmisijaData)Data, ObjectID);
				return true;
				}
			return false;
			}

		public bool Add (out int ObjectID, DataSet Data)
			{
			ObjectID = 0;
			throw new NotImplementedException ();
			}

		public bool Delete (int ObjectID, DataSet Data)
			{
			throw new NotImplementedException ();
			}

		public bool Edit (int ObjectID, DataSet Data)
			{

			throw new NotImplementedException ();
			}

		#endregion

		#region IController Members


		/// <summary>
		/// This overload never creates anything. It always reports -1 and false.
		/// </summary>
		public bool Add (out int ObjectID)
			{
			ObjectID = -1;
			return false;
			}

		#endregion

		/// <summary>
		/// The record is created in the database, seeded with CompanyID, Start and End, before the
		/// form is shown, so the form edits an existing row. On OK the new ID comes from the first
		/// Emisija row of the form's dataset after UpdateEmisija.
		/// </summary>
		public bool Add (out int ObjectID, DateTime Start, DateTime End, int CompanyID)
			{
			// Shortcut - moguće je kreirati novu emisiju iz ovog modula. 

			EmisijaForm epf = new EmisijaForm (
				BazaPjesamaModule.Controllers.Djela.GetController (_connection),
				BazaPjesamaModule.Controllers.Subjekti.GetController (_connection));
			EmisijeModule.Data.DataAccess DBControl = new EmisijeModule.Data.DataAccess (_connection);
			DBControl.CreateEmisija (epf.emisijaData, CompanyID, Start, End);
			if( epf.ShowDialog () == DialogResult.OK )
				{
				//glavna forma nam u polje upisuje novu emisiju, sto cemo sad upisati u bazu
				DBControl.UpdateEmisija (epf.emisijaData);
				ObjectID = epf.emisijaData.Emisija[0].EmisijaID;
				return true;
				}
			ObjectID = -1;
			return false;
			}

		/// <summary>
		/// If both dates equal DateTime.MinValue, the method returns with ObjectID -1 before any
		/// database call. Otherwise djela are created from the log for the period, and the emisija
		/// is then created with a fixed title and the default editors.
		/// </summary>
		public void AddFromLog (out int ObjectID, DateTime Start, DateTime End, int CompanyID)
			{
			ObjectID = -1;
			if( Start == System.DateTime.MinValue && End == System.DateTime.MinValue )
				return;
			EmisijaForm epf = new EmisijaForm (
				BazaPjesamaModule.Controllers.Djela.GetController (_connection),
				BazaPjesamaModule.Controllers.Subjekti.GetController (_connection));
			EmisijeModule.Data.DataAccess DBControl = new EmisijeModule.Data.DataAccess (_connection);
			DBControl.CreateDjelaFromLog (Start, End, CompanyID);

			int DefaultUrednik;
			// Each parameter is read twice: once to test it for null and once to cast it. When a
			// parameter is absent, the editor ID passed on is -1.
			if( ActiveCompany.Parameters.GetValue ("DefaultUrednik", typeof (int)) != null )
				DefaultUrednik = (int)ActiveCompany.Parameters.GetValue ("DefaultUrednik", typeof (int));
			else
				DefaultUrednik = -1;

			int Glavni;
			if( ActiveCompany.Parameters.GetValue ("DefaultGlavniUrednik", typeof (int)) != null )
				Glavni = (int)ActiveCompany.Parameters.GetValue ("DefaultGlavniUrednik", typeof (int));
			else
				Glavni = -1;

			ObjectID = DBControl.CreateEmisijaFromLog ("Novi naziv emisije", Start, End, CompanyID,	DefaultUrednik, Glavni);
			}

		/// <summary>
		/// The record and its items are deleted only if the user answers Yes. Answering No returns
		/// false and leaves the database unchanged.
		/// </summary>
		public bool Delete (int ObjectID)
			{
			DialogResult dr = MessageBox.Show ("Sigurno želite obrisati odabranu emisiju sa stavkama?",
				"Upozorenje!",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation);
			if( dr == DialogResult.Yes )
				{
				EmisijeModule.Data.DataAccess DBControl = new EmisijeModule.Data.DataAccess (_connection);
				DBControl.DeleteEmisijaByID (ObjectID);
				return true;
				}
			return false;
			}

		public bool Edit (int ObjectID)
			{

			EmisijaForm epf = new EmisijaForm (
				BazaPjesamaModule.Controllers.Djela.GetController (_connection),
				BazaPjesamaModule.Controllers.Subjekti.GetController (_connection));
			EmisijeModule.Data.DataAccess DBControl = new EmisijeModule.Data.DataAccess (_connection);
			// The stored record is loaded into the form's own dataset before the form is shown, so
			// the dialog opens with the current values.
			DBControl.GetByEmisijaID (epf.emisijaData, ObjectID);

			if( epf.ShowDialog () == DialogResult.OK )
				{
				//glavna forma nam u polje upisuje novu emisiju, sto cemo sad upisati u bazu
				DBControl.UpdateEmisija (epf.emisijaData);
				return true;
				}

			return false;
			}

		#region IGenericBrowseController Members

		public string BrowseName
			{
			get { return "Odabir emisije"; }
			}

		public IAsyncGridLayout GridLayout
			{
			// Each read returns a new template instance.
			get { return new BrowseEmisijeTemplate (); }
			}

		public void FormatGrid (AsyncDbGrid Grid)
			{

			}

		#endregion

		#region IController Members

		public IHost Host
			{
			get
				{
				return _host;
				}
			set
				{
				_host = value;
				}
			}
		#endregion
		}
	}
