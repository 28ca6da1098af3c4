using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ReklameModule.UI;

namespace ReklameModule
{
	/// <summary>
	/// The ads module: its main window is ReklameView, and its "Reklame" menu (Dokaznice,
	/// Spotovi iz logova) reaches the same view through the view's ModuleController.
	/// </summary>
	public class Reklame : Modules.ModuleBase
	{
		private ReklameView _view;
		private MainMenuForm _menu;

		private ReklameView View
		{
			get
			{
				if (_view == null)
					_view = new ReklameView();
				return _view;
			}
		}

		public override Form CreateMainForm()
		{
			return View;
		}

		public override string ModuleName
		{
			get { return "Reklame"; }
		}

		public override bool InitModule(Modules.ModuleInitParams InitParams)
		{
			return true;
		}

		public override bool HasMainForm
		{
			get { return true; }
		}

		public override PopupMenuTool MainMenu
		{
			get
			{
				if (_menu == null)
					_menu = new MainMenuForm();
				return _menu.MainMenu;
			}
		}

		public override Modules.ModuleController Controller
		{
			get { return View.moduleController; }
		}
	}
}
