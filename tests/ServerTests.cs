/*
 * These xUnit tests drive the server admin program's WinForms forms against the DatabaseDictionary
 * database and check both the messages shown and the rows written. Srv fills private controls and
 * clicks private buttons by reflection, and Ui.Answer collects the text of each message box as it
 * answers it. Dictionary.Open points Information at the database and runs the program's own
 * install only once per process, through a static flag. Tests that read or write RemoteConnSet.xml
 * run inside a WorkDir so each starts with no saved connection. Rows are keyed by a NewName value
 * and deleted at the end of each test.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using frmRemoteConnSet = DatabaseDictionary.frmRemoteConnSet;
using LoginPassword = DatabaseDictionary.LoginPassword;
using DatabaseDictionaryServer;
using SqlDatabaseConnectionLocal = SynoRix.Data.SqlClient.SqlDatabaseConnectionLocal;
using SynoRix.Security.Cryptograhpy;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The server admin program (003): start, connection setup and login.
    /// </summary>
    public class ServerStartTests
    {
        /// <summary>
        /// Drives the whole start. Loading frmMain finds no saved connection and asks to configure;
        /// the answer OK opens frmRemoteConnSet, Srv.Install fills it and saves, and then frmLogin
        /// is completed with a new manager.
        /// </summary>
        [Fact]
        public void StartSavesTheConnectionInstallsAndLogsIn()
        {
            // The empty working directory guarantees that no RemoteConnSet.xml exists, so the
            // start must ask for a configuration first.
            using (new WorkDir())
            {
                string manager = Dictionary.NewName();
                frmMain main = new frmMain();
                List<string> texts = Srv.Run(() => main.Show(), t => DialogResult.OK, d =>
                {
                    // The manager row and the emptying of RegisterSN run in the login dialog's
                    // deferred action. By then the connection dialog has installed the database
                    // and Information points at it.
                    if (d is frmRemoteConnSet) Srv.Install(d);
                    else if (d is frmLogin) Srv.Later(d, () =>
                    {
                        Dictionary.Unregister();
                        Dictionary.Manager(manager, "right");
                        Srv.Get<TextBox>(d, "tbUserName").Text = manager;
                        Srv.Get<TextBox>(d, "tbPassword").Text = "right";
                        Srv.Click(d, "btnOK");
                    });
                    else Srv.Later(d, () => Srv.Click(d, "btnClose"));
                });
                // The first message is the read failure, because the working directory starts
                // empty.
                Assert.Equal("Config file read failed, Config or not?", texts[0]);
                Assert.Contains("数据库安装/升级成功！", texts);
                Assert.True(File.Exists("RemoteConnSet.xml"));
                // what the dialog saved is what the start read back
                Assert.Equal(Dictionary.DataSource, Information.Database_DataSource);
                Assert.Equal(Dictionary.Password, Information.Database_UserPassword);
                // The connection string built at start must end with the dictionary database's
                // name.
                Assert.EndsWith("database=DatabaseDictionary", SqlDatabaseConnectionLocal.ConnectionString);
                Assert.Equal(manager, Information.UserName);
                // RegisterSN was emptied just before login, so the status label shows the
                // unregistered text.
                Assert.Equal("Unregistered Company", Srv.Get<Label>(main, "lblStatus").Text);
                // the advertisement thread navigates through the form's thread, which must still be there
                for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; ) Application.DoEvents();
                // The manager row is deleted by its unique name, which leaves no rows from this
                // test behind.
                main.Dispose();
                Dictionary.Execute("delete from Manager_List where cName = @cName", new SqlParameter("@cName", manager));
            }
        }

        /// <summary>
        /// Writes the connection file itself, with elements in the order Name, DataSource,
        /// DatabaseName, UserName, Password, and the password encrypted by Encryption.Encrypt. Then
        /// it checks which values the load puts into Information.
        /// </summary>
        [Fact]
        public void StartReadsTheSavedConnectionByPosition()
        {
            using (new WorkDir())
            {
                File.WriteAllText("RemoteConnSet.xml", "<RemoteConnSet><Server><Name>DatabaseDictionary</Name><DataSource>127.0.0.1,1</DataSource>"
                    + "<DatabaseName>DatabaseDictionary</DatabaseName><UserName>someone</UserName><Password>"
                    + Encryption.Encrypt("pa ss", "<REMOTE_CONFIG_KEY>") + "</Password></Server></RemoteConnSet>");
                frmMain main = new frmMain();
                // The load handler is called by reflection without showing the form. Cancel
                // declines reconfiguring, so exactly one message appears.
                List<string> texts = Srv.Run(() => Srv.Call(main, "frmMain_Load", main, EventArgs.Empty), t => DialogResult.Cancel);
                Assert.Equal(new[] { "DB Connected failed,config once more?" }, texts);
                Assert.Equal("127.0.0.1,1", Information.Database_DataSource);
                Assert.Equal("someone", Information.Database_UserName);
                // The space inside "pa ss" shows that the decrypted password comes back whole, not
                // trimmed or split.
                Assert.Equal("pa ss", Information.Database_UserPassword);
                main.Dispose();
            }
        }

        /// <summary>
        /// No file exists, every "configure?" is answered OK, and each connection dialog is closed
        /// without saving. The load therefore asks three times and then shows the shutdown message.
        /// </summary>
        [Fact]
        public void ThirdFailedConfigurationEndsTheProgram()
        {
            using (new WorkDir())
            {
                frmMain main = new frmMain();
                List<string> texts = Srv.Run(() => Srv.Call(main, "frmMain_Load", main, EventArgs.Empty), t => DialogResult.OK, d => d.Close());
                Assert.Equal(new[] { "Config file read failed, Config or not?", "Config file read failed, Config or not?", "Config file read failed, Config or not?",
                    "Configed more than three times,system shut down!" }, texts);
                main.Dispose();
            }
        }

        /// <summary>
        /// The first attempt uses the wrong password and must show the refusal and leave
        /// DialogResult unset. The second attempt on the same form uses the right one and must
        /// succeed.
        /// </summary>
        [Fact]
        public void WrongPasswordIsRefusedAndTheLoginStaysOpen()
        {
            // Open comes first because the manager row and the login both need Information
            // connected to the dictionary database.
            Dictionary.Open();
            string manager = Dictionary.NewName();
            Dictionary.Manager(manager, "right");
            frmLogin login = new frmLogin();
            login.Show();
            Srv.Get<TextBox>(login, "tbUserName").Text = manager;
            Srv.Get<TextBox>(login, "tbPassword").Text = "wrong";
            Assert.Equal(new[] { "User name or password is wrong, please try again!" }, Ui.Answer(() => Srv.Click(login, "btnOK")));
            // A refused login must not set OK, or the caller would treat the user as logged in.
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Srv.Get<TextBox>(login, "tbPassword").Text = "right";
            Srv.Click(login, "btnOK");
            Assert.Equal(DialogResult.OK, login.DialogResult);
            // A successful login records the manager's name in Information.UserName.
            Assert.Equal(manager, Information.UserName);
            login.Dispose();
            Dictionary.Execute("delete from Manager_List where cName = @cName", new SqlParameter("@cName", manager));
        }
    }

    /// <summary>
    /// The server's project, person, permission and password dialogs.
    /// </summary>
    public class ServerDialogTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Open runs before every test here, while
        /// its static flag keeps the install to the first call.
        /// </summary>
        public ServerDialogTests()
        {
            Dictionary.Open();
        }

        /// <summary>
        /// Saves a project through frmProject and checks both the stored database type and the new
        /// entry in the form's list view.
        /// </summary>
        [Fact]
        public void ProjectIsAddedThroughItsDialog()
        {
            string name = Dictionary.NewName();
            frmProject project = new frmProject();
            project.Show();
            Srv.Get<TextBox>(project, "tbProjectName").Text = name;
            Srv.Get<TextBox>(project, "tbServer").Text = "127.0.0.1";
            Srv.Get<TextBox>(project, "tbUsername").Text = "root";
            Srv.Get<TextBox>(project, "tbDefaultDatabase").Text = "shop";
            // "MySql" is set by item text, so it must match an entry of the combo box exactly.
            Srv.Get<ComboBox>(project, "cbDatabaseType").SelectedItem = "MySql";
            Assert.Equal(new[] { "Save successfully!" }, Ui.Answer(() => Srv.Click(project, "btnSave")));
            Assert.Equal("MySql", Dictionary.Value("select cDatabaseType from Project_List where cProjectName = @cProjectName", new SqlParameter("@cProjectName", name)));
            Assert.Contains(name, Srv.Get<ListView>(project, "lvProject").Items.Cast<ListViewItem>().Select(i => i.Text));
            project.Dispose();
            Dictionary.Execute("delete from Project_List where cProjectName = @cProjectName", new SqlParameter("@cProjectName", name));
        }

        /// <summary>
        /// Leaves the project name empty. The save must show the validation message, and the
        /// Project_List row count must stay as it was.
        /// </summary>
        [Fact]
        public void ProjectWithoutNameIsRefusedAndNothingIsWritten()
        {
            object before = Dictionary.Value("select count(*) from Project_List");
            frmProject project = new frmProject();
            project.Show();
            Srv.Get<TextBox>(project, "tbServer").Text = "127.0.0.1";
            Srv.Get<TextBox>(project, "tbUsername").Text = "sa";
            Srv.Get<TextBox>(project, "tbDefaultDatabase").Text = "projdb";
            Assert.Equal(new[] { "'Project Name' is not allow empty." }, Ui.Answer(() => Srv.Click(project, "btnSave")));
            Assert.Equal(before, Dictionary.Value("select count(*) from Project_List"));
            project.Dispose();
        }

        /// <summary>
        /// The stored password is checked with LoginPassword.Check, not by comparing strings,
        /// because what is stored is the encoded form of "secret".
        /// </summary>
        [Fact]
        public void PersonIsAddedWithTheLoginPassword()
        {
            string name = Dictionary.NewName();
            frmPerson person = new frmPerson();
            person.Show();
            Srv.Get<TextBox>(person, "tbName").Text = name;
            Srv.Get<TextBox>(person, "tbAccount").Text = name;
            Srv.Get<TextBox>(person, "tbPassword").Text = "secret";
            Assert.Equal(new[] { "Save successfully!" }, Ui.Answer(() => Srv.Click(person, "btnSave")));
            string stored = (string)Dictionary.Value("select cPassword from Person_List where cAccount = @cAccount", new SqlParameter("@cAccount", name));
            Assert.True(LoginPassword.Check("secret", stored));
            person.Dispose();
            Dictionary.Execute("delete from Person_List where cAccount = @cAccount", new SqlParameter("@cAccount", name));
        }

        /// <summary>
        /// Person and project rows are inserted directly and their iSysCode values are read back.
        /// That lets the combo boxes be selected by value rather than by display text.
        /// </summary>
        [Fact]
        public void PermissionGivesAPersonReadWriteAndExportOnAProject()
        {
            string name = Dictionary.NewName();
            Dictionary.Execute("insert into Person_List(cName, cAccount, cPassword) values(@cName, @cName, '')", new SqlParameter("@cName", name));
            Dictionary.Execute("insert into Project_List(cProjectName, cServer, cUsername, cDefaultDatabase, bIsDefault) values(@cName, '127.0.0.1', 'sa', 'projdb', 0)", new SqlParameter("@cName", name));
            int personCode = Convert.ToInt32(Dictionary.Value("select iSysCode from Person_List where cAccount = @cName", new SqlParameter("@cName", name)));
            int projectCode = Convert.ToInt32(Dictionary.Value("select iSysCode from Project_List where cProjectName = @cName", new SqlParameter("@cName", name)));
            frmPermission permission = new frmPermission();
            permission.Show();
            Srv.Get<ComboBox>(permission, "cbPerson").SelectedValue = personCode;
            Srv.Get<ComboBox>(permission, "cbProject").SelectedValue = projectCode;
            // Only write and export are ticked, yet the row must hold true for read as well, so
            // saving gives read whatever the check box says.
            Srv.Get<CheckBox>(permission, "chkWrite").Checked = true;
            Srv.Get<CheckBox>(permission, "chkExport").Checked = true;
            Assert.Equal(new[] { "Save successfully!" }, Ui.Answer(() => Srv.Click(permission, "btnSave")));
            System.Data.DataTable rows = Information.RetrieveLocalTable("select bRead, bWrite, bExport from PersonProject_List where iPersonCode = @iPersonCode", new SqlParameter("@iPersonCode", personCode));
            // Exactly one row must exist for the new person, and the list view must show exactly
            // one entry.
            Assert.Single(rows.Rows);
            Assert.Equal(new object[] { true, true, true }, rows.Rows[0].ItemArray);
            Assert.Single(Srv.Get<ListView>(permission, "lvPermission").Items.Cast<ListViewItem>());
            permission.Dispose();
            Dictionary.Execute("delete from Person_Project_Relationship where iPersonCode = @iPersonCode", new SqlParameter("@iPersonCode", personCode));
            Dictionary.Execute("delete from Person_List where iSysCode = @iSysCode", new SqlParameter("@iSysCode", personCode));
            Dictionary.Execute("delete from Project_List where iSysCode = @iSysCode", new SqlParameter("@iSysCode", projectCode));
        }

        /// <summary>
        /// Logging in first makes the password dialog act for this manager. The second LogIn
        /// asserts OK, so it fails unless the new password was stored.
        /// </summary>
        [Fact]
        public void ManagerChangesThePasswordAndLogsInWithTheNewOne()
        {
            string manager = Dictionary.NewName();
            Dictionary.Manager(manager, "old");
            Dictionary.LogIn(manager, "old");
            frmPassword password = new frmPassword();
            password.Show();
            Srv.Get<TextBox>(password, "tbOldPassword").Text = "old";
            Srv.Get<TextBox>(password, "tbNewPassword").Text = "new";
            Srv.Get<TextBox>(password, "tbConfirmPassword").Text = "new";
            Assert.Equal(new[] { "Password changed successfully!" }, Ui.Answer(() => Srv.Click(password, "btnSave")));
            Dictionary.LogIn(manager, "new");
            Assert.Equal(manager, Information.UserName);
            password.Dispose();
            Dictionary.Execute("delete from Manager_List where cName = @cName", new SqlParameter("@cName", manager));
        }

        /// <summary>
        /// A wrong old password must be refused, and the stored value must still check against
        /// "old".
        /// </summary>
        [Fact]
        public void WrongOldPasswordIsRefusedAndNothingIsWritten()
        {
            string manager = Dictionary.NewName();
            Dictionary.Manager(manager, "old");
            Dictionary.LogIn(manager, "old");
            frmPassword password = new frmPassword();
            password.Show();
            Srv.Get<TextBox>(password, "tbOldPassword").Text = "guess";
            Srv.Get<TextBox>(password, "tbNewPassword").Text = "new";
            Srv.Get<TextBox>(password, "tbConfirmPassword").Text = "new";
            Assert.Equal(new[] { "The old password is wrong!" }, Ui.Answer(() => Srv.Click(password, "btnSave")));
            string stored = (string)Dictionary.Value("select cPassword from Manager_List where cName = @cName", new SqlParameter("@cName", manager));
            Assert.True(LoginPassword.Check("old", stored));
            password.Dispose();
            Dictionary.Execute("delete from Manager_List where cName = @cName", new SqlParameter("@cName", manager));
        }
    }

    /// <summary>
    /// The server's backup, revert and purchase.
    /// </summary>
    public class ServerDatabaseTests
    {
        /// <summary>
        /// As in the dialog tests, each instance connects, and the install runs once per process.
        /// </summary>
        public ServerDatabaseTests()
        {
            Dictionary.Open();
        }

        /// <summary>
        /// Inserts a project, backs up, deletes the project, then reverts to the backup. The
        /// project must come back from the restored data.
        /// </summary>
        [Fact]
        public void BackupThenRevertRestoresTheEarlierRows()
        {
            string name = Dictionary.NewName();
            SqlParameter[] project = { new SqlParameter("@cProjectName", name) };
            Dictionary.Execute("insert into Project_List(cProjectName, cServer, cUsername, cDefaultDatabase, bIsDefault) values(@cProjectName, '127.0.0.1', 'sa', 'projdb', 0)", project);
            frmMain main = new frmMain();
            // The backup handler is called by reflection with null event args. Its message starts
            // with a space, which the expected text keeps.
            Assert.Equal(new[] { " Backup successfully!" }, Ui.Answer(() => Srv.Call(main, "linkLabel1_LinkClicked", main, null)));
            Dictionary.Execute("delete from Project_List where cProjectName = @cProjectName", new SqlParameter("@cProjectName", name));

            frmDatabaseRevert revert = new frmDatabaseRevert();
            revert.Show();
            // The backup file name is the backup directory plus "\DatabaseDictionary", today's
            // date as yyyy_MM_dd, and ".Bak". This is the file the backup above wrote today.
            Srv.Get<ListBox>(revert, "lbBackup").SelectedItem = Information.CheckBackupDirectory() + "\\DatabaseDictionary" + DateTime.Now.ToString("yyyy_MM_dd") + ".Bak";
            List<string> texts = Ui.Answer(() => Srv.Click(revert, "btnRevert"));
            // Only the last message is checked, because the revert may show others before its
            // success message.
            Assert.Equal("Revert successfully!", texts.Last());
            Assert.Equal(name, Dictionary.Value("select cProjectName from Project_List where cProjectName = @cProjectName", new SqlParameter("@cProjectName", name)));
            revert.Dispose();
            main.Dispose();
            Dictionary.Execute("delete from Project_List where cProjectName = @cProjectName", new SqlParameter("@cProjectName", name));
        }

        /// <summary>
        /// An option row with no person code, marked by cNameSpace, sits beside a person who has no
        /// options. Running the install again must give that person exactly one option row of their
        /// own.
        /// </summary>
        [Fact]
        public void UpdateGivesAPersonWithoutOptionsTheDefaultOnesBesideAnOlderOptionRow()
        {
            string name = Dictionary.NewName();
            Dictionary.Execute("insert into Generator_Option(cCSharpClass, cDatabaseTableInsert, cDatabaseTableUpdate, cDatabaseTableDelete, cDatabaseTableList, cNameSpace) values('a', 'b', 'c', 'd', 'e', @cName)", new SqlParameter("@cName", name));
            Dictionary.Execute("insert into Person_List(cName, cAccount, cPassword) values(@cName, @cName, '')", new SqlParameter("@cName", name));
            Dictionary.Install();
            Assert.Equal(1, Convert.ToInt32(Dictionary.Value("select count(*) from Generator_Option where iPersonCode = (select iSysCode from Person_List where cAccount = @cName)", new SqlParameter("@cName", name))));
            // Cleanup removes both the marker row and the row the update created for the person.
            Dictionary.Execute("delete from Generator_Option where cNameSpace = @cName or iPersonCode = (select iSysCode from Person_List where cAccount = @cName)", new SqlParameter("@cName", name));
            Dictionary.Execute("delete from Person_List where cAccount = @cName", new SqlParameter("@cName", name));
        }

        /// <summary>
        /// A serial of the right look but made up must be refused. RegisterSN must stay empty, and
        /// Information must still report the program as unregistered.
        /// </summary>
        [Fact]
        public void MadeUpSerialIsRefusedAndLeavesRegisterSNEmpty()
        {
            Dictionary.Unregister();
            frmPurchase purchase = new frmPurchase();
            purchase.Show();
            Srv.Get<TextBox>(purchase, "tbCompanyName").Text = "Made Up Co.";
            Srv.Get<TextBox>(purchase, "tbSerial").Text = "0123456789ABCDEF0123456789ABCDEF";
            Assert.Equal(new[] { "The serial number is wrong!" }, Ui.Answer(() => Srv.Click(purchase, "btnRegister")));
            Assert.Equal(0, Convert.ToInt32(Dictionary.Value("select count(*) from RegisterSN")));
            Assert.False(Information.IsRegistered);
            purchase.Dispose();
        }
    }

    /// <summary>
    /// The dictionary database on the SQL Server stand-in (stubs/SqlServer), as the server program reaches it.
    /// </summary>
    static class Dictionary
    {
        /// <summary>
        /// These three values feed both Information in Open and the text boxes of the connection
        /// dialog. The start test compares Information against them.
        /// </summary>
        public static readonly string DataSource = StandIn.DataSource, UserName = StandIn.Setting("Login"), Password = StandIn.Setting("Password");
        /// <summary>
        /// Static, so it lives for the whole test process and the install runs at most once per
        /// run.
        /// </summary>
        static bool installed;

        /// <summary>
        /// Points Information at the dictionary database, installing or upgrading it once per run
        /// through the program's own frmDatabaseUpdate.
        /// </summary>
        public static void Open()
        {
            // The credentials are set before Install because frmDatabaseUpdate connects with them.
            Information.Database_DataSource = DataSource;
            Information.Database_UserName = UserName;
            Information.Database_UserPassword = Password;
            if (!installed)
            {
                Install();
                installed = true;
            }
            // The database name and the local connection string are set only after the install, so
            // every later Execute and Value goes to DatabaseDictionary.
            Information.Database_DatabaseName = "DatabaseDictionary";
            Information.CreateLocalConnectionString();
        }

        /// <summary>
        /// Runs frmDatabaseUpdate's script, which creates the dictionary when missing and upgrades it.
        /// </summary>
        public static void Install()
        {
            // Stays null if the dialog never reaches the deferred action, which makes the
            // assertion below fail.
            string result = null;
            // The update dialog is shown modally. Its label is read and btnClose is clicked from a
            // queued action, so the update has finished its work on the dialog's thread by then.
            Srv.Run(() => new frmDatabaseUpdate().ShowDialog(), null, d => Srv.Later(d, () =>
            {
                result = Srv.Get<Label>(d, "lblMain").Text;
                Srv.Click(d, "btnClose");
            }));
            Assert.Equal("Database update successfully", result);
        }

        /// <summary>
        /// Gives "srvtest-" plus the first 8 hex digits of a new GUID, 16 characters in all. Rows
        /// made by different tests therefore do not collide.
        /// </summary>
        public static string NewName()
        {
            return "srvtest-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static void Execute(string sql, params SqlParameter[] parameters)
        {
            // Passes the SQL text as the assertion message, so a failed statement names itself.
            Assert.True(Information.ExecuteLocalCommand(sql, parameters), sql);
        }

        public static object Value(string sql, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row, or null when there are no rows. A
            // database NULL comes back as DBNull, not null.
            System.Data.DataTable table = Information.RetrieveLocalTable(sql, parameters);
            Assert.NotNull(table);
            return table.Rows.Count == 0 ? null : table.Rows[0][0];
        }

        /// <summary>A manager who may log in with the given password.</summary>
        public static void Manager(string name, string password)
        {
            // bUsed is 1 so the manager may log in. The password is stored through
            // LoginPassword.Encrypt, the same encoding the login checks against.
            Execute("insert into Manager_List(cName, cPassword, bUsed) values(@cName, @cPassword, 1)",
                new SqlParameter("@cName", name), new SqlParameter("@cPassword", LoginPassword.Encrypt(password)));
        }

        /// <summary>Logs the manager in through frmLogin, which sets the login fields of Information.</summary>
        public static void LogIn(string name, string password)
        {
            // Shown without a modal loop so the OK click runs at once. The assertion fails the
            // calling test if the login is refused.
            frmLogin login = new frmLogin();
            login.Show();
            Srv.Get<TextBox>(login, "tbUserName").Text = name;
            Srv.Get<TextBox>(login, "tbPassword").Text = password;
            Srv.Click(login, "btnOK");
            Assert.Equal(DialogResult.OK, login.DialogResult);
            login.Dispose();
        }

        /// <summary>The unregistered state the start expects: no serial left in RegisterSN.</summary>
        public static void Unregister()
        {
            // Clears every serial, not just one made by a test.
            Execute("delete from RegisterSN");
        }
    }

    /// <summary>
    /// Reflection access to the forms' private controls and handlers.
    /// </summary>
    static class Srv
    {
        /// <summary>
        /// Walks from the form's own type up through its base types with DeclaredOnly. Private
        /// fields of a base class are found only on the type that declares them. The most derived
        /// match wins, and the cast to T throws if the field holds another type.
        /// </summary>
        public static T Get<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(form);
            }
            // No type in the chain declares the name.
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>
        /// Finds the method the same way as Get and invokes it. The TargetInvocationException that
        /// reflection wraps around a thrown exception is unwrapped, so tests see the form's own
        /// exception.
        /// </summary>
        public static object Call(object form, string name, params object[] args)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (method != null)
                {
                    try { return method.Invoke(form, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(form.GetType().Name, name);
        }

        public static void Click(Form form, string button)
        {
            // PerformClick raises Click only when the button can be selected, so a hidden or
            // disabled button does nothing here.
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs an action on a dialog after the answering timer's tick, so that message boxes it
        /// opens are answered too.
        /// </summary>
        public static void Later(Form form, Action action)
        {
            // BeginInvoke queues the action on the form's thread and returns at once. It needs the
            // form's handle to exist.
            form.BeginInvoke(action);
        }

        /// <summary>
        /// Ui.Answer, then drops the quit message that Application.ExitThread leaves behind, so
        /// that later dialogs still open.
        /// </summary>
        public static List<string> Run(Action call, Func<string, DialogResult> answer = null, Action<Form> dialog = null)
        {
            // Application.DoEvents after Ui.Answer removes the leftover quit message before the
            // next dialog opens.
            List<string> texts = Ui.Answer(call, answer, dialog);
            Application.DoEvents();
            return texts;
        }

        /// <summary>
        /// Fills frmRemoteConnSet with the stand-in's login and clicks Install; the dialog is
        /// closed when its install thread is done.
        /// </summary>
        public static void Install(Form dialog)
        {
            // The setup thread may reach the dialog only through the dialog's own thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The dialog is filled with the same credentials Dictionary uses, so the start test
            // can compare what was saved with what was read back.
            Get<TextBox>(dialog, "tbDataSource").Text = Dictionary.DataSource;
            Get<TextBox>(dialog, "tbUsername").Text = Dictionary.UserName;
            Get<TextBox>(dialog, "tbPassword").Text = Dictionary.Password;
            // Marks the start of the two-minute limit on the wait below.
            DateTime started = DateTime.Now;
            // A WinForms timer ticks on the dialog's thread, so the checks and Close below run
            // where the dialog lives.
            Timer wait = new Timer();
            wait.Interval = 200;
            wait.Tick += delegate
            {
                // Closes once the file is written and the dialog's SystemBusy field is false, or
                // after two minutes whatever the state, so the test cannot hang.
                if ((File.Exists("RemoteConnSet.xml") && !Get<bool>(dialog, "SystemBusy")) || DateTime.Now - started > TimeSpan.FromMinutes(2))
                {
                    wait.Stop();
                    // The cross-thread check is turned back off before closing, once the install
                    // thread is done with the dialog.
                    Control.CheckForIllegalCrossThreadCalls = false;
                    dialog.Close();
                }
            };
            // The Save click and the timer start are both deferred, so the dialog's modal loop is
            // running and message boxes from the save are answered.
            Later(dialog, () => { Click(dialog, "btnSave"); wait.Start(); });
        }
    }

    /// <summary>
    /// Runs a test in an empty working directory, where the programs read and write RemoteConnSet.xml.
    /// </summary>
    sealed class WorkDir : IDisposable
    {
        /// <summary>
        /// Captured when the object is built, before the constructor switches directories, so
        /// Dispose can restore it.
        /// </summary>
        readonly string previous = Environment.CurrentDirectory;
        /// <summary>
        /// A unique directory under the temp path, so parallel or repeated runs never share a
        /// RemoteConnSet.xml.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), "srvtest-" + Guid.NewGuid().ToString("N"));

        public WorkDir()
        {
            Directory.CreateDirectory(path);
            Environment.CurrentDirectory = path;
        }

        /// <summary>
        /// Restores the old directory first, because a process cannot delete its own current
        /// directory. The recursive delete then removes everything the test wrote.
        /// </summary>
        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(path, true);
        }
    }
}
