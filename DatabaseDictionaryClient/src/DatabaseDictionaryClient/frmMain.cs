/*
 * The main window of a data dictionary client, which lists the objects of the chosen project's
 * database and of the local dictionary side by side and opens them as child windows. The start
 * sequence runs in order: read the connection file, test the dictionary connection, log in, choose
 * a project, read the export columns, then fill both trees. A failure in the first two steps goes
 * through ConfigAgain, which re-runs the whole load, so the loop repeats until the setup works or
 * the user declines. The shared Information class carries the connection, user and project values
 * between these steps and the other screens. Object windows are told apart by their title text,
 * which also labels their window-menu entries.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using SynoRix.Windows.Forms.English;
using DorbeTor;
using DatabaseDictionary;
using SqlDatabaseConnectionLocal = DorbeTor.SqlDatabaseConnectionLocal;

namespace DatabaseDictionaryClient
{
    /// <summary>
    /// The client's main window: an MDI parent that lists the objects of the chosen project's
    /// database (server) and of the dictionary (local), opens them in frmDictionaryObject and
    /// opens the other screens from its menus.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// The object types the lists show
        /// </summary>
        private string strObjectTypes = "'U','V','P','TR'";

        public frmMain()
        {
            // DoEvents lets the splash paint before InitializeComponent runs on the same thread.
            frmFlash frmFlashPage = new frmFlash();
            frmFlashPage.StartPosition = FormStartPosition.CenterScreen;
            frmFlashPage.Show();
            System.Windows.Forms.Application.DoEvents();
            InitializeComponent();
            // The UI thread sleeps 2000 ms with the splash showing, so the splash stays up for at
            // least two seconds beyond the time it takes to build the window.
            System.Threading.Thread.Sleep(2000);
            frmFlashPage.Close();
            frmFlashPage.Dispose();
        }

        /// <summary>
        /// The start: the dictionary's connection from RemoteConnSet.xml (the config dialog when
        /// it is missing or fails), the login, the project choice, then the object lists.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            #region Load Configuration
            // The program's own folder: Template, Data and Export sit beside the program.
            DorbeTor.Information.Product_CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            // The connection file is given by a relative name, so it is looked up in the process's
            // working directory rather than in the base directory set above.
            DorbeTor.Information.Product_Version = Information.ProductVersion;
            string ConfigFilePath = "RemoteConnSet.xml";
            try
            {
                // Children 1 to 4 of the first Server element are read by position, as the server does.
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(ConfigFilePath);
                XmlNodeList servers = xmldoc.DocumentElement.GetElementsByTagName("Server");
                // Any missing element, missing file or bad XML throws here and lands in the catch,
                // which offers the connection setup.
                DorbeTor.Information.Database_DataSource = servers.Item(0).ChildNodes[1].InnerText;
                DorbeTor.Information.Database_Database = servers.Item(0).ChildNodes[2].InnerText;
                DorbeTor.Information.Database_UserName = servers.Item(0).ChildNodes[3].InnerText;
                // The password is stored encrypted and is decrypted with a fixed key before being
                // kept for the connection string.
                DorbeTor.Information.Database_UserPassword = SynoRix.Security.Cryptograhpy.Encryption.Decrypt(servers.Item(0).ChildNodes[4].InnerText, "<REMOTE_CONFIG_KEY>");
            }
            catch
            {
                ConfigAgain("Config file read failed, Config or not?");
                // Return is needed because ConfigAgain has already re-run the load or ended the
                // program, and the rest of this run must not go on with unread settings.
                return;
            }
            #endregion

            #region Open Database
            // The connection string is built from the four values just read, so it must come after
            // the XML step.
            DorbeTor.Information.CreateLocalConnectionString();
            SqlDatabaseConnectionLocal dbConnection = new SqlDatabaseConnectionLocal();
            // The connection is opened only to test it and is closed again at once; later code
            // opens its own connections.
            if (!dbConnection.WindowsOpen())
            {
                ConfigAgain("DB Connected failed,config once more?");
                return;
            }
            dbConnection.Close();
            dbConnection.Dispose();
            #endregion

            #region Login and Project
            frmLogin frmLoginPage = new frmLogin();
            if (frmLoginPage.ShowDialog() != DialogResult.OK)
            {
                // ExitThread ends the message loop, and return stops the rest of the load from
                // running meanwhile.
                System.Windows.Forms.Application.ExitThread();
                return;
            }
            frmLoginPage.Dispose();

            // The project dialog runs after the login and sets the project values that the title,
            // the status bar and the object queries read.
            frmProjectSelect frmProjectSelectPage = new frmProjectSelect();
            if (frmProjectSelectPage.ShowDialog() != DialogResult.OK)
            {
                System.Windows.Forms.Application.ExitThread();
                return;
            }
            frmProjectSelectPage.Dispose();
            #endregion

            // The export columns depend on both the logged-in person and the chosen project, so
            // they are read only after both dialogs return OK.
            RetrieveExportName();
            CommonInfo.SearchAndCreateDocumentation();

            this.Text = DorbeTor.Information.Product_Name + " - " + DorbeTor.Information.Project_Name;
            // With user "ann", project "Shop" and database "ShopDb", this reads "User: ann
            // Project: Shop (ShopDb)".
            tsslStatus.Text = "User: " + DorbeTor.Information.Login_UserName + "    Project: " + DorbeTor.Information.Project_Name + " (" + DorbeTor.Information.Project_Database + ")";
            RefreshObjects();
        }

        /// <summary>
        /// Offers the connection setup; after it the start runs again, otherwise the program ends.
        /// </summary>
        private void ConfigAgain(string strQuestion)
        {
            // On OK the setup dialog is shown and the load starts again however that dialog was
            // closed, so another failure asks the same question again.
            if (RemindMessage.ShowQuestionOkCancelBox(strQuestion) == DialogResult.OK)
            {
                frmRemoteConnSet frmRemoteConnSetPage = new frmRemoteConnSet();
                frmRemoteConnSetPage.ShowDialog();
                frmRemoteConnSetPage.Dispose();
                frmMain_Load(this, EventArgs.Empty);
            }
            else
            {
                System.Windows.Forms.Application.ExitThread();
            }
        }

        /// <summary>
        /// The columns the exports carry, from the person's Generator_Option row for the project,
        /// in the order frmGeneratorOption saves them.
        /// </summary>
        private void RetrieveExportName()
        {
            // This default is the result when the person has no option row for the project, so the
            // five base columns are always exported.
            string strName = "Order,Name,Caption,Type,Length";
            SqlDatabaseConnectionLocal Connection = new SqlDatabaseConnectionLocal();
            // If the connection fails, the method returns before the split, and arrExportName
            // keeps whatever it held before.
            if (!Connection.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }
            SqlCommand sqlComm = new SqlCommand("select bPrecision, bScale, bConstraint, bAllowEmpty, bMemo, bDefaultValue, bCollation, bIdentityIncrement, bIdentitySeed " +
                "from Generator_Option where iProjectCode = @iProjectCode and iPersonCode = @iPersonCode");
            sqlComm.Parameters.Add("@iProjectCode", SqlDbType.Int).Value = DorbeTor.Information.Project_Code;
            sqlComm.Parameters.Add("@iPersonCode", SqlDbType.Int).Value = DorbeTor.Information.Login_UserCode;
            SqlDataReader dr = Connection.ExecuteSQLCommandToReader(sqlComm);
            // The string is reset for each row, so only the last row read decides the columns.
            while (dr != null && dr.Read())
            {
                strName = "Order,Name,Caption,Type,Length";
                // Each flag is read as text, for example "True" or "False", and parsed back into a
                // bool. A NULL column gives an empty string, and parsing that throws.
                if (Convert.ToBoolean(dr["bPrecision"].ToString()))
                    strName = strName + ",Precision";
                if (Convert.ToBoolean(dr["bScale"].ToString()))
                    strName = strName + ",Scale";
                if (Convert.ToBoolean(dr["bConstraint"].ToString()))
                    strName = strName + ",Constraint";
                if (Convert.ToBoolean(dr["bAllowEmpty"].ToString()))
                    strName = strName + ",AllowEmpty";
                if (Convert.ToBoolean(dr["bMemo"].ToString()))
                    strName = strName + ",Memo";
                if (Convert.ToBoolean(dr["bDefaultValue"].ToString()))
                    strName = strName + ",DefaultValue";
                if (Convert.ToBoolean(dr["bCollation"].ToString()))
                    strName = strName + ",Collation";
                if (Convert.ToBoolean(dr["bIdentityIncrement"].ToString()))
                    strName = strName + ",IdentityIncrement";
                if (Convert.ToBoolean(dr["bIdentitySeed"].ToString()))
                    strName = strName + ",IdentitySeed";
            }
            if (dr != null)
            {
                dr.Close();
            }
            Connection.Close();
            Connection.Dispose();
            // With only bPrecision and bMemo true, the split gives the seven names Order, Name,
            // Caption, Type, Length, Precision, Memo. The flags are checked in a fixed order, so
            // optional columns always follow that order.
            DorbeTor.Information.arrExportName = strName.Split(',');
        }

        /// <summary>
        /// Reloads the object lists: the project database's objects and the dictionary's objects
        /// of the project, each under its type.
        /// </summary>
        public void RefreshObjects()
        {
            // BeginUpdate holds back repainting while both trees are cleared and refilled, and the
            // EndUpdate calls at the end release it.
            tvServer.BeginUpdate();
            tvLocal.BeginUpdate();
            // The type nodes are rebuilt first because AddObjectNodes finds each object's parent
            // by the type node's key.
            CreateTypeNodes(tvServer);
            CreateTypeNodes(tvLocal);

            //Server
            if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MSSqlServer)
            {
                SqlDatabaseConnectionServer Connection = new SqlDatabaseConnectionServer();
                if (Connection.WindowsOpen())
                {
                    // The server list is read without a filter and with the same type list as the
                    // type nodes, so every row should find a parent node.
                    SqlDataReader dr = Connection.ExecuteReader(ObjectData.RetrieveServerObjectsSingleSql("", strObjectTypes));
                    AddObjectNodes(tvServer, dr);
                    dr.Close();
                }
                else
                {
                    RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                }
                Connection.Close();
                Connection.Dispose();
            }
            else if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MySql)
            {
                MySqlDatabaseConnectionServer Connection = new MySqlDatabaseConnectionServer();
                // A project whose database type is neither SQL Server nor MySQL skips the server
                // query, and its server tree keeps only the empty type nodes.
                if (Connection.WindowsOpen())
                {
                    MySql.Data.MySqlClient.MySqlDataReader dr = Connection.ExecuteReader(ObjectData.RetrieveServerObjectsSingleSql("", strObjectTypes));
                    AddObjectNodes(tvServer, dr);
                    dr.Close();
                }
                else
                {
                    RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                }
                Connection.Close();
                Connection.Dispose();
            }

            //Local
            SqlDatabaseConnectionLocal LocalConnection = new SqlDatabaseConnectionLocal();
            if (LocalConnection.WindowsOpen())
            {
                // The local dictionary holds many projects, so its rows are filtered by the
                // current project code, for example "iProjectID=7".
                SqlDataReader dr = LocalConnection.ExecuteReader(ObjectData.RetrieveLocalObjectsSql("iProjectID=" + DorbeTor.Information.Project_Code, strObjectTypes));
                AddObjectNodes(tvLocal, dr);
                dr.Close();
            }
            else
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
            }
            LocalConnection.Close();
            LocalConnection.Dispose();

            // Both trees are expanded before EndUpdate so that the expansion is drawn in one
            // repaint.
            tvServer.ExpandAll();
            tvLocal.ExpandAll();
            tvServer.EndUpdate();
            tvLocal.EndUpdate();
        }

        /// <summary>
        /// One node per object type, named by its abbreviation
        /// </summary>
        private void CreateTypeNodes(TreeView tvObjects)
        {
            tvObjects.Nodes.Clear();
            foreach (string strType in new string[] { "U", "V", "P", "TR" })
            {
                // Each node's key is the abbreviation, which AddObjectNodes and OpenObject look up
                // by, while its text is the type's Complex form shown to the user.
                tvObjects.Nodes.Add(strType, new ObjectDataType(strType).Complex);
            }
        }

        /// <summary>
        /// Adds "owner.name" under the node of the object's type
        /// </summary>
        private void AddObjectNodes(TreeView tvObjects, IDataReader dr)
        {
            while (dr.Read())
            {
                // The type is trimmed so that a padded value such as "U " still matches the key
                // "U".
                TreeNode tnType = tvObjects.Nodes[new ObjectDataType(dr["cType"].ToString().Trim()).Abbreviation];
                // Rows whose type has no node are skipped rather than added at the top level.
                if (tnType != null)
                {
                    // The text joins owner and name with a dot, and OpenObject splits it back
                    // apart with RetrieveNameArray. The two must stay in the same format.
                    tnType.Nodes.Add(dr["cOwner"].ToString() + "." + dr["cName"].ToString());
                }
            }
        }

        /// <summary>
        /// Opens the object of a list node in frmDictionaryObject, once per object, and adds it
        /// to the window menu.
        /// </summary>
        private void OpenObject(TreeView tvObjects, TreeNode tnObject)
        {
            // Only level 1 nodes, the objects under a type node, open a window; a type node or an
            // empty selection does nothing.
            if (tnObject == null || tnObject.Level != 1)
            {
                return;
            }

            ObjectData ObjectDataInstance = new ObjectData();
            string[] strName = ObjectData.RetrieveNameArray(tnObject.Text);
            ObjectDataInstance.Owner = strName[0];
            ObjectDataInstance.Name = strName[1];
            // The parent node's Name is the type abbreviation key set in CreateTypeNodes.
            ObjectDataInstance.Type = new ObjectDataType(tnObject.Parent.Name);
            if (tvObjects == tvServer)
            {
                ObjectDataInstance.Location = ObjectData.Position.xServer;
            }
            else
            {
                ObjectDataInstance.Location = ObjectData.Position.xLocal;
            }

            // The title is the object's identity among child windows, so opening the same object
            // again only brings its window to the front.
            string strText = CommonInfo.RetrieveObjectWindowText(ObjectDataInstance);
            foreach (Form frmChild in this.MdiChildren)
            {
                if (frmChild.Text == strText)
                {
                    frmChild.Activate();
                    return;
                }
            }

            frmDictionaryObject frmDictionaryObjectPage = new frmDictionaryObject();
            frmDictionaryObjectPage.ObjectDataMain = ObjectDataInstance;
            frmDictionaryObjectPage.MdiParent = this;
            frmDictionaryObjectPage.Show();

            // The menu name joins side and type, for example "tsmiDictionaryServer" followed by
            // the type's FullName. It must match a submenu in the designer for the cast and the
            // Add to work.
            string strMenuName = "tsmiDictionary" + (ObjectDataInstance.Location == ObjectData.Position.xServer ? "Server" : "Local") + ObjectDataInstance.Type.FullName;
            ToolStripMenuItem tsmiType = (ToolStripMenuItem)tsmiDictionary.DropDownItems[strMenuName];
            // The entry's text equals the window title, which is how ShowMdiWindow finds the
            // window again.
            tsmiType.DropDownItems.Add(new ToolStripMenuItem(strText, null, new EventHandler(ShowMdiWindow)));
            tsmiType.Enabled = true;
            tsmiCloseAll.Enabled = true;
        }

        /// <summary>
        /// Window menu entry: activates the child window of the same title
        /// </summary>
        public void ShowMdiWindow(object sender, EventArgs e)
        {
            foreach (Form frmChild in this.MdiChildren)
            {
                // The match is by title, so of two windows with the same title only the first is
                // activated.
                if (frmChild.Text == ((ToolStripItem)sender).Text)
                {
                    frmChild.Activate();
                    break;
                }
            }
        }

        private void tvObjects_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            OpenObject((TreeView)sender, e.Node);
        }

        private void tvObjects_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter gives the keyboard the same path as a double-click, using the selected
                // node.
                OpenObject((TreeView)sender, ((TreeView)sender).SelectedNode);
            }
        }

        private void tsmiCloseAll_Click(object sender, EventArgs e)
        {
            // Each child is closed in turn. Entries in the window menu are not removed here.
            foreach (Form frmChild in this.MdiChildren)
            {
                frmChild.Close();
            }
        }

        private void tsmiRefresh_Click(object sender, EventArgs e)
        {
            // A refresh re-queries both databases. Open object windows are left as they are.
            RefreshObjects();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsmiArchiveManage_Click(object sender, EventArgs e)
        {
            foreach (Form frmChild in this.MdiChildren)
            {
                // The archive screen is matched by type rather than by title, so only one of it is
                // ever open among the children.
                if (frmChild is frmArchiveManage)
                {
                    frmChild.Activate();
                    return;
                }
            }
            frmArchiveManage frmArchiveManagePage = new frmArchiveManage();
            frmArchiveManagePage.MdiParent = this;
            frmArchiveManagePage.Show();
        }

        private void tsmiExportDictionary_Click(object sender, EventArgs e)
        {
            // The export screens are modal and are disposed as soon as they close, so each use
            // starts a new instance.
            frmExportDictionary frmExportDictionaryPage = new frmExportDictionary();
            frmExportDictionaryPage.ShowDialog();
            frmExportDictionaryPage.Dispose();
        }

        private void tsmiExportArchive_Click(object sender, EventArgs e)
        {
            frmExportArchive frmExportArchivePage = new frmExportArchive();
            frmExportArchivePage.ShowDialog();
            frmExportArchivePage.Dispose();
        }

        private void tsmiDictionaryFiles_Click(object sender, EventArgs e)
        {
            frmExportFiles frmExportFilesPage = new frmExportFiles();
            // The same file screen serves both menu entries, and only the folder it is given
            // differs.
            frmExportFilesPage.currentDirection = DorbeTor.Information.Product_DictionaryDirectory;
            frmExportFilesPage.ShowDialog();
            frmExportFilesPage.Dispose();
        }

        private void tsmiDocumentFiles_Click(object sender, EventArgs e)
        {
            frmExportFiles frmExportFilesPage = new frmExportFiles();
            frmExportFilesPage.currentDirection = DorbeTor.Information.Product_DocumentDirectory;
            frmExportFilesPage.ShowDialog();
            frmExportFilesPage.Dispose();
        }

        private void tsmiTemplate_Click(object sender, EventArgs e)
        {
            frmTemplate frmTemplatePage = new frmTemplate();
            frmTemplatePage.ShowDialog();
            frmTemplatePage.Dispose();
        }

        private void tsmiGeneratorOption_Click(object sender, EventArgs e)
        {
            frmGeneratorOption frmGeneratorOptionPage = new frmGeneratorOption();
            frmGeneratorOptionPage.ShowDialog();
            frmGeneratorOptionPage.Dispose();
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            frmFlash frmFlashPage = new frmFlash();
            // The splash form is reused as a modal About box, with isOpened set before it is
            // shown.
            frmFlashPage.isOpened = true;
            frmFlashPage.ShowDialog();
            frmFlashPage.Dispose();
        }
    }
}
