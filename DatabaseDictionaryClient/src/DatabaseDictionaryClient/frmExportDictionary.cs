/*
 * Exports the data dictionary of the current project as HTML pages, one Excel workbook or one Word
 * document, choosing the objects by type and, in advanced mode, by name. On load the form fills
 * the project list and the object list, and it builds CheckValues, a quoted list of type
 * abbreviations that every object query uses as its IN filter. The export button locks the
 * controls with BusySystem and starts one background thread. That thread reads its SQL and control
 * values through Invoke and keeps two connections open, one for the object reader and one for each
 * object's field query. It writes and opens the output, and its finally block unlocks the form,
 * which lets FormClosing allow closing again.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using System.IO;

using SynoRix.Text;
using SynoRix.Security.Cryptograhpy;
using SynoRix.Windows.Forms.English;

namespace DatabaseDictionaryClient
{
    /// <summary>
    /// Dialog that collects the project, object types, optional object names and file type, and
    /// runs one export at a time.
    /// </summary>
    public class frmExportDictionary : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbProjectName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFileType;
        private System.Windows.Forms.GroupBox gbProgress;
        private System.Windows.Forms.ProgressBar pbExport;
        private System.Windows.Forms.Label lblProgressTip;
        private CheckBox cbHigh;
        private CheckedListBox clbHigh;
        private GroupBox gbHigh;
        private Label label3;
        private CheckBox cbTrigger;
        private CheckBox cbProcedure;
        private CheckBox cbView;
        private CheckBox cbTable;
        private Panel panel1;
        /// <summary>
        /// Comma-separated list of quoted type abbreviations, in the fixed order tables, views,
        /// procedures, triggers, rebuilt by cbTable_Click. After that handler has run it is never
        /// empty, because the handler re-checks a box when none is left. It is pasted unescaped
        /// into the IN clauses of RetrieveExportSQL and ResetItemList.
        /// </summary>
        private string CheckValues = "";

        public frmExportDictionary()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }


        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enables or disables every input control together. btnCancel.Enabled also serves as the
        /// busy flag that FormClosing reads. The worker threads call this only through Invoke,
        /// because it touches controls.
        /// </summary>
        private void BusySystem(bool BusyStatus)
        {
            if (BusyStatus)
            {
                cmbProjectName.Enabled = false;
                cmbFileType.Enabled = false;
                cbTable.Enabled = false;
                cbView.Enabled = false;
                cbProcedure.Enabled = false;
                cbTrigger.Enabled = false;
                clbHigh.Enabled = false;
                btnCancel.Enabled = false;
                btnExport.Enabled = false;
                cbHigh.Enabled = false;
            }
            else
            {
                cmbProjectName.Enabled = true;
                cmbFileType.Enabled = true;
                cbTable.Enabled = true;
                cbView.Enabled = true;
                cbProcedure.Enabled = true;
                cbTrigger.Enabled = true;
                clbHigh.Enabled = true;
                btnCancel.Enabled = true;
                btnExport.Enabled = true;
                cbHigh.Enabled = true;
            }
        }

        /// <summary>
        /// The order matters. cbTable_Click builds CheckValues before any object query runs.
        /// cbHigh_CheckedChanged collapses the layout, because the designer leaves the form at its
        /// expanded height. Once the project combo is bound, the handler calls cbTable_Click again
        /// so the object list is loaded for the selected project.
        /// </summary>
        private void frmProjectDictionaryExport_Load(object sender, System.EventArgs e)
        {

            cbTable_Click(cbTable,EventArgs.Empty);
            ArrayList arrayList = new ArrayList();
            cbHigh_CheckedChanged(cbHigh,EventArgs.Empty);
            DorbeTor.SqlDatabaseConnectionLocal myDBConn = new DorbeTor.SqlDatabaseConnectionLocal();
            
            // With no connection the combo stays empty, so btnExport_Click refuses to export.
            if (!myDBConn.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }
            // Reads only the rows whose iSysCode equals the current project code, so the combo
            // lists that project's name rather than every project.
            SqlDataReader myDataReader = myDBConn.ExecuteReader("select iSysCode, cProjectName from Project_list where iSysCode=" + DorbeTor.Information.Project_Code);

            while (myDataReader.Read())
            {
                arrayList.Add(StringReplace.Replace(myDataReader["cProjectName"].ToString(), StringReplaceType.Special));
            }
            // arrayList is created above, so the combo is always bound here, even to an empty
            // list.
            if (arrayList != null)
            {
                cmbProjectName.DataSource = arrayList;
            }

            myDataReader.Close();
            myDataReader.Dispose();
            myDBConn.Close();
            myDBConn.Dispose();
            // Index 0 is "HTML File(faster)", the first item added in InitializeComponent.
            cmbFileType.SelectedIndex = 0;
            cbTable_Click(cbTable, new EventArgs());
        }

        /// <summary>
        /// Checks the input, locks the form and starts the export thread. The file type is picked
        /// by a case-insensitive substring of the combo text, for example "Excel File(common)"
        /// contains "excel". Each thread is a background thread, so an export still running does
        /// not keep the process alive. Each export method unlocks the form in its own finally
        /// block.
        /// </summary>
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            if (cmbProjectName.Text == "")
            {
                RemindMessage.ShowErrorOkBox("Please select exporting project!");
                return;
            }
            // Advanced mode exports only the checked names, so at least one must be checked.
            if (cbHigh.Checked && clbHigh.CheckedItems.Count<=0)
            {
                RemindMessage.ShowErrorOkBox("Please select items!");
                return;
            }
            BusySystem(true);
            if (cmbFileType.Text.ToLower().IndexOf("excel") >= 0)
            {
                lblProgressTip.Text = "Creating Excel Dictionary File...";
                System.Threading.Thread threadMakeTop = new System.Threading.Thread(new System.Threading.ThreadStart(DictionaryExportToExcel));
                threadMakeTop.IsBackground = true;
                threadMakeTop.Start();
            }
            else if (cmbFileType.Text.ToLower().IndexOf("html") >= 0)
            {
                lblProgressTip.Text = "Creating HTML Dictionary File...";
                System.Threading.Thread threadMakeTop = new System.Threading.Thread(new System.Threading.ThreadStart(DictionaryExportToHTML));
                threadMakeTop.IsBackground = true;
                threadMakeTop.Start();
            }
            else if (cmbFileType.Text.ToLower().IndexOf("word") >= 0)
            {
                lblProgressTip.Text = "Creating Word Dictionary File...";
                System.Threading.Thread threadMakeTop = new System.Threading.Thread(new System.Threading.ThreadStart(DictionaryExportToWord));
                threadMakeTop.IsBackground = true;
                threadMakeTop.Start();
            }
        }

        /// <summary>
        /// Builds the two queries an export needs, both filtered by project name and CheckValues.
        /// Index 0 counts the matching objects and sets the progress bar maximum. Index 1 lists the
        /// same objects and comes from ObjectData.RetrieveLocalObjectsSql. It reads controls, so
        /// the worker threads call it through Invoke on the UI thread.
        /// </summary>
        private String[] RetrieveExportSQL()
        {
            System.Text.StringBuilder tempBuilder = new System.Text.StringBuilder();
            String[] strSql = new string[2];
            if (cbHigh.Checked)
            {
                // Joins the checked names into a quoted list with single quotes doubled. Checking
                // A and B's gives 'A','B''s'.
                for(int i=0;i<clbHigh.CheckedItems.Count;i++)
                {
                    if (i > 0)
                    {
                        tempBuilder.Append(",");
                    }
                    tempBuilder.Append("'" + clbHigh.GetItemText(clbHigh.CheckedItems[i]).ToString().Replace("'", "''") + "'");
                }
                // Advanced mode adds "cName in (...)" to both queries, so the count and the list
                // cover the same objects.
                strSql[0] = "select count(iSysCode) from Project_Table_List where cType in("+CheckValues+") and iProjectID=(select iSysCode from Project_List where cProjectName='" + StringReplace.Replace(cmbProjectName.Text,StringReplaceType.PropertyReplace) + "') and cName in (" + tempBuilder.ToString() + ")";
                strSql[1] = DorbeTor.ObjectData.RetrieveLocalObjectsSql("iProjectID=(select iSysCode from Project_List where cProjectName='" + StringReplace.Replace(cmbProjectName.Text, StringReplaceType.PropertyReplace) + "') and cName in (" + tempBuilder.ToString() + ")", CheckValues);
            }
            else
            {
                strSql[0] = "select count(iSysCode) from Project_Table_List where cType in(" + CheckValues + ") and iProjectID=(select iSysCode from Project_List where cProjectName='" + StringReplace.Replace(cmbProjectName.Text, StringReplaceType.PropertyReplace) + "')";
                strSql[1] = DorbeTor.ObjectData.RetrieveLocalObjectsSql("iProjectID=(select iSysCode from Project_List where cProjectName='" + StringReplace.Replace(cmbProjectName.Text, StringReplaceType.PropertyReplace) + "')", CheckValues);
            }
            return strSql;
        }

        /// <summary>
        /// Builds one Word document in A4 landscape: a centred title, the project memo, then, for
        /// each object, a numbered heading, its memo and a table with one header row plus one row
        /// per field. intCount is both the heading number and the 1-based index into msDoc.Tables.
        /// This holds because each object adds exactly one table, in order. right1 is the current
        /// table row: 1 for the header, 2 for the first field.
        /// </summary>
        private void DictionaryExportToWord()
        {
            object unknow = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Word.Application msWord = null;
            Microsoft.Office.Interop.Word.Document msDoc;
            Microsoft.Office.Interop.Word.Range rang;
            int intCount = 1;
            String retValue = "";

            DorbeTor.ObjectData objectInformation = new DorbeTor.ObjectData();
            DorbeTor.DataField fieldInformation = new DorbeTor.DataField();
            // RetrieveExportSQL reads controls, so it runs on the UI thread through Invoke.
            String[] strSQL = (String[])Invoke(new Func<String[]>(RetrieveExportSQL));
            // Word closes without saving when the export stops before the file is saved.
            object doNotSave = false;
            // Two connections are needed because the object reader keeps one busy while the field
            // reader runs on the other.
            DorbeTor.SqlDatabaseConnectionLocal myDBLocal = new DorbeTor.SqlDatabaseConnectionLocal();
            DorbeTor.SqlDatabaseConnectionLocal mySqlConncetor = new DorbeTor.SqlDatabaseConnectionLocal();
            try
            {
                // The file is named after DorbeTor.Information.Project_Name rather than the combo
                // text, unlike the Excel export.
                object fileName = DorbeTor.Information.Product_DictionaryDirectory + "\\" + DorbeTor.Information.Project_Name + ".doc";

                //新建文档
                msWord = new Microsoft.Office.Interop.Word.Application();
                msWord.Documents.Add(ref unknow, ref unknow, ref unknow, ref unknow);

                //设置活动编辑文档
                msDoc = msWord.ActiveDocument;
                //设置页面版式方向纸张大小等属性
                msDoc.PageSetup.PaperSize = Microsoft.Office.Interop.Word.WdPaperSize.wdPaperA4;
                msDoc.PageSetup.Orientation = Microsoft.Office.Interop.Word.WdOrientation.wdOrientLandscape;

                //插入第一段：工程名称标题 
                msDoc.Paragraphs.First.Range.Text = DorbeTor.Information.Project_Name + " Dictionary";
                msDoc.Paragraphs.First.Range.Bold = 2;
                msDoc.Paragraphs.First.Range.Font.Size = 15;
                msDoc.Paragraphs.First.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                // The new paragraph takes the title's format, so bold, size and alignment are set
                // back for the body text.
                msDoc.Paragraphs.Add(ref unknow); //插入新段落
                msDoc.Paragraphs.Last.Range.Bold = 0;
                msDoc.Paragraphs.Last.Range.Font.Size = 10;
                msDoc.Paragraphs.Last.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;

                // Word is already running here. The early return passes through finally, which
                // quits Word and unlocks the form.
                if (!mySqlConncetor.WindowsOpen() || !myDBLocal.WindowsOpen())
                {
                    Invoke((MethodInvoker)delegate { RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error); });
                    return;
                }

                String projectMemoSql = "select cMemo from project_list where iSysCode=" + DorbeTor.Information.Project_Code.ToString();
                SqlDataReader tempReader = myDBLocal.ExecuteReader(projectMemoSql);
                // Only the last row's memo is kept. If there is no row, retValue stays empty and
                // an empty paragraph is written.
                while (tempReader.Read())
                {
                    retValue = StringReplace.Replace(tempReader["cMemo"].ToString(), StringReplaceType.DotNet);
                }

                msDoc.Paragraphs.Add(ref unknow);
                msDoc.Paragraphs.Last.Range.Text = retValue;
                tempReader.Close();


                // The count query uses the same filters as strSQL[1], so pbExport.Value reaches
                // Maximum on the last object.
                Invoke((MethodInvoker)delegate { pbExport.Maximum = Convert.ToInt32(myDBLocal.RetrieveFirstCellValue(strSQL[0])); });

                tempReader = myDBLocal.ExecuteReader(strSQL[1]);
                SqlDataReader myReader;
                Int32 right1 = 0;
                while (tempReader.Read())
                {
                    objectInformation = DorbeTor.CommonInfo.RetrieveLocalObjectData(tempReader);
                    // Invoke is synchronous, so the delegate reads objectInformation before the
                    // next Read replaces it.
                    Invoke((MethodInvoker)delegate
                    {
                        pbExport.Value += 1;
                        lblProgressTip.Text = "Exporting " + objectInformation.Name + "[ " + objectInformation.Caption + " ] Dictionary" ;
                    });
                    //加入一个新段落，数据表sheet页的名字

                    msDoc.Paragraphs.Add(ref unknow);
                    rang = msDoc.Paragraphs.Last.Range;
                    rang.Text = intCount.ToString() + ". " + objectInformation.Name + "（" + StringReplace.Replace(objectInformation.Caption, StringReplaceType.DotNet) + "）";

                    msDoc.Paragraphs.Add(ref unknow);
                    msDoc.Paragraphs.Last.Range.Text = StringReplace.Replace(objectInformation.Memo, StringReplaceType.DotNet);

                    //创建表格并加入列名。首先计算创建表格用到的变量的值

                    Object begeinRowIndex = msDoc.Characters.Count - 1;
                    Object endRowIndex = msDoc.Characters.Count;
                    msDoc.Tables.Add(msDoc.Range(ref begeinRowIndex, ref endRowIndex), 1, DorbeTor.Information.arrExportName.Length, ref unknow, ref unknow);

                    //此时为1行，列名行
                    for (int i = 0; i < (DorbeTor.Information.arrExportName.Length); i++)
                    {
                        // Each header cell holds the display title for the matching entry of
                        // arrExportName, so the table has one column per export name.
                        msDoc.Tables[intCount].Cell(1, i + 1).Range.Text = DorbeTor.ExportEntity.RetrieveExportTitle(DorbeTor.Information.arrExportName[i].ToString());
                    }

                    msDoc.Tables[intCount].Borders.InsideLineStyle = Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleSingle;
                    msDoc.Tables[intCount].Borders.OutsideLineStyle = Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleSingle;
                    right1 = 1;
                    //填充表格内容
                    myReader = mySqlConncetor.ExecuteReader(DorbeTor.DataField.RetrieveLocalTableFieldSql(objectInformation.Id));
                    while (myReader.Read())
                    {
                        fieldInformation = DorbeTor.CommonInfo.RetrieveFieldObject(myReader);
                        // A row is added before ExportContent fills it. After the increment,
                        // right1 points at that new row.
                        msDoc.Tables[intCount].Rows.Add(ref unknow);
                        right1 = right1 + 1;
                        DorbeTor.ExportWord.ExportContent(msDoc, intCount, right1, fieldInformation);                    
                    }

                    //设置表格标题颜色
                    msDoc.Tables[intCount].Rows[1].Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray05;
                    myReader.Close();
                    right1 = 0;
                    intCount += 1;
                }
                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Saving dictionary file..."; });
                //保存创建的文档到文件路径
                msDoc.SaveAs(ref fileName, ref unknow, ref unknow, ref unknow, ref unknow, ref unknow,
                ref unknow, ref unknow, ref unknow, ref unknow, ref unknow, ref unknow, ref unknow,
                ref unknow, ref unknow, ref unknow);
                // Word is quit before the file is opened again through the shell.
                msWord.Quit(ref doNotSave, ref unknow, ref unknow);
                msWord = null;
                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Openning dictionary file..."; });
                
                // Starting the .doc path opens it with the application registered for that file
                // type.
                System.Diagnostics.Process.Start(fileName.ToString());    
            }
            catch (Exception ex)
            {
                // The full exception text, stack included, is shown on the UI thread.
                Invoke((MethodInvoker)delegate { System.Windows.Forms.MessageBox.Show(ex.ToString()); });
            }
            finally {
                // Runs on every exit, including the early return after a failed connection, so the
                // form never stays locked and no hidden Word or connection stays open.
                if (msWord != null)
                {
                    msWord.Quit(ref doNotSave, ref unknow, ref unknow);
                }
                myDBLocal.Close();
                myDBLocal.Dispose();
                mySqlConncetor.Close();
                mySqlConncetor.Dispose();
                Invoke((MethodInvoker)delegate
                {
                    BusySystem(false);
                    lblProgressTip.Text = "Waiting...";
                    pbExport.Value = 0;
                });
            }
        }

        private void DictionaryExportToHTML()
        {
            SqlDataReader myObjectReader, myFieldReader;
            // The combo text is read once on the UI thread so the failure message can use it.
            String projectName = (String)Invoke((Func<String>)delegate { return cmbProjectName.Text; });
            DorbeTor.ObjectData myObject = new DorbeTor.ObjectData();
            String[] strSQL = (String[])Invoke(new Func<String[]>(RetrieveExportSQL));
            // Counters: 0 tables, 1 procedures, 2 views, 3 triggers, 4 every object read.
            System.Int32[] intArray = new System.Int32[] { 0,0,0,0,0};
            DorbeTor.SqlDatabaseConnectionLocal myConnector1 = new DorbeTor.SqlDatabaseConnectionLocal();
            DorbeTor.SqlDatabaseConnectionLocal myConnector2 = new DorbeTor.SqlDatabaseConnectionLocal();
            try
            {
                if (!myConnector2.WindowsOpen() || !myConnector1.WindowsOpen())
                {
                    Invoke((MethodInvoker)delegate { RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error); });
                    return;
                }
                Invoke((MethodInvoker)delegate { pbExport.Maximum = Convert.ToInt32(myConnector1.RetrieveFirstCellValue(strSQL[0])); });
                myObjectReader = myConnector1.ExecuteReader(strSQL[1]);
                
                String fileName = "";
                // Templates are read with Encoding.Default, and every page below is written with
                // the same encoding.
                String projectPreFileName = DorbeTor.Information.Product_CurrentDirectory + @"\Data\Dictionary\Main.html.txt";
                String projectPreStr = System.IO.File.ReadAllText(projectPreFileName, System.Text.Encoding.Default);
                String objectPreFileName = DorbeTor.Information.Product_CurrentDirectory + @"\Data\Dictionary\Object.html.txt";
                String objectPreStr = System.IO.File.ReadAllText(objectPreFileName, System.Text.Encoding.Default);
                String contentStr = "";
                System.Collections.Generic.List<DorbeTor.ObjectData> tableObject = new System.Collections.Generic.List<DorbeTor.ObjectData>();
                System.Collections.Generic.List<DorbeTor.ObjectData> viewObject = new System.Collections.Generic.List<DorbeTor.ObjectData>();
                System.Collections.Generic.List<DorbeTor.ObjectData> procedureObject = new System.Collections.Generic.List<DorbeTor.ObjectData>();
                System.Collections.Generic.List<DorbeTor.ObjectData> triggerObject = new System.Collections.Generic.List<DorbeTor.ObjectData>();

                while (myObjectReader.Read())
                {
                    // A fresh field list for each object, because PropertyReplace expands the
                    // field rows of one page only.
                    System.Collections.Generic.List<DorbeTor.DataField> fields = new System.Collections.Generic.List<DorbeTor.DataField>();
                    Invoke((MethodInvoker)delegate { pbExport.Value += 1; });
                    myObject = DorbeTor.CommonInfo.RetrieveLocalObjectData(myObjectReader);
                    // An object of any other type still gets its own page and counts in
                    // intArray[4], but it appears in none of the four lists on main.html.
                    if (myObject.Type.Name == DorbeTor.ObjectType.Table)
                    {
                        tableObject.Add(myObject);
                        intArray[0]++;
                    }
                    else if (myObject.Type.Name == DorbeTor.ObjectType.Trigger)
                    {
                        triggerObject.Add(myObject);
                        intArray[3]++;
                    }
                    else if (myObject.Type.Name == DorbeTor.ObjectType.View)
                    {
                        viewObject.Add(myObject);
                        intArray[2]++;
                    }
                    else if (myObject.Type.Name == DorbeTor.ObjectType.Procedure)
                    {
                        procedureObject.Add(myObject);
                        intArray[1]++;
                    }
                    intArray[4]++;
                    Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Exporting: " + myObject.Name + "[ " + myObject.Caption + " ] Dictionary"; });
                    myFieldReader = myConnector2.ExecuteReader(DorbeTor.DataField.RetrieveLocalTableFieldSql(myObject.Id));
                    
                    
                    while (myFieldReader.Read())
                    {
                        fields.Add(DorbeTor.CommonInfo.RetrieveFieldObject(myFieldReader));
                        // The pages show captions and memos as text, not as markup.
                        fields[fields.Count - 1].Caption = StringReplace.Replace(fields[fields.Count - 1].Caption, StringReplaceType.All);
                        fields[fields.Count - 1].Memo = StringReplace.Replace(fields[fields.Count - 1].Memo, StringReplaceType.All);
                    }
                    myFieldReader.Close();
                    myObject.Caption = StringReplace.Replace(myObject.Caption, StringReplaceType.All);
                    // The order is common placeholders, then this object's placeholders, then the
                    // "Field" rows.
                    contentStr = DorbeTor.Exporting.CommonReplace(objectPreStr);
                    contentStr = DorbeTor.Exporting.ReplaceObject(myObject, contentStr);
                    contentStr = DorbeTor.Exporting.PropertyReplace("Field", fields, contentStr);
                    // Pages are named by object name. FileMode.Create replaces an existing file,
                    // so two objects with the same name end with one page.
                    fileName = DorbeTor.Information.Product_DictionaryDirectory + @"\" + myObject.Name + ".html";
                    FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                    StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
                    sw.Write(contentStr);
                    sw.Close();
                    fs.Close();
                    myFieldReader.Close();
                }

                //Handle project preface
                projectPreStr = DorbeTor.Exporting.PropertyReplace("TableObject", tableObject, projectPreStr);
                projectPreStr = DorbeTor.Exporting.PropertyReplace("ViewObject", viewObject, projectPreStr);
                projectPreStr = DorbeTor.Exporting.PropertyReplace("ProcedureObject", procedureObject, projectPreStr);
                projectPreStr = DorbeTor.Exporting.PropertyReplace("TriggerObject", triggerObject, projectPreStr);
                Invoke((MethodInvoker)delegate { lblProgressTip.Text="Exporting main page"; });
                fileName = DorbeTor.Information.Product_DictionaryDirectory + @"\main.html";
                FileStream fs1 = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                StreamWriter sw1 = new StreamWriter(fs1, System.Text.Encoding.Default);
                sw1.Write(projectPreStr);
                sw1.Close();
                fs1.Close();

                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Exporting top page"; });
                // Produce the frame top page and the default.html that is opened at the end.
                DorbeTor.ExportHtml.RetrieveDictionaryTop(DorbeTor.ExportHtml.HTMLType.Normal);
                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Exporting default page"; });
                DorbeTor.ExportHtml.CopyDefaultHTML(DorbeTor.ExportHtml.HTMLType.Normal);


                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Exporting count page"; });
                projectPreFileName = DorbeTor.Information.Product_CurrentDirectory + @"\Data\Dictionary\Copyright.html.txt";
                projectPreStr = System.IO.File.ReadAllText(projectPreFileName, System.Text.Encoding.Default);
                projectPreStr = DorbeTor.Exporting.CommonReplace(projectPreStr);
                // Fill the four type counts from intArray into the count page.
                projectPreStr = projectPreStr.Replace("$TableQuantity$", intArray[0].ToString());
                projectPreStr = projectPreStr.Replace("$ProcedureQuantity$", intArray[1].ToString());
                projectPreStr = projectPreStr.Replace("$ViewQuantity$", intArray[2].ToString());
                projectPreStr = projectPreStr.Replace("$TriggerQuantity$", intArray[3].ToString());
                fileName = DorbeTor.Information.Product_DictionaryDirectory + @"\Copyright.html";
                fs1 = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                sw1 = new StreamWriter(fs1, System.Text.Encoding.Default);
                sw1.Write(projectPreStr);
                sw1.Close();
                fs1.Close();

                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Creating script file"; });
                // Overwrite is true, so repeated exports replace the script and style files.
                System.IO.File.Copy(DorbeTor.Information.Product_CurrentDirectory + @"\Data\Dictionary\JavaScript.js", DorbeTor.Information.Product_DictionaryDirectory + @"\JavaScript.js", true);
                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Creating style sheet"; });
                System.IO.File.Copy(DorbeTor.Information.Product_CurrentDirectory + @"\Data\Dictionary\Style.css", DorbeTor.Information.Product_DictionaryDirectory + @"\Style.css", true);

                

                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Saving HTML files..."; });
                // Waits one second after the last copy before closing the connection and opening
                // the pages.
                System.Threading.Thread.Sleep(1000);
                myConnector1.Close();
                myConnector1.Dispose();
                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Openning HTML files..."; });
                System.Diagnostics.Process.Start(DorbeTor.Information.Product_DictionaryDirectory + @"\default.html");
            }
            catch
            {
                Invoke((MethodInvoker)delegate { RemindMessage.ShowErrorOkBox("Exporting " + projectName + " Dictionary failed!"); });
            }          
            finally
            {
                myConnector1.Close();
                myConnector1.Dispose();
                myConnector2.Close();
                myConnector2.Dispose();
                Invoke((MethodInvoker)delegate
                {
                    BusySystem(false);
                    pbExport.Value = 0;
                    lblProgressTip.Text = "Waiting...";
                });
            }
        }

        /// <summary>
        /// Writes every object into one worksheet and tracks the next free row in right, which is
        /// 1-based. Row 1 holds the title and row 2 the project memo, each merged across columns A
        /// to the last export column. Per object, ExportExcelTop writes at right and the code
        /// reserves two rows for it, each field takes one row, and ExportExcelBottom takes one
        /// more. With an object of three fields: the top is at row 3, the fields at rows 5 to 7,
        /// the bottom at row 8, and the next object starts at row 9.
        /// </summary>
        private void DictionaryExportToExcel()
        {
            int right = 0;
            String strSql = "";
            String projectName = (String)Invoke((Func<String>)delegate { return cmbProjectName.Text; });
            SqlDataReader myObjectReader, myFieldReader;
            DorbeTor.DataField myField = new DorbeTor.DataField();
            DorbeTor.ObjectData myObject = new DorbeTor.ObjectData();
            String[] strSQL = (String[])Invoke(new Func<String[]>(RetrieveExportSQL));
            Microsoft.Office.Interop.Excel.ApplicationClass myExcel = null;
            DorbeTor.SqlDatabaseConnectionLocal myDBLocal = new DorbeTor.SqlDatabaseConnectionLocal();
            DorbeTor.SqlDatabaseConnectionLocal mySqlConncetor = new DorbeTor.SqlDatabaseConnectionLocal();
            
            try
            {
                System.Reflection.Missing missing = System.Reflection.Missing.Value;
                //创建对象
                myExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                Microsoft.Office.Interop.Excel.Workbooks myWorkBooks = myExcel.Workbooks;
                //创建工作薄
                Microsoft.Office.Interop.Excel.Workbook myWorkBook = myWorkBooks.Add(missing);
                //获得工作表sheet
                Microsoft.Office.Interop.Excel.Worksheet myWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)myWorkBook.ActiveSheet;
                right++;
                myWorkSheet.get_Range("A" + right.ToString(), System.Reflection.Missing.Value).Value2 = projectName + " Database Dictionary";
                // The last column letter is 'A' plus the export column count minus one, so 8
                // export names give H and the range A1:H1. A single letter reaches only Z, which
                // limits this to 26 columns.
                myWorkSheet.get_Range("A" + right.ToString(), ((char)(65 + DorbeTor.Information.arrExportName.Length - 1)).ToString() + right.ToString()).Merge(null);
                right++;
                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Exportin: " + DorbeTor.Information.Project_Name + " data"; });
                String projectMemo = "";
                // Excel is already running here. The early return passes through finally, which
                // quits it.
                if (!mySqlConncetor.WindowsOpen() || !myDBLocal.WindowsOpen())
                {
                    Invoke((MethodInvoker)delegate { RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error); });
                    return;
                }

                // The same reader variable is reused for the memo query and then for the object
                // list.
                myObjectReader = myDBLocal.ExecuteReader("select cMemo from project_list where iSysCode="+DorbeTor.Information.Project_Code.ToString());
                while (myObjectReader.Read())
                {
                    projectMemo = StringReplace.Replace(myObjectReader["cMemo"].ToString(), StringReplaceType.DotNet);
                }
                myWorkSheet.get_Range("A" + right.ToString(), System.Reflection.Missing.Value).Value2 = projectMemo;
                myWorkSheet.get_Range("A" + right.ToString(), ((char)(65 + DorbeTor.Information.arrExportName.Length - 1)).ToString() + right.ToString()).Merge(null);
                right++;
                myObjectReader.Close();      

                Invoke((MethodInvoker)delegate { pbExport.Maximum = Convert.ToInt32(myDBLocal.RetrieveFirstCellValue(strSQL[0])); });

                myObjectReader = myDBLocal.ExecuteReader(strSQL[1]);
                while (myObjectReader.Read())
                {
                    myObject = DorbeTor.CommonInfo.RetrieveLocalObjectData(myObjectReader);
                    Invoke((MethodInvoker)delegate
                    {
                        pbExport.Value += 1;
                        lblProgressTip.Text = "Exporting: " + myObject.Name.ToString() + "[ " + myObject.Caption + " ] dictionary";
                    });
                    // Fields are ordered by iOrder ascending, so the rows follow the stored field
                    // order.
                    strSql = "select iSysCode, cName, cCaption, cType, iLength, iPrecision, iScale, bConstraint, cCollation, cDefaultValue, cIdentityIncrement, cIdentitySeed, bAllowEmpty, cMemo, iOrder  from Project_Table_Field_List where iTableID=" + myObject.Id.ToString() + " order by iOrder asc";
                    myFieldReader = mySqlConncetor.ExecuteReader(strSql);

                    //生成每个sheet的头
                    DorbeTor.ExportExcel.ExportExcelTop(myWorkSheet, myObject, right);
                    right += 1;
                    right += 1;

                    //生成每个sheet的数据体
                    while (myFieldReader.Read())
                    {
                        myField = DorbeTor.CommonInfo.RetrieveFieldObject(myFieldReader);
                        DorbeTor.ExportExcel.ExportExcelBody(myWorkSheet, myField, right);
                        right += 1;
                    }
                    myFieldReader.Close();
                    //生成每个sheet的尾
                    DorbeTor.ExportExcel.ExportExcelBottom(myWorkSheet, myObject, right);
                    right += 1;
                    myFieldReader.Close();
                }
                //添加单元格边框
                right -= 1;
                myWorkSheet.get_Range("A1", ((char)(65 + DorbeTor.Information.arrExportName.Length - 1)).ToString() + right.ToString()).Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                myWorkSheet.get_Range("A1", ((char)(65 + DorbeTor.Information.arrExportName.Length - 1)).ToString() + right.ToString()).Font.Size = 10;
                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Saving excel file..."; });
                // Any earlier file at the target path is removed first so SaveAs writes a fresh
                // workbook.
                if (File.Exists(DorbeTor.Information.Product_DictionaryDirectory + @"\" + projectName + " Dictionary.xls"))
                {
                    File.Delete(DorbeTor.Information.Product_DictionaryDirectory + @"\" + projectName + " Dictionary.xls");
                }
                // The workbook is named from the combo text plus " Dictionary.xls", unlike the
                // Word export.
                myWorkBook.SaveAs(DorbeTor.Information.Product_DictionaryDirectory + @"\" + projectName + " Dictionary.xls", missing, missing, missing,
                    missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                myWorkBooks.Close();
                myExcel.Quit();

                System.GC.GetGeneration(myExcel);
                // Cleared after Quit so the finally block does not quit Excel a second time.
                myExcel = null;
                Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Openning Excel file..."; });

                // Opens the saved workbook with the application registered for .xls files.
                System.Diagnostics.Process.Start(DorbeTor.Information.Product_DictionaryDirectory + @"\" + projectName + " Dictionary.xls");
            }
            catch
            {
                Invoke((MethodInvoker)delegate { RemindMessage.ShowErrorOkBox("Exporting " + projectName + " failed!"); });
            }
            finally
            {
                // Excel is still set only when the export stopped before quitting it.
                if (myExcel != null)
                {
                    myExcel.Quit();
                }
                myDBLocal.Close();
                myDBLocal.Dispose();
                mySqlConncetor.Close();
                mySqlConncetor.Dispose();
                Invoke((MethodInvoker)delegate
                {
                    BusySystem(false);
                    pbExport.Value = 0;
                    lblProgressTip.Text = "Waiting...";
                });
            }        
        }

        /// <summary>
        /// While an export runs, btnCancel is disabled, so closing is refused until the worker's
        /// finally has unlocked the form.
        /// </summary>
        private void frmProjectDictionaryExport_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (btnCancel.Enabled)
            {
                e.Cancel = false;
            }
            else
            {
                RemindMessage.ShowErrorOkBox("System is busy, please close later!");
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Shows or hides the name list and moves the progress box under whatever is visible.
        /// Checked: progress box at y 362, client height 448. Unchecked: progress box at y 240,
        /// where gbHigh would sit, and height 336.
        /// </summary>
        private void cbHigh_CheckedChanged(object sender, EventArgs e)
        {
            if (cbHigh.Checked)
            {
                this.gbHigh.Visible = true;
                this.gbProgress.Location = new System.Drawing.Point(12, 362);
                ClientSize = new System.Drawing.Size(409, 448);
            }
            else
            {
                this.gbHigh.Visible = false;
                this.gbProgress.Location = new System.Drawing.Point(12, 240);
                ClientSize = new System.Drawing.Size(409, 336);                
            }
            this.gbProgress.Size = new System.Drawing.Size(383, 56);
        }
        /// <summary>
        /// Another project has different objects, so the name list is reloaded.
        /// </summary>
        private void cmbProjectName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetItemList();            
        }
        /// <summary>
        /// Loads the objects of the selected project, filtered by CheckValues, into the checked
        /// list and shows their cName. Rebinding clears all check marks. If the connection fails,
        /// the list is left as it was.
        /// </summary>
        private void ResetItemList()
        {
            String strSql = "";
            DorbeTor.SqlDatabaseConnectionLocal myConnector=new DorbeTor.SqlDatabaseConnectionLocal();
            if (!myConnector.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }
            strSql = DorbeTor.ObjectData.RetrieveLocalObjectsSql("iProjectID in(select iSysCode from Project_List where cProjectName='" + StringReplace.Replace(cmbProjectName.Text, StringReplaceType.PropertyReplace) + "')", CheckValues);
            System.Data.DataSet tempSet = myConnector.ExecuteDataSet(strSql, "_Table");
            // Items cannot be cleared while a DataSource is bound, so the binding is removed
            // first.
            clbHigh.DataSource = null;
            clbHigh.Items.Clear();
            clbHigh.DataSource = tempSet.Tables["_Table"];
            // RetrieveExportSQL reads checked items through GetItemText, which returns this cName.
            clbHigh.DisplayMember = tempSet.Tables["_Table"].Columns["cName"].ColumnName;
            myConnector.Close();
            myConnector.Dispose();
            return;
        }

        /// <summary>
        /// Shared Click handler for all four type boxes. A box's Checked value has already toggled
        /// when Click fires. CheckValues is rebuilt from scratch in the order tables, views,
        /// procedures, triggers, whichever box was clicked. Each box's abbreviation comes from an
        /// ObjectDataType built from its Text. With Tables and Triggers checked, the result is the
        /// table abbreviation then the trigger abbreviation, each quoted and separated by a comma.
        /// </summary>
        private void cbTable_Click(object sender, EventArgs e)
        {
            CheckValues = "";
            if (cbTable.Checked)
            {
                DorbeTor.ObjectDataType dataType = new DorbeTor.ObjectDataType(cbTable.Text);
                CheckValues = "'" + dataType.Abbreviation + "'";
            }
            if (cbView.Checked)
            {
                DorbeTor.ObjectDataType dataType = new DorbeTor.ObjectDataType(cbView.Text);
                if (CheckValues != "")
                {
                    CheckValues += ",'" + dataType.Abbreviation + "'";
                }
                else
                {
                    CheckValues = "'" + dataType.Abbreviation + "'";
                }
            }
            if (cbProcedure.Checked)
            {
                DorbeTor.ObjectDataType dataType = new DorbeTor.ObjectDataType(cbProcedure.Text);
                if (CheckValues != "")
                {
                    CheckValues += ",'" + dataType.Abbreviation + "'";
                }
                else
                {
                    CheckValues = "'" + dataType.Abbreviation + "'";
                }
            }
            if (cbTrigger.Checked)
            {
                DorbeTor.ObjectDataType dataType = new DorbeTor.ObjectDataType(cbTrigger.Text);
                if (CheckValues != "")
                {
                    CheckValues += ",'" + dataType.Abbreviation + "'";
                }
                else
                {
                    CheckValues = "'" + dataType.Abbreviation + "'";
                }
            }
            // If the click left no type checked, the clicked box is checked again and becomes the
            // only filter. Setting Checked in code raises CheckedChanged, not Click, so this
            // handler does not run again.
            if (CheckValues == "")
            {
                RemindMessage.ShowErrorOkBox("One object must be selected!");
                ((CheckBox)sender).Checked = true;
                DorbeTor.ObjectDataType dataType = new DorbeTor.ObjectDataType(((CheckBox)sender).Text);
                CheckValues = "'" + dataType.Abbreviation + "'";
            }
            // Every change of the type filter reloads the name list, which drops any names checked
            // before.
            ResetItemList();
        }
        #region Windows 窗体设计器生成的代码 
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only on an explicit Dispose, not on the finalizer path.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout. The Click events of all four type boxes go to cbTable_Click, and all
        /// four start checked. The form starts at the expanded height with cbHigh unchecked, and
        /// Load then collapses it. The cmbFileType item texts must keep containing "html", "excel"
        /// and "word", because btnExport_Click picks the export by those substrings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportDictionary));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbProcedure = new System.Windows.Forms.CheckBox();
            this.cbTrigger = new System.Windows.Forms.CheckBox();
            this.cbTable = new System.Windows.Forms.CheckBox();
            this.cbView = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbHigh = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.cmbFileType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbProjectName = new System.Windows.Forms.ComboBox();
            this.gbProgress = new System.Windows.Forms.GroupBox();
            this.lblProgressTip = new System.Windows.Forms.Label();
            this.pbExport = new System.Windows.Forms.ProgressBar();
            this.clbHigh = new System.Windows.Forms.CheckedListBox();
            this.gbHigh = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbProgress.SuspendLayout();
            this.gbHigh.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbHigh);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.cmbFileType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbProjectName);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(383, 242);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbProcedure);
            this.panel1.Controls.Add(this.cbTrigger);
            this.panel1.Controls.Add(this.cbTable);
            this.panel1.Controls.Add(this.cbView);
            this.panel1.Location = new System.Drawing.Point(36, 92);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(331, 33);
            this.panel1.TabIndex = 10;
            // 
            // cbProcedure
            // 
            this.cbProcedure.Checked = true;
            this.cbProcedure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbProcedure.Location = new System.Drawing.Point(150, 5);
            this.cbProcedure.Name = "cbProcedure";
            this.cbProcedure.Size = new System.Drawing.Size(87, 18);
            this.cbProcedure.TabIndex = 8;
            this.cbProcedure.Text = "Procedures";
            this.cbProcedure.UseVisualStyleBackColor = true;
            this.cbProcedure.Click += new System.EventHandler(this.cbTable_Click);
            // 
            // cbTrigger
            // 
            this.cbTrigger.Checked = true;
            this.cbTrigger.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTrigger.Location = new System.Drawing.Point(252, 5);
            this.cbTrigger.Name = "cbTrigger";
            this.cbTrigger.Size = new System.Drawing.Size(76, 18);
            this.cbTrigger.TabIndex = 9;
            this.cbTrigger.Text = "Triggers";
            this.cbTrigger.UseVisualStyleBackColor = true;
            this.cbTrigger.Click += new System.EventHandler(this.cbTable_Click);
            // 
            // cbTable
            // 
            this.cbTable.Checked = true;
            this.cbTable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTable.Location = new System.Drawing.Point(8, 5);
            this.cbTable.Name = "cbTable";
            this.cbTable.Size = new System.Drawing.Size(65, 18);
            this.cbTable.TabIndex = 6;
            this.cbTable.Text = "Tables";
            this.cbTable.UseVisualStyleBackColor = true;
            this.cbTable.Click += new System.EventHandler(this.cbTable_Click);
            // 
            // cbView
            // 
            this.cbView.Checked = true;
            this.cbView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbView.Location = new System.Drawing.Point(82, 5);
            this.cbView.Name = "cbView";
            this.cbView.Size = new System.Drawing.Size(62, 18);
            this.cbView.TabIndex = 7;
            this.cbView.Text = "Views";
            this.cbView.UseVisualStyleBackColor = true;
            this.cbView.Click += new System.EventHandler(this.cbTable_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(25, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "2. Object";
            // 
            // cbHigh
            // 
            this.cbHigh.Location = new System.Drawing.Point(44, 217);
            this.cbHigh.Name = "cbHigh";
            this.cbHigh.Size = new System.Drawing.Size(127, 20);
            this.cbHigh.TabIndex = 4;
            this.cbHigh.Text = "Advanced Option";
            this.cbHigh.CheckedChanged += new System.EventHandler(this.cbHigh_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(221, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Close(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(23, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "3. File Type";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(73, 185);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(89, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Export(&E)";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // cmbFileType
            // 
            this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileType.FormattingEnabled = true;
            this.cmbFileType.Items.AddRange(new object[] {
            "HTML File(faster)",
            "Excel File(common)",
            "Word File(lower)"});
            this.cmbFileType.Location = new System.Drawing.Point(44, 142);
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.Size = new System.Drawing.Size(314, 20);
            this.cmbFileType.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(23, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "1. Project";
            // 
            // cmbProjectName
            // 
            this.cmbProjectName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProjectName.FormattingEnabled = true;
            this.cmbProjectName.Location = new System.Drawing.Point(44, 43);
            this.cmbProjectName.Name = "cmbProjectName";
            this.cmbProjectName.Size = new System.Drawing.Size(314, 20);
            this.cmbProjectName.TabIndex = 0;
            this.cmbProjectName.SelectedIndexChanged += new System.EventHandler(this.cmbProjectName_SelectedIndexChanged);
            // 
            // gbProgress
            // 
            this.gbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbProgress.Controls.Add(this.lblProgressTip);
            this.gbProgress.Controls.Add(this.pbExport);
            this.gbProgress.Location = new System.Drawing.Point(12, 362);
            this.gbProgress.Name = "gbProgress";
            this.gbProgress.Size = new System.Drawing.Size(383, 56);
            this.gbProgress.TabIndex = 1;
            this.gbProgress.TabStop = false;
            // 
            // lblProgressTip
            // 
            this.lblProgressTip.Location = new System.Drawing.Point(7, 18);
            this.lblProgressTip.Name = "lblProgressTip";
            this.lblProgressTip.Size = new System.Drawing.Size(370, 15);
            this.lblProgressTip.TabIndex = 1;
            this.lblProgressTip.Text = "Waiting...";
            // 
            // pbExport
            // 
            this.pbExport.Location = new System.Drawing.Point(2, 39);
            this.pbExport.Name = "pbExport";
            this.pbExport.Size = new System.Drawing.Size(375, 12);
            this.pbExport.Step = 1;
            this.pbExport.TabIndex = 0;
            // 
            // clbHigh
            // 
            this.clbHigh.FormattingEnabled = true;
            this.clbHigh.Location = new System.Drawing.Point(6, 12);
            this.clbHigh.Name = "clbHigh";
            this.clbHigh.Size = new System.Drawing.Size(371, 100);
            this.clbHigh.TabIndex = 2;
            // 
            // gbHigh
            // 
            this.gbHigh.Controls.Add(this.clbHigh);
            this.gbHigh.Location = new System.Drawing.Point(12, 240);
            this.gbHigh.Name = "gbHigh";
            this.gbHigh.Size = new System.Drawing.Size(383, 130);
            this.gbHigh.TabIndex = 2;
            this.gbHigh.TabStop = false;
            // 
            // frmExportDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 448);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbHigh);
            this.Controls.Add(this.gbProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportDictionary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dictionary Exporting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProjectDictionaryExport_FormClosing);
            this.Load += new System.EventHandler(this.frmProjectDictionaryExport_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbProgress.ResumeLayout(false);
            this.gbHigh.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
