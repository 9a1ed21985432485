/*
 * Lists the files in the directory held in Information.DirectionDictionary on four tabs, sorted by
 * extension: .html, .xls, .doc and .sql. One context menu serves all four lists. Each time it
 * opens it works out which tab is active and enables its items from that list's checked, selected
 * and total item counts. The open and delete actions rebuild a path from DirectionDictionary, a
 * backslash and the name in the item's first column. After a delete, the load handler runs again
 * to refill every list. It resets the tab to the first one, so the handlers save the active tab
 * beforehand and restore it afterwards.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SynoRix.Windows.Forms;

namespace DatabaseDictionaryClient
{
    /// <summary>
    /// 字典生成文件管理窗体。
    /// </summary>
    public class frmExportDictionaryFiles : System.Windows.Forms.Form
    {
        #region 变量
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpHtml;
        private System.Windows.Forms.TabPage tpExcel;
        private System.Windows.Forms.TabPage tpSql;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.LinkLabel llFolder;
        private System.Windows.Forms.ColumnHeader chHtmlName;
        private System.Windows.Forms.ListView lvExcel;
        private System.Windows.Forms.ColumnHeader chExcelName;
        private System.Windows.Forms.ColumnHeader chExcelCreateDate;
        private System.Windows.Forms.ContextMenuStrip cmsDealHtml;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteSelected;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteChecked;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ListView lvHtml;
        private System.Windows.Forms.ListView lvSql;
        private System.Windows.Forms.ColumnHeader chSqlName;
        private System.Windows.Forms.ColumnHeader chSqlCreateDate;
        private System.Windows.Forms.ColumnHeader chHtmlCreateDate;
        private System.Windows.Forms.TabPage tpWord;
        private System.Windows.Forms.ListView lvWord;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region 初始化或构造函数
        /// <summary>
        /// 初始化或构造函数
        /// </summary>
        public frmExportDictionaryFiles()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        #endregion
        #region 方法

        #region 过程类方法
        /// <summary>
        /// 撤消“关闭”对话框按扭事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Closing is the form's only way out besides the window controls; nothing is saved.
            Close();
        }

        /// <summary>
        /// 打开数据库字典存放路径
        /// </summary>
        /// <param name="sender">参数</param>
        private void llFolder_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start on a directory path hands it to the shell, which opens the folder.
            System.Diagnostics.Process.Start(Information.DirectionDictionary);
        }

        /// <summary>
        /// 装载数据库字典管理界面
        /// </summary>
        private void frmExportDictionaryFiles_Load(object sender, System.EventArgs e)
        {
            // All four lists are emptied first because the delete handlers call this method again,
            // and reloading without clearing would add every file twice.
            lvHtml.Items.Clear();
            lvExcel.Items.Clear();
            lvSql.Items.Clear();
            lvWord.Items.Clear();
            // The reload always returns to the HTML tab, which is why both delete handlers restore
            // their saved tab after calling it.
            this.tcMain.SelectedIndex = 0;
            // GetFiles without a pattern returns only the files directly in this folder;
            // subfolders are neither listed nor searched.
            System.IO.DirectoryInfo directoryMain = new System.IO.DirectoryInfo( Information.DirectionDictionary + "\\");
            System.IO.FileInfo[] arrFileInfo = directoryMain.GetFiles();
            lvHtml.BeginUpdate();
            foreach (System.IO.FileInfo fileTemp in arrFileInfo)
            {
                // The extension is lowercased, so ".HTML" matches too, but the comparison is
                // exact: a file ending in ".htm", ".xlsx" or ".docx" appears on no tab.
                if (fileTemp.Extension.ToLower() == ".html")
                {
                    // Sub-item 0 is the bare file name, which the open and delete handlers later
                    // join to the directory. Sub-item 1 is the creation time as display text only.
                    lvHtml.Items.Add(new ListViewItem(new string[]{fileTemp.Name.ToString(),fileTemp.CreationTime.ToString()}));
                }
                else if( fileTemp.Extension.ToLower() == ".xls")
                {
                    lvExcel.Items.Add(new ListViewItem(new string[]{fileTemp.Name.ToString(),fileTemp.CreationTime.ToString()}));
                }
                else if( fileTemp.Extension.ToLower() == ".sql")
                {
                    this.lvSql.Items.Add(new ListViewItem(new string[]{fileTemp.Name.ToString(),fileTemp.CreationTime.ToString()}));
                }
                else if( fileTemp.Extension.ToLower() == ".doc")
                {
                    this.lvWord.Items.Add(new ListViewItem(new string[]{fileTemp.Name.ToString(),fileTemp.CreationTime.ToString()}));
                }
            }
            lvHtml.EndUpdate();
        }
        #endregion

        #region 业务逻辑类方法
        /// <summary>
        /// 得到当前活动的列表控件
        /// </summary>
        /// <returns>获取的列表控件</returns>
        private ListView RetrieveShowListView()
        {
            // Tabs are looked up by the Name keys set in InitializeComponent. If none matches,
            // null is returned, and callers use the result without checking.
            ListView lvShow = null;
            if(this.tcMain.SelectedTab == this.tcMain.TabPages["tpHtml"])
            {
                lvShow = this.lvHtml;
            }
            else if(this.tcMain.SelectedTab == this.tcMain.TabPages["tpExcel"])
            {
                lvShow = this.lvExcel;
            }
            else if(this.tcMain.SelectedTab == this.tcMain.TabPages["tpSql"])
            {
                lvShow = this.lvSql;
            }
            else if(this.tcMain.SelectedTab == this.tcMain.TabPages["tpWord"])
            {
                lvShow = this.lvWord;
            }
            return lvShow;
        }

        /// <summary>
        /// 根据列表状态设置菜单状态
        /// </summary>
        /// <param name="lvShow">当前列表控件</param>
        private void MakeMenuStatus(ListView lvShow)
        {
            bool flagSelectAll = true;
            // "Checked" means the item's checkbox is ticked, which is separate from "selected",
            // the highlighted row that Open and the single delete act on.
            if (lvShow.CheckedItems.Count <= 0)
            {
                this.tsmiDeleteChecked.Enabled = false;
            }
            else
            {
                this.tsmiDeleteChecked.Enabled = true;
            }
            // Open and the single delete both read SelectedItems[0], so they must stay disabled
            // while nothing is selected.
            if (lvShow.SelectedItems.Count <= 0)
            {
                this.tsmiOpen.Enabled = false;
                this.tsmiDeleteSelected.Enabled = false;
            }
            else
            {
                this.tsmiOpen.Enabled = true;
                this.tsmiDeleteSelected.Enabled = true;
            }
            if (lvShow.Items.Count <= 0)
            {
                this.tsmiSelect.Enabled = false;
            }
            else
            {
                this.tsmiSelect.Enabled = true;
            }
            // The flag stays true only if every item is ticked. For an empty list the loop never
            // runs, so the text becomes "全消(&A)", but the item is already disabled above.
            for (int i = 0; i < lvShow.Items.Count; i++)
            {
                if (!lvShow.Items[i].Checked)
                {
                    flagSelectAll = false;
                    break;
                }
            }
            // The menu text is also the state that tsmiSelect_Click reads to decide whether to
            // tick or untick, so both methods must use the same strings.
            if (flagSelectAll == false)
            {
                this.tsmiSelect.Text = "全选(&A)";
            }
            else
            {
                this.tsmiSelect.Text = "全消(&A)";
            }
        }
        #endregion

        #region 事件响应类方法
        /// <summary>
        /// 打开命令响应事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void tsmiOpen_Click(object sender, System.EventArgs e)
        {
            // Only the first selected item is opened, even when several rows are highlighted.
            System.Diagnostics.Process.Start(Information.DirectionDictionary + "\\" + RetrieveShowListView().SelectedItems[0].SubItems[0].Text);
        }

        /// <summary>
        /// 全选或全消命令响应事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void tsmiSelect_Click(object sender, System.EventArgs e)
        {
            ListView lvActive = RetrieveShowListView();
            // The branch depends on the text MakeMenuStatus set when the menu last opened. For
            // example, with three items of which two are ticked, the text reads "全选(&A)" and all
            // three become ticked.
            if(tsmiSelect.Text == "全选(&A)")
            {
                for(int i=0;i<lvActive.Items.Count;i++)
                {
                    lvActive.Items[i].Checked = true;
                }
            }
            else
            {
                for(int i=0;i<lvActive.Items.Count;i++)
                {
                    lvActive.Items[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// 删除所选项命令响应事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void tsmiDeleteSelected_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ListView lvShow = RetrieveShowListView();
            // The tab is captured before the reload, because the reload switches to the first tab.
            System.Windows.Forms.TabPage tpShow = this.tcMain.SelectedTab;
            string strFileName = lvShow.SelectedItems[0].SubItems[0].Text;
            try
            {
                // Any exception from the delete is caught by the bare catch and shown as a
                // failure. File.Delete does not throw for a file that no longer exists, so that
                // case reports success.
                File.Delete(Information.DirectionDictionary + "\\" + strFileName);
                SynoRix.Windows.Forms.RemindMessage.ShowInformationOkBox(strFileName + "删除成功！");
                // The lists are rebuilt from disk rather than by removing one item, so every tab
                // reflects the folder's current contents.
                frmExportDictionaryFiles_Load(this,EventArgs.Empty);
                this.tcMain.SelectedTab = tpShow;
            }
            catch
            {
                SynoRix.Windows.Forms.RemindMessage.ShowErrorOkBox(strFileName + "删除失败！");
            }
        }

        /// <summary>
        /// 删除所有选中项命令响应事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void tsmiDeleteChecked_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ListView lvShow = RetrieveShowListView();
            System.Windows.Forms.TabPage tpShow = this.tcMain.SelectedTab;
            // This records the name of the file being deleted, but neither message shows it.
            string strFileName = "";
            try
            {
                // Files are deleted in list order. On the first exception the loop stops, so
                // earlier ticked files are gone and later ones remain. The catch then reloads so
                // the list shows what was actually removed.
                for(int i=0;i<lvShow.Items.Count;i++)
                {
                    if(lvShow.Items[i].Checked)
                    {
                        strFileName = lvShow.Items[i].SubItems[0].Text;
                        File.Delete(Information.DirectionDictionary + "\\" + strFileName);
                    }
                }
                SynoRix.Windows.Forms.RemindMessage.ShowInformationOkBox("删除成功！");
                frmExportDictionaryFiles_Load(this,EventArgs.Empty);
                this.tcMain.SelectedTab = tpShow;
            }
            catch
            {
                SynoRix.Windows.Forms.RemindMessage.ShowErrorOkBox("删除失败！");
                // The reload runs on failure as well, because some files may already have been
                // deleted before the exception.
                frmExportDictionaryFiles_Load(this,EventArgs.Empty);
                this.tcMain.SelectedTab = tpShow;
            }
        }

        /// <summary>
        /// 删除菜单打开响应事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void cmsDealHtml_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // lvHtml, lvExcel, lvWord and lvSql all share cmsDealHtml, so the menu state is
            // recomputed for whichever list is active each time it opens.
            MakeMenuStatus(RetrieveShowListView());
        }
        #endregion
        #endregion

        #region Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are released when disposing is true; the base class handles
            // the rest in both cases.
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

        #region InitializeComponent
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportDictionaryFiles));
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpHtml = new System.Windows.Forms.TabPage();
            this.lvHtml = new System.Windows.Forms.ListView();
            this.chHtmlName = new System.Windows.Forms.ColumnHeader();
            this.chHtmlCreateDate = new System.Windows.Forms.ColumnHeader();
            this.cmsDealHtml = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteChecked = new System.Windows.Forms.ToolStripMenuItem();
            this.tpExcel = new System.Windows.Forms.TabPage();
            this.lvExcel = new System.Windows.Forms.ListView();
            this.chExcelName = new System.Windows.Forms.ColumnHeader();
            this.chExcelCreateDate = new System.Windows.Forms.ColumnHeader();
            this.tpWord = new System.Windows.Forms.TabPage();
            this.lvWord = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tpSql = new System.Windows.Forms.TabPage();
            this.lvSql = new System.Windows.Forms.ListView();
            this.chSqlName = new System.Windows.Forms.ColumnHeader();
            this.chSqlCreateDate = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.llFolder = new System.Windows.Forms.LinkLabel();
            this.tcMain.SuspendLayout();
            this.tpHtml.SuspendLayout();
            this.cmsDealHtml.SuspendLayout();
            this.tpExcel.SuspendLayout();
            this.tpWord.SuspendLayout();
            this.tpSql.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpHtml);
            this.tcMain.Controls.Add(this.tpExcel);
            this.tcMain.Controls.Add(this.tpWord);
            this.tcMain.Controls.Add(this.tpSql);
            this.tcMain.Location = new System.Drawing.Point(13, 13);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(526, 314);
            this.tcMain.TabIndex = 0;
            // 
            // tpHtml
            // 
            this.tpHtml.Controls.Add(this.lvHtml);
            this.tpHtml.Location = new System.Drawing.Point(4, 21);
            this.tpHtml.Name = "tpHtml";
            this.tpHtml.Padding = new System.Windows.Forms.Padding(3);
            this.tpHtml.Size = new System.Drawing.Size(518, 289);
            this.tpHtml.TabIndex = 0;
            this.tpHtml.Text = "HTML字典文件";
            // 
            // lvHtml
            // 
            this.lvHtml.CheckBoxes = true;
            this.lvHtml.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chHtmlName,
            this.chHtmlCreateDate});
            this.lvHtml.ContextMenuStrip = this.cmsDealHtml;
            this.lvHtml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvHtml.FullRowSelect = true;
            this.lvHtml.GridLines = true;
            this.lvHtml.Location = new System.Drawing.Point(3, 3);
            this.lvHtml.Name = "lvHtml";
            this.lvHtml.Size = new System.Drawing.Size(512, 283);
            this.lvHtml.TabIndex = 0;
            this.lvHtml.UseCompatibleStateImageBehavior = false;
            this.lvHtml.View = System.Windows.Forms.View.Details;
            // 
            // chHtmlName
            // 
            this.chHtmlName.Text = "文件名";
            this.chHtmlName.Width = 350;
            // 
            // chHtmlCreateDate
            // 
            this.chHtmlCreateDate.Text = "创建日期";
            this.chHtmlCreateDate.Width = 130;
            // 
            // cmsDealHtml
            // 
            this.cmsDealHtml.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.toolStripSeparator1,
            this.tsmiSelect,
            this.toolStripSeparator2,
            this.tsmiDeleteSelected,
            this.tsmiDeleteChecked});
            this.cmsDealHtml.Name = "cmsDeal";
            this.cmsDealHtml.Size = new System.Drawing.Size(173, 126);
            this.cmsDealHtml.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDealHtml_Opening);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Size = new System.Drawing.Size(172, 22);
            this.tsmiOpen.Text = "打开(&O)";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // tsmiSelect
            // 
            this.tsmiSelect.Name = "tsmiSelect";
            this.tsmiSelect.Size = new System.Drawing.Size(172, 22);
            this.tsmiSelect.Text = "全选(&A)";
            this.tsmiSelect.Click += new System.EventHandler(this.tsmiSelect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
            // 
            // tsmiDeleteSelected
            // 
            this.tsmiDeleteSelected.Name = "tsmiDeleteSelected";
            this.tsmiDeleteSelected.Size = new System.Drawing.Size(172, 22);
            this.tsmiDeleteSelected.Text = "删除 Selected 条(&D)";
            this.tsmiDeleteSelected.Click += new System.EventHandler(this.tsmiDeleteSelected_Click);
            // 
            // tsmiDeleteChecked
            // 
            this.tsmiDeleteChecked.Name = "tsmiDeleteChecked";
            this.tsmiDeleteChecked.Size = new System.Drawing.Size(172, 22);
            this.tsmiDeleteChecked.Text = "删除 Checked 条(&D)";
            this.tsmiDeleteChecked.Click += new System.EventHandler(this.tsmiDeleteChecked_Click);
            // 
            // tpExcel
            // 
            this.tpExcel.Controls.Add(this.lvExcel);
            this.tpExcel.Location = new System.Drawing.Point(4, 21);
            this.tpExcel.Name = "tpExcel";
            this.tpExcel.Padding = new System.Windows.Forms.Padding(3);
            this.tpExcel.Size = new System.Drawing.Size(518, 289);
            this.tpExcel.TabIndex = 1;
            this.tpExcel.Text = "Excel字典文件";
            // 
            // lvExcel
            // 
            this.lvExcel.CheckBoxes = true;
            this.lvExcel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chExcelName,
            this.chExcelCreateDate});
            this.lvExcel.ContextMenuStrip = this.cmsDealHtml;
            this.lvExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvExcel.FullRowSelect = true;
            this.lvExcel.GridLines = true;
            this.lvExcel.Location = new System.Drawing.Point(3, 3);
            this.lvExcel.Name = "lvExcel";
            this.lvExcel.Size = new System.Drawing.Size(512, 283);
            this.lvExcel.TabIndex = 1;
            this.lvExcel.UseCompatibleStateImageBehavior = false;
            this.lvExcel.View = System.Windows.Forms.View.Details;
            // 
            // chExcelName
            // 
            this.chExcelName.Text = "文件名";
            this.chExcelName.Width = 350;
            // 
            // chExcelCreateDate
            // 
            this.chExcelCreateDate.Text = "创建日期";
            this.chExcelCreateDate.Width = 130;
            // 
            // tpWord
            // 
            this.tpWord.Controls.Add(this.lvWord);
            this.tpWord.Location = new System.Drawing.Point(4, 21);
            this.tpWord.Name = "tpWord";
            this.tpWord.Padding = new System.Windows.Forms.Padding(3);
            this.tpWord.Size = new System.Drawing.Size(518, 289);
            this.tpWord.TabIndex = 3;
            this.tpWord.Text = "Word字典文件";
            // 
            // lvWord
            // 
            this.lvWord.CheckBoxes = true;
            this.lvWord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvWord.ContextMenuStrip = this.cmsDealHtml;
            this.lvWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvWord.FullRowSelect = true;
            this.lvWord.GridLines = true;
            this.lvWord.Location = new System.Drawing.Point(3, 3);
            this.lvWord.Name = "lvWord";
            this.lvWord.Size = new System.Drawing.Size(512, 283);
            this.lvWord.TabIndex = 2;
            this.lvWord.UseCompatibleStateImageBehavior = false;
            this.lvWord.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "文件名";
            this.columnHeader1.Width = 350;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "创建日期";
            this.columnHeader2.Width = 130;
            // 
            // tpSql
            // 
            this.tpSql.Controls.Add(this.lvSql);
            this.tpSql.Location = new System.Drawing.Point(4, 21);
            this.tpSql.Name = "tpSql";
            this.tpSql.Padding = new System.Windows.Forms.Padding(3);
            this.tpSql.Size = new System.Drawing.Size(518, 289);
            this.tpSql.TabIndex = 2;
            this.tpSql.Text = "SQL数据脚本文件";
            // 
            // lvSql
            // 
            this.lvSql.CheckBoxes = true;
            this.lvSql.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSqlName,
            this.chSqlCreateDate});
            this.lvSql.ContextMenuStrip = this.cmsDealHtml;
            this.lvSql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSql.FullRowSelect = true;
            this.lvSql.GridLines = true;
            this.lvSql.Location = new System.Drawing.Point(3, 3);
            this.lvSql.Name = "lvSql";
            this.lvSql.Size = new System.Drawing.Size(512, 283);
            this.lvSql.TabIndex = 1;
            this.lvSql.UseCompatibleStateImageBehavior = false;
            this.lvSql.View = System.Windows.Forms.View.Details;
            // 
            // chSqlName
            // 
            this.chSqlName.Text = "文件名";
            this.chSqlName.Width = 350;
            // 
            // chSqlCreateDate
            // 
            this.chSqlCreateDate.Text = "创建日期";
            this.chSqlCreateDate.Width = 130;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(464, 333);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // llFolder
            // 
            this.llFolder.Location = new System.Drawing.Point(17, 343);
            this.llFolder.Name = "llFolder";
            this.llFolder.Size = new System.Drawing.Size(128, 15);
            this.llFolder.TabIndex = 2;
            this.llFolder.TabStop = true;
            this.llFolder.Text = "打开文件所在的目录";
            this.llFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llFolder_LinkClicked);
            // 
            // frmExportDictionaryFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 371);
            this.Controls.Add(this.llFolder);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportDictionaryFiles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "字典生成文件管理";
            this.Load += new System.EventHandler(this.frmExportDictionaryFiles_Load);
            this.tcMain.ResumeLayout(false);
            this.tpHtml.ResumeLayout(false);
            this.cmsDealHtml.ResumeLayout(false);
            this.tpExcel.ResumeLayout(false);
            this.tpWord.ResumeLayout(false);
            this.tpSql.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
