/*
 * Hooks log import into the host module framework without a main form. On init, if auto import is
 * enabled in system configuration and the stored last-run date is before today, it records the run
 * time and machine/user, then shows an auto-starting import dialog modally. Menu and controller
 * come from one lazily created, shared ImportView.
 */
using System; 
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace ImportLogovaModule
{
	public class ImportLogova : Modules.ModuleBase
	{
		/// <summary>
		/// Static, so all instances share one view, built by whichever of MainMenu or Controller is
		/// read first.
		/// </summary>
		static private ImportView _moduleForm = null;

		public ImportLogova()
		{
		}

		#region IModule members

		public override System.Windows.Forms.Form CreateMainForm()
		{
			return null;
		}
		public override string ModuleName
		{
			get { return "Import logova"; }
		}

		public override bool InitModule(Modules.ModuleInitParams InitParams)
		{
			// provjera stanja konfiguracije za Auto import
			if ((bool)BelveTro.Context.SystemConfig.GetValue("log_auto_import", typeof(bool)))
			{
				// zadnji import logova...
				DateTime lastImport = DateTime.Parse((string)BelveTro.Context.SystemConfig.GetValue("log_last_auto_import", typeof(string)));

				// Compares dates only, so a last import yesterday at 23:59 still allows a run
				// today at 00:01.
				if (DateTime.Now.Date > lastImport.Date)
				{
					BelveTro.Context.SystemConfig.SetValue("log_last_auto_import", DateTime.Now.ToString());
					BelveTro.Context.SystemConfig.SetValue("log_auto_import_workstation", Environment.MachineName + 
						" (" + Environment.UserName + "@" + Environment.UserDomainName + ")");
					ImportLogovaForm form = new ImportLogovaForm();
					form.AutoStart = true;
					form.ShowDialog();
				}
			} 
			return true;
		}
		public override bool HasMainForm
		{
			get { return false; }
		}
		public override PopupMenuTool MainMenu
		{
			get 
			{
				if (_moduleForm == null)
					_moduleForm = new ImportView();
				return _moduleForm.ModuleMenu;
			}
		}
		public override Modules.ModuleController Controller
		{
			get 
			{
				if (_moduleForm == null)
					_moduleForm = new ImportView();
				return _moduleForm.moduleController;
			}
		}
		#endregion
	}
}
