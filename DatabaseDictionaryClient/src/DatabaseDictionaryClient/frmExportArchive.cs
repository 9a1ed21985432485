using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using DorbeTor;
using SynoRix.Security.Cryptograhpy;
using SynoRix.Data.SqlClient;
using SynoRix.Data.MySqlClient;
using SynoRix.Windows.Forms.English;
using SynoRix.Text;
using SqlDatabaseConnectionLocal = DorbeTor.SqlDatabaseConnectionLocal;

using Word = Microsoft.Office.Interop.Word;

namespace DatabaseDictionaryClient
{
	/// <summary>
	/// Besides its controls, the form keeps only CheckValues as state. Each export run opens and
	/// closes its own local database connections inside the worker method, so two runs never share
	/// a connection.
	/// </summary>
	public class frmExportArchive : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container for non-control components; Dispose releases it when it has been set.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public frmExportArchive()
		{
			// Must run before anything else, because every control field used by the Load and
			// click handlers is created here.
			InitializeComponent();
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path; the base class is called in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Method
			private void btnCancel_Click(object sender, System.EventArgs e)
			{
				// FormClosing still runs after this call, but this button is disabled during an
				// export, so the busy refusal there is normally reached through the title-bar
				// close instead.
				this.Close() ;
			}

			/// <summary>
			/// Switches every input control, both buttons and the advanced list together.
			/// btnCancel.Enabled also acts as the not-busy flag that FormClosing reads, so it must
			/// stay in step with the others. The progress bar and label are left untouched.
			/// btnExport_Click calls this on the UI thread; the workers call it through Invoke.
			/// </summary>
			private void BusySystem( bool BusyStatus ) 
			{ 
				if( BusyStatus )
				{
					cmbProjectName.Enabled   = false ; 
					cmbFileType.Enabled      = false ;  
					cbTable.Enabled          = false ; 
					cbView.Enabled			 = false ; 
					cbProcedure.Enabled      = false ; 
					cbTrigger.Enabled        = false ; 
                    clbHigh.Enabled          = false ;  
					btnCancel.Enabled        = false ; 
					btnExport.Enabled        = false ; 
                    cbHigh.Enabled           = false; 
				}
				else
				{
					cmbProjectName.Enabled   = true ; 
					cmbFileType.Enabled      = true ;  
					cbTable.Enabled          = true ; 
					cbView.Enabled			 = true ; 
					cbProcedure.Enabled      = true ; 
					cbTrigger.Enabled        = true ; 
                    clbHigh.Enabled          = true ;  
					btnCancel.Enabled        = true ; 
					btnExport.Enabled        = true ; 
                    cbHigh.Enabled           = true; 
				}
	
			}

			/// <summary>
			/// The order matters. Layout is applied first, then CheckValues is built, then the
			/// project combo is bound, and finally the object list is refilled for the bound
			/// project. At the first cbTable_Click the combo is still empty, so ResetItemList
			/// queries with an empty project name.
			/// </summary>
			private void frmExportArchive_Load(object sender, System.EventArgs e)
			{
				ArrayList projectList = new ArrayList() ;

                // The designer leaves cbHigh unchecked, so CheckedChanged never fires on its own.
                // This call applies the collapsed layout: gbHigh hidden, progress box at y 240,
                // client area 409 by 336.
                cbHigh_CheckedChanged(cbHigh, EventArgs.Empty); 

				// Builds CheckValues before the project combo is bound, since binding it reloads
				// the object list with those types.
				cbTable_Click( this.cbTable, System.EventArgs.Empty );

                // A connection is opened just for this lookup. If it fails, the error is shown and
                // Load stops, which leaves the project combo empty and makes btnExport_Click
                // reject every export.
                SqlDatabaseConnectionLocal sqlDBMS = new SqlDatabaseConnectionLocal(); 
		
                if (! sqlDBMS.WindowsOpen()) 
                { 
                    RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error); 
                    return; 
                } 
 
                // Only the current project, DorbeTor.Information.Project_Code, is loaded, so the combo
                // holds at most the rows returned for that code.
                System.Data.SqlClient.SqlDataReader sqlDR = sqlDBMS.ExecuteReader("select iSysCode, cProjectName from Project_list where iSysCode=" + DorbeTor.Information.Project_Code); 
                while(sqlDR.Read()) 
                { 
					// Each project name goes through the ToWinForm replacement before it is
					// displayed. Later SQL filters read it back from cmbProjectName.Text and apply
					// the ToSQLInstruction replacement.
					projectList.Add(sqlDR["cProjectName"].ToString().Replace(StringReplaceType.ToWinForm)) ;
                }
				
				if( projectList!= null ) 
					cmbProjectName.DataSource = projectList ;
  
                // 释放 
                sqlDR.Close(); 
                // The reader is closed before its connection, and both are disposed before the
                // second cbTable_Click opens a new connection.
                sqlDR.Dispose(); 
                sqlDBMS.Close(); 
                sqlDBMS.Dispose(); 

                // The designer lists only "HTML Page(Faster)", so index 0 selects that entry as
                // the default file type.
                cmbFileType.SelectedIndex = 0;

				// Fills the object list again now that the project name is bound.
				cbTable_Click( this.cbTable, System.EventArgs.Empty );

			}

			/// <summary>
			/// Validates the inputs, locks the form, and hands the export to a background thread.
			/// The worker later unlocks the form, so this handler returns at once.
			/// </summary>
			private void btnExport_Click(object sender, System.EventArgs e)
			{
				if ( cmbProjectName.Text == "" ) 
				{
					RemindMessage.ShowErrorOkBox("Please select project!"); 
					return ; 
				}
				 
                // In advanced mode an export with nothing ticked is refused; otherwise every
                // object of the checked types is exported.
                if (cbHigh.Checked && clbHigh.CheckedItems.Count <= 0)
				{
					RemindMessage.ShowErrorOkBox("Please select list item!"); 
					return ; 
				}

				BusySystem( true ) ;
               
				// HTML is picked by a case-insensitive substring test, so "HTML Page(Faster)"
				// matches. The Word branch needs the combo text to equal "Word File(lower)"
				// exactly.
				if (cmbFileType.Text.ToLower().IndexOf("html") >= 0) 
                { 
                    lblProgressTip.Text = "Creating HTML Archive Files ..."; 

                    // A background thread does not keep the process alive if the application exits
                    // while an export is still running.
                    Thread threadHtml = new Thread(new ThreadStart(ExportArchiveToHTML)); 
                    threadHtml.IsBackground = true; 
                    threadHtml.Start(); 
                } 
	            else if (cmbFileType.Text == "Word File(lower)") 
                { 
                    lblProgressTip.Text = "Creating Word Archive File ..."; 
                    Thread mythreadWord = new Thread(new ThreadStart(ExportWORD)); 
                    mythreadWord.IsBackground = true; 
                    mythreadWord.Start(); 
                } 
                 
			}

