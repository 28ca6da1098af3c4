/*
 * Registers an administration module under a module key, with no main form and no setup work. Its
 * menu and controller both come from one Form1 instance. Whichever property is read first builds
 * that instance and keeps it in a field, so later reads return parts of the same form.
 */
using AdminModule.UI;
using Modules;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace AdminModule
{
    [ModuleKey("admin_modulekey")]
    public class AdminModule : ModuleBase
    {
        public AdminModule()
            : base()
        { }

        /// <summary>
        /// Stays null until MainMenu or Controller is first read.
        /// </summary>
        Form1 _menuForm = null;

        public override System.Windows.Forms.Form CreateMainForm()
        {
            // No form is built here; HasMainForm reports false to match.
            return null;
        }

        public override string ModuleName
        {
            get { return "Administracija"; }
        }

        public override bool InitModule(ModuleInitParams InitParams)
        {
            // Does no setup and always reports success.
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
                if (_menuForm == null)
                {
                    _menuForm = new Form1();
                }

                return _menuForm.ModuleMenu;
            }
        }

        public override Modules.ModuleController Controller
        {
            get
            {
                if (_menuForm == null)
                {
                    // Same lazy check as in MainMenu, so the controller and menu come from one
                    // form.
                    _menuForm = new Form1();
                }

                return _menuForm.moduleController;
            }
        }
    }
}
