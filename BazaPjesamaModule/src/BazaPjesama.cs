using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using BazaPjesamaModule.UI;

namespace BazaPjesamaModule
{
	/// <summary>
	/// The song catalogue module: its main window is BazaPjesamaView, whose ModuleController
	/// field the shell reads for the command bar.
	/// </summary>
	public class BazaPjesama : global::Modules.ModuleBase
	{
		public override Form CreateMainForm()
		{
			return new BazaPjesamaView();
		}

		public override string ModuleName
		{
			get { return "Baza pjesama"; }
		}

		public override bool InitModule(global::Modules.ModuleInitParams InitParams)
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

		public override global::Modules.ModuleController Controller
		{
			get { return null; }
		}
	}
}

namespace BazaPjesamaModule.Modules
{
	/// <summary>
	/// The view names the shell's ModuleController under this namespace.
	/// </summary>
	public class ModuleController : global::Modules.ModuleController
	{
		public ModuleController(IContainer container) : base(container) { }
	}
}
