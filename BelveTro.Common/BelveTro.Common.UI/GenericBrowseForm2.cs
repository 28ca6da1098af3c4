using System;
using System.Data;
using BelveTro.Common.Controller;

namespace BelveTro.Common.UI
{
	/// <summary>
	/// GenericBrowseForm over an IController2: new and edit open the controller's own form,
	/// and the browse reads its rows again, showing the saved object, when that form saves.
	/// </summary>
	public class GenericBrowseForm2 : GenericBrowseForm
	{
		public GenericBrowseForm2(IController2 Controller) : base(new BrowseController(Controller))
		{
		}

		/// <summary>
		/// The IController the browse form calls, handing each call on to the IController2.
		/// </summary>
		class BrowseController : IController
		{
			IController2 _controller;
			IHost _host;

			public BrowseController(IController2 Controller)
			{
				_controller = Controller;
			}

			public bool Choose(ref int ObjectID, DataSet Data)
			{
				return _controller.Choose(ref ObjectID, Data);
			}

			/// <summary>
			/// The object is saved later, by the controller's form; false keeps the browse as it is.
			/// </summary>
			public bool Add(out int ObjectID)
			{
				ObjectID = -1;
				_controller.Add(new OnObjectAdded(ObjectSaved));
				return false;
			}

			public bool Edit(int ObjectID)
			{
				_controller.Edit(ObjectID, new OnObjectUpdated(ObjectSaved));
				return false;
			}

			public bool Delete(int ObjectID)
			{
				return _controller.Delete(ObjectID);
			}

			public string BrowseName
			{
				get { return _controller.BrowseName; }
			}

			public IAsyncGridLayout GridLayout
			{
				get { return _controller.GridLayout; }
			}

			public void FormatGrid(AsyncDbGrid Grid)
			{
			}

			public IHost Host
			{
				get { return _host; }
				set { _host = value; }
			}

			void ObjectSaved(int ObjectID)
			{
				_host.RefreshBrowser();
				((GenericBrowseForm)_host.Form).ObjectID = ObjectID;
			}
		}
	}
}