            /// <summary>
            /// Builds three SQL statements from the current control values. Index 0 counts the
            /// objects to export and sets the progress maximum. Index 1 lists those objects through
            /// ObjectData.RetrieveLocalObjectsSql. Index 2 reads the project-level archive entries.
            /// The method reads controls, so the workers call it through Invoke on the UI thread.
            /// </summary>
            private string[] RetrieveExportSQL()
            {
                StringBuilder strItemsValue = new StringBuilder(""); 
				string[] exportSQL = new string[3] ;

                // Advanced mode limits both the count and the object list to the ticked names;
                // otherwise every object of the checked types in the project is included.
                if (cbHigh.Checked) 
				{ 
					for ( int i = 0 ; i < clbHigh.CheckedItems.Count ; i ++ ) 
					{
						if ( i > 0 )
							strItemsValue.Append(",") ;
						// Each ticked name is quoted, with embedded single quotes doubled. For
						// example, Orders and Its'Log become 'Orders','Its''Log'.
						strItemsValue.Append("'" + clbHigh.GetItemText(clbHigh.CheckedItems[i]).ToString().Replace("'", "''") + "'") ; 
					}

					// Uses the same project, type and name conditions that index 1 passes to
					// RetrieveLocalObjectsSql. The single count it returns is used as the progress
					// maximum.
					exportSQL[0] = "select count(iSysCode) from Project_Table_List where cType in(" + CheckValues + ") and iProjectID=" + 
						"(select iSysCode from Project_List where cProjectName='" +
						cmbProjectName.Text.Replace(StringReplaceType.ToSQLInstruction) +
						"') and cName in (" + strItemsValue.ToString() + ")" ;

					exportSQL[1] = ObjectData.RetrieveLocalObjectsSql("iProjectID=(select iSysCode from Project_List where cProjectName='" +
						cmbProjectName.Text.Replace(StringReplaceType.ToSQLInstruction) +
						"') and cName in (" + strItemsValue.ToString() + ")", CheckValues) ; 

 				} 
				else	
				{
					exportSQL[0] = "select count(iSysCode) from Project_Table_List where cType in(" + CheckValues + ") and iProjectID=" + 
						"(select iSysCode from Project_List where cProjectName='" +
						cmbProjectName.Text.Replace(StringReplaceType.ToSQLInstruction) + 
						"')" ;
					
					exportSQL[1] = ObjectData.RetrieveLocalObjectsSql("iProjectID=(select iSysCode from Project_List where cProjectName='" +
						cmbProjectName.Text.Replace(StringReplaceType.ToSQLInstruction) +
						"')", CheckValues) ;
				}

				// Project-level entries are the Archive_List rows of the project whose iTableID is
				// null or empty. They are selected the same way whether or not advanced mode is
				// on.
				exportSQL[2] = "select iSysCode, cTitle, cContent, dDate from Archive_List where iProjectid=(select iSysCode " +
					"from Project_List where cProjectName='" + cmbProjectName.Text.Replace(StringReplaceType.ToSQLInstruction) + 
					"') and (iTableID is null or iTableID='')" ;

				return exportSQL ;
            }

