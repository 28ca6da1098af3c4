/*
 * Installer custom action: after the base Install or Uninstall step, it shows DBSetupForm as a
 * modal dialog with the installer state dictionary and the matching mode.
 */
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
            // The base step runs first, so the form opens only if that step returns without
            // throwing.
            base.Install(stateSaver);
            using (DBSetupForm form = new DBSetupForm(stateSaver, DBSetupForm.Mode.Install))
                form.ShowDialog();
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
            using (DBSetupForm form = new DBSetupForm(savedState, DBSetupForm.Mode.Uninstall))
                form.ShowDialog();
        }
    }
}
