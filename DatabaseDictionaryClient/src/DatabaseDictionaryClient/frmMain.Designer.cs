namespace DatabaseDictionaryClient
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiArchiveManage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExportDictionary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportArchive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDictionaryFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDocumentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGeneratorOption = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictionary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictionaryLocalTable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictionaryLocalView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictionaryLocalProcedure = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictionaryLocalTrigger = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDictionaryServerTable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictionaryServerView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictionaryServerProcedure = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictionaryServerTrigger = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlObjects = new System.Windows.Forms.Panel();
            this.tcObjects = new System.Windows.Forms.TabControl();
            this.tpServer = new System.Windows.Forms.TabPage();
            this.tvServer = new System.Windows.Forms.TreeView();
            this.tpLocal = new System.Windows.Forms.TabPage();
            this.tvLocal = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.msMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.pnlObjects.SuspendLayout();
            this.tcObjects.SuspendLayout();
            this.tpServer.SuspendLayout();
            this.tpLocal.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSystem,
            this.tsmiProject,
            this.tsmiTools,
            this.tsmiDictionary,
            this.tsmiHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(792, 24);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "msMain";
            // 
            // tsmiSystem
            // 
            this.tsmiSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRefresh,
            this.toolStripSeparator1,
            this.tsmiExit});
            this.tsmiSystem.Name = "tsmiSystem";
            this.tsmiSystem.Text = "System(&S)";
            // 
            // tsmiRefresh
            // 
            this.tsmiRefresh.Name = "tsmiRefresh";
            this.tsmiRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.tsmiRefresh.Text = "Refresh Objects(&R)";
            this.tsmiRefresh.Click += new System.EventHandler(this.tsmiRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Text = "Exit(&X)";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiProject
            // 
            this.tsmiProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiArchiveManage,
            this.toolStripSeparator2,
            this.tsmiExportDictionary,
            this.tsmiExportArchive,
            this.toolStripSeparator3,
            this.tsmiDictionaryFiles,
            this.tsmiDocumentFiles});
            this.tsmiProject.Name = "tsmiProject";
            this.tsmiProject.Text = "Project(&P)";
            // 
            // tsmiArchiveManage
            // 
            this.tsmiArchiveManage.Name = "tsmiArchiveManage";
            this.tsmiArchiveManage.Text = "Archive Management(&A)";
            this.tsmiArchiveManage.Click += new System.EventHandler(this.tsmiArchiveManage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsmiExportDictionary
            // 
            this.tsmiExportDictionary.Name = "tsmiExportDictionary";
            this.tsmiExportDictionary.Text = "Export Dictionary(&D)";
            this.tsmiExportDictionary.Click += new System.EventHandler(this.tsmiExportDictionary_Click);
            // 
            // tsmiExportArchive
            // 
            this.tsmiExportArchive.Name = "tsmiExportArchive";
            this.tsmiExportArchive.Text = "Export Archives(&E)";
            this.tsmiExportArchive.Click += new System.EventHandler(this.tsmiExportArchive_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // tsmiDictionaryFiles
            // 
            this.tsmiDictionaryFiles.Name = "tsmiDictionaryFiles";
            this.tsmiDictionaryFiles.Text = "Dictionary Files(&F)";
            this.tsmiDictionaryFiles.Click += new System.EventHandler(this.tsmiDictionaryFiles_Click);
            // 
            // tsmiDocumentFiles
            // 
            this.tsmiDocumentFiles.Name = "tsmiDocumentFiles";
            this.tsmiDocumentFiles.Text = "Document Files(&O)";
            this.tsmiDocumentFiles.Click += new System.EventHandler(this.tsmiDocumentFiles_Click);
            // 
            // tsmiTools
            // 
            this.tsmiTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTemplate,
            this.tsmiGeneratorOption});
            this.tsmiTools.Name = "tsmiTools";
            this.tsmiTools.Text = "Tools(&T)";
            // 
            // tsmiTemplate
            // 
            this.tsmiTemplate.Name = "tsmiTemplate";
            this.tsmiTemplate.Text = "Code Templates(&T)";
            this.tsmiTemplate.Click += new System.EventHandler(this.tsmiTemplate_Click);
            // 
            // tsmiGeneratorOption
            // 
            this.tsmiGeneratorOption.Name = "tsmiGeneratorOption";
            this.tsmiGeneratorOption.Text = "Generator Options(&G)";
            this.tsmiGeneratorOption.Click += new System.EventHandler(this.tsmiGeneratorOption_Click);
            // 
            // tsmiDictionary
            // 
            this.tsmiDictionary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDictionaryLocalTable,
            this.tsmiDictionaryLocalView,
            this.tsmiDictionaryLocalProcedure,
            this.tsmiDictionaryLocalTrigger,
            this.toolStripSeparator4,
            this.tsmiDictionaryServerTable,
            this.tsmiDictionaryServerView,
            this.tsmiDictionaryServerProcedure,
            this.tsmiDictionaryServerTrigger,
            this.toolStripSeparator5,
            this.tsmiCloseAll});
            this.tsmiDictionary.Name = "tsmiDictionary";
            this.tsmiDictionary.Text = "Window(&W)";
            // 
            // tsmiDictionaryLocalTable
            // 
            this.tsmiDictionaryLocalTable.Enabled = false;
            this.tsmiDictionaryLocalTable.Name = "tsmiDictionaryLocalTable";
            this.tsmiDictionaryLocalTable.Text = "Local Tables";
            // 
            // tsmiDictionaryLocalView
            // 
            this.tsmiDictionaryLocalView.Enabled = false;
            this.tsmiDictionaryLocalView.Name = "tsmiDictionaryLocalView";
            this.tsmiDictionaryLocalView.Text = "Local Views";
            // 
            // tsmiDictionaryLocalProcedure
            // 
            this.tsmiDictionaryLocalProcedure.Enabled = false;
            this.tsmiDictionaryLocalProcedure.Name = "tsmiDictionaryLocalProcedure";
            this.tsmiDictionaryLocalProcedure.Text = "Local Procedures";
            // 
            // tsmiDictionaryLocalTrigger
            // 
            this.tsmiDictionaryLocalTrigger.Enabled = false;
            this.tsmiDictionaryLocalTrigger.Name = "tsmiDictionaryLocalTrigger";
            this.tsmiDictionaryLocalTrigger.Text = "Local Triggers";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // tsmiDictionaryServerTable
            // 
            this.tsmiDictionaryServerTable.Enabled = false;
            this.tsmiDictionaryServerTable.Name = "tsmiDictionaryServerTable";
            this.tsmiDictionaryServerTable.Text = "Server Tables";
            // 
            // tsmiDictionaryServerView
            // 
            this.tsmiDictionaryServerView.Enabled = false;
            this.tsmiDictionaryServerView.Name = "tsmiDictionaryServerView";
            this.tsmiDictionaryServerView.Text = "Server Views";
            // 
            // tsmiDictionaryServerProcedure
            // 
            this.tsmiDictionaryServerProcedure.Enabled = false;
            this.tsmiDictionaryServerProcedure.Name = "tsmiDictionaryServerProcedure";
            this.tsmiDictionaryServerProcedure.Text = "Server Procedures";
            // 
            // tsmiDictionaryServerTrigger
            // 
            this.tsmiDictionaryServerTrigger.Enabled = false;
            this.tsmiDictionaryServerTrigger.Name = "tsmiDictionaryServerTrigger";
            this.tsmiDictionaryServerTrigger.Text = "Server Triggers";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // tsmiCloseAll
            // 
            this.tsmiCloseAll.Enabled = false;
            this.tsmiCloseAll.Name = "tsmiCloseAll";
            this.tsmiCloseAll.Text = "Close All(&C)";
            this.tsmiCloseAll.Click += new System.EventHandler(this.tsmiCloseAll_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Text = "Help(&H)";
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Text = "About(&A)";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.ssMain.Location = new System.Drawing.Point(0, 544);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(792, 22);
            this.ssMain.TabIndex = 1;
            this.ssMain.Text = "ssMain";
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // pnlObjects
            // 
            this.pnlObjects.Controls.Add(this.tcObjects);
            this.pnlObjects.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlObjects.Location = new System.Drawing.Point(0, 24);
            this.pnlObjects.Name = "pnlObjects";
            this.pnlObjects.Size = new System.Drawing.Size(220, 520);
            this.pnlObjects.TabIndex = 2;
            // 
            // tcObjects
            // 
            this.tcObjects.Controls.Add(this.tpServer);
            this.tcObjects.Controls.Add(this.tpLocal);
            this.tcObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcObjects.Location = new System.Drawing.Point(0, 0);
            this.tcObjects.Name = "tcObjects";
            this.tcObjects.SelectedIndex = 0;
            this.tcObjects.Size = new System.Drawing.Size(220, 520);
            this.tcObjects.TabIndex = 0;
            // 
            // tpServer
            // 
            this.tpServer.Controls.Add(this.tvServer);
            this.tpServer.Location = new System.Drawing.Point(4, 21);
            this.tpServer.Name = "tpServer";
            this.tpServer.Size = new System.Drawing.Size(212, 495);
            this.tpServer.TabIndex = 0;
            this.tpServer.Text = "Project Database";
            this.tpServer.UseVisualStyleBackColor = true;
            // 
            // tvServer
            // 
            this.tvServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvServer.HideSelection = false;
            this.tvServer.Location = new System.Drawing.Point(0, 0);
            this.tvServer.Name = "tvServer";
            this.tvServer.Size = new System.Drawing.Size(212, 495);
            this.tvServer.TabIndex = 0;
            this.tvServer.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvObjects_NodeMouseDoubleClick);
            this.tvServer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvObjects_KeyDown);
            // 
            // tpLocal
            // 
            this.tpLocal.Controls.Add(this.tvLocal);
            this.tpLocal.Location = new System.Drawing.Point(4, 21);
            this.tpLocal.Name = "tpLocal";
            this.tpLocal.Size = new System.Drawing.Size(212, 495);
            this.tpLocal.TabIndex = 1;
            this.tpLocal.Text = "Dictionary";
            this.tpLocal.UseVisualStyleBackColor = true;
            // 
            // tvLocal
            // 
            this.tvLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLocal.HideSelection = false;
            this.tvLocal.Location = new System.Drawing.Point(0, 0);
            this.tvLocal.Name = "tvLocal";
            this.tvLocal.Size = new System.Drawing.Size(212, 495);
            this.tvLocal.TabIndex = 0;
            this.tvLocal.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvObjects_NodeMouseDoubleClick);
            this.tvLocal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvObjects_KeyDown);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(220, 24);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 520);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlObjects);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.msMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.msMain;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SELNEREX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.pnlObjects.ResumeLayout(false);
            this.tcObjects.ResumeLayout(false);
            this.tpServer.ResumeLayout(false);
            this.tpLocal.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiSystem;
        private System.Windows.Forms.ToolStripMenuItem tsmiRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiProject;
        private System.Windows.Forms.ToolStripMenuItem tsmiArchiveManage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportDictionary;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportArchive;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictionaryFiles;
        private System.Windows.Forms.ToolStripMenuItem tsmiDocumentFiles;
        private System.Windows.Forms.ToolStripMenuItem tsmiTools;
        private System.Windows.Forms.ToolStripMenuItem tsmiTemplate;
        private System.Windows.Forms.ToolStripMenuItem tsmiGeneratorOption;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictionary;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictionaryLocalTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictionaryLocalView;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictionaryLocalProcedure;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictionaryLocalTrigger;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictionaryServerTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictionaryServerView;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictionaryServerProcedure;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictionaryServerTrigger;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmiCloseAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.Panel pnlObjects;
        private System.Windows.Forms.TabControl tcObjects;
        private System.Windows.Forms.TabPage tpServer;
        private System.Windows.Forms.TreeView tvServer;
        private System.Windows.Forms.TabPage tpLocal;
        private System.Windows.Forms.TreeView tvLocal;
        private System.Windows.Forms.Splitter splitter1;
    }
}
