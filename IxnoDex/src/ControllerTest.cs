/*
 * Supplies the host with one shared main form that is built on the first request and reused
 * afterwards, while initialization always succeeds and no menu or controller is offered.
 */
using BelveTro.Common;
using System.Windows.Forms;
using Modules;
using Infragistics.Win.UltraWinToolbars;

namespace IxnoDex
{
    [global::Modules.ModuleName("Izvještaji za QUADERO")]
    [global::Modules.ModuleImages("IxnoDex.UI.izvjestajizamp.bmp", "IxnoDex.UI.izvjestajiHZ.bmp")]
    public class ControllerTest : ModuleBase
    {
        /// <summary>
        /// Static, so every ControllerTest instance hands out the same form.
        /// </summary>
        static MainForm _moduleForm = null;
        public override Form CreateMainForm()
        {
            // Only the first call builds the form; every later call returns that same object.
            if (_moduleForm == null)
                _moduleForm = new MainForm();
            return _moduleForm;
        }
        public override bool InitModule(ModuleInitParams InitParams)
        {
            return true;
        }
        public override bool HasMainForm
        {
            get
            {
                return true;
            }
        }
        public override PopupMenuTool MainMenu
        {
            get
            {
                // Null means this module supplies no popup menu.
                return null;
            }
        }

        public override ModuleController Controller
        {
            get 
            {
               return null;
            }
        }
    }
}
