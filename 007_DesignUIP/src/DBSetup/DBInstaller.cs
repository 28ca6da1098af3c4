using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;

namespace DesignUIP.DBSetup
{
    /// <summary>
    /// Custom action of the program's setup: installs or uninstalls the database with DBSetupForm
    /// </summary>
    [RunInstaller(true)]
    public class DBInstaller : Installer
    {
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            new DBSetupForm(stateSaver, DBSetupForm.Mode.Install).ShowDialog();
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
            new DBSetupForm(savedState, DBSetupForm.Mode.Uninstall).ShowDialog();
        }
    }
}
