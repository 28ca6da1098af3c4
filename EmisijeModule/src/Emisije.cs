/*
 * Registers the shows module with the host application. A single window is built on first use and
 * kept in a static field, so every instance of this class shares it, and it supplies both the main
 * form and the controller. The menu form is likewise created once, and only its popup menu is
 * exposed.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using EmisijeModule.UI;

namespace EmisijeModule
{
	/// <summary>
	/// The shows module: its main window is EmisijaModule, and the tools of its "Emisije" menu
	/// go to that window's ModuleController.
	/// </summary>
	public class Emisije : Modules.ModuleBase
	{
		static EmisijaModule _moduleForm = null;
		static MainMenuForm _mainMenu = null;

		static EmisijaModule ModuleForm
		{
			get
			{
				// The window takes its controller from the context connection at first access, and
				// later calls reuse that window.
				if (_moduleForm == null)
					_moduleForm = new EmisijaModule(Controllers.Emisije.GetController(BelveTro.Context.Connection));
				return _moduleForm;
			}
		}

		public override Form CreateMainForm()
		{
			return ModuleForm;
		}

		public override string ModuleName
		{
			get { return "Emisije"; }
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
				if (_mainMenu == null)
					_mainMenu = new MainMenuForm();
				return _mainMenu.MainMenu;
			}
		}

		public override Modules.ModuleController Controller
		{
			// Reading Controller creates the window if it does not exist yet.
			get { return ModuleForm.moduleController; }
		}
	}
}
