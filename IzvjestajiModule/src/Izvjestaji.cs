using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace IzvjestajiModule
{
	/// <summary>
	/// The reports module: its main window is MainForm, whose ModuleController field the shell
	/// reads for the command bar.
	/// </summary>
	public class Izvjestaji : Modules.ModuleBase
	{
		public override Form CreateMainForm()
		{
			return new MainForm();
		}

		public override string ModuleName
		{
			get { return "Izvještaji"; }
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
			get { return null; }
		}

		public override Modules.ModuleController Controller
		{
			get { return null; }
		}
	}
}