            // 本地数据库方式导出 Word 文档 
            private void ExportWORD()
            {
                // Worker for the Word export; it starts Word through COM interop. The file is
                // saved as Project_Name.doc in the document directory, using the shared project
                // name rather than the combo text. After a title line, each listed object gets a
                // numbered heading, its memo paragraph and a 14-column field table. The document
                // is then saved, Word quits, and the file is opened through the shell.
                ObjectData objectItem = new ObjectData();
                DataField fieldItem = new DataField();

                // A 1-based counter that serves both as the heading number and as the index into
                // wordDoc.Tables. This works because each object appends exactly one table, in
                // order.
                int tabTableCount = 1 ;

				// Passed by ref for every optional COM parameter so that Word uses its own
				// defaults.
				object missing = System.Reflection.Missing.Value;
  				object myDocument; 

				// Invoke runs RetrieveExportSQL on the UI thread and returns its result as object,
				// hence the cast.
				string[] exportSQL = (string[])Invoke(new Func<string[]>(RetrieveExportSQL)) ;
 				
                System.Data.SqlClient.SqlDataReader sqlDR;
                int fields_rowCount = 0; 
                System.Data.SqlClient.SqlDataReader sqlDR_Fields;

				// Word closes without saving when the export stops before the file is saved.
				object doNotSave = false ;
				// Word and both connections are declared outside the try so the finally block can
				// quit Word and close the connections whatever path ends the method.
				Word.Application wordApp = null ;
				SqlDatabaseConnectionLocal sqlDBMS = new SqlDatabaseConnectionLocal(); 
				SqlDatabaseConnectionLocal sqlDBMS_Fields = new SqlDatabaseConnectionLocal(); 

                try 
                { 
					// Held as object because SaveAs takes the file name by ref object.
					myDocument = DorbeTor.Information.Product_DocumentDirectory + "\\" + DorbeTor.Information.Project_Name + ".doc";  
                     
                    // 定义一个Word Application对象Word.ApplicationClass
                    wordApp = new Word.ApplicationClass();
                    
                    // 添加新文档（此处添加的文档基于中文模板Normal.dot）
                    wordApp.Documents.Add( ref missing, ref missing, ref missing, ref missing); 
                     
                    // The document just added becomes the active one, so every later edit goes to
                    // it.
                    Word.Document wordDoc = wordApp.ActiveDocument ; 
                     
                    // 设置页面排列方式 
                    wordDoc.PageSetup.PaperSize = Word.WdPaperSize.wdPaperA4 ; 
                    // Landscape A4 gives room for the 14-column field tables.
                    wordDoc.PageSetup.Orientation = Word.WdOrientation.wdOrientLandscape;
                     
                    // 设置第一行的内容 
                    wordDoc.Paragraphs.First.Range.Text = DorbeTor.Information.Project_Name + " Archive" ; 
                    // 设置第一行的字符格式 
                    wordDoc.Paragraphs.First.Range.Bold = 2 ; 
                    wordDoc.Paragraphs.First.Range.Font.Size = 15 ; 
                    wordDoc.Paragraphs.First.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter ; 
                    // 添加新行 
                    wordDoc.Paragraphs.Add(ref missing); 
                    // 设置第二行的字符格式与排列方式 
                    wordDoc.Paragraphs.Last.Range.Bold = 0 ; 
                    // The paragraph added above takes the title's formatting, so it is reset here
                    // to plain 10-point left-aligned text. Later paragraphs are added after it and
                    // follow this style.
                    wordDoc.Paragraphs.Last.Range.Font.Size = 10 ; 
                    wordDoc.Paragraphs.Last.Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft ; 

                    // Word is already running here. On a connection failure the early return still
                    // passes through finally, which quits Word without saving.
                    if ( ! sqlDBMS_Fields.WindowsOpen() || ! sqlDBMS.WindowsOpen())  
                    { 
                        Invoke((MethodInvoker)delegate { RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error); });
                        return; 
                    }

 					// Sets the progress maximum to the object count from index 0; each object row
 					// then adds one step.
 					Invoke((MethodInvoker)delegate { pbExport.Maximum = Convert.ToInt32(sqlDBMS.RetrieveFirstCellValue(exportSQL[0])) ; });
					sqlDR = sqlDBMS.ExecuteReader( exportSQL[1] ) ;


                    while(sqlDR.Read()) 
                    { 
                        // The delegate below captures objectItem, but Invoke waits for it to
                        // finish, so it always shows the current row.
                        objectItem = CommonInfo.RetrieveLocalObjectData(sqlDR) ; 
						Invoke((MethodInvoker)delegate
						{
							pbExport.Value += 1 ;
							lblProgressTip.Text = "Exporting: " + objectItem.Name + 
								"[ " + objectItem.Caption + " ] Archive File";
						});

                        wordDoc.Paragraphs.Add(ref missing); 
                        // The heading is the counter, a period, the name and the caption in
                        // full-width brackets, for example "2. Orders（Order header）".
                        wordDoc.Paragraphs.Last.Range.Text = tabTableCount + ". " + objectItem.Name + "（" + 
							objectItem.Caption.ToString().Replace(StringReplaceType.ToExcel) + "）"; 
                         
                        wordDoc.Paragraphs.Add(ref missing);
						wordDoc.Paragraphs.Last.Range.Text = objectItem.Memo.ToString().Replace(StringReplaceType.ToExcel);
						
						// The range from Count-1 to Count covers the document's final character,
						// so the table is inserted at the very end, after the memo paragraph. For
						// a 120-character document the range is 119 to 120.
						object tabIndexLast = wordDoc.Characters.Count - 1; 
                        object tabIndexAppend = wordDoc.Characters.Count ; 
 
                        // The table starts with one row and 14 columns; that row becomes the
                        // header, and each field later adds one row.
                        wordDoc.Tables.Add(wordDoc.Range( ref tabIndexLast, ref tabIndexAppend), 1, 14, ref missing, ref missing); 
                         
                        wordDoc.Tables[tabTableCount].Cell(1, 1).Range.Text = "Order" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 2).Range.Text = "Name" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 3).Range.Text = "Caption" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 4).Range.Text = "Type" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 5).Range.Text = "Length" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 6).Range.Text = "Precision" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 7).Range.Text = "Scale" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 8).Range.Text = "Constraint" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 9).Range.Text = "Allow Empty" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 10).Range.Text = "Default Value" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 11).Range.Text = "Identity Seed" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 12).Range.Text = "Identity Increment" ; 
                        wordDoc.Tables[tabTableCount].Cell(1, 13).Range.Text = "Memo" ;
                        wordDoc.Tables[tabTableCount].Cell(1, 14).Range.Text = "Collation" ;
                         
                        wordDoc.Tables[tabTableCount].Borders.InsideLineStyle = Word.WdLineStyle.wdLineStyleSingle; 
                        wordDoc.Tables[tabTableCount].Borders.OutsideLineStyle = Word.WdLineStyle.wdLineStyleSingle; 
                         
						// Row 1 is the header. Each field adds a row and then increments the
						// counter, so the first field goes into row 2, the second into row 3, and
						// so on.
						fields_rowCount = 1 ;
                        string strSqlInstruction = DataField.RetrieveLocalTableFieldSql(objectItem.Id);
						// A second connection is needed because sqlDR is still open on sqlDBMS,
						// and a SqlClient connection serves one open reader at a time unless
						// multiple active result sets are enabled.
						sqlDR_Fields = sqlDBMS_Fields.ExecuteReader(strSqlInstruction) ;
                        while(sqlDR_Fields.Read()) 
                        { 
                            fieldItem = CommonInfo.RetrieveFieldObject(sqlDR_Fields) ; 

                            // 增加新行 
                            wordDoc.Tables[tabTableCount].Rows.Add(ref missing); 
                            fields_rowCount++; 

                            // The 14 columns are filled in the same order as the header cells.
                            // Caption and memo go through the ToExcel replacement; the other
                            // values are written with ToString or as they are.
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 1).Range.Text = fieldItem.Order.ToString() ; 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 2).Range.Text = fieldItem.Name.ToString() ; 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 3).Range.Text = 
                                fieldItem.Caption.ToString().Replace(StringReplaceType.ToExcel); 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 4).Range.Text = fieldItem.Type ; 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 5).Range.Text = fieldItem.Length.ToString(); 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 6).Range.Text = fieldItem.Precision.ToString(); 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 7).Range.Text = fieldItem.Scale.ToString(); 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 8).Range.Text = fieldItem.Constraint.ToString(); 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 9).Range.Text = fieldItem.AllowEmpty.ToString(); 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 10).Range.Text = fieldItem.DefaultValue.ToString(); 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 11).Range.Text = fieldItem.IdentitySeed.ToString(); 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 12).Range.Text = fieldItem.IdentityIncrement.ToString(); 
                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 13).Range.Text = 
                                fieldItem.Memo.ToString().Replace(StringReplaceType.ToExcel); 

                            wordDoc.Tables[tabTableCount].Cell(fields_rowCount, 14).Range.Text = fieldItem.Collation ; 
                        } 
                         
                        // 标题行颜色 
                        wordDoc.Tables[tabTableCount].Rows[1].Shading.BackgroundPatternColor = Word.WdColor.wdColorGray05 ; 
                        // 释放 
                        sqlDR_Fields.Close(); 

                        // Moves to the next table index and heading number for the next object.
                        tabTableCount += 1; 
                    } 
					
					// Every object has been written; the remaining steps save the document, quit
					// Word and open the file.
					Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Saving Archive Files ..."; });
                     
                    // 将wordDocument文档对象的内容保存为 
                    wordDoc.SaveAs(ref myDocument, ref missing, ref missing, ref missing, 
                        ref missing, ref missing, ref missing, ref missing, ref missing, 
                        ref missing, ref missing, ref missing, ref missing, ref missing, 
                        ref missing, ref missing);  
                    // Word is quit before the file is opened again through the shell.
                    wordApp.Quit(ref doNotSave, ref missing, ref missing) ;
                    // Cleared so the finally block does not quit Word a second time.
                    wordApp = null ;
                     
                    // Once Word has quit, the saved file is opened through its shell association.
                    Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Opening Archive Files..."; });

                    // 打开word文件 
                    System.Diagnostics.Process.Start(myDocument.ToString()); 
                } 
                catch (Exception e) 
                { 
                    // Shows the full exception text on the UI thread. Word is then quit in finally
                    // without saving, so a failed run leaves no file behind unless SaveAs already
                    // ran.
                    Invoke((MethodInvoker)delegate { System.Windows.Forms.MessageBox.Show(e.ToString()); });
                }
				finally
				{ 
					// Runs even after an early return on a connection failure, so the form is
					// always unlocked and no hidden Word or connection stays open.
					if ( wordApp != null )
						wordApp.Quit(ref doNotSave, ref missing, ref missing) ;
					// Closing each connection also closes any reader still open on it.
					sqlDBMS.Close();
					sqlDBMS.Dispose();
					sqlDBMS_Fields.Close();
					sqlDBMS_Fields.Dispose();
					// Unlocks the form and resets the progress display on the UI thread, on
					// success, failure and early return alike.
					Invoke((MethodInvoker)delegate
					{
						BusySystem( false ) ;
						lblProgressTip.Text = "Waiting..."; 
						pbExport.Value = 0 ; 
					});
				}
			} 

            // 本地数据库方式导出HTML文档 
            private void ExportArchiveToHTML()
            {
                StringBuilder sbDocument = new StringBuilder(""); 
				StringBuilder sbProjectIndex = new StringBuilder("") ; 
                
				System.Data.SqlClient.SqlDataReader sqlDR;
				System.Data.SqlClient.SqlDataReader sqlDR_Document;
				
				string strDocumentSql = "" ; 
				// The project name is read on the UI thread so the failure message can name it
				// without touching the control from this thread.
				string strObjectName = (string)Invoke((Func<string>)delegate { return cmbProjectName.Text ; }) ;  
				
				// No section is open before the first object.
				ObjectType? strOldType = null ; 
				ObjectData objectItem = new ObjectData() ; 

                string[] exportSQL = (string[])Invoke(new Func<string[]>(RetrieveExportSQL)) ;

                // Indexes used by the switch and the summary placeholders: 0 table, 1 procedure, 2
                // view, 3 trigger.
                int[] typeCount = new int[5] ;
                int[] typeDocCount = new int[5] ;
				
				// queryCount counts project-level archive rows and only serves to write that
				// page's header once. queryArchive counts the entries on the page being built and
				// is reset for each object.
				int queryCount = 0  ;
				int queryArchive = 0 ;

				SqlDatabaseConnectionLocal sqlDBMS = new SqlDatabaseConnectionLocal(); 
				SqlDatabaseConnectionLocal sqlDBMS_Document = new SqlDatabaseConnectionLocal(); 

				try 
                { 
		
                    // On failure the early return still runs finally, which unlocks the form.
                    if ( ! sqlDBMS_Document.WindowsOpen() || ! sqlDBMS.WindowsOpen())  
                    { 
                        Invoke((MethodInvoker)delegate { RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error); });
                        return; 
                    }

					// The maximum is the object count plus one, because the project-level step
					// below advances the bar once before the per-object steps.
					Invoke((MethodInvoker)delegate { pbExport.Maximum = Convert.ToInt32(sqlDBMS.RetrieveFirstCellValue(exportSQL[0])) + 1 ; });
					

					// 项目主文件
					String strProjectFileName = "" ;
					// Start of the index page. Its showDictionary function sets the src of the
					// TableDetail element in the parent document, so each entry loads its page
					// there.
					sbProjectIndex.Append("<html>" + "\r" + "\n");
					sbProjectIndex.Append("\t<head>" + "\r" + "\n");
					sbProjectIndex.Append("\t\t<link rel='stylesheet' type='text/css' href='style.css'>" + "\r" + "\n");
					sbProjectIndex.Append("\t\t<script language='javascript' src='javascript.js'></script>" + "\r" + "\n");
					sbProjectIndex.Append("\t</head>" + "\r" + "\n");
					sbProjectIndex.Append("<body style='margin-top:5px;'>" + "\r" + "\n");
					sbProjectIndex.Append("<script language=javascript>" + "\r" + "\n");
					sbProjectIndex.Append("\tfunction showDictionary( URL )" + "\r" + "\n");
					sbProjectIndex.Append("\t{" + "\r" + "\n");
					sbProjectIndex.Append("\t\twindow.parent.document.all.item('TableDetail').src = URL;" + "\r" + "\n");
					sbProjectIndex.Append("\t}" + "\r" + "\n");
					sbProjectIndex.Append("</script>" + "\r" + "\n");
					sbProjectIndex.Append("<table border=0 cellpadding=1 cellspacing=1 width=100% align=center bgcolor='#CFD4ED'>" + "\r" + "\n");
					sbProjectIndex.Append("<tr bgcolor='#919AC0' name='trH' id='trH'>" + "\r" + "\n");
					sbProjectIndex.Append("\t<td height=23 style='cursor:hand;color:white;' onclick=" + '"' + "JavaScript:showDictionary('Copyright.html')" + '"' + 
						"><b>&nbsp;&nbsp;[ Summary ]</b></td>" + "\r" + "\n");
					sbProjectIndex.Append("</tr>" + "\r" + "\n");
					

					// -------- －－－－－－ 导出项目备忘录 －－－－－－ ----------- //
					sqlDR = sqlDBMS.ExecuteReader(exportSQL[2]) ;

					// The single extra progress step counted in the maximum.
					Invoke((MethodInvoker)delegate
					{
						pbExport.Value += 1 ;
						lblProgressTip.Text = "Exporting: " + DorbeTor.Information.Project_Database + 
							"[ " + DorbeTor.Information.Project_Name + " ] archive";
					});
					
					queryArchive = 0 ;  
					
					while(sqlDR.Read()) 
					{ 
						// True only on the first row, so the table header goes in once.
						if (queryCount == 0)
						{
							strDocumentSql = ExportHtml.RetrieveTableHeaderDocument() ; 
							sbDocument.Append(strDocumentSql);
						}

						queryArchive ++ ;

						// Each entry gets a Title{n} row and a Content{n} row, numbered from 1;
						// clicking the title calls showContent(n). Three entries produce Title1 to
						// Title3 and Content1 to Content3.
						sbDocument.Append("   <tr style='cursor:hand;' bgcolor='#F2F2F2' name='Title" + queryArchive.ToString() +
							"' id='Title" + queryArchive.ToString() + "' onClick=\"JavaScript:showContent('" +
							queryArchive + "')\">" + "\r" + "\n");
						sbDocument.Append("   \t<td style='width:650px;height:23px;' nowrap>" + queryArchive + ".&nbsp;" +
							sqlDR["cTitle"].ToString().Replace(StringReplaceType.ToHtmlDocument) + "</td>" + "\r" + "\n");
						sbDocument.Append("   </tr>" + "\r" + "\n");
						sbDocument.Append("   <tr bgcolor='#FFFFFF' name='Content" + queryArchive.ToString() +
							"' id='Content" + queryArchive.ToString() + "'>" + "\r" + "\n");
						sbDocument.Append("   \t<td style='width:650px;padding:5px;' nowrap>" +
							sqlDR["cContent"].ToString().Replace(StringReplaceType.ToHtmlDocument) + "</td>" + "\r" + "\n");
						sbDocument.Append("   </tr>" + "\r" + "\n");

						queryCount ++ ;
					}

					// The project page and its index entry are written only if there was at least
					// one project-level entry.
					if (queryArchive != 0)
					{
						// The script appended next toggles Content{n} for the clicked n and hides
						// every other Content row up to iCount. The closing showContent(1) opens
						// the first entry when the page loads.
						sbDocument.Append(ExportHtml.RetrieveDocumentBottom()) ; 
						sbDocument.Append("<script language=javascript>" + "\r" + "\n") ; 
						sbDocument.Append("function showContent( checkedNumber )" + "\r" + "\n"); 
						sbDocument.Append("{" + "\r" + "\n"); 
						sbDocument.Append("\tvar iCount = " + queryArchive + ";" + "\r" + "\n"); 
						sbDocument.Append("\t" + "\r" + "\n"); 
						sbDocument.Append("\twith( document.all )" + "\r" + "\n"); 
						sbDocument.Append("\t{" + "\r" + "\n"); 
						sbDocument.Append("\t\tfor(var i=1; i<=iCount; i++)" + "\r" + "\n"); 
						sbDocument.Append("\t\t{" + "\r" + "\n"); 
						sbDocument.Append("           if( i == checkedNumber)" + "\r" + "\n"); 
						sbDocument.Append("           {" + "\r" + "\n"); 
						// Trace with iCount 3 and Title2 clicked: Content1 is hidden, Content2 is
						// hidden if it was shown or shown if it was hidden, and Content3 is
						// hidden.
						sbDocument.Append("               if( item(" + '"' + "Content" + '"' + 
							" + i).style.display == " + '"' + '"' + ")" + "\r" + "\n"); 
						sbDocument.Append("               {" + "\r" + "\n"); 
						sbDocument.Append("\t\t\t        item(" + '"' + "Content" + '"' + 
							" + i).style.display = " + '"' + "none" + '"' + ";" + "\r" + "\n"); 
						sbDocument.Append("               }" + "\r" + "\n"); 
						sbDocument.Append("               else" + "\r" + "\n"); 
						sbDocument.Append("               {" + "\r" + "\n"); 
						sbDocument.Append("                   item(" + '"' + "Content" + '"' + 
							" + i).style.display = " + '"' + '"' + "" + "\r" + "\n"); 
						sbDocument.Append("               }" + "\r" + "\n"); 
						sbDocument.Append("           }" + "\r" + "\n"); 
						sbDocument.Append("           else" + "\r" + "\n"); 
						sbDocument.Append("           {" + "\r" + "\n"); 
						sbDocument.Append("               item(" + '"' + "Content" + '"' + 
							" + i).style.display = " + '"' + "none" + '"' + "" + "\r" + "\n"); 
						sbDocument.Append("           }" + "\r" + "\n"); 
						sbDocument.Append("\t\t}" + "\r" + "\n"); 
						sbDocument.Append("\t\t" + "\r" + "\n"); 
						sbDocument.Append("\t}" + "\r" + "\n"); 
						sbDocument.Append("}" + "\r" + "\n"); 
						sbDocument.Append("showContent( 1)" + "\r" + "\n"); 
						sbDocument.Append("</script>"); 

						// The project page is named after Project_Database, and the index entry
						// below links to that same name.
						strProjectFileName = DorbeTor.Information.Product_DocumentDirectory + "\\" + DorbeTor.Information.Project_Database + ".html";   
						FileStream fsProject = new FileStream(strProjectFileName, FileMode.Create, 
							FileAccess.ReadWrite, FileShare.None); 
						StreamWriter swProject = new StreamWriter(fsProject, System.Text.Encoding.Default ); 
						swProject.Write(sbDocument.ToString()); 
						swProject.Close(); 
						fsProject.Close(); 
						// Empties the builder for the next page. StringBuilder.Replace throws on
						// an empty search string, so this depends on the builder being non-empty,
						// which queryArchive != 0 ensures.
						sbDocument.Replace(sbDocument.ToString(), "");

						// Adds a collapsed Database section (display:none) to the index; clicking
						// its heading calls changNavigatorTab with the section id.
						sbProjectIndex.Append("<tr bgcolor='#F0F0F0'>" + "\r" + "\n");
						sbProjectIndex.Append("   <td colspan='2' align=left height=23 onclick=\"" + 
							"JavaScript:changNavigatorTab('tdDatabase')\"><b>[ Database ]</b></td>" + "\r" + "\n");
						sbProjectIndex.Append("</tr>" + "\r" + "\n");
						sbProjectIndex.Append("<tr>" + "\r" + "\n");
						sbProjectIndex.Append("   <td style='padding:0px;display:none;' name=tdDatabase id=tdDatabase>" + "\r" + "\n");
						sbProjectIndex.Append("   <table  border=0 cellpadding=1 cellspacing=1 width=100%>" + "\r" + "\n");

						// The row's tooltip shows how many archive entries the linked page holds.
						sbProjectIndex.Append("   <tr bgcolor=white name='trDatabase' id='trDatabase'" +
							" onMouseOver=" + '"' + "Javascript:MouseAction('trDatabase', true)" + '"' + 
							" onMouseOut=" + '"' + "Javascript:MouseAction('trDatabase', false)" + '"' + 
							" title='total [ " + queryArchive.ToString() + " ] archives'>" + "\r" + "\n");
						// The project name goes through the ToSQLInstruction replacement and then
						// the ToHtmlDocument replacement before it is shown.
						sbProjectIndex.Append("\t    <td height=23 style='cursor:hand;padding-left:10px;' colspan=2 " +
							"onclick=\"JavaScript:showDictionary('" + DorbeTor.Information.Project_Database + ".html')\" cospan=2>" +
							DorbeTor.Information.Project_Database + "<br>&nbsp;&nbsp;[ " + 
							DorbeTor.Information.Project_Name.Replace(StringReplaceType.ToSQLInstruction).Replace(StringReplaceType.ToHtmlDocument) +
							" ]</td>" + "\r" + "\n");
						sbProjectIndex.Append("   </tr>" + "\r" + "\n");
						sbProjectIndex.Append("</table>" + "\r" + "\n");
						sbProjectIndex.Append("</td>" + "\r" + "\n");
						sbProjectIndex.Append("</tr>" + "\r" + "\n");
					}
					// -------- －－－－－－ 导出项目备忘录 －－－－－－ ----------- //
                    
					// 无注册码时限制导出试用此功能
					if ( ( ! DorbeTor.Information.Login_CompanyRegistered && queryArchive < 10 ) || DorbeTor.Information.Login_CompanyRegistered)
					{ 
						// Object pages are written only when the registration flag is set, or when
						// fewer than 10 project-level entries were found. For example, an
						// unregistered run with 12 project entries skips every object, yet still
						// writes main.html and the summary with zero counts.
						sqlDR.Close();
						// The project-level reader is closed above before sqlDR is reused for the
						// object list on the same connection.
						sqlDR = sqlDBMS.ExecuteReader(exportSQL[1]) ;
					
						while(sqlDR.Read()) 
						{ 
							// One step per listed object, including objects that turn out to have
							// no archive entries.
							Invoke((MethodInvoker)delegate { pbExport.Value += 1 ; });

							objectItem = CommonInfo.RetrieveLocalObjectData(sqlDR) ; 

							Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Exporting:" + objectItem.Name +
								"[ " + objectItem.Caption + " ] archive file" ; });

							// 导出Document   ------------ 数据库 --------------
							queryArchive = 0 ;  
                      
							// The entries for this object are read over the second connection,
							// because sqlDR is still open on the first.
							strDocumentSql = CommonInfo.RetrieveDocumentSql(objectItem.Id) ;   
							sqlDR_Document = sqlDBMS_Document.ExecuteReader(strDocumentSql) ; 
                        
							while(sqlDR_Document.Read()) 
							{
								// The object's header is written once, just before its first
								// entry.
								if (queryArchive == 0)
								{
									//  1. 导出HTML文件头部信息 
									sbDocument.Append(ExportHtml.RetrieveTableHeaderDocument(objectItem)) ; 
								}
                                
								queryArchive ++ ;

								sbDocument.Append("   <tr style='cursor:hand;' bgcolor='#F2F2F2' name='Title" + queryArchive.ToString() +
									"' id='Title" + queryArchive.ToString() + "' onClick=\"JavaScript:showContent('" +
									queryArchive + "')\">" + "\r" + "\n");
								sbDocument.Append("   \t<td style='width:650px;height:23px;' nowrap>" + queryArchive + ".&nbsp;" +
									sqlDR_Document["cTitle"].ToString().Replace(StringReplaceType.ToHtmlDocument) + "</td>" + "\r" + "\n");
								sbDocument.Append("   </tr>" + "\r" + "\n");
								sbDocument.Append("   <tr bgcolor='#FFFFFF' name='Content" + queryArchive.ToString() +
									"' id='Content" + queryArchive.ToString() + "'>" + "\r" + "\n");
								sbDocument.Append("   \t<td style='width:650px;padding:5px;' nowrap>" +
									sqlDR_Document["cContent"].ToString().Replace(StringReplaceType.ToHtmlDocument) + "</td>" + "\r" + "\n");
								sbDocument.Append("   </tr>" + "\r" + "\n");

							}
                        
							sqlDR_Document.Close() ; 

							// An object without entries gets no page, no count in typeCount or
							// typeDocCount, and no index row.
							if (queryArchive != 0)
							{
								// 2. 写入HTML语言的脚本 
								sbDocument.Append(ExportHtml.RetrieveDocumentBottom()) ; 
								// Same toggle script as the project page, with iCount set to this
								// object's entry count.
								sbDocument.Append("<script language=javascript>" + "\r" + "\n") ; 
								sbDocument.Append("function showContent( checkedNumber )" + "\r" + "\n"); 
								sbDocument.Append("{" + "\r" + "\n"); 
								sbDocument.Append("\tvar iCount = " + queryArchive + ";" + "\r" + "\n"); 
								sbDocument.Append("\t" + "\r" + "\n"); 
								sbDocument.Append("\twith( document.all )" + "\r" + "\n"); 
								sbDocument.Append("\t{" + "\r" + "\n"); 
								sbDocument.Append("\t\tfor(var i=1; i<=iCount; i++)" + "\r" + "\n"); 
								sbDocument.Append("\t\t{" + "\r" + "\n"); 
								sbDocument.Append("           if( i == checkedNumber)" + "\r" + "\n"); 
								sbDocument.Append("           {" + "\r" + "\n"); 
								sbDocument.Append("               if( item(" + '"' + "Content" + '"' + 
									" + i).style.display == " + '"' + '"' + ")" + "\r" + "\n"); 
								sbDocument.Append("               {" + "\r" + "\n"); 
								sbDocument.Append("\t\t\t        item(" + '"' + "Content" + '"' + 
									" + i).style.display = " + '"' + "none" + '"' + ";" + "\r" + "\n"); 
								sbDocument.Append("               }" + "\r" + "\n"); 
								sbDocument.Append("               else" + "\r" + "\n"); 
								sbDocument.Append("               {" + "\r" + "\n"); 
								sbDocument.Append("                   item(" + '"' + "Content" + '"' + 
									" + i).style.display = " + '"' + '"' + "" + "\r" + "\n"); 
								sbDocument.Append("               }" + "\r" + "\n"); 
								sbDocument.Append("           }" + "\r" + "\n"); 
								sbDocument.Append("           else" + "\r" + "\n"); 
								sbDocument.Append("           {" + "\r" + "\n"); 
								sbDocument.Append("               item(" + '"' + "Content" + '"' + 
									" + i).style.display = " + '"' + "none" + '"' + "" + "\r" + "\n"); 
								sbDocument.Append("           }" + "\r" + "\n"); 
								sbDocument.Append("\t\t}" + "\r" + "\n"); 
								sbDocument.Append("\t\t" + "\r" + "\n"); 
								sbDocument.Append("\t}" + "\r" + "\n"); 
								sbDocument.Append("}" + "\r" + "\n"); 
								// 写入HTML语言的脚本 -- 使得内容默认显示 
								sbDocument.Append("showContent( 1)" + "\r" + "\n"); 
								sbDocument.Append("</script>"); 
								// 3. 创建HTML文件 
								strProjectFileName = DorbeTor.Information.Product_DocumentDirectory + "\\" + objectItem.Name + ".html";   
								// The page is named after the object. FileMode.Create overwrites
								// an existing file, so two listed objects with the same name leave
								// only the later page.
								FileStream fsDocument = new FileStream(strProjectFileName, FileMode.Create, 
									FileAccess.ReadWrite, FileShare.None); 
								StreamWriter swDocument = new StreamWriter(fsDocument, System.Text.Encoding.Default ); 
								swDocument.Write(sbDocument.ToString()); 
								swDocument.Close(); 
								fsDocument.Close(); 
								sbDocument.Replace(sbDocument.ToString(), "");

								// Adds one object and its entry count to the tally for its type;
								// any other type is not counted.
								switch (objectItem.Type.Name)
								{
									case ObjectType.Table:
										typeCount[0] ++ ;
										typeDocCount[0] += queryArchive ;
										break ;
									case ObjectType.Trigger:
										typeCount[3] ++ ;
										typeDocCount[3] += queryArchive ;
										break ;
									case ObjectType.View:
										typeCount[2] ++ ;
										typeDocCount[2] += queryArchive ;
										break ;
									case ObjectType.Procedure:
										typeCount[1] ++ ;
										typeDocCount[1] += queryArchive ;
										break ;
									default :
										break ;
								}
								// -- 导出表和视图 --  
								if (strOldType != objectItem.Type.Name)
								{
									// A new index section opens whenever the type differs from the
									// previous exported object's, so sections come out grouped
									// only as far as index 1 returns objects grouped by type. For
									// example, Table, Table, View gives one Table section and then
									// a View section. Before opening the next section, the
									// previous section's inner table and row are closed; null
									// marks the first section, which has nothing to close.
									if (strOldType != null)
									{
										sbProjectIndex.Append("    </table>" + "\r" + "\n");
										sbProjectIndex.Append("</tr>" + "\r" + "\n");
									}
									strOldType = objectItem.Type.Name ;
									sbProjectIndex.Append("<tr bgcolor='#F0F0F0'>" + "\r" + "\n");
									sbProjectIndex.Append("   <td colspan='2' align=left height=23 onclick=\"" + 
										"JavaScript:changNavigatorTab('td" + objectItem.Type.FullName + "')\"><b>[ " +
										objectItem.Type.FullName + " ]</b></td>" + "\r" + "\n");
									sbProjectIndex.Append("</tr>" + "\r" + "\n");
									sbProjectIndex.Append("<tr>" + "\r" + "\n");
									sbProjectIndex.Append("   <td style='padding:0px;display:none;' name=td" + objectItem.Type.FullName +
										" id=td" + objectItem.Type.FullName + ">" + "\r" + "\n");
									sbProjectIndex.Append("   <table  border=0 cellpadding=1 cellspacing=1 width=100%>" + "\r" + "\n");
								}
                                                    
								// Row ids come from the object Id, so the mouse-over handlers of
								// different rows do not collide.
								sbProjectIndex.Append("   <tr bgcolor=white name='tr" + objectItem.Id.ToString() + "'" + 
									" id='tr" + objectItem.Id.ToString() + "'" +
									" onMouseOver=" + '"' + "Javascript:MouseAction('tr" + objectItem.Id.ToString() + "', true)" + '"' + 
									" onMouseOut=" + '"' + "Javascript:MouseAction('tr" + objectItem.Id.ToString() + "', false)" + '"' + 
									" title='total [ " + queryArchive.ToString() + " ] archives'>" + "\r" + "\n");
								sbProjectIndex.Append("\t    <td height=23 style='cursor:hand;padding-left:10px;' colspan=2 " +
									"onclick=\"JavaScript:showDictionary('" + objectItem.Name.ToString() + ".html')\" cospan=2>" +
									objectItem.Name.ToString() + "<br>&nbsp;&nbsp;[ " + 
									objectItem.Caption.ToString().Replace(StringReplaceType.ToHtmlDocument) +
									" ]</td>" + "\r" + "\n");
								sbProjectIndex.Append("   </tr>" + "\r" + "\n");

								// -- 导出表和视图 -- 
							}
                        }                            
                    }

                    // -- 写入内容表文件 -- 
					sbProjectIndex.Append("</table>" + "\r" + "\n") ;
					// The finished index is written as main.html in the document directory,
					// replacing any earlier file.
					strProjectFileName = DorbeTor.Information.Product_DocumentDirectory + "\\main.html" ; 
					FileStream fsContent = new FileStream(strProjectFileName, FileMode.Create, 
						FileAccess.ReadWrite, FileShare.None); 
					StreamWriter swContent = new StreamWriter(fsContent, System.Text.Encoding.Default); 
					swContent.Write(sbProjectIndex.ToString()); 
					swContent.Close(); 
					fsContent.Close() ; 

					// -- 写入摘要文件 --
					ExportHtml.RetrieveDictionaryTop(ExportHtml.HTMLType.Main ); 
					ExportHtml.CopyDefaultHTML(ExportHtml.HTMLType.Main );

					Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Creating summary page"; });
					String sDocProjectName = DorbeTor.Information.Product_CurrentDirectory + "\\Data\\Archive\\Copyright.html.txt";	
					
					string strProHTML = System.IO.File.ReadAllText( sDocProjectName, Encoding.Default ) ;

					// CommonReplace runs before the count placeholders are filled in.
					strProHTML = Exporting.CommonReplace( strProHTML ) ;

					// Each placeholder takes its value from the index given in typeCount's layout:
					// 0 table, 1 procedure, 2 view, 3 trigger. typeDocCount uses the same layout.
					strProHTML = strProHTML.Replace("$TableQuantity$", typeCount[0].ToString() ) ;
					strProHTML = strProHTML.Replace("$ProcedureQuantity$", typeCount[1].ToString() ) ;
					strProHTML = strProHTML.Replace("$ViewQuantity$", typeCount[2].ToString() ) ;
					strProHTML = strProHTML.Replace("$TriggerQuantity$", typeCount[3].ToString() ) ;

					strProHTML = strProHTML.Replace("$TableArchivesQuantity$", typeDocCount[0].ToString() ) ;
					strProHTML = strProHTML.Replace("$ProcedureArchivesQuantity$", typeDocCount[1].ToString() ) ;
					strProHTML = strProHTML.Replace("$ViewArchivesQuantity$", typeDocCount[2].ToString() ) ;
					strProHTML = strProHTML.Replace("$TriggerArchivesQuantity$", typeDocCount[3].ToString() ) ;

					strProjectFileName = DorbeTor.Information.Product_DocumentDirectory + "\\Copyright.html" ; 
					FileStream fsProjectArchive = new FileStream(strProjectFileName, FileMode.Create, 
						FileAccess.ReadWrite, FileShare.None); 
					StreamWriter swProjectArchive = new StreamWriter(fsProjectArchive, 
						System.Text.Encoding.Default ); 
					swProjectArchive.Write( strProHTML ); 
					swProjectArchive.Close(); 
					fsProjectArchive.Close() ; 


					// -- 写入JavaScript --
					Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Creating java script"; });
					// The true argument overwrites any script or style file left by an earlier
					// export.
					System.IO.File.Copy(DorbeTor.Information.Product_CurrentDirectory + 
						"\\Data\\Archive\\JavaScript.js", 
						DorbeTor.Information.Product_DocumentDirectory + "\\JavaScript.js", true ) ; 
					
					// -- 写入样式表文件 --  
					Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Create style sheet"; });
					System.IO.File.Copy(DorbeTor.Information.Product_CurrentDirectory + 
						"\\Data\\Archive\\Style.css", 
						DorbeTor.Information.Product_DocumentDirectory + "\\Style.css", true ) ; 
					
					// -- 打开：项目主文件 -- 
					Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Saving html archives..."; });
					// Waits one second after the last write before the pages are opened.
					Thread.Sleep(1000);

					sqlDBMS.Close();
					sqlDBMS.Dispose();
					
					Invoke((MethodInvoker)delegate { lblProgressTip.Text = "Opening html archives..."; });
					// default.html in the document directory is opened with the shell's associated
					// program.
					System.Diagnostics.Process.Start(DorbeTor.Information.Product_DocumentDirectory + "\\default.html") ; 
                }
                catch 
                {
					// Any exception ends the export with one generic message naming the project.
					// Files written before the failure stay on disk.
					Invoke((MethodInvoker)delegate { RemindMessage.ShowErrorOkBox( strObjectName + " Archive export failed!"); });
                }
				finally
				{
					// Closing the connections also closes their readers.
					sqlDBMS.Close();
					// Runs on success, failure and early return alike.
					sqlDBMS.Dispose();
					sqlDBMS_Document.Close();
					sqlDBMS_Document.Dispose();
					// Unlocks the form and resets the progress display on the UI thread.
					Invoke((MethodInvoker)delegate
					{
						BusySystem( false ) ;
						pbExport.Value = 0 ; 
						lblProgressTip.Text = "Waiting..." ; 
					});
				}
            }

			/// <summary>
			/// btnCancel is disabled only while an export runs, so closing is refused exactly
			/// during that time.
			/// </summary>
			private void frmExportArchive_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
			{
				if ( btnCancel.Enabled ) 
					e.Cancel = false ; 
				else 
				{
					RemindMessage.ShowErrorOkBox("System is busy, please close later!"); 
					e.Cancel = true ; 
				}
			}

			/// <summary>
			/// Shows or hides the advanced list and moves the progress box to match. Checked puts
			/// it at y 362 with a 409 by 448 client area; unchecked puts it at y 240 with 409 by
			/// 336.
			/// </summary>
			private void cbHigh_CheckedChanged(object sender, System.EventArgs e)
			{
				if ( cbHigh.Checked ) 
				{
					gbHigh.Visible = true ; 
					gbProgress.Location = new Point( 12, 362 );
    				this.ClientSize = new Size( 409, 448 ); 
				}
				else 
				{
					gbHigh.Visible = false ; 
					gbProgress.Location = new Point( 12, 240 );
    				this.ClientSize = new Size( 409, 336 ); 
				}

				gbProgress.Size = new Size( 383, 56 ); 
			}

			private void cmbProjectName_SelectedIndexChanged(object sender, System.EventArgs e)
			{
				// Reloads the selectable objects whenever the project changes, including when Load
				// binds the project list.
				ResetItemList() ; 
			}

			/// <summary>
			/// Fills the advanced list with the objects of the checked types in the selected
			/// project. It uses the same RetrieveLocalObjectsSql builder as the export, so the
			/// names shown are the ones the export can match. On a connection failure the list is
			/// left as it was.
			/// </summary>
			private void ResetItemList()
			{
				string strSqlInstruction = "" ; 

				SqlDatabaseConnectionLocal sqlDBMS = new SqlDatabaseConnectionLocal(); 
		
				if (! sqlDBMS.WindowsOpen()) 
				{ 
					RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error); 
					return; 
				} 

				strSqlInstruction = ObjectData.RetrieveLocalObjectsSql("iProjectID in(select iSysCode from Project_List where cProjectName='" + 
					cmbProjectName.Text.Replace(StringReplaceType.ToSQLInstruction) +
					"')", CheckValues) ; 
                
				DataSet _DataSet = sqlDBMS.ExecuteDataSet(strSqlInstruction, "_Table") ;

				// The DataSource is cleared first because Items cannot be changed while the list
				// is data-bound.
				clbHigh.DataSource = null ; 
				clbHigh.Items.Clear() ; 
				clbHigh.DataSource = _DataSet.Tables["_Table"] ; 
				// Items are shown by cName, so GetItemText in RetrieveExportSQL returns object
				// names for the name filter.
				clbHigh.DisplayMember = _DataSet.Tables["_Table"].Columns["cName"].ColumnName ; 
					
				// 释放 
				sqlDBMS.Close(); 
				sqlDBMS.Dispose(); 
			}

			/// <summary>
			/// Shared Click handler for the four type check boxes, also called twice by Load. It
			/// rebuilds CheckValues as quoted abbreviations in the order Table, View, Procedure,
			/// Trigger, joined by commas. With Table and Trigger checked, it holds those two
			/// abbreviations, each quoted, separated by one comma.
			/// </summary>
			private void cbTable_Click(object sender, System.EventArgs e)
			{
				CheckValues = "" ; 

				ObjectDataType dataType ; 

				if (cbTable.Checked) 
				{
					dataType = new ObjectDataType(cbTable.Text) ;
					CheckValues = "'" + dataType.Abbreviation + "'" ;
				}
				if (cbView.Checked) 
				{
					dataType = new ObjectDataType(cbView.Text) ;
					if ( CheckValues != "" )
					{
						CheckValues = CheckValues + ",'" + dataType.Abbreviation + "'" ;
					}
					else 
					{
						CheckValues = "'" + dataType.Abbreviation + "'" ;
					}
				}
				if (cbProcedure.Checked) 
				{
					dataType = new ObjectDataType(cbProcedure.Text) ;
					if ( CheckValues != "" )
					{
						CheckValues = CheckValues + ",'" + dataType.Abbreviation + "'" ;
					}
					else 
					{
						CheckValues = "'" + dataType.Abbreviation + "'" ;
					}
				}
				if (cbTrigger.Checked) 
				{
					dataType = new ObjectDataType(cbTrigger.Text) ;
					if (CheckValues != "")
					{
						CheckValues = CheckValues + ",'" + dataType.Abbreviation + "'" ;
					}
					else 
					{ 
						CheckValues = "'" + dataType.Abbreviation + "'"	; 
					}
				}
				if ( CheckValues == "" )
				{
					// Unchecking the last type is undone: the sender is checked again and its
					// abbreviation becomes the whole list, so CheckValues is never empty. The cast
					// assumes the sender is one of the check boxes, which holds for every caller
					// shown.
					RemindMessage.ShowErrorOkBox("One object must be selected!"); 
					((System.Windows.Forms.CheckBox)sender).Checked = true ; 
					CheckValues = "'" + (new ObjectDataType(((System.Windows.Forms.CheckBox)sender).Text)).Abbreviation + "'" ; 
				}
				
				// The advanced list is reloaded after every change of types, so ticked items from
				// before the change are dropped.
				ResetItemList() ; 
			}
		#endregion

		#region 设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportArchive));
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
            this.cbProcedure.Location = new System.Drawing.Point(167, 5);
            this.cbProcedure.Name = "cbProcedure";
            this.cbProcedure.Size = new System.Drawing.Size(79, 18);
            this.cbProcedure.TabIndex = 8;
            this.cbProcedure.Text = "Procedure";
            this.cbProcedure.UseVisualStyleBackColor = true;
            this.cbProcedure.Click += new System.EventHandler(this.cbTable_Click);
            // 
            // cbTrigger
            // 
            this.cbTrigger.Checked = true;
            this.cbTrigger.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTrigger.Location = new System.Drawing.Point(252, 5);
            this.cbTrigger.Name = "cbTrigger";
            this.cbTrigger.Size = new System.Drawing.Size(70, 18);
            this.cbTrigger.TabIndex = 9;
            this.cbTrigger.Text = "Trigger";
            this.cbTrigger.UseVisualStyleBackColor = true;
            this.cbTrigger.Click += new System.EventHandler(this.cbTable_Click);
            // 
            // cbTable
            // 
            this.cbTable.Checked = true;
            this.cbTable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTable.Location = new System.Drawing.Point(8, 5);
            this.cbTable.Name = "cbTable";
            this.cbTable.Size = new System.Drawing.Size(49, 18);
            this.cbTable.TabIndex = 6;
            this.cbTable.Text = "Table";
            this.cbTable.UseVisualStyleBackColor = true;
            this.cbTable.Click += new System.EventHandler(this.cbTable_Click);
            // 
            // cbView
            // 
            this.cbView.Checked = true;
            this.cbView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbView.Location = new System.Drawing.Point(82, 5);
            this.cbView.Name = "cbView";
            this.cbView.Size = new System.Drawing.Size(53, 18);
            this.cbView.TabIndex = 7;
            this.cbView.Text = "View";
            this.cbView.UseVisualStyleBackColor = true;
            this.cbView.Click += new System.EventHandler(this.cbTable_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(25, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(171, 15);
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
            this.btnCancel.Location = new System.Drawing.Point(228, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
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
            this.btnExport.Location = new System.Drawing.Point(80, 185);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Export(&E)";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // cmbFileType
            // 
            this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileType.FormattingEnabled = true;
            this.cmbFileType.Items.AddRange(new object[] {
            "HTML Page(Faster)"});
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
            // frmExportArchive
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
            this.Name = "frmExportArchive";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Project Archives Exporting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExportArchive_FormClosing);
            this.Load += new System.EventHandler(this.frmExportArchive_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbProgress.ResumeLayout(false);
            this.gbHigh.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region 	User.Custom Controls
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
			/// <summary>
			/// When checked, the export is limited to the names ticked in clbHigh.
			/// </summary>
			private System.Windows.Forms.CheckBox cbHigh;
			/// <summary>
			/// Bound by ResetItemList to the object rows of the selected project, displayed by
			/// cName.
			/// </summary>
			private System.Windows.Forms.CheckedListBox clbHigh;
			private System.Windows.Forms.GroupBox gbHigh;
            private Label label3;
            private CheckBox cbTrigger;
            private CheckBox cbProcedure;
            private CheckBox cbView;
            private CheckBox cbTable;
            private Panel panel1;

			/// <summary>
			/// Inserted as-is between the parentheses of SQL "in(...)" clauses for the cType
			/// filter. After any cbTable_Click it holds at least one quoted abbreviation.
			/// </summary>
			private string CheckValues = "" ; 
		#endregion 


	}
}
