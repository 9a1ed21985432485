/*
 * A Windows Forms screen for listing, editing, saving and exporting archive entries (a title plus
 * free text) kept in SQL Server tables and scoped to the current project code. The left list is
 * filled by ShowArchiveList, filtered by object type and title text. Choosing an entry loads it
 * into the edit boxes, and the hidden id box holds its key. Saving inserts or updates depending on
 * whether that id is empty, rejects duplicate titles, then refreshes the list with the last search
 * text. Export builds an HTML page from a template or a Word document, then opens the file through
 * the shell.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Word;
using SynoRix.Text;
using SynoRix.Windows.Forms.English;
using SynoRix.Data.SqlClient;
using DorbeTor;
using SqlDatabaseConnectionLocal = DorbeTor.SqlDatabaseConnectionLocal;

namespace DatabaseDictionaryClient
{
	/// <summary>
	/// Every database step opens its own SqlDatabaseConnectionLocal, closes and disposes it before
	/// returning, and shows an error box and stops if WindowsOpen fails.
	/// </summary>
	public class frmArchiveManage : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private Panel panel3;
        private Panel panel5;
        private TextBox tbArchiveContent;
        /// <summary>
        /// Hidden box that receives a copy of the loaded title whenever an entry is opened for
        /// editing.
        /// </summary>
        private TextBox tbArchiveTitleOld;
        private Label label2;
        /// <summary>
        /// Hidden box holding the iSysCode of the entry being edited. Empty means a new entry,
        /// which makes SaveArchive insert instead of update and disables both export items.
        /// </summary>
        private TextBox tbArchiveId;
        private Label label1;
        private TextBox tbArchiveTitle;
        private ToolStrip tsArchiveFormat;
        private ToolStripLabel tslArchiveBold;
        private ToolStripButton tsbArchiveItalic;
        private ToolStripButton tsbArchiveBold;
        private ToolStripButton tsbArchiveUnderline;
        private ToolStrip toolStrip2;
        private ToolStripButton tsbArchiveNew;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tsbArchiveSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton tsmiArchiveExport;
        private ToolStripMenuItem tsmiArchiveExportToHtml;
        private ToolStripMenuItem tsmiArchiveExportToWord;
        private Panel panel2;
        private Panel panel7;
        private ListView lvArchive;
        private ColumnHeader chArchiveName;
        private ColumnHeader chArchiveObjectName;
        private ColumnHeader chArchiveObjectCaption;
        private ColumnHeader chArchiveProjectName;
        private ColumnHeader chArchiveDate;
        private ContextMenuStrip cmsArchiveForListView;
        private ToolStripMenuItem tsmiArchiveUpdate;
        private Panel panel6;
        private ToolStrip toolStrip3;
        private ToolStripComboBox tscmbArchiveSearch;
        private ToolStripComboBox tscmbArchiveSearchType;
        private ToolStripButton tsbArchiveSearch;
        /// <summary>
        /// Text of the last search, reused by SaveArchive so the refreshed list keeps the same
        /// title filter. It starts empty, so a save before any search lists without a title filter.
        /// </summary>
        private string cSearchText = "";
        /// <summary>
        /// False until the first ShowArchiveList finishes. It makes the search combo's item list be
        /// cleared only on that first fill.
        /// </summary>
        private bool IsOpened = false;

		public frmArchiveManage()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArchiveManage));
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
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiArchiveExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiArchiveExportToHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiArchiveExportToWord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsArchiveFormat = new System.Windows.Forms.ToolStrip();
            this.tslArchiveBold = new System.Windows.Forms.ToolStripLabel();
            this.tsbArchiveItalic = new System.Windows.Forms.ToolStripButton();
            this.tsbArchiveBold = new System.Windows.Forms.ToolStripButton();
            this.tsbArchiveUnderline = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lvArchive = new System.Windows.Forms.ListView();
            this.chArchiveName = new System.Windows.Forms.ColumnHeader();
            this.chArchiveObjectName = new System.Windows.Forms.ColumnHeader();
            this.chArchiveObjectCaption = new System.Windows.Forms.ColumnHeader();
            this.chArchiveProjectName = new System.Windows.Forms.ColumnHeader();
            this.chArchiveDate = new System.Windows.Forms.ColumnHeader();
            this.cmsArchiveForListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiArchiveUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tscmbArchiveSearch = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbArchiveSearchType = new System.Windows.Forms.ToolStripComboBox();
            this.tsbArchiveSearch = new System.Windows.Forms.ToolStripButton();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tsArchiveFormat.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.cmsArchiveForListView.SuspendLayout();
            this.panel6.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(282, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(498, 508);
            this.panel3.TabIndex = 4;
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
            this.panel5.Controls.Add(this.tsArchiveFormat);
            this.panel5.Location = new System.Drawing.Point(7, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(491, 508);
            this.panel5.TabIndex = 1;
            // 
            // tbArchiveContent
            // 
            this.tbArchiveContent.AcceptsTab = true;
            this.tbArchiveContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbArchiveContent.Font = new System.Drawing.Font("宋体", 10F);
            this.tbArchiveContent.Location = new System.Drawing.Point(9, 106);
            this.tbArchiveContent.Multiline = true;
            this.tbArchiveContent.Name = "tbArchiveContent";
            this.tbArchiveContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbArchiveContent.Size = new System.Drawing.Size(478, 397);
            this.tbArchiveContent.TabIndex = 10;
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
            this.label2.Location = new System.Drawing.Point(7, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 15);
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
            this.label1.Location = new System.Drawing.Point(5, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Title";
            // 
            // tbArchiveTitle
            // 
            this.tbArchiveTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbArchiveTitle.Location = new System.Drawing.Point(8, 53);
            this.tbArchiveTitle.Name = "tbArchiveTitle";
            this.tbArchiveTitle.Size = new System.Drawing.Size(479, 21);
            this.tbArchiveTitle.TabIndex = 1;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbArchiveNew,
            this.toolStripSeparator10,
            this.tsbArchiveSave,
            this.toolStripSeparator1,
            this.tsmiArchiveExport});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(489, 25);
            this.toolStrip2.TabIndex = 6;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbArchiveNew
            // 
            this.tsbArchiveNew.Image = global::DatabaseDictionaryClient.Properties.Resources.Table_New;
            this.tsbArchiveNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbArchiveNew.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbArchiveNew.Name = "tsbArchiveNew";
            this.tsbArchiveNew.Size = new System.Drawing.Size(64, 22);
            this.tsbArchiveNew.Text = "Add New";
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            this.tsmiArchiveExport.Size = new System.Drawing.Size(87, 22);
            this.tsmiArchiveExport.Text = "Exporting";
            this.tsmiArchiveExport.DropDownOpening += new System.EventHandler(this.tsmiArchiveExport_DropDownOpening);
            // 
            // tsmiArchiveExportToHtml
            // 
            this.tsmiArchiveExportToHtml.Name = "tsmiArchiveExportToHtml";
            this.tsmiArchiveExportToHtml.Size = new System.Drawing.Size(112, 22);
            this.tsmiArchiveExportToHtml.Text = "To HTML";
            this.tsmiArchiveExportToHtml.Click += new System.EventHandler(this.tsmiArchiveExportToHtml_Click);
            // 
            // tsmiArchiveExportToWord
            // 
            this.tsmiArchiveExportToWord.Name = "tsmiArchiveExportToWord";
            this.tsmiArchiveExportToWord.Size = new System.Drawing.Size(112, 22);
            this.tsmiArchiveExportToWord.Text = "To Word";
            this.tsmiArchiveExportToWord.Click += new System.EventHandler(this.tsmiArchiveExportToWord_Click);
            // 
            // tsArchiveFormat
            // 
            this.tsArchiveFormat.Dock = System.Windows.Forms.DockStyle.None;
            this.tsArchiveFormat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslArchiveBold,
            this.tsbArchiveItalic,
            this.tsbArchiveBold,
            this.tsbArchiveUnderline});
            this.tsArchiveFormat.Location = new System.Drawing.Point(105, 0);
            this.tsArchiveFormat.Name = "tsArchiveFormat";
            this.tsArchiveFormat.Size = new System.Drawing.Size(79, 25);
            this.tsArchiveFormat.TabIndex = 7;
            this.tsArchiveFormat.Text = "toolStrip4";
            this.tsArchiveFormat.Visible = false;
            // 
            // tslArchiveBold
            // 
            this.tslArchiveBold.Name = "tslArchiveBold";
            this.tslArchiveBold.Size = new System.Drawing.Size(0, 22);
            // 
            // tsbArchiveItalic
            // 
            this.tsbArchiveItalic.BackColor = System.Drawing.Color.Transparent;
            this.tsbArchiveItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbArchiveItalic.Image = ((System.Drawing.Image)(resources.GetObject("tsbArchiveItalic.Image")));
            this.tsbArchiveItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbArchiveItalic.Name = "tsbArchiveItalic";
            this.tsbArchiveItalic.Size = new System.Drawing.Size(23, 22);
            this.tsbArchiveItalic.Text = "斜体";
            this.tsbArchiveItalic.ToolTipText = "斜体";
            // 
            // tsbArchiveBold
            // 
            this.tsbArchiveBold.BackColor = System.Drawing.Color.Transparent;
            this.tsbArchiveBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbArchiveBold.Image = ((System.Drawing.Image)(resources.GetObject("tsbArchiveBold.Image")));
            this.tsbArchiveBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbArchiveBold.Name = "tsbArchiveBold";
            this.tsbArchiveBold.Size = new System.Drawing.Size(23, 22);
            this.tsbArchiveBold.Text = "粗体";
            // 
            // tsbArchiveUnderline
            // 
            this.tsbArchiveUnderline.BackColor = System.Drawing.Color.Transparent;
            this.tsbArchiveUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbArchiveUnderline.Image = ((System.Drawing.Image)(resources.GetObject("tsbArchiveUnderline.Image")));
            this.tsbArchiveUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbArchiveUnderline.Name = "tsbArchiveUnderline";
            this.tsbArchiveUnderline.Size = new System.Drawing.Size(23, 22);
            this.tsbArchiveUnderline.Text = "下划线";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(282, 508);
            this.panel2.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lvArchive);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 25);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(282, 483);
            this.panel7.TabIndex = 2;
            // 
            // lvArchive
            // 
            this.lvArchive.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvArchive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvArchive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chArchiveName,
            this.chArchiveObjectName,
            this.chArchiveObjectCaption,
            this.chArchiveProjectName,
            this.chArchiveDate});
            this.lvArchive.ContextMenuStrip = this.cmsArchiveForListView;
            this.lvArchive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvArchive.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvArchive.FullRowSelect = true;
            this.lvArchive.GridLines = true;
            this.lvArchive.HideSelection = false;
            this.lvArchive.Location = new System.Drawing.Point(0, 0);
            this.lvArchive.Name = "lvArchive";
            this.lvArchive.Size = new System.Drawing.Size(282, 483);
            this.lvArchive.TabIndex = 0;
            this.lvArchive.UseCompatibleStateImageBehavior = false;
            this.lvArchive.View = System.Windows.Forms.View.Details;
            this.lvArchive.DoubleClick += new System.EventHandler(this.lvArchive_DoubleClick);
            this.lvArchive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvArchive_KeyPress);
            // 
            // chArchiveName
            // 
            this.chArchiveName.Text = "Archive Name";
            this.chArchiveName.Width = 171;
            // 
            // chArchiveObjectName
            // 
            this.chArchiveObjectName.DisplayIndex = 2;
            this.chArchiveObjectName.Text = "Object Name";
            this.chArchiveObjectName.Width = 120;
            // 
            // chArchiveObjectCaption
            // 
            this.chArchiveObjectCaption.DisplayIndex = 3;
            this.chArchiveObjectCaption.Text = "Description";
            this.chArchiveObjectCaption.Width = 100;
            // 
            // chArchiveProjectName
            // 
            this.chArchiveProjectName.DisplayIndex = 4;
            this.chArchiveProjectName.Text = "Project Name";
            this.chArchiveProjectName.Width = 100;
            // 
            // chArchiveDate
            // 
            this.chArchiveDate.DisplayIndex = 1;
            this.chArchiveDate.Text = "Created Time";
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
            this.panel6.Size = new System.Drawing.Size(282, 25);
            this.panel6.TabIndex = 1;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmbArchiveSearch,
            this.tscmbArchiveSearchType,
            this.tsbArchiveSearch});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(282, 25);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tscmbArchiveSearch
            // 
            this.tscmbArchiveSearch.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tscmbArchiveSearch.Name = "tscmbArchiveSearch";
            this.tscmbArchiveSearch.Size = new System.Drawing.Size(110, 25);
            this.tscmbArchiveSearch.ToolTipText = "文档标题";
            this.tscmbArchiveSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tscmbArchiveSearch_KeyPress);
            // 
            // tscmbArchiveSearchType
            // 
            this.tscmbArchiveSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbArchiveSearchType.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tscmbArchiveSearchType.Items.AddRange(new object[] {
            "All",
            "Project",
            "Table",
            "View",
            "Trigger",
            "Procedure"});
            this.tscmbArchiveSearchType.Name = "tscmbArchiveSearchType";
            this.tscmbArchiveSearchType.Size = new System.Drawing.Size(75, 25);
            this.tscmbArchiveSearchType.ToolTipText = "Archive Type";
            this.tscmbArchiveSearchType.SelectedIndexChanged += new System.EventHandler(this.tsbArchiveSearch_Click);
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
            // frmArchiveManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 508);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmArchiveManage";
            this.ShowInTaskbar = false;
            this.Text = "Archives Manage";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmArchiveManage_Load);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tsArchiveFormat.ResumeLayout(false);
            this.tsArchiveFormat.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.cmsArchiveForListView.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private void frmArchiveManage_Load(object sender, System.EventArgs e)
		{
            // At load the type combo has no selection, so ShowArchiveList falls to its default
            // type list and shows only rows whose cType is empty.
            ShowArchiveList("");
            this.WindowState = FormWindowState.Maximized;
		}
        /// <summary>
        /// True only when the list has items and at least one is selected. This guards the
        /// SelectedItems[0] access in tsmiArchiveUpdate_Click.
        /// </summary>
        private bool IsAllowEdit()
        {
            bool bResult = false;
            if (this.lvArchive.Items.Count > 0 && this.lvArchive.SelectedItems.Count > 0)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Also wired to the type combo's SelectedIndexChanged, so picking a type reruns the search
        /// with the current text. After the refresh the edit boxes are cleared, so no earlier entry
        /// stays loaded.
        /// </summary>
        private void tsbArchiveSearch_Click(object sender, EventArgs e)
        {
            ShowArchiveList(tscmbArchiveSearch.Text);
            cSearchText = tscmbArchiveSearch.Text;
            this.tsbArchiveNew_Click(this.tsbArchiveNew, EventArgs.Empty);
        }

        private void lvArchive_DoubleClick(object sender, EventArgs e)
        {
            // Without a selection nothing is loaded and the edit boxes keep their text.
            if (IsAllowEdit())
            {
                this.tsmiArchiveUpdate_Click(this.tsmiArchiveUpdate, EventArgs.Empty);
            }
        }

        private void tscmbArchiveSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ('\r') in the search box acts like pressing Search.
            if (e.KeyChar == '\r')
            {
                this.tsbArchiveSearch_Click(this.tsbArchiveSearch, EventArgs.Empty);
            }
        }

        private void lvArchive_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the list acts like a double-click and opens the selected entry.
            if (e.KeyChar == '\r')
            {
                this.lvArchive_DoubleClick(this.lvArchive, EventArgs.Empty);
            }
        }

        private void tsbArchiveNew_Click(object sender, EventArgs e)
        {
            // Clearing the id is what makes the next save an insert. tbArchiveTitleOld is left as
            // it was.
            this.tbArchiveId.Text = "";
            this.tbArchiveTitle.Text = "";
            this.tbArchiveContent.Text = "";
        }

        private void tsbArchiveSave_Click(object sender, EventArgs e)
        {
            SaveArchive();
        }
        private void SaveArchive()
        {
            string mSql = "";

            Validation v = new Validation();
            // Title and content are both required. The Validation object is closed on the failing
            // path and on the passing path.
            v.Add(this.tbArchiveTitle, "Title", ContentType.NotNull);
            v.Add(this.tbArchiveContent, "Content", ContentType.NotNull);
            if (!v.Validate())
            {
                v.Close();
                return;
            }
            v.Close();

            //打开连接
            SqlDatabaseConnectionLocal loDBConn = new SqlDatabaseConnectionLocal();
            if (!loDBConn.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }

            // Empty id means the entry was never saved or was cleared by Add New.
            if (this.tbArchiveId.Text == "")
            {
                // Duplicate check: counts rows in this project with iTableID 0 and the same title,
                // after passing the title through StringReplace.Replace as the insert does, so the
                // stored and compared forms match.
                mSql = "select count(*) from Archive_List where iTableID=0 and cTitle='" + SynoRix.Text.StringReplace.Replace(this.tbArchiveTitle.Text) + "' and iProjectID=" + DorbeTor.Information.Project_Code.ToString();
                if (Convert.ToInt32(loDBConn.RetrieveFirstCellValue(mSql)) > 0)
                {
                    RemindMessage.ShowErrorOkBox("this archive is exist!");
                    loDBConn.Close();
                    loDBConn.Dispose();
                    return;
                }
                // New entries are always stored with iTableID 0 under the current project code.
                mSql = "Insert into Archive_List(iTableID, cTitle, cContent, iProjectID) values(0,'" + SynoRix.Text.StringReplace.Replace(this.tbArchiveTitle.Text) + "','" + SynoRix.Text.StringReplace.Replace(this.tbArchiveContent.Text) + "'," + DorbeTor.Information.Project_Code.ToString() + ")";
            }
            else
            {
                // Same duplicate check, but the entry's own row is left out by iSysCode. Example:
                // editing id 7 titled "Notes" counts only other rows named "Notes", so keeping an
                // unchanged title passes.
                mSql = "select count(*) from Archive_List where iTableID=0 and cTitle='" + SynoRix.Text.StringReplace.Replace(this.tbArchiveTitle.Text) + "' and iProjectID=" + DorbeTor.Information.Project_Code.ToString() + " and iSysCode not in(" + this.tbArchiveId.Text + ")";
                if (Convert.ToInt32(loDBConn.RetrieveFirstCellValue(mSql)) > 0)
                {
                    RemindMessage.ShowErrorOkBox("this archive is exist!");
                    loDBConn.Close();
                    loDBConn.Dispose();
                    return;
                }
                // Only title and content change; the row keeps its project and iTableID.
                mSql = "Update Archive_List set  cTitle='" + SynoRix.Text.StringReplace.Replace(this.tbArchiveTitle.Text) + "', cContent='" + SynoRix.Text.StringReplace.Replace(this.tbArchiveContent.Text) + "' where iSysCode=" + this.tbArchiveId.Text;
            }

            if (loDBConn.ExecuteSQL(mSql))
            {
                RemindMessage.ShowInformationOkBox("Save Successfully!");
                // The list is reloaded with cSearchText, the last searched text, not whatever is
                // currently typed in the search box.
                this.ShowArchiveList(cSearchText);
            }
            else
            {
                RemindMessage.ShowErrorOkBox("Save failed!");
            }
            loDBConn.Close();
            loDBConn.Dispose();
        }

        private void ShowArchiveList(string SearchText)
        {
            string mSql = "";
            // Default for an empty type selection and for "Project", which has no branch below. It
            // matches only rows whose cType is an empty string.
            string mType = "''";

            // Type text is lower-cased and trimmed before comparing, and each choice maps to a
            // quoted cType list that is spliced into an IN clause.
            if (this.tscmbArchiveSearchType.Text.ToLower().Trim() == "table")
            {
                mType = "'U'";
            }
            else if (this.tscmbArchiveSearchType.Text.ToLower().Trim() == "view")
            {
                mType = "'V'";
            }
            else if (this.tscmbArchiveSearchType.Text.ToLower().Trim() == "procedure")
            {
                mType = "'P'";
            }
            else if (this.tscmbArchiveSearchType.Text.ToLower().Trim() == "trigger")
            {
                mType = "'TR'";
            }
            else if (this.tscmbArchiveSearchType.Text.ToLower().Trim() == "all")
            {
                // "All" covers the four object codes plus the empty type.
                mType = "'U','V','P','TR',''";
            }

            //打开连接
            SqlDatabaseConnectionLocal loDBConn = new SqlDatabaseConnectionLocal();
            if (!loDBConn.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }

            // Rows come from Archive_LiftOfAll for the current project, newest dDate first. The
            // title condition is passed to ObjectData.RetrieveConditionSql only when SearchText is
            // non-empty, and the title is matched through the @cTitle parameter.
            mSql = "select iSysCode, cTitle, cName, cCaption, cProjectName, dDate from Archive_LiftOfAll where iProjectID=" + DorbeTor.Information.Project_Code.ToString() + " and cType in (" + mType + ")" + ObjectData.RetrieveConditionSql(SearchText == "" ? "" : "cTitle like @cTitle") + " order by dDate desc";
            SqlCommand sqlComm = new SqlCommand(mSql);
            // The parameter is always added. Its value wraps the text in wildcards for a substring
            // match: searching "log" gives "%log%".
            sqlComm.Parameters.Add("@cTitle", System.Data.SqlDbType.VarChar, 255).Value = "%" + SearchText + "%";
            SqlDataReader mReader = loDBConn.ExecuteSQLCommandToReader(sqlComm);

            // BeginUpdate/EndUpdate batch the clear and re-add, so the list is redrawn once.
            this.lvArchive.BeginUpdate();
            this.lvArchive.Items.Clear();
            if (!IsOpened)
            {
                this.tscmbArchiveSearch.Items.Clear();
            }
            while (mReader.Read())
            {
                // Values are added in column order: title, name, caption, project, date. The date
                // column's DisplayIndex of 1 shows it second on screen.
                this.lvArchive.Items.Add(new ListViewItem(new string[]{StringReplace.Replace(mReader["cTitle"].ToString(),StringReplaceType.Normal),
																					 mReader["cName"].ToString(),
																					 StringReplace.Replace(mReader["cCaption"].ToString(),StringReplaceType.Normal),
                                                                                     StringReplace.Replace(mReader["cProjectName"].ToString(),StringReplaceType.Normal),
																					 mReader["dDate"].ToString()}));
                // The row key is kept in Tag as a string. tsmiArchiveUpdate_Click reads it to
                // fetch the full record.
                this.lvArchive.Items[this.lvArchive.Items.Count - 1].Tag = mReader["iSysCode"].ToString();
            }
            mReader.Close();
            this.lvArchive.EndUpdate();

            loDBConn.Close();
            loDBConn.Dispose();

            IsOpened = true;
        }

        /// <summary>
        /// Needs a selected list item. Callers reach it only after IsAllowEdit, or through the
        /// context menu item that IsAllowEdit enables.
        /// </summary>
        private void tsmiArchiveUpdate_Click(object sender, EventArgs e)
        {
            string mSql = "";

            //打开连接
            SqlDatabaseConnectionLocal loDBConn = new SqlDatabaseConnectionLocal();
            if (!loDBConn.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }

            // Loads the full content by the key stored in the selected item's Tag.
            mSql = "select iSysCode, cTitle, cContent from Archive_List where iSysCode=" + this.lvArchive.SelectedItems[0].Tag.ToString();
            SqlDataReader mReader = loDBConn.ExecuteReader(mSql);
            while (mReader.Read())
            {
                // Setting the id here makes a later save update this row.
                this.tbArchiveId.Text = mReader["iSysCode"].ToString();
                // Title and content pass through StringReplace.Replace with Normal, the same
                // treatment the list applies to its text columns.
                this.tbArchiveTitleOld.Text = this.tbArchiveTitle.Text = StringReplace.Replace(mReader["cTitle"].ToString(),StringReplaceType.Normal);
                this.tbArchiveContent.Text = StringReplace.Replace(mReader["cContent"].ToString(), StringReplaceType.Normal);
            }
            mReader.Close();

            loDBConn.Close();
            loDBConn.Dispose();
        }

        private void ExportCheckedArchive()
        {

        }

        private void tsmiArchiveExportToHtml_Click(object sender, EventArgs e)
        {
            // The page is built from a text template in Data\Archive under the product directory,
            // read with the system default encoding.
            string cFile = DorbeTor.Information.Product_CurrentDirectory + @"\Data\Archive\Archive.html.txt";
            string cContent = File.ReadAllText(cFile,Encoding.Default);
            // The $ArchiveTitle$ and $ArchiveContent$ placeholders are replaced with text
            // converted by StringReplace.Replace with MultiLines.
            cContent = cContent.Replace("$ArchiveTitle$" , StringReplace.Replace(tbArchiveTitle.Text, StringReplaceType.MultiLines));
            cContent = cContent.Replace("$ArchiveContent$", StringReplace.Replace(tbArchiveContent.Text, StringReplaceType.MultiLines));
            // The output file is named after the current title in the document directory.
            // FileMode.Create overwrites an earlier export with the same title.
            string cArchiveFile = DorbeTor.Information.Product_DocumentDirectory + "\\" + tbArchiveTitle.Text + ".html";

            FileStream fstr = new FileStream(cArchiveFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            StreamWriter swri = new StreamWriter(fstr, Encoding.Default);
            swri.Write(cContent);
            swri.Close();
            fstr.Close();

            //拷贝格式文件
            File.Copy(DorbeTor.Information.Product_CurrentDirectory + @"\Data\Archive\Style.css", DorbeTor.Information.Product_DocumentDirectory + "\\Style.css", true);
            File.Copy(DorbeTor.Information.Product_CurrentDirectory + @"\Data\Archive\JavaScript.js", DorbeTor.Information.Product_DocumentDirectory + "\\JavaScript.js", true);

            // Opens the page with the shell's default handler for .html.
            Process.Start(DorbeTor.Information.Product_DocumentDirectory + "\\" + tbArchiveTitle.Text + ".html");
        }

        private void tsmiArchiveExport_DropDownOpening(object sender, EventArgs e)
        {
            // Both export items stay disabled until an entry has been loaded or saved, that is,
            // until the hidden id is set.
            if (tbArchiveId.Text == "")
            {
                tsmiArchiveExportToHtml.Enabled = false;
                tsmiArchiveExportToWord.Enabled = false;
                return;
            }
            tsmiArchiveExportToHtml.Enabled = true;
            tsmiArchiveExportToWord.Enabled = true;
        }

        private void tsmiArchiveExportToWord_Click(object sender, EventArgs e)
        {
            // Missing.Value fills every optional COM argument that is passed by ref.
            object miss = System.Reflection.Missing.Value;
            string appName = DorbeTor.Information.Project_Name;
            try
            {
                // Saved as "<title>.doc" in the document directory, the same naming as the HTML
                // export.
                object path = DorbeTor.Information.Product_DocumentDirectory + "\\" + tbArchiveTitle.Text + ".doc";

                //Word应用程序变量 
                Microsoft.Office.Interop.Word.Application wordApp = new Microsoft.Office.Interop.Word.Application();
                //文档变量 
                wordApp.Documents.Add(ref miss, ref miss, ref miss, ref miss);
                Document mDoc = wordApp.ActiveDocument;
                // The page is set to A3 portrait before any text is written.
                mDoc.PageSetup.PaperSize = WdPaperSize.wdPaperA3;
                mDoc.PageSetup.Orientation = WdOrientation.wdOrientPortrait;

                //制作标题样式
                mDoc.Paragraphs.First.Range.Text = tbArchiveTitle.Text;
                mDoc.Paragraphs.First.Range.Bold = 2;
                mDoc.Paragraphs.First.Range.Font.Size = 15;
                mDoc.Paragraphs.First.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                // The new paragraph is reset to non-bold, size 10 and left-aligned, so the body
                // does not inherit the title's formatting.
                mDoc.Paragraphs.Add(ref miss);
                mDoc.Paragraphs.Last.Range.Bold = 0;
                mDoc.Paragraphs.Last.Range.Font.Size = 10;
                mDoc.Paragraphs.Last.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;

                mDoc.Paragraphs.Add(ref miss);
                // The whole content goes into one final paragraph.
                mDoc.Paragraphs.Last.Range.Text = tbArchiveContent.Text;

                //保存为Word文件 
                mDoc.SaveAs(ref path, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss);
                // Word is quit before the file is opened again through the shell.
                wordApp.Quit(ref miss, ref miss, ref miss);

                // Opens the saved file through the shell after Word has been told to quit.
                Process.Start(path.ToString());
            }
            catch (Exception ee)
            {
                //对话框提示 
                System.Windows.Forms.MessageBox.Show(ee.ToString());
            }
        }

        private void cmsArchiveForListView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The edit item is enabled only when a list row is selected, so its handler always has
            // a SelectedItems[0] to read.
            tsmiArchiveUpdate.Enabled = IsAllowEdit();
        }
    }
}
