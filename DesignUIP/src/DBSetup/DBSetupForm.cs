using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DesignUIP.DBSetup
{
    /// <summary>
    /// FireStat database installation/uninstallation form
    /// </summary>
    public partial class DBSetupForm : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DBSetupForm"/> class.
        /// </summary>
        /// <param name="State">State of the installer for persist purposes</param>
        public DBSetupForm(IDictionary State, Mode Mode)
        {
            InitializeComponent();
            installState = State;
            installMode = Mode;
        }

        /// <summary>
        /// Mode of operation of the setup form
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// Installation mode
            /// </summary>
            Install = 0,
            /// <summary>
            /// Uninstall mode
            /// </summary>
            Uninstall
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">Whether to dispose managed and unmanaged objects</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Form initializer

        private void DBSetupForm_Load(object sender, EventArgs e)
        {
            // Install mode starts on the first tab, which is the SQL login.
            if (installMode == Mode.Uninstall)
            {
                tabSetupScreens.SelectedTab = tabpUninstall.Tab;
            }
        }

        #endregion

        #region Wizard functionality

        private void btnNext_Click(object sender, EventArgs e)
        {
            // This is built on every click from the current text boxes against master. With the
            // defaults and password p it gives "server=(local);database=master;User
            // ID=sa;Password=p".
            string connstr = GetConnString(txtServer.Text, txtUser.Text, txtPass.Text, "master");

            if (tabSetupScreens.SelectedTab == tabpSQLLogin.Tab)
            {
                if (CheckSQL(connstr))
                {
                    cfgConnStr = string.Format("workstation id=FIRESTAT;user={0};password={1};" + 
                        "data source={2};initial catalog=FireStat;integrated security=False;" + 
                        "persist security info=False;packet size=4096", txtUser.Text, txtPass.Text, txtServer.Text);
                    hasloggedin = true;
                    // In uninstall mode the checkbox decides whether any scripts run or the wizard
                    // goes straight to Finished.
                    if (installMode == Mode.Uninstall)
                    {
                        if (chkUninstallApp.Checked)
                        {
                            tabSetupScreens.SelectedTab = tabpInstallingDB.Tab;
                            btnNext.Text = "Begin";
                        }
                        else
                        {
                            tabSetupScreens.SelectedTab = tabpFinished.Tab;
                            btnNext.Text = "Done";
                        }
                    }
                    else
                    {
                        tabSetupScreens.SelectedTab = tabpInstallingDB.Tab;
                        btnNext.Text = "Begin";
                    }
                }
            }
            else if (tabSetupScreens.SelectedTab == tabpInstallingDB.Tab)
            {
                if (installMode == Mode.Uninstall)
                {
                    string conn = "";
                    // Not logged in yet, so take the connection string from the saved installer state
                    if (!hasloggedin)
                    {
                        if (installState == null)
                        {
                            tabSetupScreens.SelectedTab = tabpSQLLogin.Tab;
                            return;
                        }
                        else
                        {
                            if (installState.Contains("conStr"))
                            {
                                RijndaelCryptography decrypt = new RijndaelCryptography();
                                decrypt.Key = ProtectedData.Unprotect((Byte[])installState["key"], null, DataProtectionScope.LocalMachine);
                                decrypt.IV = (Byte[])installState["IV"];
                                conn = decrypt.Decrypt((Byte[])installState["conStr"]);
                            }
                        }
                    }

                    btnNext.Enabled = false;
                    // We have managed to salvage something from the saved state
                    if (conn != "")
                        UninstallDB(conn);
                    else
                        UninstallDB(connstr);
                }
                else
                {
                    btnNext.Enabled = false;
                    InstallDB(connstr);
                }
                // The Finished tab is shown whether or not the scripts succeeded.
                tabSetupScreens.SelectedTab = tabpFinished.Tab;
                btnNext.Text = "Done";
                btnNext.Enabled = true;
            }
            else if (tabSetupScreens.SelectedTab == tabpUninstall.Tab)
            {
                if (chkUninstallApp.Checked)
                {
                    tabSetupScreens.SelectedTab = tabpInstallingDB.Tab;
                    btnNext.Text = "Begin";
                }
                else
                {
                    tabSetupScreens.SelectedTab = tabpFinished.Tab;
                    btnNext.Text = "Done";
                }
            }
            else if (tabSetupScreens.SelectedTab == tabpFinished.Tab)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Checks the SQL server credentials
        /// </summary>
        /// <param name="connstr">Connection string</param>
        private bool CheckSQL(string connstr)
        {
            try
            {
                SqlConnection conn = new SqlConnection(connstr);
                // The connection is opened only to prove the credentials. Only SqlException is
                // reported; other exceptions, such as a malformed connection string, propagate to
                // the caller.
                conn.Open();
                conn.Close();
                return true;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Generates an SQL connection string
        /// </summary>
        /// <param name="DatabaseServer">Database server</param>
        /// <param name="userName">SA username</param>
        /// <param name="userPass">SA password</param>
        /// <param name="database">Database name</param>
        /// <returns>Connection string</returns>
        private string GetConnString(string databaseServer, string userName, string userPass, string database)
        {
            return "server=" + databaseServer + ";database=" + database + ";User ID=" + userName + ";Password=" + userPass;
        }

        #endregion

        /// <summary>
        /// Installs the database onto a server
        /// </summary>
        /// <param name="connstr">Connection string</param>
        private void InstallDB(string connstr)
        {
            // Establish connection string cryptography
            RijndaelCryptography cg = new RijndaelCryptography();
            cg.GenKey();
            cg.Encrypt(connstr);
            // These are read back under the same keys by the uninstall branch of btnNext_Click.
            // The key is kept protected by the machine (DPAPI), so the saved state alone does not
            // give the connection string back.
            // IDictionary.Add throws ArgumentException if a key is already present.
            installState.Add("key", ProtectedData.Protect(cg.Key, null, DataProtectionScope.LocalMachine));
            installState.Add("IV", cg.IV);
            installState.Add("conStr", cg.Encrypted);

            // This should've been created upon installation of the application
            if (!Directory.Exists(@"C:\FireStatDB"))
                Directory.CreateDirectory(@"C:\FireStatDB");

            // Find out our current version and update accordingly
            int currentver = GetDBVersion(connstr);
            int endver = GetLastDBVersion();
            // Runs only the versions above the installed one. An installed version of 2 with a
            // last script of 5 runs 3, 4 and 5. If the installed version is already at or above
            // the last script, nothing runs. Each version gets its own connection.
            for (int i = currentver + 1; i <= endver; i++)
            {
                SqlConnection conn = new SqlConnection(connstr);
                conn.Open();
                // Both failure branches leave the loop, so no later version runs after a failed
                // one.
                if (!ExecuteSql(conn, "install_" + i + ".sql", i))
                {
                    if (conn.State == ConnectionState.Closed)
                        break;
                    conn.Close();
                    return;
                }
            }

            // The program opens its database with the connection written beside it
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "FireStat.cfg"), cfgConnStr);
        }

        /// <summary>
        /// Gets the installed database version
        /// </summary>
        /// <param name="connstr">Connection string</param>
        /// <returns>Version</returns>
        private int GetDBVersion(string connstr)
        {
            SqlConnection conn = new SqlConnection(connstr);
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT ParamValue FROM FireStat.dbo.system_PARAMETERS WHERE ParamKey = 'db_version'";
            cmd.CommandType = CommandType.Text;
            // The version stays 0 when the query returns no row, fails (for example, when the
            // FireStat database does not exist yet), or returns a value that is not an integer.
            // Every script from install_1 then runs. Only the query is inside the try, so a
            // failure to open the connection still throws.
            int version = 0;
            try
            {
                object res = cmd.ExecuteScalar();
                if (res != null)
                    version = Int32.Parse(res.ToString());
            }
            catch
            {

            }
            conn.Close();
            return version;
        }

        /// <summary>
        /// Gets the last available database version from the embedded resource collection
        /// </summary>
        /// <returns>Version</returns>
        private int GetLastDBVersion()
        {
            int version = 1;
            // NOTE: EXTREME dependency on the fact that these sql files must be placed
            // embedded in the assembly and also be named install_X.sql
            // where X is the database version
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            // Probes install_1.sql, install_2.sql and so on until a resource is missing. With
            // install_1 to install_3 embedded, the probe stops at 4 and the method returns 3. With
            // none embedded it returns 0, and any gap ends the count: with 1, 2 and 4 embedded it
            // returns 2.
            Stream a = thisAssembly.GetManifestResourceStream("DesignUIP.DBSetup.install_" + version + ".sql");
            while (a != null)
            {
                version++;
                a = thisAssembly.GetManifestResourceStream("DesignUIP.DBSetup.install_" + version + ".sql");
            }
            // Return current version, and account for the last increment
            return version - 1;
        }

        /// <summary>
        /// Gets the contents of an embedded resource
        /// </summary>
        /// <param name="name">Resource</param>
        /// <returns>Contents</returns>
        private string GetScript(string name)
        {
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            // A missing resource gives a null stream, which the StreamReader constructor rejects
            // with ArgumentNullException.
            Stream stream = thisAssembly.GetManifestResourceStream("DesignUIP.DBSetup." + name);
            StreamReader reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }

        /// <summary>
        /// Iterate through and do an embedded SQL script
        /// </summary>
        /// <param name="sqlCon">The sql connection</param>
        /// <param name="script">Script to execute</param>
        private bool ExecuteSql(SqlConnection sqlCon, string script, int dbver)
        {
            // split script on GO command
            System.Text.RegularExpressions.Regex regex = new Regex(@"^GO", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            string scriptText = GetScript(script);
            string[] lines = regex.Split(scriptText);

            // execute each line
            SqlCommand cmd = sqlCon.CreateCommand();
            cmd.Connection = sqlCon;
            // The maximum counts every piece, including the empty ones that are skipped below.
            pbr.Maximum = lines.Length;
            pbr.Value = 0;

            foreach (string line in lines)
            {
                if (line.Length > 0)
                {
                    txtAction.Text = line.TrimStart('\r', '\n', ' ');
                    pbr.Value++;

                    // The scripts run on the UI thread, so this lets the action text and progress
                    // bar repaint between batches. Each batch also waits 50 ms.
                    Application.DoEvents();
                    Thread.Sleep(50);

                    cmd.CommandText = line;
                    cmd.CommandType = CommandType.Text;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        // A failed version 1 script runs uninstall.sql on the same connection to
                        // remove what was partly created. It passes 0 as the version so that a
                        // failure during the undo does not start another undo.
                        if (dbver == 1) // If version is 1, the script failed at the first go, undo all
                            ExecuteSql(sqlCon, "uninstall.sql", 0);
                        MessageBox.Show(ex.Message, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Uninstalls the database from the server
        /// </summary>
        /// <param name="connstr">Connection string</param>
        private void UninstallDB(string connstr)
        {
            SqlConnection conn = new SqlConnection(connstr);
            conn.Open();
            ExecuteSql(conn, "uninstall.sql", 0);
        }
    }
}
