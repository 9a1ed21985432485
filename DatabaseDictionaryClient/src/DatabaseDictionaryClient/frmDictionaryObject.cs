/*
 * Shows one database object (a table, view, procedure or trigger) in a child window of frmMain,
 * with tabs for its fields, sample records, script, memo and attached archive notes. The caller
 * fills ObjectDataMain before the window loads. The Load handler then reads the script and field
 * list either from the live server (SQL Server or MySQL) or from the local dictionary database,
 * applies the project's permissions, and calls InitializeFormControl to show or hide tabs and
 * buttons by object type and location. The save, update-from-source and archive handlers write
 * back through ObjectImport or direct SQL. When the object moves or changes type,
 * RemoveRelativeMenu and AddRelativeMenu keep frmMain's Dictionary menu in step by matching menu
 * item text against this window's title. The SQL panel rebuilds a SELECT statement whenever a
 * field check or option changes, and the export handlers write HTML, Excel or Word files and open
 * them through the shell.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Diagnostics;

using SynoRix.Windows.Forms.English;
using DorbeTor;
using SynoRix.Text;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace DatabaseDictionaryClient
{
	/// <summary>
	/// The View Of Database Object.
	/// Table/View Data's of Database Object.
	/// </summary>
    public class frmDictionaryObject : Form
    {
        #region Propertys

        //Define The TableField To Use Controller
        public ObjectData ObjectDataMain = new ObjectData();

        //Record Whether the Archive Search List Was Filled Or Not;
        private bool IsOpened = false;

        //Archieve's cSearchText Key.
        private string cSearchText = "";

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSelectAll;
        private System.Windows.Forms.ToolStripButton tsbSelectNone;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Toolbar save button. Its handler imports a server object into the dictionary or modifies
        /// a local one, and InitializeFormControl relabels it and sets its Tag to 0 for a server
        /// object or 1 for a local one.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsSaveToDictionary;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Runs tsmUpdateFromScource_Click. InitializeFormControl hides it for server objects, so
        /// it only acts on objects already stored locally; the permission loop in Load can also
        /// disable it.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsmUpdateFromScource;
        /// <summary>
        /// Its drop-down is rebuilt at every load by GeneratorMenuCreate from the Template folder
        /// tree, and each file entry it gets there runs DoGenerator.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton tsddbGenerator;
        private System.Windows.Forms.ToolStripMenuItem c类ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ProcedureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiGeneratorProcedureInsert;
        private System.Windows.Forms.ToolStripMenuItem tsmiGeneratorProcedureUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmiGeneratorProcedureDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiGeneratorCSharpClass;
        private System.Windows.Forms.ToolStripDropDownButton tsddbExportTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportHtml;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmiGeneratorTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiTableCreate;
        private System.Windows.Forms.ToolStripMenuItem tsmiTableDrop;
        private System.Windows.Forms.ToolStripMenuItem tsmiFieldAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem tsmiFieldDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiFieldUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel tsLblRecordOne;
        /// <summary>
        /// Row count used by the record preview and the generated SELECT. It starts at 20, and
        /// ShowSQL falls back to 20 when the text is not a whole number.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox tsTbRecordCount;
        private System.Windows.Forms.ToolStripLabel tsLblRecordTwo;
        private System.Windows.Forms.ToolStripButton tsBtnRecordShow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem tsmiTableRecordToInsert;
        /// <summary>
        /// The visible tab strip. InitializeFormControl moves tpScript and tpRecord between this
        /// control and the hidden tbSub to show or hide them by object type.
        /// </summary>
        private System.Windows.Forms.TabControl tbMain;
        private System.Windows.Forms.TabPage tpDictionary;
        private System.Windows.Forms.TabPage tpRecord;
        private System.Windows.Forms.DataGridView dgvRecord;
        private System.Windows.Forms.TabPage tpMemo;
        private System.Windows.Forms.TabPage tpArchive;
        private System.Windows.Forms.ListView lvArchive;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbArchiveTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolStrip3;
        /// <summary>
        /// Archive title search box. Its item list is loaded from the database only on the first
        /// ShowArchiveList call; after that, SaveArchive keeps it up to date by hand.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tscmbArchiveSearch;
        private System.Windows.Forms.ToolStripButton tsbArchiveSearch;
        /// <summary>
        /// Hidden holder for the iSysCode of the archive loaded for editing. An empty value makes
        /// SaveArchive insert rather than update, and it keeps the archive export items disabled.
        /// </summary>
        private System.Windows.Forms.TextBox tbArchiveId;
        private System.Windows.Forms.ColumnHeader chArchiveName;
        private System.Windows.Forms.ColumnHeader chArchiveDate;
        private System.Windows.Forms.ContextMenuStrip cmsArchiveForListView;
        private System.Windows.Forms.ToolStripMenuItem tsmiArchiveUpdate;
        /// <summary>
        /// Hidden copy of the title as it was loaded. SaveArchive uses it to find and replace the
        /// old entry in the search combo box after a rename.
        /// </summary>
        private System.Windows.Forms.TextBox tbArchiveTitleOld;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbArchiveNew;
        private System.Windows.Forms.ToolStripButton tsbArchiveSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.TextBox tbMemo;
        private System.Windows.Forms.TextBox tbArchiveContent;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripLabel tsLblObjectTip;
        private System.Windows.Forms.ToolStripTextBox tbTableName;
        private System.Windows.Forms.TabPage tpScript;
        private System.Windows.Forms.TextBox tbScript;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportWord;
        /// <summary>
        /// Hidden tab control used only as a parking place: a page reparented here disappears from
        /// tbMain until it is moved back.
        /// </summary>
        private System.Windows.Forms.TabControl tbSub;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStripDropDownButton tsmiArchiveExport;
        private System.Windows.Forms.ToolStripMenuItem tsmiArchiveExportToHtml;
        private System.Windows.Forms.ToolStripMenuItem tsmiArchiveExportToWord;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ToolStripButton tsBtnSQLCustomerize;
        private System.Windows.Forms.Panel pnlSQLCustomerize;
        /// <summary>
        /// Editable SQL text. ShowSQL overwrites it whenever a field check or SQL option changes,
        /// and tsbAction runs either the selected part or the whole text.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtbSQLCustomerize;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Prefixes each column with owner and object name. Its click handler unchecks cbByname,
        /// and the alias handler unchecks this one, so only one prefix is normally active.
        /// </summary>
        private System.Windows.Forms.CheckBox cbSQLTableName;
        /// <summary>
        /// Limits the SELECT to checked fields. With none checked, ShowSQL reports an error and
        /// unchecks it again.
        /// </summary>
        private System.Windows.Forms.CheckBox cbSQLChecked;
        /// <summary>
        /// Adds an AS alias to each column, taken from the caption, or from the field name when the
        /// caption is blank.
        /// </summary>
        private System.Windows.Forms.CheckBox cbSQLCaption;
        private System.Windows.Forms.GroupBox gbAction;
        /// <summary>
        /// Enabled only while tbByname has non-blank text. When checked, the alias follows the
        /// object name in FROM and prefixes every column.
        /// </summary>
        private System.Windows.Forms.CheckBox cbByname;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripButton tsbAction;
        /// <summary>
        /// Alias text, "a" at start. Each change re-enables or disables cbByname and rebuilds the
        /// SQL through cbByname_Click.
        /// </summary>
        private System.Windows.Forms.TextBox tbByname;
        private System.Windows.Forms.ToolStripButton tsbCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tstbField;
        private System.Windows.Forms.ToolStripButton tsbFieldSearch;
        /// <summary>
        /// Splitter between the SQL panel and the tabs. It is shown and hidden together with
        /// pnlSQLCustomerize.
        /// </summary>
        private System.Windows.Forms.Splitter spMain;
        /// <summary>
        /// Field grid with check boxes. The column order from chOrder to chIdentitySeed matches the
        /// order of values added in the Load handler, and every lookup through a column's
        /// DisplayIndex depends on that order.
        /// </summary>
        private System.Windows.Forms.ListView lvField;
        private System.Windows.Forms.ColumnHeader chOrder;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chCaption;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chLength;
        private System.Windows.Forms.ColumnHeader chPrecision;
        private System.Windows.Forms.ColumnHeader chScale;
        private System.Windows.Forms.ColumnHeader chConstraint;
        private System.Windows.Forms.ColumnHeader chAllowEmpty;
        private System.Windows.Forms.ColumnHeader chMemo;
        private System.Windows.Forms.ColumnHeader chDefaultValue;
        private System.Windows.Forms.ColumnHeader chCollation;
        private System.Windows.Forms.ColumnHeader chIdentityIncrement;
        private System.Windows.Forms.ColumnHeader chIdentitySeed;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.ToolStripMenuItem TemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmDictionaryObject"/> class.
        /// </summary>
		public frmDictionaryObject()
		{
			// Only builds the controls. ObjectDataMain must be set before the form is shown,
			// because the Load handler reads its Location, Name, Owner, Type and Id.
			InitializeComponent();
		}

		#endregion

        #region Methods

        /// <summary>
        /// Initializes the controls information
        /// </summary>
        private void InitializeFormControl()
        {
            //if the object is a table
            if (ObjectDataMain.Type.Name == ObjectType.Table)
            {
                //show the record number coltrol,action type switch and code generation coltrol
                tsLblRecordOne.Visible = true;
                // Tables get the record count controls, the record preview button, the SQL panel
                // button and the generator menu.
                tsTbRecordCount.Visible = true;
                tsLblRecordTwo.Visible = true;
                tsBtnRecordShow.Visible = true;
                tsBtnSQLCustomerize.Visible = true;
                tsddbGenerator.Visible = true;
                //if the location of script contrl on main tab is true,change the script location to sub tag
                if (tpScript.Parent == tbMain)
                {
                    // For a table, the script page is parked in tbSub (hiding it) and the record
                    // page is brought back into tbMain. The Parent checks leave a page alone when
                    // it is already in place, so repeated calls keep the same layout.
                    tpScript.Parent = tbSub;
                }

                //if the location of record contrl on sub tab is true,change the record location to main tag
                if (tpRecord.Parent == tbSub)
                {
                    tpRecord.Parent = tbMain;
                }

                //change the tab item text
                tpDictionary.Text = "Table Field";
                // tpScript.Text is not set in this branch because the page is hidden for tables.
                tpRecord.Text = "Table Record";
                tpMemo.Text = "Table Memo";
                tpArchive.Text = "Table Archieve";

                //change the structure caption,memo,type text
                tsLblObjectTip.Text = "Table Description";
            }
            else if (ObjectDataMain.Type.Name == ObjectType.View)
            {
                //show the record number coltrol,action type switch and code generation coltrol
                tsLblRecordOne.Visible = true;
                // Views get the same record and SQL controls as tables.
                tsTbRecordCount.Visible = true;
                tsLblRecordTwo.Visible = true;
                tsBtnRecordShow.Visible = true;
                tsBtnSQLCustomerize.Visible = true;
                tsddbGenerator.Visible = true;
                //if the location of script contrl on sub tab is true,change the script location to main tag
                if (tpScript.Parent == tbSub)
                {
                    // Views show both the script page and the record page in tbMain.
                    tpScript.Parent = tbMain;
                }

                //if the location of record contrl on sub tab is true,change the record location to main tag
                if (tpRecord.Parent == tbSub)
                {
                    tpRecord.Parent = tbMain;
                }

                //change the tab item text
                tpDictionary.Text = "View Parameter";
                tpRecord.Text = "View Record";
                tpScript.Text = "View Script";
                tpMemo.Text = "View Memo";
                tpArchive.Text = "View Archieve";

                //change the structure caption,memo,type text
                tsLblObjectTip.Text = "View Description";
            }
            else if (ObjectDataMain.Type.Name == ObjectType.Procedure)
            {
                // Procedures have no rows to preview, so the record count controls, the SQL panel
                // button and the generator menu are hidden.
                tsLblRecordOne.Visible = false;
                tsTbRecordCount.Visible = false;
                tsLblRecordTwo.Visible = false;
                tsBtnRecordShow.Visible = false;
                tsBtnSQLCustomerize.Visible = false;
                tsddbGenerator.Visible = false;
                //if the location of script contrl on sub tab is true,change the script location to main tag
                if (tpScript.Parent == tbSub)
                {
                    // Procedures keep the script page visible in tbMain but park the record page
                    // in tbSub.
                    tpScript.Parent = tbMain;
                }

                //if the location of record contrl on main tab is true,change the record location to sub tag
                if (tpRecord.Parent == tbMain)
                {
                    tpRecord.Parent = tbSub;
                }

                //change the tab item text
                tpDictionary.Text = "Procedure Parameter";
                tpScript.Text = "Procedure Script";
                tpMemo.Text = "Procedure Memo";
                tpArchive.Text = "Procedure Archieve";

                //change the structure caption,memo,type text
                tsLblObjectTip.Text = "Procedure Description";
            }
            else if (ObjectDataMain.Type.Name == ObjectType.Trigger)
            {
                //hide the record number coltrol,action type switch and code generation coltrol
                tsLblRecordOne.Visible = false;
                // Triggers are laid out the same way as procedures: script shown, record preview
                // and generators hidden.
                tsTbRecordCount.Visible = false;
                tsLblRecordTwo.Visible = false;
                tsBtnRecordShow.Visible = false;
                tsBtnSQLCustomerize.Visible = false;
                tsddbGenerator.Visible = false;
                //if the location of script contrl on sub tab is true,change the script location to main tag
                if (tpScript.Parent == tbSub)
                {
                    tpScript.Parent = tbMain;
                }

                //if the location of record contrl on main tab is true,change the record location to sub tag
                if (tpRecord.Parent == tbMain)
                {
                    tpRecord.Parent = tbSub;
                }

                //change the tab item text
                tpDictionary.Text = "Trigger Parameter";
                tpScript.Text = "Trigger Script";
                tpMemo.Text = "Trigger Memo";
                tpArchive.Text = "Trigger Archieve";

                //change the structure caption,memo,type text
                tsLblObjectTip.Text = "Trigger Description";
            }
            else
            {
                //hide the record number coltrol,action type switch and code generation coltrol
                tsLblRecordOne.Visible = false;
                // Any other object type hides the record controls and parks both the script and
                // the record pages, leaving only fields, memo and archive.
                tsTbRecordCount.Visible = false;
                tsLblRecordTwo.Visible = false;
                tsBtnRecordShow.Visible = false;
                tsBtnSQLCustomerize.Visible = false;
                tsddbGenerator.Visible = false;

                //if the location of script contrl on main tab is true,change the script location to sub tag
                if (tpScript.Parent == tbMain)
                {
                    tpScript.Parent = tbSub;
                }

                //if the location of record contrl on main tab is true,change the record location to sub tag
                if (tpRecord.Parent == tbMain)
                {
                    tpRecord.Parent = tbSub;
                }

                //change the tab item text
                tpDictionary.Text = "Field";
                tpMemo.Text = "Memo";
                tpArchive.Text = "Archieve";

                //change the structure caption,memo,type text
                tsLblObjectTip.Text = "Description";
            }

            //change the save control if location is not local
            if (ObjectDataMain.Location == ObjectData.Position.Server)
            {
                // For a server object, the update-from-source button and the archive new, save and
                // search buttons are off. The Load handler calls ShowArchiveList only for local
                // objects, so the archive list stays empty here.
                tsmUpdateFromScource.Visible = false;
                toolStripSeparator4.Visible = false;
                tsbArchiveNew.Enabled = false;
                tsbArchiveSave.Enabled = false;
                tsbArchiveSearch.Enabled = false;
                tsSaveToDictionary.Tag = 0;
                tsSaveToDictionary.Text = "Save to Dictionary";
            }
            else
            {
                // Local objects get these buttons back. The window title set after this block is
                // the text that RemoveRelativeLocalMenu and RemoveRelativeServerMenu later compare
                // with menu items, so it has to equal the text AddRelativeMenu gives its item.
                tsmUpdateFromScource.Visible = true;
                toolStripSeparator4.Visible = true;
                tsbArchiveNew.Enabled = true;
                tsbArchiveSave.Enabled = true;
                tsbArchiveSearch.Enabled = true;
                // Tag 1 and the plain "Save" label mark a local object. toolStripButton1_Click
                // itself chooses Modify or Import by Location, not by this Tag.
                tsSaveToDictionary.Tag = 1;
                tsSaveToDictionary.Text = "Save";
            }

            //Change form title
            this.Text = CommonInfo.RetrieveObjectWindowText(ObjectDataMain);
        }

        /// <summary>
        /// Creates the Generator Menu
        /// </summary>
        private void GeneratorMenuCreate()
        {
            // Cleared first because the Load handler runs again after an update from source;
            // without the clear, the folder items would be appended a second time.
            tsddbGenerator.DropDownItems.Clear();
            DirectoryInfo dirinfo;
            // Each subfolder of the Template folder under Product_CurrentDirectory becomes one
            // top-level item. Directory.GetDirectories throws if that folder does not exist.
            string[] strSubDirectory = System.IO.Directory.GetDirectories("" + DorbeTor.Information.Product_CurrentDirectory + "\\Template");
            ToolStripMenuItem tsmi;
            ToolStripMenuItem tsmiSub;
            ToolStripMenuItem tsmiSubSub;
            for (int i = 0; i < strSubDirectory.Length; i++)
            {
                tsmi = new ToolStripMenuItem();
                tsmi.Text = Path.GetFileName(strSubDirectory[i]);
                dirinfo = new DirectoryInfo(strSubDirectory[i]);

                // Only one further level of folders is read. Each becomes a nested item holding
                // its own XML files, and deeper folders are not scanned.
                string[] strSubSubDirectory = System.IO.Directory.GetDirectories(strSubDirectory[i]);
                DirectoryInfo dirinfoSub;
                if (strSubSubDirectory.Length > 0)
                {
                    for (int j = 0; j < strSubSubDirectory.Length; j++)
                    {
                        dirinfoSub = new DirectoryInfo(strSubSubDirectory[j]);
                        tsmiSub = new ToolStripMenuItem();
                        tsmiSub.Text = Path.GetFileName(strSubSubDirectory[j]);
                        FileInfo[] fileFormsXmlConfigSub = dirinfoSub.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
                        for (int k = 0; k < fileFormsXmlConfigSub.Length; k++)
                        {
                            tsmiSubSub = new ToolStripMenuItem();
                            // Drops the last four characters, the ".xml" extension, for the menu
                            // text; for example, "Entity.xml" is shown as "Entity".
                            tsmiSubSub.Text = fileFormsXmlConfigSub[k].Name.Substring(0, fileFormsXmlConfigSub[k].Name.Length - 4);
                            tsmiSubSub.Click += new EventHandler(DoGenerator);
                            // The full path kept in Tag is what DoGenerator reads back from the
                            // clicked item.
                            tsmiSubSub.Tag = fileFormsXmlConfigSub[k].FullName;
                            tsmiSub.DropDownItems.Add(tsmiSubSub);
                        }
                        tsmi.DropDownItems.Add(tsmiSub);
                    }
                }

                // XML files lying directly in the top-level folder are added after any nested
                // folder items, so folders appear first in the menu.
                FileInfo[] fileFormsXmlConfig = dirinfo.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
                for (int j = 0; j < fileFormsXmlConfig.Length; j++)
                {
                    tsmiSubSub = new ToolStripMenuItem();
                    tsmiSubSub.Text = fileFormsXmlConfig[j].Name.Substring(0, fileFormsXmlConfig[j].Name.Length - 4);
                    tsmiSubSub.Click += new EventHandler(DoGenerator);
                    tsmiSubSub.Tag = fileFormsXmlConfig[j].FullName;
                    tsmi.DropDownItems.Add(tsmiSubSub);
                }

                tsddbGenerator.DropDownItems.Add(tsmi);
            }
        }

        private void DoGenerator(Object sender, EventArgs e)
        {
            // Generation needs at least one checked field. The order of the checked rows in
            // lvField is the order in which the fields reach the template.
            if (lvField.CheckedItems.Count <= 0)
            {
                RemindMessage.ShowErrorOkBox("One field must be selected!");
                return;
            }

            // The template path comes from the Tag set by GeneratorMenuCreate, so only items built
            // there can run this handler.
            string strXmlFileFullName = (string)((ToolStripMenuItem)sender).Tag;

            CodeTemplate ct = new CodeTemplate();
            // Reads the "Template" content from the chosen XML file. CommonReplace, ReplaceObject
            // and PropertyReplace then fill it in that order: shared placeholders first, then the
            // object's placeholders, then the repeated per-field section.
            string code = ct.retieveContent(strXmlFileFullName, "Template", 1);
            code = Exporting.CommonReplace(code);
            code = Exporting.ReplaceObject(ObjectDataMain, code);

            List<DataField> fieldlist = new List<DataField>();
            for (int i = 0; i < lvField.CheckedItems.Count; i++)
            {
                // Each checked row is turned back into a DataField from its subitems, which relies
                // on the column order fixed at load.
                fieldlist.Add(CommonInfo.RetrieveFieldObject(lvField.CheckedItems[i]));
            }

            code = Exporting.PropertyReplace("Field", fieldlist, code);

            frmCodeShow frmCodeShow = new frmCodeShow();
            frmCodeShow.strCode = code;
            frmCodeShow.strTitle = ObjectDataMain.Name + "'s code";
            // Shown modeless, so several generated-code windows can stay open next to this one.
            frmCodeShow.Show();
        }

        /// <summary>
        /// Initializes the form
        /// </summary>
        private void frmTableField_Load(object sender, EventArgs e)
        {
            // The generator menu is rebuilt on every load, including the reload after an update
            // from source.
            GeneratorMenuCreate();

            //Temp string To Sql;
            string strTempSql = "";

            //Temp Object Data;
            ObjectData tempData = new ObjectData();

            //Change tab to main;
            tbMain.SelectedIndex = 0;

            //Server
            if (ObjectDataMain.Location == ObjectData.Position.Server)
            {
                // For server objects, only SQL Server and MySQL are handled. With any other
                // database type, nothing is loaded and the method goes straight on to the
                // permission loop.
                if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MSSqlServer)
                {
                    SqlDatabaseConnectionServer Connection = new SqlDatabaseConnectionServer();
                    // On a connection failure the handler returns at once, skipping the permission
                    // loop and InitializeFormControl, so the controls keep their designer state.
                    if (!Connection.WindowsOpen())
                    {
                        RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                        return;
                    }

                    //Show Object Script
                    strTempSql = ObjectData.RetrieveServerObjectsScriptSql("a.Name='" + EscapeSqlLiteral(ObjectDataMain.Name) + "'", "'" + ObjectDataMain.Type.Abbreviation + "'");
                    // The object name is passed as a quoted literal with single quotes doubled by
                    // EscapeSqlLiteral, and the type abbreviation is wrapped in quotes for the
                    // type filter.
                    SqlDataReader dr = Connection.ExecuteReader(strTempSql);
                    // Only the script is taken from the server result; the caption and memo boxes
                    // are not filled for server objects.
                    tempData = CommonInfo.RetrieveServerObjectData(dr);
                    tbScript.Text = tempData.Script;
                    dr.Close();

                    //Show TableField
                    strTempSql = DataField.RetrieveServerDataFieldSql("", ObjectDataMain.Name);
                    // SQL Server passes an empty extra condition. The MySQL branch also restricts
                    // the columns to table_schema equal to the object's Owner.
                    dr = Connection.ExecuteReader(strTempSql);
                    lvField.BeginUpdate();
                    while (dr.Read())
                    {
                        // Values are added in the same order as the lvField columns.
                        // CommonInfo.RetrieveFieldObject and the DisplayIndex lookups read them
                        // back by that position.
                        lvField.Items.Add(new ListViewItem(new string[] {
                        dr["iOrder"].ToString(),
                        dr["cName"].ToString(),
                        dr["cCaption"].ToString(),
                        dr["cType"].ToString(),
                        dr["iLength"].ToString(),
                        dr["iPrecision"].ToString(),
                        dr["iScale"].ToString(),
                        dr["bConstraint"].ToString(),
                        dr["bAllowEmpty"].ToString(),
                        dr["cMemo"].ToString(),
                        dr["cDefaultValue"].ToString(),
                        dr["cCollation"].ToString(),
                        dr["cIdentityIncrement"].ToString(),
                        dr["cIdentitySeed"].ToString()
                        }));
                    }
                    // EndUpdate pairs with BeginUpdate above so the list repaints once after all
                    // rows are added.
                    lvField.EndUpdate();
                    Connection.Close();
                    Connection.Dispose();
                }
                else if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MySql)
                {
                    // Same steps as the SQL Server branch, but the object is matched by database
                    // (Owner) and name, with every literal escaped by EscapeMySqlLiteral.
                    MySqlDatabaseConnectionServer Connection = new MySqlDatabaseConnectionServer();
                    if (!Connection.WindowsOpen())
                    {
                        RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                        return;
                    }

                    //Show Object Script
                    strTempSql = ObjectData.RetrieveServerObjectsScriptSql(" b.cDatabase='" + EscapeMySqlLiteral(ObjectDataMain.Owner) + "' and b.cName='" + EscapeMySqlLiteral(ObjectDataMain.Name) + "'", "'" + ObjectDataMain.Type.Abbreviation + "'");
                    MySql.Data.MySqlClient.MySqlDataReader dr = Connection.ExecuteReader(strTempSql);
                    tempData = CommonInfo.RetrieveServerObjectData(dr);
                    tbScript.Text = tempData.Script;
                    dr.Close();

                    //Show TableField
                    strTempSql = DataField.RetrieveServerDataFieldSql(" and table_schema = '" + EscapeMySqlLiteral(ObjectDataMain.Owner) + "'", ObjectDataMain.Name);
                    dr = Connection.ExecuteReader(strTempSql);
                    lvField.BeginUpdate();
                    while (dr.Read())
                    {
                        lvField.Items.Add(new ListViewItem(new string[] {
                        dr["iOrder"].ToString(),
                        dr["cName"].ToString(),
                        dr["cCaption"].ToString(),
                        dr["cType"].ToString(),
                        dr["iLength"].ToString(),
                        dr["iPrecision"].ToString(),
                        dr["iScale"].ToString(),
                        dr["bConstraint"].ToString(),
                        dr["bAllowEmpty"].ToString(),
                        dr["cMemo"].ToString(),
                        dr["cDefaultValue"].ToString(),
                        dr["cCollation"].ToString(),
                        dr["cIdentityIncrement"].ToString(),
                        dr["cIdentitySeed"].ToString()
                        }));
                    }
                    lvField.EndUpdate();
                    Connection.Close();
                    Connection.Dispose();
                }
            }
            else
            {
                // Local objects always come from the local dictionary through
                // SqlDatabaseConnectionLocal, whatever the project's database type.
                SqlDatabaseConnectionLocal Connection = new SqlDatabaseConnectionLocal();
                if (!Connection.WindowsOpen())
                {
                    RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                    return;
                }

                //Show Object Script
                strTempSql = ObjectData.RetrieveLocalObjectsSql("cName='" + EscapeSqlLiteral(ObjectDataMain.Name) + "' and iProjectID="+DorbeTor.Information.Project_Code, "'" + ObjectDataMain.Type.Abbreviation + "'");
                // The object is matched by escaped name and the current project code, with the
                // quoted type abbreviation as the type filter.
                SqlDataReader dr = Connection.ExecuteReader(strTempSql);
                while (dr.Read())
                {
                    // Replaces ObjectDataMain with the stored record, so the Id used for the field
                    // query below is the local one. With several matching rows the last one wins;
                    // with none, ObjectDataMain stays as passed in and the text boxes stay empty.
                    ObjectDataMain = CommonInfo.RetrieveLocalObjectData(dr);
                    // Stored caption, memo and script pass through StringReplace with ReplaceBR
                    // before they are shown; the field caption, memo and default value get the
                    // same treatment below.
                    tbTableName.Text = StringReplace.Replace(ObjectDataMain.Caption, StringReplaceType.ReplaceBR);
                    tbMemo.Text = StringReplace.Replace(ObjectDataMain.Memo, StringReplaceType.ReplaceBR);
                    tbScript.Text = StringReplace.Replace(ObjectDataMain.Script, StringReplaceType.ReplaceBR);
                }
                dr.Close();
                dr.Dispose();

                //Show Table Field
                strTempSql = DataField.RetrieveLocalTableFieldSql(ObjectDataMain.Id);
                // Must run after the object loop above, since it uses the Id loaded there.
                SqlDataReader drTable = Connection.ExecuteReader(strTempSql);
                lvField.BeginUpdate();
                while (drTable.Read())
                {
                    lvField.Items.Add(new ListViewItem(new string[] {
                        drTable["iOrder"].ToString(),
                        drTable["cName"].ToString(),
                        StringReplace.Replace(drTable["cCaption"].ToString(),StringReplaceType.ReplaceBR),
                        drTable["cType"].ToString(),
                        drTable["iLength"].ToString(),
                        drTable["iPrecision"].ToString(),
                        drTable["iScale"].ToString(),
                        drTable["bConstraint"].ToString(),
                        drTable["bAllowEmpty"].ToString(),
                        StringReplace.Replace(drTable["cMemo"].ToString(),StringReplaceType.ReplaceBR),
                        StringReplace.Replace(drTable["cDefaultValue"].ToString(),StringReplaceType.ReplaceBR),
                        drTable["cCollation"].ToString(),
                        drTable["cIdentityIncrement"].ToString(),
                        drTable["cIdentitySeed"].ToString()
                      }));
                }
                drTable.Close();
                drTable.Dispose();
                lvField.EndUpdate();
                Connection.Close();
                Connection.Dispose();

                // Archives exist only for local objects. This is the first ShowArchiveList call,
                // so it also fills the search combo box with every title.
                ShowArchiveList("");
            }

            //working for permission
            for (int i = 0; i < DorbeTor.Information.arrProjectPermission.Length; i++)
            {
                // Each permission entry is "|"-separated text. Part 0 is the project code, part 2
                // drives the save and update buttons, and part 3 drives the export menu. For
                // example, "7|x|True|False" lets project 7 save but not export. Convert.ToBoolean
                // accepts only true or false text (any case) and throws otherwise.
                string[] strPermissionProject = DorbeTor.Information.arrProjectPermission[i].Split('|');
                if (DorbeTor.Information.Project_Code == Convert.ToInt32(strPermissionProject[0]))
                {
                    tsSaveToDictionary.Enabled = Convert.ToBoolean(strPermissionProject[2]);
                    tsmUpdateFromScource.Enabled = Convert.ToBoolean(strPermissionProject[2]);
                    tsddbExportTable.Enabled = Convert.ToBoolean(strPermissionProject[3]);
                    // Only the first entry for the current project counts. With no match, the
                    // buttons keep their previous Enabled state.
                    break;
                }
            }

            //show the command control depend on type of the specified object
            InitializeFormControl();

            //Maximized The Form
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Select all fields on the view list
        /// </summary>
        private void tsbSelectAll_Click(object sender, EventArgs e)
        {
            // Setting Checked raises ItemChecked, so lvField_ItemChecked also recounts and
            // rebuilds the SQL once per item. With an empty list the loop body never runs and the
            // buttons stay as they are.
            for (int i = 0; i < lvField.Items.Count; i++)
            {
                lvField.Items[i].Checked = true;
                tsbSelectAll.Enabled = false;
                tsbSelectNone.Enabled = true;
            }
        }

        /// <summary>
        /// select none fields on the view list
        /// </summary>
        private void tsbSelectNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvField.Items.Count; i++)
            {
                // Same as select-all in reverse; each uncheck also goes through
                // lvField_ItemChecked.
                lvField.Items[i].Checked = false;
                tsbSelectAll.Enabled = true;
                tsbSelectNone.Enabled = false;
            }
        }

        /// <summary>
        /// Import/Modify The Object
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Status arrays here and in the update handler hold the message at index 0 and a
            // numeric code at index 1, where 0 is treated as success.
            string[] strImportStatus = new string[2] { "", "" };
            // tempData starts from ObjectDataMain and takes the caption, memo and script from the
            // edit boxes before anything is validated.
            ObjectData tempData = ObjectDataMain;
            tempData.Caption = tbTableName.Text;
            tempData.Memo = tbMemo.Text;
            tempData.Script = tbScript.Text;
            // The caption box tbTableName must not be empty. On failure the method returns before
            // any import or modify call.
            if (tbTableName.Text == "")
            {
                RemindMessage.ShowErrorOkBox("Please insert [" + ObjectDataMain.Type.FullName + "] name!");
                return;
            }

            //Fire Event
            if (tempData.Location == ObjectData.Position.Local)
            {
                // A local object is modified in place; a server object is imported. Both calls
                // receive lvField, so edited field captions and memos go with them.
                strImportStatus = ObjectImport.Modify(tempData, lvField);
            }
            else
            {
                strImportStatus = ObjectImport.Import(tempData, lvField);
            }

            // Convert.ToInt32 on the code throws if ObjectImport returns non-numeric text.
            if (Convert.ToInt32(strImportStatus[1].ToString()) != 0)
            {
                RemindMessage.ShowErrorOkBox(strImportStatus[0].ToString());
            }
            else
            {
                RemindMessage.ShowInformationOkBox(strImportStatus[0].ToString());
                if (tempData.Location == ObjectData.Position.Server)
                {
                    // Order matters here. The entry is removed while Location still says Server
                    // and this.Text still holds the server title, so RemoveRelativeServerMenu
                    // finds it. Only then is Location switched and the entry added again under the
                    // local submenu.
                    RemoveRelativeMenu();
                    tempData.Location = ObjectData.Position.Local;
                    ObjectDataMain = tempData;
                    // After the new local entry is added, InitializeFormControl switches the
                    // buttons and title to the local layout, and frmMain is asked to refresh its
                    // object lists.
                    AddRelativeMenu();

                    //show the command control depend on type of the specified object
                    InitializeFormControl();
                    ((frmMain)this.ParentForm).RefreshObjects();
                }
            }
        }

        /// <summary>
        /// Writes the object's fields to a new workbook in a hidden Excel instance, saves it as
        /// "&lt;name&gt;Dictionary.xls" in the dictionary directory, and opens it.
        /// </summary>
        private void tsmExportExcel_Click(object sender, EventArgs e)
        {
            // Row counter shared with the ExportExcel helpers. The top block is written from row
            // 1, and the two increments below start the field rows two rows further down.
            int iRowCount = 1;
            DataField tempField = new DataField();
            //------------------------------------------------------------
            // Define Excel Application.
            Excel.Application oApp;

            // Define Excel workbook.
            Excel.Workbook oWB;

            // Define Excel Worksheet.
            Excel.Worksheet oSheet;
            //------------------------------------------------------------

            // Create an object variable for the Excel application.
            oApp = new Excel.Application();

            // Keep Excel hidden.
            oApp.Visible = false;

            // Get the workbook object.
            oWB = oApp.Workbooks.Add();

            // Get the current worksheet.
            oSheet = (Excel.Worksheet)oWB.ActiveSheet;

            //Set Excel Information Such as Title,Writer,Database Name and To Date.
            ExportExcel.ExportExcelTop(oSheet, ObjectDataMain, iRowCount);

            iRowCount++;
            iRowCount++;

            //Set Excel TableField's Information .
            for (int i = 0; i < lvField.Items.Count; i++)
            {
                tempField = CommonInfo.RetrieveFieldObject(lvField.Items[i]);
                // One row per lvField item, checked or not, each taken from the row's subitems.
                ExportExcel.ExportExcelBody(oSheet, tempField, iRowCount);
                iRowCount++;
            }

            // Borders and font size then cover A1 through the last column and the last row. The
            // column letter is 'A' plus arrExportName.Length minus 1. For example, with 5 export
            // columns and 4 fields, iRowCount goes 1, then 3, then 7, and the range is A1:E7.
            ExportExcel.ExportExcelBottom(oSheet, ObjectDataMain, iRowCount);
            //Set The Border-Line Style.
            oSheet.get_Range("A1", (char)((int)'A' + DorbeTor.Information.arrExportName.Length - 1) + iRowCount.ToString()).Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            //Set The Letter Size.
            oSheet.get_Range("A1", (char)((int)'A' + DorbeTor.Information.arrExportName.Length - 1) + iRowCount.ToString()).Font.Size = 10;

            // Save the Workbook and quit Excel.
            oWB.SaveAs(DorbeTor.Information.Product_DictionaryDirectory + "\\" + ObjectDataMain.Name + "Dictionary.xls", Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            // The workbook is closed and the hidden Excel instance quit before the saved file is
            // opened through the shell with its associated program.
            oWB.Close();
            oApp.Quit();

            Process.Start(DorbeTor.Information.Product_DictionaryDirectory + "\\" + ObjectDataMain.Name + "Dictionary.xls");
        }

        private void tsmUpdateFromScource_Click(object sender, EventArgs e)
        {
            string[] strUpdateStatus;
            string[] strObjectInfo;
            // ObjectExistStatus returns a code handled as follows: 3 refreshes in place, 1 offers
            // to delete the local entry, and 2 means the object's type has changed. Any other code
            // falls straight through to the reload at the end.
            int iLocalExistStatus = ObjectImport.ObjectExistStatus(ObjectDataMain);
            if (iLocalExistStatus == 3)
            {
                // Refresh receives lvField so the stored fields can be compared with, or taken
                // from, what is listed.
                strUpdateStatus = ObjectImport.Refresh(ObjectDataMain, lvField);
                if (Convert.ToInt32(strUpdateStatus[1].ToString()) == 0)
                {
                    RemindMessage.ShowInformationOkBox(strUpdateStatus[0].ToString());
                    // On success, index 2 carries four "^"-separated parts, used in order as
                    // caption, script, memo and the trimmed text for a new ObjectDataType.
                    strObjectInfo = strUpdateStatus[2].ToString().Split('^');
                    ObjectDataMain.Caption = strObjectInfo[0].ToString();
                    ObjectDataMain.Script = strObjectInfo[1].ToString();
                    ObjectDataMain.Memo = strObjectInfo[2].ToString();
                    ObjectDataMain.Type = new ObjectDataType(strObjectInfo[3].ToString().Trim());
                }
                else
                {
                    RemindMessage.ShowErrorOkBox(strUpdateStatus[0].ToString());
                }
            }
            else if (iLocalExistStatus == 1)
            {
                // Deleting closes the window and returns, skipping the reload. Cancel also returns
                // without reloading.
                if (RemindMessage.ShowQuestionOkCancelBox("Local " + ObjectDataMain.Type.FullName + " is not exist, are you sure to delete local " + ObjectDataMain.Type.FullName + "?") == DialogResult.OK)
                {
                    strUpdateStatus = ObjectImport.Delete(ObjectDataMain);
                    if (Convert.ToInt32(strUpdateStatus[1].ToString()) == 0)
                    {
                        RemindMessage.ShowInformationOkBox(strUpdateStatus[0].ToString());
                        // Closing raises FormClosing, whose handler removes this window's menu
                        // entry.
                        this.Close();
                        return;
                    }
                    else
                    {
                        RemindMessage.ShowErrorOkBox(strUpdateStatus[0].ToString());
                    }
                }
                else
                {
                    return;
                }
            }
            else if (iLocalExistStatus == 2)
            {
                if (RemindMessage.ShowQuestionOkCancelBox("Object " + ObjectDataMain.Name + "'s type had been changed,change local dictionary or not?") == DialogResult.OK)
                {
                    // On success, index 2 of the result carries the text for the object's new
                    // type.
                    strUpdateStatus = ObjectImport.Change(ObjectDataMain);
                    if (Convert.ToInt32(strUpdateStatus[1].ToString()) == 0)
                    {
                        RemindMessage.ShowInformationOkBox(strUpdateStatus[0].ToString());

                        // Remove runs with the old type so it searches the right submenu; Add runs
                        // after the type is replaced, so the entry lands under the new type's
                        // submenu.
                        RemoveRelativeMenu();
                        ObjectDataMain.Type = new ObjectDataType(strUpdateStatus[2].ToString());
                        AddRelativeMenu();

                        InitializeFormControl();
                        // Runs the handler again so the retyped object is refreshed. That inner
                        // call ends with its own reload, and the outer call reloads once more
                        // below.
                        tsmUpdateFromScource_Click(this.tsmUpdateFromScource, EventArgs.Empty);
                    }
                    else
                    {
                        RemindMessage.ShowErrorOkBox(strUpdateStatus[0].ToString());
                    }
                }
                else
                {
                    return;
                }
            }

            //Refresh the new TableField & new Object Attributes And Script
            lvField.Items.Clear();
            // lvField is cleared first because the Load handler only appends rows; the reload also
            // rebuilds the generator menu and reapplies permissions and layout.
            frmTableField_Load(this, EventArgs.Empty);
        }

        private void tsmExportHtml_Click(object sender, EventArgs e)
        {
            //Retrieve ListView Contents
            List<DataField> fieldlist = new List<DataField>();
            // Every row is exported, checked or not.
            for (int i = 0; i < lvField.Items.Count; i++)
            {
                fieldlist.Add(CommonInfo.RetrieveFieldObject(lvField.Items[i]));
                //The page shows captions and memos as text, not as markup
                fieldlist[i].Caption = StringReplace.Replace(fieldlist[i].Caption, StringReplaceType.All);
                fieldlist[i].Memo = StringReplace.Replace(fieldlist[i].Memo, StringReplaceType.All);
            }

            //Export
            string strTemplatePath = DorbeTor.Information.Product_CurrentDirectory + "\\Data\\Dictionary\\Object.html.txt";
            // The template is read with Encoding.Default, and the page below is written with the
            // same encoding.
            string strTemplateContent = System.IO.File.ReadAllText(strTemplatePath, System.Text.Encoding.Default);
            string strHtml = "";
            strHtml = Exporting.CommonReplace(strTemplateContent);
            // $ObjectCaption$ is filled here, ahead of ReplaceObject, with the caption after
            // StringReplaceType.All conversion.
            strHtml = strHtml.Replace("$ObjectCaption$", StringReplace.Replace(ObjectDataMain.Caption, StringReplaceType.All));
            strHtml = Exporting.ReplaceObject(ObjectDataMain, strHtml);
            strHtml = Exporting.PropertyReplace("Field", fieldlist, strHtml);
            string strTargetPathHtml = DorbeTor.Information.Product_DictionaryDirectory + "\\" + ObjectDataMain.Name + ".html";
            // FileMode.Create overwrites an earlier export of the same object name.
            FileStream fs = new FileStream(strTargetPathHtml, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
            sw.Write(strHtml);
            sw.Close();
            fs.Close();
            // The style sheet and script are copied next to the page, overwriting older copies, so
            // the exported page finds them in its own folder.
            System.IO.File.Copy(DorbeTor.Information.Product_CurrentDirectory + "\\Data\\Dictionary\\Style.css", DorbeTor.Information.Product_DictionaryDirectory + "\\Style.css", true);
            System.IO.File.Copy(DorbeTor.Information.Product_CurrentDirectory + "\\Data\\Dictionary\\JavaScript.js", DorbeTor.Information.Product_DictionaryDirectory + "\\JavaScript.js", true);
            RemindMessage.ShowInformationOkBox("Export " + ObjectDataMain.Name + ".html Successfully!");
            System.Diagnostics.Process.Start(DorbeTor.Information.Product_DictionaryDirectory + "\\" + ObjectDataMain.Name + ".html");
        }

        /// <summary>
        /// Add Relative Menu
        /// Decided By If The Object Exists
        /// </summary>
        private void AddRelativeMenu()
        {
            // The item's text is the same window text that InitializeFormControl puts in
            // this.Text, which is how the remove methods find it later. Clicking it runs
            // frmMain.ShowMdiWindow.
            ToolStripMenuItem tsmi = new ToolStripMenuItem(CommonInfo.RetrieveObjectWindowText(ObjectDataMain), null, new EventHandler(((frmMain)this.ParentForm).ShowMdiWindow));
            // Entries are added only to the four local submenus, and the matching submenu is
            // enabled. An object of any other type adds nothing.
            if (ObjectDataMain.Type.Name == ObjectType.Table)
            {
                ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTable"]).DropDownItems.Add(tsmi);
                ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTable"]).Enabled = true;
            }
            else if (ObjectDataMain.Type.Name == ObjectType.View)
            {
                ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalView"]).DropDownItems.Add(tsmi);
                ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalView"]).Enabled = true;
            }
            else if (ObjectDataMain.Type.Name == ObjectType.Procedure)
            {
                ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalProcedure"]).DropDownItems.Add(tsmi);
                ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalProcedure"]).Enabled = true;
            }
            else if (ObjectDataMain.Type.Name == ObjectType.Trigger)
            {
                ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTrigger"]).DropDownItems.Add(tsmi);
                ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTrigger"]).Enabled = true;
            }
        }

        /// <summary>
        /// Remove Relative Menu
        /// Decided By If The Object Exists
        /// </summary>
        private void RemoveRelativeMenu()
        {
            // The submenu set is chosen by the object's current Location, so this must run before
            // Location or Type is changed.
            if (ObjectDataMain.Location == ObjectData.Position.Local)
            {
                RemoveRelativeLocalMenu();
            }
            else
            {
                RemoveRelativeServerMenu();
            }
        }

        /// <summary>
        /// For each of the four types, removes the first local item whose text equals this window's
        /// title, and disables the submenu once it is empty. Other types remove nothing.
        /// </summary>
        private void RemoveRelativeLocalMenu()
        {
            if (ObjectDataMain.Type.Name == ObjectType.Table)
            {
                ToolStripMenuItem tsmiLocalTable = (ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTable"];
                for (int i = 0; i < tsmiLocalTable.DropDownItems.Count; i++)
                {
                    // this.Text must still hold the title the item was created with; a changed
                    // title finds no match and nothing is removed.
                    if (tsmiLocalTable.DropDownItems[i].Text == this.Text)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTable"]).DropDownItems.Remove(((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTable"]).DropDownItems[i]);
                        break;
                    }
                }

                // An emptied submenu is disabled; AddRelativeMenu enables it again when it adds an
                // item.
                if (((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTable"]).DropDownItems.Count == 0)
                {
                    ((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTable"].Enabled = false;
                }
            }
            else if (ObjectDataMain.Type.Name == ObjectType.View)
            {
                ToolStripMenuItem tsmiLocalView = (ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalView"];
                for (int i = 0; i < tsmiLocalView.DropDownItems.Count; i++)
                {
                    if (tsmiLocalView.DropDownItems[i].Text == this.Text)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalView"]).DropDownItems.Remove(((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalView"]).DropDownItems[i]);
                        break;
                    }
                }

                if (((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalView"]).DropDownItems.Count == 0)
                {
                    ((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalView"].Enabled = false;
                }
            }
            else if (ObjectDataMain.Type.Name == ObjectType.Procedure)
            {
                ToolStripMenuItem tsmiLocalProcedure = (ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalProcedure"];
                for (int i = 0; i < tsmiLocalProcedure.DropDownItems.Count; i++)
                {
                    if (tsmiLocalProcedure.DropDownItems[i].Text == this.Text)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalProcedure"]).DropDownItems.Remove(((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalProcedure"]).DropDownItems[i]);
                        break;
                    }
                }

                if (((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalProcedure"]).DropDownItems.Count == 0)
                {
                    ((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalProcedure"].Enabled = false;
                }
            }
            else if (ObjectDataMain.Type.Name == ObjectType.Trigger)
            {
                ToolStripMenuItem tsmiLocalTrigger = (ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTrigger"];
                for (int i = 0; i < tsmiLocalTrigger.DropDownItems.Count; i++)
                {
                    if (tsmiLocalTrigger.DropDownItems[i].Text == this.Text)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTrigger"]).DropDownItems.Remove(((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTrigger"]).DropDownItems[i]);
                        break;
                    }
                }

                if (((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTrigger"]).DropDownItems.Count == 0)
                {
                    ((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTrigger"].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same steps as RemoveRelativeLocalMenu, applied to the four server submenus.
        /// </summary>
        private void RemoveRelativeServerMenu()
        {
            if (ObjectDataMain.Type.Name == ObjectType.Table)
            {
                ToolStripMenuItem tsmiServerTable = (ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTable"];
                for (int i = 0; i < tsmiServerTable.DropDownItems.Count; i++)
                {
                    if (tsmiServerTable.DropDownItems[i].Text == this.Text)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTable"]).DropDownItems.Remove(((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTable"]).DropDownItems[i]);
                        break;
                    }
                }

                if (((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTable"]).DropDownItems.Count == 0)
                {
                    ((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTable"].Enabled = false;
                }
            }
            else if (ObjectDataMain.Type.Name == ObjectType.View)
            {
                ToolStripMenuItem tsmiServerView = (ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerView"];
                for (int i = 0; i < tsmiServerView.DropDownItems.Count; i++)
                {
                    if (tsmiServerView.DropDownItems[i].Text == this.Text)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerView"]).DropDownItems.Remove(((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerView"]).DropDownItems[i]);
                        break;
                    }
                }

                if (((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerView"]).DropDownItems.Count == 0)
                {
                    ((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerView"].Enabled = false;
                }
            }
            else if (ObjectDataMain.Type.Name == ObjectType.Procedure)
            {
                ToolStripMenuItem tsmiServerProcedure = (ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerProcedure"];
                for (int i = 0; i < tsmiServerProcedure.DropDownItems.Count; i++)
                {
                    if (tsmiServerProcedure.DropDownItems[i].Text == this.Text)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerProcedure"]).DropDownItems.Remove(((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerProcedure"]).DropDownItems[i]);
                        break;
                    }
                }

                if (((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerProcedure"]).DropDownItems.Count == 0)
                {
                    ((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerProcedure"].Enabled = false;
                }
            }
            else if (ObjectDataMain.Type.Name == ObjectType.Trigger)
            {
                ToolStripMenuItem tsmiServerTrigger = (ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTrigger"];
                for (int i = 0; i < tsmiServerTrigger.DropDownItems.Count; i++)
                {
                    if (tsmiServerTrigger.DropDownItems[i].Text == this.Text)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTrigger"]).DropDownItems.Remove(((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTrigger"]).DropDownItems[i]);
                        break;
                    }
                }

                if (((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTrigger"]).DropDownItems.Count == 0)
                {
                    ((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTrigger"].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Removes this window's entry, then checks all eight local and server submenus.
        /// tsmiCloseAll is disabled only when every one of them is empty.
        /// </summary>
        private void RemoveMenu()
        {
            bool IsLocalMenuHasItem = true;
            bool IsServerMenuHasItem = true;
            RemoveRelativeMenu();
            if (((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTable"]).DropDownItems.Count == 0 &&
            ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalView"]).DropDownItems.Count == 0 &&
            ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalProcedure"]).DropDownItems.Count == 0 &&
            ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryLocalTrigger"]).DropDownItems.Count == 0)
            {
                IsLocalMenuHasItem = false;
            }

            if (((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTable"]).DropDownItems.Count == 0 &&
                ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerView"]).DropDownItems.Count == 0 &&
                ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerProcedure"]).DropDownItems.Count == 0 &&
                ((ToolStripMenuItem)((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiDictionaryServerTrigger"]).DropDownItems.Count == 0)
            {
                IsServerMenuHasItem = false;
            }

            if (!IsServerMenuHasItem && !IsLocalMenuHasItem)
            {
                ((ToolStripMenuItem)this.ParentForm.MainMenuStrip.Items["tsmiDictionary"]).DropDownItems["tsmiCloseAll"].Enabled = false;
            }
        }

        /// <summary>
        /// Runs on every close, including the close after a local delete, so the menu never keeps
        /// an entry for a closed window.
        /// </summary>
        private void frmTableField_FormClosing(object sender, FormClosingEventArgs e)
        {
            RemoveMenu();
        }

        private void tsBtnRecordShow_Click(object sender, EventArgs e)
        {
            // Any exception, including a record count that is not a whole number, ends up in the
            // "query error!" message.
            try
            {
                //Retrieve Data SQL
                string strSql = "";

                //Change Tab Index
                tbMain.SelectedTab = tpRecord;

                // Records are always read from the server connection for the project's database
                // type, even for a local dictionary object.
                if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MSSqlServer)
                {
                    //Connection
                    SqlDatabaseConnectionServer Connection = new SqlDatabaseConnectionServer();
                    if (!Connection.WindowsOpen())
                    {
                        RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                        return;
                    }

                    //Retrive And Bind DataSource
                    strSql = "select top " + Convert.ToInt32(tsTbRecordCount.Text) + " * from " + QuoteSqlIdentifier(ObjectDataMain.Owner) + "." + QuoteSqlIdentifier(ObjectDataMain.Name);
                    // Convert.ToInt32 keeps the count numeric, and QuoteSqlIdentifier brackets
                    // owner and name. For example, count 20 with owner dbo and name Users gives
                    // "select top 20 * from [dbo].[Users]".
                    DataSet DataSetTemp = Connection.ExecuteDataSet(strSql, "_Record");
                    // The grid is unbound first, then bound to the new table's default view.
                    dgvRecord.DataSource = null;
                    dgvRecord.DataSource = DataSetTemp.Tables[0].DefaultView;
                    Connection.Close();
                    Connection.Dispose();
                }
                else if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MySql)
                {
                    //Connection
                    MySqlDatabaseConnectionServer Connection = new MySqlDatabaseConnectionServer();
                    if (!Connection.WindowsOpen())
                    {
                        RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                        return;
                    }

                    //Retrive And Bind DataSource
                    strSql = "select * from " + QuoteMySqlIdentifier(ObjectDataMain.Owner) + "." + QuoteMySqlIdentifier(ObjectDataMain.Name) + " Limit " + Convert.ToInt32(tsTbRecordCount.Text);
                    // MySQL puts the count in a Limit clause. For example, owner shop and name
                    // Users with count 20 gives "select * from `shop`.`Users` Limit 20".
                    DataSet DataSetTemp = Connection.ExecuteDataSet(strSql, "_Record");
                    dgvRecord.DataSource = null;
                    dgvRecord.DataSource = DataSetTemp.Tables[0].DefaultView;
                    Connection.Close();
                    Connection.Dispose();
                }
            }
            catch
            {
                RemindMessage.ShowErrorOkBox("query error!");
            }
        }

        private void tbMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Define Select All Items And DeSelect All Items For ListView;
            if (tbMain.SelectedTab == tbMain.TabPages["tpDictionary"])
            {
                // Select and deselect and the generator are enabled on the field page and disabled
                // on every other page. On returning, both selection buttons are enabled whatever
                // is checked, until the next ItemChecked recount.
                tsddbGenerator.Enabled = true;
                tsbSelectNone.Enabled = true;
                tsbSelectAll.Enabled = true;
            }
            else
            {
                tsddbGenerator.Enabled = false;
                tsbSelectNone.Enabled = false;
                tsbSelectAll.Enabled = false;
            }
        }

        private void lvField_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the field list opens the same caption and memo editor as a double-click.
            if (e.KeyChar == (char)Keys.Enter)
            {
                lvField_DoubleClick(lvField, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Also wired to the tsmUpdate context menu item. Edits only the list row; nothing is
        /// stored until the toolbar save.
        /// </summary>
        private void lvField_DoubleClick(object sender, EventArgs e)
        {
            // With MultiSelect off there is at most one selected row; with none, nothing happens.
            if (lvField.SelectedItems.Count == 0)
            {
                return;
            }

            frmDictionaryField frmTableFieldEdit = new frmDictionaryField();
            // Subitems are indexed by each column's DisplayIndex. Column reordering is not turned
            // on for lvField, so this equals the column's position in the row.
            frmTableFieldEdit.strFieldName = lvField.SelectedItems[0].SubItems[chName.DisplayIndex].Text.ToString();
            frmTableFieldEdit.strFieldCaption = lvField.SelectedItems[0].SubItems[chCaption.DisplayIndex].Text.ToString();
            frmTableFieldEdit.strFieldMemo = lvField.SelectedItems[0].SubItems[chMemo.DisplayIndex].Text.ToString();
            frmTableFieldEdit.ShowDialog();
            // Only the caption and memo are written back, and only when the editor reports
            // IsAllowSave.
            if (frmTableFieldEdit.IsAllowSave)
            {
                lvField.SelectedItems[0].SubItems[chCaption.DisplayIndex].Text = frmTableFieldEdit.strFieldCaption;
                lvField.SelectedItems[0].SubItems[chMemo.DisplayIndex].Text = frmTableFieldEdit.strFieldMemo;
            }
        }

        private void tsbArchiveNew_Click(object sender, EventArgs e)
        {
            // Clearing tbArchiveId turns the next save into an insert; tbArchiveTitleOld is left
            // as it was.
            tbArchiveId.Text = "";
            tbArchiveTitle.Text = "";
            tbArchiveContent.Text = "";
        }

        private void tsbArchiveSave_Click(object sender, EventArgs e)
        {
            SaveArchive();
        }

        private void SaveArchive()
        {
            //Temp SQL Variable
            string strTempSql = "";

            //Arichive Validation
            Validation validation = new Validation();
            // Title and content must both be filled. The validator is closed on both paths before
            // anything touches the database.
            validation.Add(tbArchiveTitle, "Archieve title", ContentType.NotEmpty);
            validation.Add(tbArchiveContent, "Archieve content", ContentType.NotEmpty);
            if (!validation.Validate())
            {
                validation.Close();
                return;
            }
            validation.Close();

            //Define SQL Server Connection
            SqlDatabaseConnectionLocal Connection = new SqlDatabaseConnectionLocal();
            // Archives are always stored in the local dictionary database.
            if (!Connection.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }

            //Insert New Archieve
            if (tbArchiveId.Text == "")
            {
                //Check If The Title is exist In Current Project
                strTempSql = "select count(*) from Archive_List where iTableId=" +
                ObjectDataMain.Id + " and cTitle='" + StringReplace.Replace(tbArchiveTitle.Text, StringReplaceType.None) + "' and iProjectID=" + DorbeTor.Information.Project_Code;
                // For a new archive, the title must be unique among this object's archives in the
                // current project.
                if (Convert.ToInt32(Connection.RetrieveFirstCellValue(strTempSql)) > 0)
                {
                    RemindMessage.ShowErrorOkBox("the archive is exsit, please rename it!");
                    Connection.Close();
                    Connection.Dispose();
                    return;
                }

                //String For SQL
                strTempSql = "Insert into Archive_List(cTitle, cContent, iTableID, iProjectID) values('" + StringReplace.Replace(tbArchiveTitle.Text, StringReplaceType.None) + "','" + StringReplace.Replace(tbArchiveContent.Text, StringReplaceType.None) + "'," + ObjectDataMain.Id + "," + DorbeTor.Information.Project_Code + ")";
            }
            //Update Archieve
            else
            {
                //Check If The Title is exist In Current Project
                strTempSql = "select count(*) from Archive_List where iTableId=" +
                ObjectDataMain.Id + " and cTitle='" + StringReplace.Replace(tbArchiveTitle.Text, StringReplaceType.None) + "' and iProjectID=" + DorbeTor.Information.Project_Code + " and iSysCode not in(" + tbArchiveId.Text + ")";
                // When editing, the same uniqueness check runs but excludes the archive's own
                // iSysCode, so keeping the current title is allowed.
                if (Convert.ToInt32(Connection.RetrieveFirstCellValue(strTempSql)) > 0)
                {
                    RemindMessage.ShowErrorOkBox("the archive is exsit, please rename it!");
                    Connection.Close();
                    Connection.Dispose();
                    return;
                }

                //String For SQL
                strTempSql = "Update Archive_List set  cTitle='" + StringReplace.Replace(tbArchiveTitle.Text, StringReplaceType.None) +
                "', cContent='" + StringReplace.Replace(tbArchiveContent.Text, StringReplaceType.None) + "' where iSysCode=" + tbArchiveId.Text;
            }

            //Save To Database
            if (Connection.ExecuteSQL(strTempSql))
            {
                //Remove Old Item Of Search ComboBox And Add New Item
                if (tbArchiveId.Text != "" || this.tbArchiveTitle.Text != tbArchiveTitleOld.Text)
                {
                    // When editing, or when the title differs from the loaded one, the first combo
                    // entry equal to the old title is removed before the new title is added. For
                    // example, renaming "Setup" to "Install" leaves "Install" where "Setup" was.
                    for (int i = 0; i < tscmbArchiveSearch.Items.Count; i++)
                    {
                        if (tscmbArchiveSearch.Items[i].ToString() == tbArchiveTitleOld.Text)
                        {
                            tscmbArchiveSearch.Items.Remove(tscmbArchiveSearch.Items[i]);
                            break;
                        }
                    }
                }
                tscmbArchiveSearch.Items.Add(tbArchiveTitle.Text);

                RemindMessage.ShowInformationOkBox("Archieve save successfully!");
                // Reloads with the last search text, so the list keeps its current filter after a
                // save.
                ShowArchiveList(cSearchText);
            }
            else
            {
                // On failure the edit boxes keep their text, so the user can correct it and save
                // again.
                RemindMessage.ShowErrorOkBox("Archieve save failed");
            }

            //End
            Connection.Close();
            // The connection is closed after both outcomes; the duplicate-title returns above
            // close it themselves.
            Connection.Dispose();
        }

        private void ShowArchiveList(string SearchText)
        {
            //Connection
            SqlDatabaseConnectionLocal Connection = new SqlDatabaseConnectionLocal();
            if (!Connection.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }

            //retrieve the list of the archive to the list view
            SqlCommand sqlComm = new SqlCommand("select iSysCode, cTitle, convert(char(10), dDate ,120) as dDate from Archive_List where iTableID=" + ObjectDataMain.Id + ObjectData.RetrieveConditionSql(SearchText == "" ? "" : "cTitle like @cTitle") + " order by dDate desc");
            // The value wraps the search in wildcards; for example, "log" becomes "%log%" and
            // matches "Changelog". With an empty search text, the like condition is not passed and
            // every archive of the object is listed.
            sqlComm.Parameters.Add("@cTitle", SqlDbType.VarChar, 255).Value = "%" + SearchText + "%";
            // dDate is converted with style 120 into char(10), giving yyyy-mm-dd text, and rows
            // come back newest first.
            SqlDataReader dr = Connection.ExecuteSQLCommandToReader(sqlComm);
            lvArchive.BeginUpdate();
            lvArchive.Items.Clear();
            // The combo box is refilled only on the first call. Later searches show fewer rows,
            // and this guard keeps them from shrinking the title list.
            if (!IsOpened)
            {
                tscmbArchiveSearch.Items.Clear();
            }
            while (dr.Read())
            {
                if (!IsOpened)
                {
                    tscmbArchiveSearch.Items.Add(StringReplace.Replace(dr["cTitle"].ToString(), StringReplaceType.ReplaceEnter));
                }

                lvArchive.Items.Add(new ListViewItem(new string[] {
                StringReplace.Replace(dr["cTitle"].ToString(), StringReplaceType.ReplaceEnter),
                dr["dDate"].ToString()
                }));
                // Tag keeps the archive's iSysCode for tsmiArchiveUpdate_Click.
                lvArchive.Items[lvArchive.Items.Count - 1].Tag = dr["iSysCode"].ToString();
            }
            dr.Close();
            lvArchive.EndUpdate();
            Connection.Close();
            Connection.Dispose();

            // Set after the first load, so later calls leave the combo box to SaveArchive.
            IsOpened = true;
        }

        private void tsmiArchiveUpdate_Click(object sender, EventArgs e)
        {
            //Temp Sql String;
            string strTempSql = "";

            //Connection
            SqlDatabaseConnectionLocal Connection = new SqlDatabaseConnectionLocal();
            if (!Connection.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }

            //Rerive Archieve Information and Bind it To Related Control;
            strTempSql = "select iSysCode, cTitle, cContent from Archive_List where iSysCode=" + lvArchive.SelectedItems[0].Tag;
            // Uses the Tag of the first selected archive; the double-click path and the context
            // menu's Opening handler both require a selection first.
            SqlDataReader dr = Connection.ExecuteReader(strTempSql);
            while (dr.Read())
            {
                // Fills the hidden id and old-title boxes along with the visible ones, which
                // switches SaveArchive to update mode and enables archive export.
                tbArchiveId.Text = dr["iSysCode"].ToString();
                tbArchiveTitleOld.Text = StringReplace.Replace(dr["cTitle"].ToString(), StringReplaceType.ReplaceEnter);
                tbArchiveTitle.Text = StringReplace.Replace(dr["cTitle"].ToString(), StringReplaceType.ReplaceEnter);
                tbArchiveContent.Text = StringReplace.Replace(dr["cContent"].ToString(), StringReplaceType.ReplaceEnter);
            }
            dr.Close();

            //Operation End
            Connection.Close();
            Connection.Dispose();
        }

        /// <summary>
        /// Check If Is Allowed To Edit Condition
        /// </summary>
        private bool IsAllowEdit()
        {
            bool bolAllow = false;
            // True only when the list has rows and one of them is selected.
            if (lvArchive.Items.Count > 0 && lvArchive.SelectedItems.Count > 0)
            {
                bolAllow = true;
            }
            return bolAllow;
        }

        private void tsbArchiveSearch_Click(object sender, EventArgs e)
        {
            // The search runs first. The text is then kept in cSearchText for reloads after a
            // save, and the edit area is cleared as for a new archive.
            ShowArchiveList(this.tscmbArchiveSearch.Text);
            cSearchText = this.tscmbArchiveSearch.Text;
            tsbArchiveNew_Click(this.tsbArchiveNew, EventArgs.Empty);
        }

        private void lvArchive_DoubleClick(object sender, EventArgs e)
        {
            if (IsAllowEdit())
            {
                tsmiArchiveUpdate_Click(this.tsmiArchiveUpdate, EventArgs.Empty);
            }
        }

        private void tscmbArchiveSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyChar == (char)Keys.Enter)
            {
                tsbArchiveSearch_Click(this.tsbArchiveSearch, EventArgs.Empty);
            }
        }

        private void lvArchive_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter in the archive list loads the selected archive, as a double-click does.
                lvArchive_DoubleClick(lvArchive, EventArgs.Empty);
            }
        }

        private void tsmiExportWord_Click(object sender, EventArgs e)
        {
            ObjectData tempTableData = new ObjectData();
            DataField tempField = new DataField();
            // i numbers the objects in the document and is also the 1-based index into
            // ActiveDocument.Tables. This holds because each object row adds exactly one table, in
            // order.
            int i = 1;
            object missing = System.Reflection.Missing.Value;
            SqlDataReader drTable;

            //Define iNowRowCount,To Record The Current Row Counting
            int iNowRowCount = 0;

            Word._Application appWord;
            object strPath;
            try
            {
                SqlDataReader drField;
                // The document is named after the project, not the object, and saved in the
                // dictionary directory.
                strPath = DorbeTor.Information.Product_DictionaryDirectory + "\\" + DorbeTor.Information.Project_Name + ".doc";
                // Create an object variable for the Word application.
                appWord = new Word.Application();

                // Create an object variable for the Word document.
                appWord.Documents.Add(ref missing, ref missing, ref missing, ref missing);

                //Set Default Page Style.
                //Page Size = A4;Orientation = Horizontal;
                appWord.ActiveDocument.PageSetup.PaperSize = Word.WdPaperSize.wdPaperA4;
                // A4 paper in landscape orientation.
                appWord.ActiveDocument.PageSetup.Orientation = Word.WdOrientation.wdOrientLandscape;

                //Set Title.
                appWord.ActiveDocument.Paragraphs.First.Range.Text = DorbeTor.Information.Project_Name + " Database Dictionary";
                // Formatting here applies to the title paragraph only.
                appWord.ActiveDocument.Paragraphs.First.Range.Bold = 2;
                appWord.ActiveDocument.Paragraphs.First.Range.Font.Size = 15;
                appWord.ActiveDocument.Paragraphs.First.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;

                //Create One Paragraph.
                appWord.ActiveDocument.Paragraphs.Add(ref missing);

                //Set The Default Page Style For New Paragraph
                appWord.ActiveDocument.Paragraphs.Last.Range.Bold = 0;
                // The new last paragraph is reset to normal weight, 10 point and left alignment,
                // and paragraphs added after it take on these settings.
                appWord.ActiveDocument.Paragraphs.Last.Range.Font.Size = 10;
                appWord.ActiveDocument.Paragraphs.Last.Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;

                //Connection For The Object
                SqlDatabaseConnectionLocal Connection2 = new SqlDatabaseConnectionLocal();
                //Connection For The Fields
                SqlDatabaseConnectionLocal Connection3 = new SqlDatabaseConnectionLocal();
                // Two local connections are used because the object reader stays open on
                // Connection2 while the field queries run on Connection3, and a SqlConnection
                // holds only one open reader at a time unless multiple active result sets are
                // enabled.
                if (!Connection3.WindowsOpen())
                {
                    RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                    return;
                }
                if (!Connection2.WindowsOpen())
                {
                    RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                    return;
                }

                //Retrieve The Object And Its Fields And Write To The Word
                drTable = Connection2.ExecuteReader(ObjectData.RetrieveLocalObjectsSql("iSysCode=" + ObjectDataMain.Id, "'" + ObjectDataMain.Type.Abbreviation + "'"));
                // Filtered by this object's iSysCode and type, so normally a single object is
                // written; the loop handles however many rows come back.
                while (drTable.Read())
                {
                    tempTableData = CommonInfo.RetrieveLocalObjectData(drTable);
                    appWord.ActiveDocument.Paragraphs.Add(ref missing);
                    Word.Range rangeCurrent = appWord.ActiveDocument.Paragraphs.Last.Range;
                    rangeCurrent.Text = i.ToString() + ". " + tempTableData.Name + "（" + StringReplace.Replace(tempTableData.Caption, StringReplaceType.ReplaceBR) + "）";
                    appWord.ActiveDocument.Paragraphs.Add(ref missing);
                    appWord.ActiveDocument.Paragraphs.Last.Range.Text = StringReplace.Replace(tempTableData.Memo, StringReplaceType.ReplaceBR);
                    // start and end cover the document's last character, so the table is inserted
                    // at the end of the document.
                    object start = appWord.ActiveDocument.Characters.Count - 1;
                    object end = appWord.ActiveDocument.Characters.Count;
                    // The table starts with one header row, with one column per export name.
                    appWord.ActiveDocument.Tables.Add(appWord.ActiveDocument.Range(ref start, ref end), 1, DorbeTor.Information.arrExportName.Length, ref missing, ref missing);

                    for (int j = 0; j < DorbeTor.Information.arrExportName.Length; j++)
                    {
                        // Header cells are 1-based, hence j + 1, with titles looked up from the
                        // export names.
                        appWord.ActiveDocument.Tables[i].Cell(1, j + 1).Range.Text = ExportEntity.RetrieveExportTitle(DorbeTor.Information.arrExportName[j].ToString());
                    }
                    appWord.ActiveDocument.Tables[i].Borders.InsideLineStyle = Word.WdLineStyle.wdLineStyleSingle;
                    appWord.ActiveDocument.Tables[i].Borders.OutsideLineStyle = Word.WdLineStyle.wdLineStyleSingle;

                    // Row 1 is the header, so the first field goes to row 2.
                    iNowRowCount = 1;
                    drField = Connection3.ExecuteReader(DataField.RetrieveLocalTableFieldSql(tempTableData.Id));
                    while (drField.Read())
                    {
                        tempField = CommonInfo.RetrieveFieldObject(drField);
                        // A row is added before ExportContent fills row iNowRowCount of table i.
                        appWord.ActiveDocument.Tables[i].Rows.Add(ref missing);
                        iNowRowCount++;
                        ExportWord.ExportContent(appWord.ActiveDocument, i, iNowRowCount, tempField);
                    }
                    // Only the header row is shaded, after all field rows exist.
                    appWord.ActiveDocument.Tables[i].Rows[1].Shading.BackgroundPatternColor = Word.WdColor.wdColorGray05;
                    drField.Close();
                    iNowRowCount = 0;
                    i++;
                }

                // Save document into the file.
                appWord.ActiveDocument.SaveAs(ref strPath, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                // Word is quit before the file is opened again through the shell.
                appWord.Quit(ref missing, ref missing, ref missing);

                // The saved .doc file is opened through the shell after Word has been quit.
                Process.Start(strPath.ToString());
            }
            catch (Exception exc)
            {
                // Any failure while building the document is shown as the exception's full text.
                MessageBox.Show(exc.ToString());
            }
        }

        private void tsmiArchiveExportToHtml_Click(object sender, EventArgs e)
        {
            //Export
            string strTemplatePath = DorbeTor.Information.Product_CurrentDirectory + "\\Data\\Archive\\Archive.html.txt";
            string strTemplateContent = System.IO.File.ReadAllText(strTemplatePath, System.Text.Encoding.Default);
            // Title and content are converted with StringReplaceType.ReplaceSpace before they
            // replace the placeholders in the template.
            string strHtml = strTemplateContent.Replace("$ArchiveTitle$", StringReplace.Replace(tbArchiveTitle.Text, StringReplaceType.ReplaceSpace));
            strHtml = strHtml.Replace("$ArchiveContent$", StringReplace.Replace(tbArchiveContent.Text, StringReplaceType.ReplaceSpace));
            // The file is named after the archive title and written to the document directory; an
            // earlier export with the same title is overwritten.
            string strTargetPathHtml = DorbeTor.Information.Product_DocumentDirectory + "\\" + tbArchiveTitle.Text + ".html";
            FileStream fs = new FileStream(strTargetPathHtml, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
            sw.Write(strHtml);
            sw.Close();
            fs.Close();
            // The archive style sheet and script are copied next to the page, overwriting older
            // copies.
            System.IO.File.Copy(DorbeTor.Information.Product_CurrentDirectory + "\\Data\\Archive\\Style.css", DorbeTor.Information.Product_DocumentDirectory + "\\Style.css", true);
            System.IO.File.Copy(DorbeTor.Information.Product_CurrentDirectory + "\\Data\\Archive\\JavaScript.js", DorbeTor.Information.Product_DocumentDirectory + "\\JavaScript.js", true);
            Process.Start(DorbeTor.Information.Product_DocumentDirectory + "\\" + tbArchiveTitle.Text + ".html");
        }

        /// <summary>
        /// Writes the archive shown in the edit boxes to a Word document named after its title in
        /// the document directory, then opens it.
        /// </summary>
        private void tsmiArchiveExportToWord_Click(object sender, EventArgs e)
        {
            object missing = System.Reflection.Missing.Value;
            Word._Application appWord;
            object strPath;
            try
            {
                strPath = DorbeTor.Information.Product_DocumentDirectory + "\\" + tbArchiveTitle.Text + ".doc";

                // Create an object variable for the Word application.
                appWord = new Word.Application();

                // Create an object variable for the Word document.
                appWord.Documents.Add(ref missing, ref missing, ref missing, ref missing);

                //Set Default Page Style.

                //Page Size = A3;Orientation = Vertical;
                appWord.ActiveDocument.PageSetup.PaperSize = Word.WdPaperSize.wdPaperA3;
                // A3 paper in portrait orientation.
                appWord.ActiveDocument.PageSetup.Orientation = Word.WdOrientation.wdOrientPortrait;

                //Set Document Title.
                appWord.ActiveDocument.Paragraphs.First.Range.Text = tbArchiveTitle.Text;
                appWord.ActiveDocument.Paragraphs.First.Range.Bold = 2;
                appWord.ActiveDocument.Paragraphs.First.Range.Font.Size = 15;

                //Set Document Title Center Alignment.
                appWord.ActiveDocument.Paragraphs.First.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;

                //Create A New Paragraph.
                appWord.ActiveDocument.Paragraphs.Add(ref missing);

                //Set The New Paragraph Attrubutes.
                appWord.ActiveDocument.Paragraphs.Last.Range.Bold = 0;
                appWord.ActiveDocument.Paragraphs.Last.Range.Font.Size = 10;
                appWord.ActiveDocument.Paragraphs.Last.Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;

                //Write The Archive Content To The New Positon.
                appWord.ActiveDocument.Paragraphs.Add(ref missing);
                // The content goes into its own paragraph after the formatted empty one.
                appWord.ActiveDocument.Paragraphs.Last.Range.Text = tbArchiveContent.Text;

                // Save document into the file.
                object fileName = strPath;
                appWord.ActiveDocument.SaveAs(ref fileName, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                // Word is quit before the file is opened again through the shell.
                appWord.Quit(ref missing, ref missing, ref missing);

                Process.Start(fileName.ToString());
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        private void tsmiArchiveExport_DropDownOpening(object sender, EventArgs e)
        {
            // Export is offered only after an archive has been loaded for editing, which is the
            // only step that fills tbArchiveId.
            if (tbArchiveId.Text == "")
            {
                tsmiArchiveExportToHtml.Enabled = false;
                tsmiArchiveExportToWord.Enabled = false;
            }
            else
            {
                tsmiArchiveExportToHtml.Enabled = true;
                tsmiArchiveExportToWord.Enabled = true;
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // tsmUpdate is enabled only when a field row is selected.
            if (lvField.SelectedItems.Count > 0)
            {
                tsmUpdate.Enabled = true;
            }
            else
            {
                tsmUpdate.Enabled = false;
            }
        }

        private void cmsArchiveForListView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // tsmiArchiveUpdate is enabled through IsAllowEdit, so it is off when nothing is
            // selected.
            tsmiArchiveUpdate.Enabled = this.IsAllowEdit();
        }

        private void tsBtnSQLCustomerize_Click(object sender, EventArgs e)
        {
            // The button toggles the SQL panel and its splitter together.
            if (pnlSQLCustomerize.Visible == true)
            {
                pnlSQLCustomerize.Visible = false;
                spMain.Visible = false;
            }
            else
            {
                // The SQL is generated only when the box is empty, so hand edits survive hiding
                // and showing the panel.
                if (rtbSQLCustomerize.Text == "")
                {
                    ShowSQL();
                }
                pnlSQLCustomerize.Visible = true;
                spMain.Visible = true;
            }

        }

        private void ShowSQL()
        {
            //string related To find
            string strSQL = "";

            //Select
            if (tsTbRecordCount.Text != "")
            {

                // For SQL Server, the row limit goes in a TOP clause after Select.
                if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MSSqlServer)
                {
                    try
                    {
                        // Convert.ToInt32 only checks that the text is a whole number; the text
                        // itself is what goes into the statement.
                        Convert.ToInt32(tsTbRecordCount.Text);
                        strSQL = "Select top " + tsTbRecordCount.Text;
                    }
                    catch
                    {
                        // Text that is not a whole number falls back to top 20.
                        strSQL = "Select top 20";
                    }
                }
                else if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MySql)
                {
                    // MySQL puts its limit at the end instead; see the Limit step below.
                    strSQL = "Select ";
                }
            }
            else
            {
                // An empty count gives a Select without TOP.
                strSQL = "Select ";
            }

            //Field
            int countAll = 0;
            // Each field adds " column," to the statement, taken from all rows or only checked
            // ones depending on cbSQLChecked.
            for (int i = 0; i < lvField.Items.Count; i++)
            {
                if (cbSQLChecked.Checked == true)
                {
                    if (lvField.Items[i].Checked == true)
                    {
                        countAll++;
                        strSQL += checkField(i);
                    }
                }
                else
                {
                    countAll++;
                    strSQL += checkField(i);
                }
            }

            // With "only checked" on and nothing checked, the user is told, the option is switched
            // off and the field tab is shown. The box keeps its previous SQL.
            if (cbSQLChecked.Checked == true && countAll == 0)
            {
                RemindMessage.ShowErrorOkBox("Select at least one field!");
                cbSQLChecked.Checked = false;
                tbMain.SelectedIndex = 0;
                return;
            }

            // Drops the comma after the last column. For example, "Select top 20 [id], [name],"
            // becomes "Select top 20 [id], [name]", and FROM "[dbo].[T]" is appended next.
            strSQL = strSQL.Substring(0, strSQL.Length - 1);

            //from
            if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MSSqlServer)
            {
                strSQL = strSQL + " from " + QuoteSqlIdentifier(ObjectDataMain.Owner) + "." + QuoteSqlIdentifier(ObjectDataMain.Name);

                //byname
                if (cbByname.Checked == true && tbByname.Text.Trim() != "")
                {
                    // With the alias option on, "as [a]" follows the object name, matching the
                    // "[a]." prefix that checkField puts on each column.
                    strSQL = strSQL + " as " + QuoteSqlIdentifier(tbByname.Text.Trim());
                }

            }
            else if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MySql)
            {
                strSQL = strSQL + " from " + QuoteMySqlIdentifier(ObjectDataMain.Owner) + "." + QuoteMySqlIdentifier(ObjectDataMain.Name);

                //byname
                if (cbByname.Checked == true && tbByname.Text.Trim() != "")
                {
                    strSQL = strSQL + " as " + QuoteMySqlIdentifier(tbByname.Text.Trim());
                }
            }

            // The Limit is added for MySQL even when the count is empty, because Convert.ToInt32
            // throws on empty text and the fallback adds Limit 20.
            if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MySql)
            {
                //Limit
                try
                {
                    Convert.ToInt32(tsTbRecordCount.Text);
                    strSQL = strSQL + " Limit " + tsTbRecordCount.Text;
                }
                catch
                {
                    strSQL = strSQL + " Limit 20";
                }
            }
            rtbSQLCustomerize.Text = strSQL;
        }

        /// <summary>
        /// Builds one column entry: a leading space, an optional alias or owner.name prefix, the
        /// quoted field name, an optional AS alias and a trailing comma. For example, with the
        /// alias option on and a caption set: " [a].[id] AS [Identifier],".
        /// </summary>
        private string checkField(int ListViewIndex)
        {
            int i = ListViewIndex;
            string strSQLTemp = " ";

            //syntax_sql
            if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MSSqlServer)
            {
                //byname-field
                if (cbByname.Checked == true && tbByname.Text.Trim() != "")
                {
                    // The alias prefix is written only when the option is checked and the alias
                    // text is not blank.
                    strSQLTemp += QuoteSqlIdentifier(tbByname.Text.Trim()) + ".";
                }

                //with table name
                if (cbSQLTableName.Checked == true)
                {
                    // The owner.name prefix is independent of the alias prefix here; the click
                    // handlers are what keep the two options from both being on.
                    strSQLTemp += QuoteSqlIdentifier(ObjectDataMain.Owner) + "." + QuoteSqlIdentifier(ObjectDataMain.Name) + ".";
                }

                //field
                strSQLTemp += QuoteSqlIdentifier(lvField.Items[i].SubItems[chName.DisplayIndex].Text);

                //Title
                if (cbSQLCaption.Checked == true)
                {
                    if (lvField.Items[i].SubItems[chCaption.DisplayIndex].Text.Trim() != "")
                    {
                        // A blank caption falls back to the field name as the alias, so every
                        // column gets an AS when this option is on.
                        strSQLTemp += " AS " + QuoteSqlIdentifier(lvField.Items[i].SubItems[chCaption.DisplayIndex].Text);
                    }
                    else
                    {
                        strSQLTemp += " AS " + QuoteSqlIdentifier(lvField.Items[i].SubItems[chName.DisplayIndex].Text);
                    }
                }
            }
            // syntax_mysql
            else if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MySql)
            {

                //byname-field
                if (cbByname.Checked == true && tbByname.Text.Trim() != "")
                {
                    // MySQL uses the same steps with backtick quoting.
                    strSQLTemp += QuoteMySqlIdentifier(tbByname.Text.Trim()) + ".";
                }


                //with table name
                if (cbSQLTableName.Checked == true)
                {
                    strSQLTemp += QuoteMySqlIdentifier(ObjectDataMain.Owner) + "." + QuoteMySqlIdentifier(ObjectDataMain.Name) + ".";
                }


                //field
                strSQLTemp += QuoteMySqlIdentifier(lvField.Items[i].SubItems[chName.DisplayIndex].Text);

                //Title
                if (cbSQLCaption.Checked == true)
                {
                    if (lvField.Items[i].SubItems[chCaption.DisplayIndex].Text.Trim() != "")
                    {
                        strSQLTemp += " AS " + QuoteMySqlIdentifier(lvField.Items[i].SubItems[chCaption.DisplayIndex].Text);
                    }
                    else
                    {
                        strSQLTemp += " AS " + QuoteMySqlIdentifier(lvField.Items[i].SubItems[chName.DisplayIndex].Text);
                    }
                }

            }
            // Every entry ends with a comma; ShowSQL strips the last one.
            strSQLTemp += ",";
            return strSQLTemp;
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles single quotes for an SQL Server string literal, and turns null into an empty
            // string; for example, O'Brien becomes O''Brien.
            return (value ?? "").Replace("'", "''");
        }

        private static string EscapeMySqlLiteral(string value)
        {
            // Uses MySqlHelper.EscapeString from the MySQL client library on the value, with null
            // treated as an empty string.
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "");
        }

        private static string QuoteSqlIdentifier(string value)
        {
            // Wraps the value in brackets and doubles any closing bracket inside it; for example,
            // a]b becomes [a]]b].
            return "[" + (value ?? "").Replace("]", "]]") + "]";
        }

        private static string QuoteMySqlIdentifier(string value)
        {
            // Wraps the value in backticks and doubles any backtick inside it; for example, my`tbl
            // becomes `my``tbl`.
            return "`" + (value ?? "").Replace("`", "``") + "`";
        }

        /// <summary>
        /// Runs the SQL panel's text against the server connection for the project's database type
        /// and binds the first result table to the record grid.
        /// </summary>
        private void tsbAction_Click(object sender, EventArgs e)
        {
            //Define SQL
            string strSQL = "";

            //change the tab index
            tbMain.SelectedTab = tpRecord;

            //Connection
            if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MSSqlServer)
            {
                SqlDatabaseConnectionServer Connection = new SqlDatabaseConnectionServer();
                if (!Connection.WindowsOpen())
                {
                    RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                    return;
                }


                //rtbSQLCustomerize
                if (rtbSQLCustomerize.SelectedText != "")
                {
                    // Selected text takes precedence, so part of the box can be run on its own.
                    strSQL = rtbSQLCustomerize.SelectedText;
                }
                else if (rtbSQLCustomerize.Text != "")
                {
                    strSQL = rtbSQLCustomerize.Text;
                }
                else
                {
                    // With an empty box, nothing runs and the connection is closed before
                    // returning.
                    RemindMessage.ShowErrorOkBox("Please write SQL first!");
                    Connection.Close();
                    Connection.Dispose();
                    return;
                }

                //Retrive And Bind DataSource
                try
                {

                    DataSet DataSetTemp = Connection.ExecuteDataSet(strSQL, "_Record");
                    dgvRecord.DataSource = null;
                    dgvRecord.DataSource = DataSetTemp.Tables[0].DefaultView;

                }
                catch (Exception ex)
                {
                    // The SQL Server branch shows the exception message; the MySQL branch below
                    // shows only a fixed text.
                    RemindMessage.ShowErrorOkBox("Action failed!" + ex.Message);
                }
                Connection.Close();
                Connection.Dispose();
            }
            else if (DorbeTor.Information.Project_DatabaseType == DorbeTor.Information.DatabaseType.MySql)
            {
                MySqlDatabaseConnectionServer Connection = new MySqlDatabaseConnectionServer();
                if (!Connection.WindowsOpen())
                {
                    RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                    return;
                }


                //rtbSQLCustomerize
                if (rtbSQLCustomerize.SelectedText != "")
                {
                    strSQL = rtbSQLCustomerize.SelectedText;
                }
                else if (rtbSQLCustomerize.Text != "")
                {
                    strSQL = rtbSQLCustomerize.Text;
                }
                else
                {
                    RemindMessage.ShowErrorOkBox("Please write SQL first!");
                    Connection.Close();
                    Connection.Dispose();
                    return;
                }

                //Retrive And Bind DataSource
                try
                {

                    DataSet DataSetTemp = Connection.ExecuteDataSet(strSQL, "_Record");
                    dgvRecord.DataSource = null;
                    dgvRecord.DataSource = DataSetTemp.Tables[0].DefaultView;

                }
                catch
                {
                    RemindMessage.ShowErrorOkBox("Action failed!");
                }
                Connection.Close();
                Connection.Dispose();

            }



        }

        private void tbByname_TextChanged(object sender, EventArgs e)
        {
            // The alias checkbox is usable only while the alias text is not blank.
            if (tbByname.Text.Trim() != "")
            {
                cbByname.Enabled = true;
            }
            else
            {
                cbByname.Enabled = false;
            }
            // Every alias change goes through cbByname_Click, which unchecks the table-name option
            // and rebuilds the SQL, even when the alias option itself is off.
            cbByname_Click(cbByname, EventArgs.Empty);
        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {
            // Copies the selection if there is one, otherwise the whole text; an empty box copies
            // nothing.
            if (rtbSQLCustomerize.SelectedText != "")
            {
                Clipboard.SetText(rtbSQLCustomerize.SelectedText);
            }
            else
            {
                if (rtbSQLCustomerize.Text != "")
                {
                    Clipboard.SetText(rtbSQLCustomerize.Text);
                }
            }
        }

        private void tsbFieldSearch_Click(object sender, EventArgs e)
        {
            // A blank search does nothing.
            if (tstbField.Text.Trim() == "")
            {
                return;
            }
            for (int i = 0; i < lvField.Items.Count; i++)
            {

                // Case-insensitive substring match on field names; the first matching row gets
                // focus and selection. For example, "ID" finds "UserId".
                if (lvField.Items[i].SubItems[chName.DisplayIndex].Text.ToLower().Length >= tstbField.Text.ToLower().Length && lvField.Items[i].SubItems[chName.DisplayIndex].Text.ToLower().IndexOf(tstbField.Text.ToLower().Trim()) >= 0)
                {
                    lvField.Focus();
                    lvField.Items[i].Focused = true;
                    lvField.Items[i].Selected = true;
                    return;
                }

            }
        }

        private void lvField_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Recounts all checked rows on every check change to set the select and deselect
            // buttons.
            int iChecked = 0;
            for (int i = 0; i < lvField.Items.Count; i++)
            {
                if (lvField.Items[i].Checked)
                {
                    iChecked++;
                }
            }

            if (iChecked == 0)
            {
                tsbSelectNone.Enabled = false;
                tsbSelectAll.Enabled = true;
            }
            else if (iChecked == lvField.Items.Count)
            {
                tsbSelectNone.Enabled = true;
                tsbSelectAll.Enabled = false;
            }
            else
            {
                tsbSelectNone.Enabled = true;
                tsbSelectAll.Enabled = true;
            }

            // The SQL panel text is rebuilt on each check change, even while the panel is hidden.
            ShowSQL();

        }

        private void pnlSQLCustomerize_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the SQL panel at least 120 pixels high; for example, dragging it down to 90
            // resets it to 120.
            if (pnlSQLCustomerize.Height < 120)
            {
                pnlSQLCustomerize.Size = new Size(pnlSQLCustomerize.Width, 120);
            }
        }

        private void cbByname_Click(object sender, EventArgs e)
        {
            // Turning the alias option on or off clears the table-name option, then the SQL is
            // rebuilt.
            if (this.cbSQLTableName.Checked == true)
            {
                this.cbSQLTableName.Checked = false;
            }
            ShowSQL();
        }

        private void cbSQLTableName_Click(object sender, EventArgs e)
        {
            // The reverse of cbByname_Click: the table-name option clears the alias option.
            if (this.cbByname.Checked == true)
            {
                this.cbByname.Checked = false;
            }
            ShowSQL();
        }

        private void cbSQLCaption_Click(object sender, EventArgs e)
        {
            // Caption aliases change every column entry, so the whole statement is rebuilt.
            ShowSQL();
        }

        private void cbSQLChecked_Click(object sender, EventArgs e)
        {
            // Switching between all rows and checked rows rebuilds the statement.
            ShowSQL();
        }
        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only the two context menus created with it; the base Dispose
            // handles the other child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls and wires every event handler. It sets the starting
        /// state the rest of the form relies on: tbSub, pnlSQLCustomerize and spMain hidden,
        /// tsbSelectNone disabled, the record count at 20 and the alias at "a".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripMenuItem tsmiExportExcel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDictionaryObject));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelectAll = new System.Windows.Forms.ToolStripButton();
            this.tsbSelectNone = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbGenerator = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSaveToDictionary = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmUpdateFromScource = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblRecordOne = new System.Windows.Forms.ToolStripLabel();
            this.tsTbRecordCount = new System.Windows.Forms.ToolStripTextBox();
            this.tsLblRecordTwo = new System.Windows.Forms.ToolStripLabel();
            this.tsBtnRecordShow = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSQLCustomerize = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbExportTable = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiExportHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportWord = new System.Windows.Forms.ToolStripMenuItem();
            this.c类ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGeneratorCSharpClass = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ProcedureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGeneratorProcedureInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGeneratorProcedureUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGeneratorProcedureDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGeneratorTable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTableCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTableDrop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFieldAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFieldUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFieldDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiTableRecordToInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tbMain = new System.Windows.Forms.TabControl();
            this.tpDictionary = new System.Windows.Forms.TabPage();
            this.lvField = new System.Windows.Forms.ListView();
            this.chOrder = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chCaption = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chLength = new System.Windows.Forms.ColumnHeader();
            this.chPrecision = new System.Windows.Forms.ColumnHeader();
            this.chScale = new System.Windows.Forms.ColumnHeader();
            this.chConstraint = new System.Windows.Forms.ColumnHeader();
            this.chAllowEmpty = new System.Windows.Forms.ColumnHeader();
            this.chMemo = new System.Windows.Forms.ColumnHeader();
            this.chDefaultValue = new System.Windows.Forms.ColumnHeader();
            this.chCollation = new System.Windows.Forms.ColumnHeader();
            this.chIdentityIncrement = new System.Windows.Forms.ColumnHeader();
            this.chIdentitySeed = new System.Windows.Forms.ColumnHeader();
            this.tpRecord = new System.Windows.Forms.TabPage();
            this.dgvRecord = new System.Windows.Forms.DataGridView();
            this.tpScript = new System.Windows.Forms.TabPage();
            this.tbScript = new System.Windows.Forms.TextBox();
            this.tpMemo = new System.Windows.Forms.TabPage();
            this.tbMemo = new System.Windows.Forms.TextBox();
            this.tpArchive = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tbArchiveContent = new System.Windows.Forms.TextBox();
            this.tbArchiveTitleOld = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbArchiveId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbArchiveTitle = new System.Windows.Forms.TextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbArchiveNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbArchiveSave = new System.Windows.Forms.ToolStripButton();
            this.tsmiArchiveExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiArchiveExportToHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiArchiveExportToWord = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lvArchive = new System.Windows.Forms.ListView();
            this.chArchiveName = new System.Windows.Forms.ColumnHeader();
            this.chArchiveDate = new System.Windows.Forms.ColumnHeader();
            this.cmsArchiveForListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiArchiveUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tscmbArchiveSearch = new System.Windows.Forms.ToolStripComboBox();
            this.tsbArchiveSearch = new System.Windows.Forms.ToolStripButton();
            this.tbSub = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.tsLblObjectTip = new System.Windows.Forms.ToolStripLabel();
            this.tbTableName = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tstbField = new System.Windows.Forms.ToolStripTextBox();
            this.tsbFieldSearch = new System.Windows.Forms.ToolStripButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.spMain = new System.Windows.Forms.Splitter();
            this.pnlSQLCustomerize = new System.Windows.Forms.Panel();
            this.gbAction = new System.Windows.Forms.GroupBox();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.tsbAction = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tbByname = new System.Windows.Forms.TextBox();
            this.cbByname = new System.Windows.Forms.CheckBox();
            this.cbSQLCaption = new System.Windows.Forms.CheckBox();
            this.cbSQLTableName = new System.Windows.Forms.CheckBox();
            this.cbSQLChecked = new System.Windows.Forms.CheckBox();
            this.rtbSQLCustomerize = new System.Windows.Forms.RichTextBox();
            this.pnlHeader = new System.Windows.Forms.Panel();
            tsmiExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tbMain.SuspendLayout();
            this.tpDictionary.SuspendLayout();
            this.tpRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecord)).BeginInit();
            this.tpScript.SuspendLayout();
            this.tpMemo.SuspendLayout();
            this.tpArchive.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.cmsArchiveForListView.SuspendLayout();
            this.panel6.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.tbSub.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlSQLCustomerize.SuspendLayout();
            this.gbAction.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsmiExportExcel
            // 
            tsmiExportExcel.Name = "tsmiExportExcel";
            tsmiExportExcel.Size = new System.Drawing.Size(160, 22);
            tsmiExportExcel.Text = "Export to Excel";
            tsmiExportExcel.Click += new System.EventHandler(this.tsmExportExcel_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelectAll,
            this.tsbSelectNone,
            this.toolStripSeparator1,
            this.tsddbGenerator,
            this.toolStripSeparator4,
            this.tsSaveToDictionary,
            this.toolStripSeparator9,
            this.tsmUpdateFromScource,
            this.toolStripSeparator2,
            this.tsLblRecordOne,
            this.tsTbRecordCount,
            this.tsLblRecordTwo,
            this.tsBtnRecordShow,
            this.tsBtnSQLCustomerize,
            this.toolStripSeparator3,
            this.tsddbExportTable});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(980, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelectAll
            // 
            this.tsbSelectAll.Image = global::DatabaseDictionaryClient.Properties.Resources.checkall;
            this.tsbSelectAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSelectAll.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbSelectAll.Name = "tsbSelectAll";
            this.tsbSelectAll.Size = new System.Drawing.Size(82, 22);
            this.tsbSelectAll.Text = "Select All";
            this.tsbSelectAll.Click += new System.EventHandler(this.tsbSelectAll_Click);
            // 
            // tsbSelectNone
            // 
            this.tsbSelectNone.Enabled = false;
            this.tsbSelectNone.Image = global::DatabaseDictionaryClient.Properties.Resources.checkNone;
            this.tsbSelectNone.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSelectNone.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbSelectNone.Name = "tsbSelectNone";
            this.tsbSelectNone.Size = new System.Drawing.Size(94, 22);
            this.tsbSelectNone.Text = "Deselect All";
            this.tsbSelectNone.Click += new System.EventHandler(this.tsbSelectNone_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsddbGenerator
            // 
            this.tsddbGenerator.Name = "tsddbGenerator";
            this.tsddbGenerator.Size = new System.Drawing.Size(66, 22);
            this.tsddbGenerator.Text = "Generate";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsSaveToDictionary
            // 
            this.tsSaveToDictionary.Image = global::DatabaseDictionaryClient.Properties.Resources.Save;
            this.tsSaveToDictionary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsSaveToDictionary.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsSaveToDictionary.Name = "tsSaveToDictionary";
            this.tsSaveToDictionary.Size = new System.Drawing.Size(47, 22);
            this.tsSaveToDictionary.Tag = "0";
            this.tsSaveToDictionary.Text = "Save";
            this.tsSaveToDictionary.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tsmUpdateFromScource
            // 
            this.tsmUpdateFromScource.Image = global::DatabaseDictionaryClient.Properties.Resources.UpdateToNew;
            this.tsmUpdateFromScource.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmUpdateFromScource.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmUpdateFromScource.Name = "tsmUpdateFromScource";
            this.tsmUpdateFromScource.Size = new System.Drawing.Size(124, 22);
            this.tsmUpdateFromScource.Text = "Check for Updates";
            this.tsmUpdateFromScource.Click += new System.EventHandler(this.tsmUpdateFromScource_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLblRecordOne
            // 
            this.tsLblRecordOne.Name = "tsLblRecordOne";
            this.tsLblRecordOne.Size = new System.Drawing.Size(53, 22);
            this.tsLblRecordOne.Text = "Retrieve";
            // 
            // tsTbRecordCount
            // 
            this.tsTbRecordCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsTbRecordCount.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.tsTbRecordCount.Name = "tsTbRecordCount";
            this.tsTbRecordCount.Size = new System.Drawing.Size(50, 24);
            this.tsTbRecordCount.Text = "20";
            // 
            // tsLblRecordTwo
            // 
            this.tsLblRecordTwo.Name = "tsLblRecordTwo";
            this.tsLblRecordTwo.Size = new System.Drawing.Size(47, 22);
            this.tsLblRecordTwo.Text = "Records";
            // 
            // tsBtnRecordShow
            // 
            this.tsBtnRecordShow.Image = global::DatabaseDictionaryClient.Properties.Resources.Search;
            this.tsBtnRecordShow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnRecordShow.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnRecordShow.Name = "tsBtnRecordShow";
            this.tsBtnRecordShow.Size = new System.Drawing.Size(60, 22);
            this.tsBtnRecordShow.Text = "Action";
            this.tsBtnRecordShow.Click += new System.EventHandler(this.tsBtnRecordShow_Click);
            // 
            // tsBtnSQLCustomerize
            // 
            this.tsBtnSQLCustomerize.Image = global::DatabaseDictionaryClient.Properties.Resources.Search;
            this.tsBtnSQLCustomerize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnSQLCustomerize.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnSQLCustomerize.Name = "tsBtnSQLCustomerize";
            this.tsBtnSQLCustomerize.Size = new System.Drawing.Size(102, 22);
            this.tsBtnSQLCustomerize.Text = "Customize SQL";
            this.tsBtnSQLCustomerize.Click += new System.EventHandler(this.tsBtnSQLCustomerize_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsddbExportTable
            // 
            this.tsddbExportTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportHtml,
            tsmiExportExcel,
            this.tsmiExportWord});
            this.tsddbExportTable.Image = global::DatabaseDictionaryClient.Properties.Resources.Export;
            this.tsddbExportTable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsddbExportTable.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsddbExportTable.Name = "tsddbExportTable";
            this.tsddbExportTable.Size = new System.Drawing.Size(69, 22);
            this.tsddbExportTable.Text = "Export";
            // 
            // tsmiExportHtml
            // 
            this.tsmiExportHtml.Name = "tsmiExportHtml";
            this.tsmiExportHtml.Size = new System.Drawing.Size(160, 22);
            this.tsmiExportHtml.Text = "Export to Html";
            this.tsmiExportHtml.Click += new System.EventHandler(this.tsmExportHtml_Click);
            // 
            // tsmiExportWord
            // 
            this.tsmiExportWord.Name = "tsmiExportWord";
            this.tsmiExportWord.Size = new System.Drawing.Size(160, 22);
            this.tsmiExportWord.Text = "Export to Word";
            this.tsmiExportWord.Click += new System.EventHandler(this.tsmiExportWord_Click);
            // 
            // c类ToolStripMenuItem
            // 
            this.c类ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGeneratorCSharpClass});
            this.c类ToolStripMenuItem.Image = global::DatabaseDictionaryClient.Properties.Resources.cSharp;
            this.c类ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.c类ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.c类ToolStripMenuItem.Name = "c类ToolStripMenuItem";
            this.c类ToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.c类ToolStripMenuItem.Text = "C#";
            // 
            // tsmiGeneratorCSharpClass
            // 
            this.tsmiGeneratorCSharpClass.Name = "tsmiGeneratorCSharpClass";
            this.tsmiGeneratorCSharpClass.Size = new System.Drawing.Size(136, 22);
            this.tsmiGeneratorCSharpClass.Text = "Basic Class";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(120, 6);
            // 
            // ProcedureToolStripMenuItem
            // 
            this.ProcedureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGeneratorProcedureInsert,
            this.tsmiGeneratorProcedureUpdate,
            this.tsmiGeneratorProcedureDelete});
            this.ProcedureToolStripMenuItem.Image = global::DatabaseDictionaryClient.Properties.Resources.Procedure;
            this.ProcedureToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ProcedureToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ProcedureToolStripMenuItem.Name = "ProcedureToolStripMenuItem";
            this.ProcedureToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.ProcedureToolStripMenuItem.Text = "Procedure";
            // 
            // tsmiGeneratorProcedureInsert
            // 
            this.tsmiGeneratorProcedureInsert.Name = "tsmiGeneratorProcedureInsert";
            this.tsmiGeneratorProcedureInsert.Size = new System.Drawing.Size(106, 22);
            this.tsmiGeneratorProcedureInsert.Text = "Add";
            // 
            // tsmiGeneratorProcedureUpdate
            // 
            this.tsmiGeneratorProcedureUpdate.Name = "tsmiGeneratorProcedureUpdate";
            this.tsmiGeneratorProcedureUpdate.Size = new System.Drawing.Size(106, 22);
            this.tsmiGeneratorProcedureUpdate.Text = "Update";
            // 
            // tsmiGeneratorProcedureDelete
            // 
            this.tsmiGeneratorProcedureDelete.Name = "tsmiGeneratorProcedureDelete";
            this.tsmiGeneratorProcedureDelete.Size = new System.Drawing.Size(106, 22);
            this.tsmiGeneratorProcedureDelete.Text = "Delete";
            // 
            // tsmiGeneratorTable
            // 
            this.tsmiGeneratorTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTableCreate,
            this.tsmiTableDrop,
            this.toolStripSeparator7,
            this.tsmiFieldAdd,
            this.tsmiFieldUpdate,
            this.tsmiFieldDelete,
            this.toolStripSeparator8,
            this.tsmiTableRecordToInsert});
            this.tsmiGeneratorTable.Name = "tsmiGeneratorTable";
            this.tsmiGeneratorTable.Size = new System.Drawing.Size(123, 22);
            this.tsmiGeneratorTable.Text = "Table";
            // 
            // tsmiTableCreate
            // 
            this.tsmiTableCreate.Name = "tsmiTableCreate";
            this.tsmiTableCreate.Size = new System.Drawing.Size(190, 22);
            this.tsmiTableCreate.Text = "Table Add";
            this.tsmiTableCreate.Visible = false;
            // 
            // tsmiTableDrop
            // 
            this.tsmiTableDrop.Name = "tsmiTableDrop";
            this.tsmiTableDrop.Size = new System.Drawing.Size(190, 22);
            this.tsmiTableDrop.Text = "Table Delete";
            this.tsmiTableDrop.Visible = false;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(187, 6);
            this.toolStripSeparator7.Visible = false;
            // 
            // tsmiFieldAdd
            // 
            this.tsmiFieldAdd.Name = "tsmiFieldAdd";
            this.tsmiFieldAdd.Size = new System.Drawing.Size(190, 22);
            this.tsmiFieldAdd.Text = "Field Add";
            // 
            // tsmiFieldUpdate
            // 
            this.tsmiFieldUpdate.Name = "tsmiFieldUpdate";
            this.tsmiFieldUpdate.Size = new System.Drawing.Size(190, 22);
            this.tsmiFieldUpdate.Text = "Field Update";
            // 
            // tsmiFieldDelete
            // 
            this.tsmiFieldDelete.Name = "tsmiFieldDelete";
            this.tsmiFieldDelete.Size = new System.Drawing.Size(190, 22);
            this.tsmiFieldDelete.Text = "Field Delete";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(187, 6);
            // 
            // tsmiTableRecordToInsert
            // 
            this.tsmiTableRecordToInsert.Name = "tsmiTableRecordToInsert";
            this.tsmiTableRecordToInsert.Size = new System.Drawing.Size(190, 22);
            this.tsmiTableRecordToInsert.Text = "Data to Insert Claus";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(120, 6);
            // 
            // TemplateToolStripMenuItem
            // 
            this.TemplateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem});
            this.TemplateToolStripMenuItem.Name = "TemplateToolStripMenuItem";
            this.TemplateToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.TemplateToolStripMenuItem.Text = "Template";
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.defaultToolStripMenuItem.Text = "Class";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmUpdate});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsmUpdate
            // 
            this.tsmUpdate.Name = "tsmUpdate";
            this.tsmUpdate.Size = new System.Drawing.Size(94, 22);
            this.tsmUpdate.Text = "修改";
            this.tsmUpdate.Click += new System.EventHandler(this.lvField_DoubleClick);
            // 
            // tbMain
            // 
            this.tbMain.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tbMain.Controls.Add(this.tpDictionary);
            this.tbMain.Controls.Add(this.tpRecord);
            this.tbMain.Controls.Add(this.tpScript);
            this.tbMain.Controls.Add(this.tpMemo);
            this.tbMain.Controls.Add(this.tpArchive);
            this.tbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMain.Location = new System.Drawing.Point(0, 0);
            this.tbMain.Name = "tbMain";
            this.tbMain.SelectedIndex = 0;
            this.tbMain.Size = new System.Drawing.Size(980, 302);
            this.tbMain.TabIndex = 4;
            this.tbMain.SelectedIndexChanged += new System.EventHandler(this.tbMain_SelectedIndexChanged);
            // 
            // tpDictionary
            // 
            this.tpDictionary.Controls.Add(this.lvField);
            this.tpDictionary.Location = new System.Drawing.Point(4, 24);
            this.tpDictionary.Name = "tpDictionary";
            this.tpDictionary.Padding = new System.Windows.Forms.Padding(3);
            this.tpDictionary.Size = new System.Drawing.Size(972, 274);
            this.tpDictionary.TabIndex = 0;
            this.tpDictionary.Text = "Field";
            this.tpDictionary.UseVisualStyleBackColor = true;
            // 
            // lvField
            // 
            this.lvField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvField.CheckBoxes = true;
            this.lvField.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chOrder,
            this.chName,
            this.chCaption,
            this.chType,
            this.chLength,
            this.chPrecision,
            this.chScale,
            this.chConstraint,
            this.chAllowEmpty,
            this.chMemo,
            this.chDefaultValue,
            this.chCollation,
            this.chIdentityIncrement,
            this.chIdentitySeed});
            this.lvField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvField.FullRowSelect = true;
            this.lvField.GridLines = true;
            this.lvField.Location = new System.Drawing.Point(3, 3);
            this.lvField.MultiSelect = false;
            this.lvField.Name = "lvField";
            this.lvField.Size = new System.Drawing.Size(966, 268);
            this.lvField.TabIndex = 4;
            this.lvField.UseCompatibleStateImageBehavior = false;
            this.lvField.View = System.Windows.Forms.View.Details;
            this.lvField.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvField_ItemChecked);
            this.lvField.DoubleClick += new System.EventHandler(this.lvField_DoubleClick);
            this.lvField.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvField_KeyPress);
            // 
            // chOrder
            // 
            this.chOrder.Text = "Order";
            this.chOrder.Width = 50;
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 200;
            // 
            // chCaption
            // 
            this.chCaption.Text = "Caption";
            this.chCaption.Width = 200;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 120;
            // 
            // chLength
            // 
            this.chLength.Text = "Length";
            this.chLength.Width = 70;
            // 
            // chPrecision
            // 
            this.chPrecision.Text = "Precision";
            this.chPrecision.Width = 70;
            // 
            // chScale
            // 
            this.chScale.Text = "Scale";
            this.chScale.Width = 70;
            // 
            // chConstraint
            // 
            this.chConstraint.Text = "Constraint";
            this.chConstraint.Width = 80;
            // 
            // chAllowEmpty
            // 
            this.chAllowEmpty.Text = "AllowEmpty";
            this.chAllowEmpty.Width = 80;
            // 
            // chMemo
            // 
            this.chMemo.Text = "Memo";
            this.chMemo.Width = 200;
            // 
            // chDefaultValue
            // 
            this.chDefaultValue.Text = "Default Value";
            this.chDefaultValue.Width = 150;
            // 
            // chCollation
            // 
            this.chCollation.Text = "Collation";
            this.chCollation.Width = 150;
            // 
            // chIdentityIncrement
            // 
            this.chIdentityIncrement.Text = "Identity Increment";
            this.chIdentityIncrement.Width = 150;
            // 
            // chIdentitySeed
            // 
            this.chIdentitySeed.Text = "Identity Seed";
            this.chIdentitySeed.Width = 150;
            // 
            // tpRecord
            // 
            this.tpRecord.Controls.Add(this.dgvRecord);
            this.tpRecord.Location = new System.Drawing.Point(4, 24);
            this.tpRecord.Name = "tpRecord";
            this.tpRecord.Padding = new System.Windows.Forms.Padding(3);
            this.tpRecord.Size = new System.Drawing.Size(972, 274);
            this.tpRecord.TabIndex = 1;
            this.tpRecord.Text = "Record";
            this.tpRecord.UseVisualStyleBackColor = true;
            // 
            // dgvRecord
            // 
            this.dgvRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecord.Location = new System.Drawing.Point(3, 3);
            this.dgvRecord.Name = "dgvRecord";
            this.dgvRecord.ReadOnly = true;
            this.dgvRecord.RowTemplate.Height = 23;
            this.dgvRecord.Size = new System.Drawing.Size(966, 268);
            this.dgvRecord.TabIndex = 0;
            this.dgvRecord.Text = "dataGridView1";
            // 
            // tpScript
            // 
            this.tpScript.Controls.Add(this.tbScript);
            this.tpScript.Location = new System.Drawing.Point(4, 24);
            this.tpScript.Name = "tpScript";
            this.tpScript.Padding = new System.Windows.Forms.Padding(3);
            this.tpScript.Size = new System.Drawing.Size(972, 274);
            this.tpScript.TabIndex = 5;
            this.tpScript.Text = "Script";
            this.tpScript.UseVisualStyleBackColor = true;
            // 
            // tbScript
            // 
            this.tbScript.BackColor = System.Drawing.Color.White;
            this.tbScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbScript.Font = new System.Drawing.Font("宋体", 10F);
            this.tbScript.Location = new System.Drawing.Point(3, 3);
            this.tbScript.Multiline = true;
            this.tbScript.Name = "tbScript";
            this.tbScript.ReadOnly = true;
            this.tbScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbScript.Size = new System.Drawing.Size(966, 268);
            this.tbScript.TabIndex = 1;
            // 
            // tpMemo
            // 
            this.tpMemo.Controls.Add(this.tbMemo);
            this.tpMemo.Location = new System.Drawing.Point(4, 24);
            this.tpMemo.Name = "tpMemo";
            this.tpMemo.Padding = new System.Windows.Forms.Padding(3);
            this.tpMemo.Size = new System.Drawing.Size(972, 274);
            this.tpMemo.TabIndex = 3;
            this.tpMemo.Text = "Memo";
            this.tpMemo.UseVisualStyleBackColor = true;
            // 
            // tbMemo
            // 
            this.tbMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMemo.Font = new System.Drawing.Font("宋体", 10F);
            this.tbMemo.Location = new System.Drawing.Point(3, 3);
            this.tbMemo.Multiline = true;
            this.tbMemo.Name = "tbMemo";
            this.tbMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbMemo.Size = new System.Drawing.Size(966, 268);
            this.tbMemo.TabIndex = 0;
            // 
            // tpArchive
            // 
            this.tpArchive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpArchive.Controls.Add(this.panel3);
            this.tpArchive.Controls.Add(this.panel2);
            this.tpArchive.Location = new System.Drawing.Point(4, 24);
            this.tpArchive.Name = "tpArchive";
            this.tpArchive.Padding = new System.Windows.Forms.Padding(3);
            this.tpArchive.Size = new System.Drawing.Size(972, 274);
            this.tpArchive.TabIndex = 4;
            this.tpArchive.Text = "Archieve";
            this.tpArchive.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(292, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(675, 266);
            this.panel3.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.tbArchiveContent);
            this.panel5.Controls.Add(this.tbArchiveTitleOld);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.tbArchiveId);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.tbArchiveTitle);
            this.panel5.Controls.Add(this.toolStrip2);
            this.panel5.Location = new System.Drawing.Point(7, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(668, 352);
            this.panel5.TabIndex = 1;
            // 
            // tbArchiveContent
            // 
            this.tbArchiveContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbArchiveContent.Font = new System.Drawing.Font("宋体", 10F);
            this.tbArchiveContent.Location = new System.Drawing.Point(9, 99);
            this.tbArchiveContent.Multiline = true;
            this.tbArchiveContent.Name = "tbArchiveContent";
            this.tbArchiveContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbArchiveContent.Size = new System.Drawing.Size(654, 248);
            this.tbArchiveContent.TabIndex = 9;
            // 
            // tbArchiveTitleOld
            // 
            this.tbArchiveTitleOld.Location = new System.Drawing.Point(289, 26);
            this.tbArchiveTitleOld.Name = "tbArchiveTitleOld";
            this.tbArchiveTitleOld.Size = new System.Drawing.Size(100, 21);
            this.tbArchiveTitleOld.TabIndex = 5;
            this.tbArchiveTitleOld.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Content";
            // 
            // tbArchiveId
            // 
            this.tbArchiveId.Location = new System.Drawing.Point(112, 22);
            this.tbArchiveId.Name = "tbArchiveId";
            this.tbArchiveId.Size = new System.Drawing.Size(134, 21);
            this.tbArchiveId.TabIndex = 4;
            this.tbArchiveId.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Title";
            // 
            // tbArchiveTitle
            // 
            this.tbArchiveTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbArchiveTitle.Location = new System.Drawing.Point(8, 47);
            this.tbArchiveTitle.Name = "tbArchiveTitle";
            this.tbArchiveTitle.Size = new System.Drawing.Size(656, 21);
            this.tbArchiveTitle.TabIndex = 1;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbArchiveNew,
            this.toolStripSeparator10,
            this.tsbArchiveSave,
            this.tsmiArchiveExport});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(666, 25);
            this.toolStrip2.TabIndex = 6;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbArchiveNew
            // 
            this.tsbArchiveNew.Image = global::DatabaseDictionaryClient.Properties.Resources.New;
            this.tsbArchiveNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbArchiveNew.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbArchiveNew.Name = "tsbArchiveNew";
            this.tsbArchiveNew.Size = new System.Drawing.Size(40, 22);
            this.tsbArchiveNew.Text = "New";
            this.tsbArchiveNew.Click += new System.EventHandler(this.tsbArchiveNew_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbArchiveSave
            // 
            this.tsbArchiveSave.Image = global::DatabaseDictionaryClient.Properties.Resources.Save;
            this.tsbArchiveSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbArchiveSave.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbArchiveSave.Name = "tsbArchiveSave";
            this.tsbArchiveSave.Size = new System.Drawing.Size(47, 22);
            this.tsbArchiveSave.Text = "Save";
            this.tsbArchiveSave.Click += new System.EventHandler(this.tsbArchiveSave_Click);
            // 
            // tsmiArchiveExport
            // 
            this.tsmiArchiveExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiArchiveExportToHtml,
            this.tsmiArchiveExportToWord});
            this.tsmiArchiveExport.Image = global::DatabaseDictionaryClient.Properties.Resources.Export;
            this.tsmiArchiveExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiArchiveExport.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmiArchiveExport.Name = "tsmiArchiveExport";
            this.tsmiArchiveExport.Size = new System.Drawing.Size(69, 22);
            this.tsmiArchiveExport.Text = "Export";
            this.tsmiArchiveExport.DropDownOpening += new System.EventHandler(this.tsmiArchiveExport_DropDownOpening);
            // 
            // tsmiArchiveExportToHtml
            // 
            this.tsmiArchiveExportToHtml.Name = "tsmiArchiveExportToHtml";
            this.tsmiArchiveExportToHtml.Size = new System.Drawing.Size(154, 22);
            this.tsmiArchiveExportToHtml.Text = "Export to HTML";
            this.tsmiArchiveExportToHtml.Click += new System.EventHandler(this.tsmiArchiveExportToHtml_Click);
            // 
            // tsmiArchiveExportToWord
            // 
            this.tsmiArchiveExportToWord.Name = "tsmiArchiveExportToWord";
            this.tsmiArchiveExportToWord.Size = new System.Drawing.Size(154, 22);
            this.tsmiArchiveExportToWord.Text = "Export to Word";
            this.tsmiArchiveExportToWord.Click += new System.EventHandler(this.tsmiArchiveExportToWord_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(289, 266);
            this.panel2.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lvArchive);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 25);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(289, 241);
            this.panel7.TabIndex = 2;
            // 
            // lvArchive
            // 
            this.lvArchive.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvArchive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvArchive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chArchiveName,
            this.chArchiveDate});
            this.lvArchive.ContextMenuStrip = this.cmsArchiveForListView;
            this.lvArchive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvArchive.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvArchive.FullRowSelect = true;
            this.lvArchive.GridLines = true;
            this.lvArchive.HideSelection = false;
            this.lvArchive.Location = new System.Drawing.Point(0, 0);
            this.lvArchive.Name = "lvArchive";
            this.lvArchive.Size = new System.Drawing.Size(289, 241);
            this.lvArchive.TabIndex = 0;
            this.lvArchive.UseCompatibleStateImageBehavior = false;
            this.lvArchive.View = System.Windows.Forms.View.Details;
            this.lvArchive.DoubleClick += new System.EventHandler(this.lvArchive_DoubleClick);
            this.lvArchive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvArchive_KeyPress);
            // 
            // chArchiveName
            // 
            this.chArchiveName.Text = "Name";
            this.chArchiveName.Width = 171;
            // 
            // chArchiveDate
            // 
            this.chArchiveDate.Text = "Date";
            this.chArchiveDate.Width = 94;
            // 
            // cmsArchiveForListView
            // 
            this.cmsArchiveForListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiArchiveUpdate});
            this.cmsArchiveForListView.Name = "cmsArchiveForListView";
            this.cmsArchiveForListView.Size = new System.Drawing.Size(95, 26);
            this.cmsArchiveForListView.Opening += new System.ComponentModel.CancelEventHandler(this.cmsArchiveForListView_Opening);
            // 
            // tsmiArchiveUpdate
            // 
            this.tsmiArchiveUpdate.Name = "tsmiArchiveUpdate";
            this.tsmiArchiveUpdate.Size = new System.Drawing.Size(94, 22);
            this.tsmiArchiveUpdate.Text = "修改";
            this.tsmiArchiveUpdate.Click += new System.EventHandler(this.tsmiArchiveUpdate_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.toolStrip3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(289, 25);
            this.panel6.TabIndex = 1;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmbArchiveSearch,
            this.tsbArchiveSearch});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(289, 25);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tscmbArchiveSearch
            // 
            this.tscmbArchiveSearch.DropDownWidth = 150;
            this.tscmbArchiveSearch.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tscmbArchiveSearch.Name = "tscmbArchiveSearch";
            this.tscmbArchiveSearch.Size = new System.Drawing.Size(210, 25);
            this.tscmbArchiveSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tscmbArchiveSearch_KeyPress);
            // 
            // tsbArchiveSearch
            // 
            this.tsbArchiveSearch.Image = global::DatabaseDictionaryClient.Properties.Resources.Search;
            this.tsbArchiveSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbArchiveSearch.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbArchiveSearch.Name = "tsbArchiveSearch";
            this.tsbArchiveSearch.Size = new System.Drawing.Size(60, 22);
            this.tsbArchiveSearch.Text = "Search";
            this.tsbArchiveSearch.Click += new System.EventHandler(this.tsbArchiveSearch_Click);
            // 
            // tbSub
            // 
            this.tbSub.Controls.Add(this.tabPage1);
            this.tbSub.Controls.Add(this.tabPage2);
            this.tbSub.Location = new System.Drawing.Point(35, 82);
            this.tbSub.Name = "tbSub";
            this.tbSub.SelectedIndex = 0;
            this.tbSub.Size = new System.Drawing.Size(185, 23);
            this.tbSub.TabIndex = 3;
            this.tbSub.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(177, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(177, 0);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblObjectTip,
            this.tbTableName,
            this.toolStripSeparator11,
            this.toolStripLabel1,
            this.tstbField,
            this.tsbFieldSearch});
            this.toolStrip4.Location = new System.Drawing.Point(0, 25);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(980, 25);
            this.toolStrip4.TabIndex = 2;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // tsLblObjectTip
            // 
            this.tsLblObjectTip.Name = "tsLblObjectTip";
            this.tsLblObjectTip.Size = new System.Drawing.Size(113, 22);
            this.tsLblObjectTip.Text = "Table Description:";
            // 
            // tbTableName
            // 
            this.tbTableName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTableName.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.tbTableName.Name = "tbTableName";
            this.tbTableName.Size = new System.Drawing.Size(250, 24);
            this.tbTableName.TextBox.MinimumSize = new System.Drawing.Size(250, 0);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel1.Text = "Field:";
            // 
            // tstbField
            // 
            this.tstbField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstbField.Name = "tstbField";
            this.tstbField.Size = new System.Drawing.Size(150, 25);
            this.tstbField.TextBox.MinimumSize = new System.Drawing.Size(150, 0);
            // 
            // tsbFieldSearch
            // 
            this.tsbFieldSearch.BackColor = System.Drawing.Color.Transparent;
            this.tsbFieldSearch.Image = global::DatabaseDictionaryClient.Properties.Resources.Search;
            this.tsbFieldSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbFieldSearch.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbFieldSearch.Name = "tsbFieldSearch";
            this.tsbFieldSearch.Size = new System.Drawing.Size(60, 22);
            this.tsbFieldSearch.Text = "Search";
            this.tsbFieldSearch.Click += new System.EventHandler(this.tsbFieldSearch_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel4);
            this.panel8.Controls.Add(this.spMain);
            this.panel8.Controls.Add(this.pnlSQLCustomerize);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 53);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(980, 422);
            this.panel8.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tbMain);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 120);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(980, 302);
            this.panel4.TabIndex = 6;
            // 
            // spMain
            // 
            this.spMain.BackColor = System.Drawing.SystemColors.Control;
            this.spMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.spMain.Location = new System.Drawing.Point(0, 115);
            this.spMain.Name = "spMain";
            this.spMain.Size = new System.Drawing.Size(980, 5);
            this.spMain.TabIndex = 7;
            this.spMain.TabStop = false;
            this.spMain.Visible = false;
            // 
            // pnlSQLCustomerize
            // 
            this.pnlSQLCustomerize.Controls.Add(this.gbAction);
            this.pnlSQLCustomerize.Controls.Add(this.tbSub);
            this.pnlSQLCustomerize.Controls.Add(this.rtbSQLCustomerize);
            this.pnlSQLCustomerize.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSQLCustomerize.Location = new System.Drawing.Point(0, 0);
            this.pnlSQLCustomerize.Name = "pnlSQLCustomerize";
            this.pnlSQLCustomerize.Size = new System.Drawing.Size(980, 115);
            this.pnlSQLCustomerize.TabIndex = 5;
            this.pnlSQLCustomerize.Visible = false;
            this.pnlSQLCustomerize.SizeChanged += new System.EventHandler(this.pnlSQLCustomerize_SizeChanged);
            // 
            // gbAction
            // 
            this.gbAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAction.Controls.Add(this.toolStrip5);
            this.gbAction.Controls.Add(this.tbByname);
            this.gbAction.Controls.Add(this.cbByname);
            this.gbAction.Controls.Add(this.cbSQLCaption);
            this.gbAction.Controls.Add(this.cbSQLTableName);
            this.gbAction.Controls.Add(this.cbSQLChecked);
            this.gbAction.Location = new System.Drawing.Point(760, -3);
            this.gbAction.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbAction.Name = "gbAction";
            this.gbAction.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbAction.Size = new System.Drawing.Size(220, 115);
            this.gbAction.TabIndex = 5;
            this.gbAction.TabStop = false;
            // 
            // toolStrip5
            // 
            this.toolStrip5.AutoSize = false;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAction,
            this.tsbCopy});
            this.toolStrip5.Location = new System.Drawing.Point(3, 14);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(214, 25);
            this.toolStrip5.TabIndex = 6;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // tsbAction
            // 
            this.tsbAction.Image = global::DatabaseDictionaryClient.Properties.Resources.Action;
            this.tsbAction.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAction.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbAction.Name = "tsbAction";
            this.tsbAction.Size = new System.Drawing.Size(56, 22);
            this.tsbAction.Text = "Action";
            this.tsbAction.Click += new System.EventHandler(this.tsbAction_Click);
            // 
            // tsbCopy
            // 
            this.tsbCopy.Image = global::DatabaseDictionaryClient.Properties.Resources.Copy;
            this.tsbCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(48, 22);
            this.tsbCopy.Text = "Copy";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tbByname
            // 
            this.tbByname.Location = new System.Drawing.Point(22, 87);
            this.tbByname.Name = "tbByname";
            this.tbByname.Size = new System.Drawing.Size(81, 21);
            this.tbByname.TabIndex = 6;
            this.tbByname.Text = "a";
            this.tbByname.TextChanged += new System.EventHandler(this.tbByname_TextChanged);
            // 
            // cbByname
            // 
            this.cbByname.Location = new System.Drawing.Point(6, 87);
            this.cbByname.Name = "cbByname";
            this.cbByname.Size = new System.Drawing.Size(207, 21);
            this.cbByname.TabIndex = 5;
            this.cbByname.Text = "              use nickname";
            this.cbByname.UseVisualStyleBackColor = true;
            this.cbByname.Click += new System.EventHandler(this.cbByname_Click);
            // 
            // cbSQLCaption
            // 
            this.cbSQLCaption.AutoSize = true;
            this.cbSQLCaption.Location = new System.Drawing.Point(6, 41);
            this.cbSQLCaption.Name = "cbSQLCaption";
            this.cbSQLCaption.Size = new System.Drawing.Size(72, 16);
            this.cbSQLCaption.TabIndex = 4;
            this.cbSQLCaption.Text = "AS Title";
            this.cbSQLCaption.UseVisualStyleBackColor = true;
            this.cbSQLCaption.Click += new System.EventHandler(this.cbSQLCaption_Click);
            // 
            // cbSQLTableName
            // 
            this.cbSQLTableName.AutoSize = true;
            this.cbSQLTableName.Location = new System.Drawing.Point(94, 40);
            this.cbSQLTableName.Name = "cbSQLTableName";
            this.cbSQLTableName.Size = new System.Drawing.Size(114, 16);
            this.cbSQLTableName.TabIndex = 2;
            this.cbSQLTableName.Text = "Show Table Name";
            this.cbSQLTableName.UseVisualStyleBackColor = true;
            this.cbSQLTableName.Click += new System.EventHandler(this.cbSQLTableName_Click);
            // 
            // cbSQLChecked
            // 
            this.cbSQLChecked.AutoSize = true;
            this.cbSQLChecked.Location = new System.Drawing.Point(6, 64);
            this.cbSQLChecked.Name = "cbSQLChecked";
            this.cbSQLChecked.Size = new System.Drawing.Size(126, 16);
            this.cbSQLChecked.TabIndex = 3;
            this.cbSQLChecked.Text = "Only Show Checked";
            this.cbSQLChecked.UseVisualStyleBackColor = true;
            this.cbSQLChecked.Click += new System.EventHandler(this.cbSQLChecked_Click);
            // 
            // rtbSQLCustomerize
            // 
            this.rtbSQLCustomerize.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbSQLCustomerize.Location = new System.Drawing.Point(3, 3);
            this.rtbSQLCustomerize.Name = "rtbSQLCustomerize";
            this.rtbSQLCustomerize.Size = new System.Drawing.Size(751, 109);
            this.rtbSQLCustomerize.TabIndex = 0;
            this.rtbSQLCustomerize.Text = "";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.toolStrip4);
            this.pnlHeader.Controls.Add(this.toolStrip1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(980, 53);
            this.pnlHeader.TabIndex = 8;
            // 
            // frmDictionaryObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(980, 475);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.pnlHeader);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDictionaryObject";
            this.ShowInTaskbar = false;
            this.Text = "Action";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTableField_FormClosing);
            this.Load += new System.EventHandler(this.frmTableField_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tbMain.ResumeLayout(false);
            this.tpDictionary.ResumeLayout(false);
            this.tpRecord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecord)).EndInit();
            this.tpScript.ResumeLayout(false);
            this.tpScript.PerformLayout();
            this.tpMemo.ResumeLayout(false);
            this.tpMemo.PerformLayout();
            this.tpArchive.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.cmsArchiveForListView.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tbSub.ResumeLayout(false);
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlSQLCustomerize.ResumeLayout(false);
            this.gbAction.ResumeLayout(false);
            this.gbAction.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
