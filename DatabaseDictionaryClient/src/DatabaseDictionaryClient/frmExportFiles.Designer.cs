namespace DatabaseDictionaryClient
{
    partial class frmExportFiles
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportFiles));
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
            this.btnClose = new System.Windows.Forms.Button();
            this.llFolder = new System.Windows.Forms.LinkLabel();
            this.btnRetrieveBackup = new System.Windows.Forms.Button();
            this.tcMain.SuspendLayout();
            this.tpHtml.SuspendLayout();
            this.cmsDealHtml.SuspendLayout();
            this.tpExcel.SuspendLayout();
            this.tpWord.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpHtml);
            this.tcMain.Controls.Add(this.tpExcel);
            this.tcMain.Controls.Add(this.tpWord);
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
            this.tpHtml.Text = "HTML Files";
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
            this.chHtmlName.Text = "File Name";
            this.chHtmlName.Width = 350;
            // 
            // chHtmlCreateDate
            // 
            this.chHtmlCreateDate.Text = "Date";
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
            this.cmsDealHtml.Size = new System.Drawing.Size(209, 104);
            this.cmsDealHtml.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDealHtml_Opening);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Size = new System.Drawing.Size(208, 22);
            this.tsmiOpen.Text = "Open(&O)";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmiSelect
            // 
            this.tsmiSelect.Name = "tsmiSelect";
            this.tsmiSelect.Size = new System.Drawing.Size(208, 22);
            this.tsmiSelect.Text = "Select All(&A)";
            this.tsmiSelect.Click += new System.EventHandler(this.tsmiSelect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmiDeleteSelected
            // 
            this.tsmiDeleteSelected.Name = "tsmiDeleteSelected";
            this.tsmiDeleteSelected.Size = new System.Drawing.Size(208, 22);
            this.tsmiDeleteSelected.Text = "delete Selected item(&D)";
            this.tsmiDeleteSelected.Click += new System.EventHandler(this.tsmiDeleteSelected_Click);
            // 
            // tsmiDeleteChecked
            // 
            this.tsmiDeleteChecked.Name = "tsmiDeleteChecked";
            this.tsmiDeleteChecked.Size = new System.Drawing.Size(208, 22);
            this.tsmiDeleteChecked.Text = "delete Checked item(&C)";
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
            this.tpExcel.Text = "Excel Files";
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
            this.chExcelName.Text = "File Name";
            this.chExcelName.Width = 350;
            // 
            // chExcelCreateDate
            // 
            this.chExcelCreateDate.Text = "Date";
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
            this.tpWord.Text = "Word Files";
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
            this.columnHeader1.Text = "File Name";
            this.columnHeader1.Width = 350;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Date";
            this.columnHeader2.Width = 130;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(464, 333);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // llFolder
            // 
            this.llFolder.Location = new System.Drawing.Point(17, 343);
            this.llFolder.Name = "llFolder";
            this.llFolder.Size = new System.Drawing.Size(128, 15);
            this.llFolder.TabIndex = 2;
            this.llFolder.TabStop = true;
            this.llFolder.Text = "Open Directry";
            this.llFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llFolder_LinkClicked);
            // 
            // btnRetrieveBackup
            // 
            this.btnRetrieveBackup.Location = new System.Drawing.Point(312, 333);
            this.btnRetrieveBackup.Name = "btnRetrieveBackup";
            this.btnRetrieveBackup.Size = new System.Drawing.Size(105, 23);
            this.btnRetrieveBackup.TabIndex = 3;
            this.btnRetrieveBackup.Text = "Retrieve Backup";
            this.btnRetrieveBackup.UseVisualStyleBackColor = true;
            this.btnRetrieveBackup.Click += new System.EventHandler(this.btnRetrieveBackup_Click);
            // 
            // frmExportFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 371);
            this.Controls.Add(this.btnRetrieveBackup);
            this.Controls.Add(this.llFolder);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportFiles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Files Manage";
            this.Load += new System.EventHandler(this.frmExportFiles_Load);
            this.tcMain.ResumeLayout(false);
            this.tpHtml.ResumeLayout(false);
            this.cmsDealHtml.ResumeLayout(false);
            this.tpExcel.ResumeLayout(false);
            this.tpWord.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpHtml;
        private System.Windows.Forms.TabPage tpExcel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.LinkLabel llFolder;
        private System.Windows.Forms.ListView lvHtml;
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
        private System.Windows.Forms.ColumnHeader chHtmlCreateDate;
        private System.Windows.Forms.TabPage tpWord;
        private System.Windows.Forms.ListView lvWord;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnRetrieveBackup;
    }
}
