/*
 * Main window of the server tool: it loads the connection settings from an XML file, checks for
 * the dictionary database on SQL Server, shows a login once, checks the registration, and then
 * lets the user switch between function pages and open management dialogs. frmMain_Load does all
 * of this and calls itself again after each failed step the user chooses to reconfigure, after a
 * connection reset and after a purchase. The ErrorCount and IsOpened fields keep their values
 * across these re-entries. Each top label brings one content panel and its navigator panel to the
 * front; dialogs such as frmProject are opened modally from the link labels.
 */
using System;
using System.Deployment.Application;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using SynoRix.Data.SqlClient;
using SynoRix.Windows.Forms.English;
using SynoRix.Text;
using System.Data.SqlClient;
using frmRemoteConnSet = DatabaseDictionary.frmRemoteConnSet;


namespace DatabaseDictionaryServer
{
	public class frmMain : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Panel pnlTop;
		private Label lblPermission;
		private Label lblPerson;
		private Label lblProject;
		private Label lblExitSystem;
		private Label lblPassword;
		private Label lblUpdate;
		private Label lblDatabase;
		private Panel panel1;
		private Panel panel3;
		private Panel panel2;
		private Panel pnlProject;
		private LinkLabel lnklblConnSet;
		private LinkLabel linklblProject;
		private Label label2;
		private Label label1;
		private Panel pnlPassword;
		private LinkLabel linklblPassword;
		private Label label15;
		private Label label16;
		private Panel pnlPermission;
		private LinkLabel linklblPermission;
		private Label label11;
		private Label label12;
		private Panel pnlPerson;
		private LinkLabel linklblPerson;
		private Label label7;
		private Label label8;
		private Panel pnlIndex;
		private Label lblIndex;
		private Panel pnlDatabase;
		private LinkLabel linkLabel2;
		private LinkLabel linkLabel1;
		private Label label19;
		private Label label20;
		private Panel pnlProjectNavigator;
		private Panel pnlPersonNavigator;
		private Panel pnlDatabaseNavigator;
		private Panel pnlPasswordNavigator;
		private Panel pnlPermissionNavigator;
		private Panel pnlIndexNavigator;
		private LinkLabel linkLabel3;
		private PictureBox pbPurchase;
		private Label lblCompany;
		private Label lblStatus;
		private System.Windows.Forms.Timer timerRegister;
		private Panel pnlAdvertise;
		private WebBrowser wbAdvertise;
		private Label lblHelp;
		private LinkLabel llAbout;
		private Label lblMain;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The six content panels and six navigator panels get scattered positions
		/// here because frmMain_Load docks them all to Fill; BringToFront then picks the visible
		/// pair. All eight top labels share the lblProject_MouseEnter/MouseLeave handlers for their
		/// hover highlight.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblPerson = new System.Windows.Forms.Label();
			this.lblHelp = new System.Windows.Forms.Label();
			this.lblDatabase = new System.Windows.Forms.Label();
			this.lblUpdate = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblExitSystem = new System.Windows.Forms.Label();
			this.lblPermission = new System.Windows.Forms.Label();
			this.lblProject = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pbPurchase = new System.Windows.Forms.PictureBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pnlDatabaseNavigator = new System.Windows.Forms.Panel();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.pnlPasswordNavigator = new System.Windows.Forms.Panel();
			this.linklblPassword = new System.Windows.Forms.LinkLabel();
			this.pnlPermissionNavigator = new System.Windows.Forms.Panel();
			this.linklblPermission = new System.Windows.Forms.LinkLabel();
			this.pnlPersonNavigator = new System.Windows.Forms.Panel();
			this.linklblPerson = new System.Windows.Forms.LinkLabel();
			this.pnlProjectNavigator = new System.Windows.Forms.Panel();
			this.lnklblConnSet = new System.Windows.Forms.LinkLabel();
			this.linklblProject = new System.Windows.Forms.LinkLabel();
			this.pnlIndexNavigator = new System.Windows.Forms.Panel();
			this.llAbout = new System.Windows.Forms.LinkLabel();
			this.linkLabel3 = new System.Windows.Forms.LinkLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.pnlAdvertise = new System.Windows.Forms.Panel();
			this.wbAdvertise = new System.Windows.Forms.WebBrowser();
			this.pnlPassword = new System.Windows.Forms.Panel();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.pnlIndex = new System.Windows.Forms.Panel();
			this.lblIndex = new System.Windows.Forms.Label();
			this.pnlProject = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlDatabase = new System.Windows.Forms.Panel();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.pnlPermission = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.pnlPerson = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblCompany = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.timerRegister = new System.Windows.Forms.Timer(this.components);
			this.lblMain = new System.Windows.Forms.Label();
			this.pnlTop.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPurchase)).BeginInit();
			this.panel3.SuspendLayout();
			this.pnlDatabaseNavigator.SuspendLayout();
			this.pnlPasswordNavigator.SuspendLayout();
			this.pnlPermissionNavigator.SuspendLayout();
			this.pnlPersonNavigator.SuspendLayout();
			this.pnlProjectNavigator.SuspendLayout();
			this.pnlIndexNavigator.SuspendLayout();
			this.panel2.SuspendLayout();
			this.pnlAdvertise.SuspendLayout();
			this.pnlPassword.SuspendLayout();
			this.pnlIndex.SuspendLayout();
			this.pnlProject.SuspendLayout();
			this.pnlDatabase.SuspendLayout();
			this.pnlPermission.SuspendLayout();
			this.pnlPerson.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.BackColor = System.Drawing.Color.Transparent;
			this.pnlTop.Controls.Add(this.lblPerson);
			this.pnlTop.Controls.Add(this.lblHelp);
			this.pnlTop.Controls.Add(this.lblDatabase);
			this.pnlTop.Controls.Add(this.lblUpdate);
			this.pnlTop.Controls.Add(this.lblPassword);
			this.pnlTop.Controls.Add(this.lblExitSystem);
			this.pnlTop.Controls.Add(this.lblPermission);
			this.pnlTop.Controls.Add(this.lblProject);
			this.pnlTop.Location = new System.Drawing.Point(167, 4);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(517, 29);
			this.pnlTop.TabIndex = 1;
			// 
			// lblPerson
			// 
			this.lblPerson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPerson.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPerson.Location = new System.Drawing.Point(69, 4);
			this.lblPerson.Name = "lblPerson";
			this.lblPerson.Size = new System.Drawing.Size(67, 20);
			this.lblPerson.TabIndex = 1;
			this.lblPerson.Text = "Person";
			this.lblPerson.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblPerson.MouseLeave += new System.EventHandler(this.lblProject_MouseLeave);
			this.lblPerson.Click += new System.EventHandler(this.lblPerson_Click);
			this.lblPerson.MouseEnter += new System.EventHandler(this.lblProject_MouseEnter);
			// 
			// lblHelp
			// 
			this.lblHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblHelp.Location = new System.Drawing.Point(399, 4);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(67, 20);
			this.lblHelp.TabIndex = 7;
			this.lblHelp.Text = "Help";
			this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblHelp.MouseLeave += new System.EventHandler(this.lblProject_MouseLeave);
			this.lblHelp.Click += new System.EventHandler(this.lblHelp_Click);
			this.lblHelp.MouseEnter += new System.EventHandler(this.lblProject_MouseEnter);
			// 
			// lblDatabase
			// 
			this.lblDatabase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDatabase.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDatabase.Location = new System.Drawing.Point(267, 4);
			this.lblDatabase.Name = "lblDatabase";
			this.lblDatabase.Size = new System.Drawing.Size(67, 20);
			this.lblDatabase.TabIndex = 6;
			this.lblDatabase.Text = "Database";
			this.lblDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDatabase.MouseLeave += new System.EventHandler(this.lblProject_MouseLeave);
			this.lblDatabase.Click += new System.EventHandler(this.lblDatabase_Click);
			this.lblDatabase.MouseEnter += new System.EventHandler(this.lblProject_MouseEnter);
			// 
			// lblUpdate
			// 
			this.lblUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblUpdate.Location = new System.Drawing.Point(333, 4);
			this.lblUpdate.Name = "lblUpdate";
			this.lblUpdate.Size = new System.Drawing.Size(67, 20);
			this.lblUpdate.TabIndex = 5;
			this.lblUpdate.Text = "Update";
			this.lblUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblUpdate.MouseLeave += new System.EventHandler(this.lblProject_MouseLeave);
			this.lblUpdate.Click += new System.EventHandler(this.lblUpdate_Click);
			this.lblUpdate.MouseEnter += new System.EventHandler(this.lblProject_MouseEnter);
			// 
			// lblPassword
			// 
			this.lblPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPassword.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPassword.Location = new System.Drawing.Point(201, 4);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(67, 20);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = "Password";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblPassword.MouseLeave += new System.EventHandler(this.lblProject_MouseLeave);
			this.lblPassword.Click += new System.EventHandler(this.lblPassword_Click);
			this.lblPassword.MouseEnter += new System.EventHandler(this.lblProject_MouseEnter);
			// 
			// lblExitSystem
			// 
			this.lblExitSystem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblExitSystem.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblExitSystem.Location = new System.Drawing.Point(465, 4);
			this.lblExitSystem.Name = "lblExitSystem";
			this.lblExitSystem.Size = new System.Drawing.Size(49, 20);
			this.lblExitSystem.TabIndex = 3;
			this.lblExitSystem.Text = "Exit";
			this.lblExitSystem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblExitSystem.MouseLeave += new System.EventHandler(this.lblProject_MouseLeave);
			this.lblExitSystem.Click += new System.EventHandler(this.lblExitSystem_Click);
			this.lblExitSystem.MouseEnter += new System.EventHandler(this.lblProject_MouseEnter);
			// 
			// lblPermission
			// 
			this.lblPermission.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPermission.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPermission.Location = new System.Drawing.Point(133, 4);
			this.lblPermission.Name = "lblPermission";
			this.lblPermission.Size = new System.Drawing.Size(71, 20);
			this.lblPermission.TabIndex = 2;
			this.lblPermission.Text = "Permission";
			this.lblPermission.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblPermission.MouseLeave += new System.EventHandler(this.lblProject_MouseLeave);
			this.lblPermission.Click += new System.EventHandler(this.lblPermission_Click);
			this.lblPermission.MouseEnter += new System.EventHandler(this.lblProject_MouseEnter);
			// 
			// lblProject
			// 
			this.lblProject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblProject.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblProject.Location = new System.Drawing.Point(3, 4);
			this.lblProject.Name = "lblProject";
			this.lblProject.Size = new System.Drawing.Size(67, 20);
			this.lblProject.TabIndex = 0;
			this.lblProject.Text = "Project";
			this.lblProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblProject.MouseLeave += new System.EventHandler(this.lblProject_MouseLeave);
			this.lblProject.Click += new System.EventHandler(this.lblProject_Click);
			this.lblProject.MouseEnter += new System.EventHandler(this.lblProject_MouseEnter);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.pbPurchase);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.pnlTop);
			this.panel1.Location = new System.Drawing.Point(2, 73);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(688, 366);
			this.panel1.TabIndex = 7;
			// 
			// pbPurchase
			// 
			this.pbPurchase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPurchase.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbPurchase.Image = ((System.Drawing.Image)(resources.GetObject("pbPurchase.Image")));
			this.pbPurchase.Location = new System.Drawing.Point(9, 298);
			this.pbPurchase.Name = "pbPurchase";
			this.pbPurchase.Size = new System.Drawing.Size(137, 59);
			this.pbPurchase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbPurchase.TabIndex = 9;
			this.pbPurchase.TabStop = false;
			this.pbPurchase.Visible = false;
			this.pbPurchase.Click += new System.EventHandler(this.pbPurchase_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.pnlDatabaseNavigator);
			this.panel3.Controls.Add(this.pnlPasswordNavigator);
			this.panel3.Controls.Add(this.pnlPermissionNavigator);
			this.panel3.Controls.Add(this.pnlPersonNavigator);
			this.panel3.Controls.Add(this.pnlProjectNavigator);
			this.panel3.Controls.Add(this.pnlIndexNavigator);
			this.panel3.Location = new System.Drawing.Point(7, 4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(140, 283);
			this.panel3.TabIndex = 8;
			// 
			// pnlDatabaseNavigator
			// 
			this.pnlDatabaseNavigator.Controls.Add(this.linkLabel1);
			this.pnlDatabaseNavigator.Controls.Add(this.linkLabel2);
			this.pnlDatabaseNavigator.Location = new System.Drawing.Point(3, 195);
			this.pnlDatabaseNavigator.Name = "pnlDatabaseNavigator";
			this.pnlDatabaseNavigator.Size = new System.Drawing.Size(200, 100);
			this.pnlDatabaseNavigator.TabIndex = 4;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkLabel1.Location = new System.Drawing.Point(15, 21);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(119, 12);
			this.linkLabel1.TabIndex = 6;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Backup Database Now";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// linkLabel2
			// 
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkLabel2.Location = new System.Drawing.Point(15, 61);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(119, 12);
			this.linkLabel2.TabIndex = 7;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "Revert Database Now";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// pnlPasswordNavigator
			// 
			this.pnlPasswordNavigator.Controls.Add(this.linklblPassword);
			this.pnlPasswordNavigator.Location = new System.Drawing.Point(17, 142);
			this.pnlPasswordNavigator.Name = "pnlPasswordNavigator";
			this.pnlPasswordNavigator.Size = new System.Drawing.Size(200, 100);
			this.pnlPasswordNavigator.TabIndex = 3;
			// 
			// linklblPassword
			// 
			this.linklblPassword.AutoSize = true;
			this.linklblPassword.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linklblPassword.Location = new System.Drawing.Point(15, 21);
			this.linklblPassword.Name = "linklblPassword";
			this.linklblPassword.Size = new System.Drawing.Size(101, 12);
			this.linklblPassword.TabIndex = 6;
			this.linklblPassword.TabStop = true;
			this.linklblPassword.Text = "Password Setting";
			this.linklblPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblPassword_LinkClicked);
			// 
			// pnlPermissionNavigator
			// 
			this.pnlPermissionNavigator.Controls.Add(this.linklblPermission);
			this.pnlPermissionNavigator.Location = new System.Drawing.Point(26, 100);
			this.pnlPermissionNavigator.Name = "pnlPermissionNavigator";
			this.pnlPermissionNavigator.Size = new System.Drawing.Size(200, 100);
			this.pnlPermissionNavigator.TabIndex = 2;
			// 
			// linklblPermission
			// 
			this.linklblPermission.AutoSize = true;
			this.linklblPermission.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linklblPermission.Location = new System.Drawing.Point(15, 21);
			this.linklblPermission.Name = "linklblPermission";
			this.linklblPermission.Size = new System.Drawing.Size(113, 12);
			this.linklblPermission.TabIndex = 6;
			this.linklblPermission.TabStop = true;
			this.linklblPermission.Text = "Permission Setting";
			this.linklblPermission.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblPermission_LinkClicked);
			// 
			// pnlPersonNavigator
			// 
			this.pnlPersonNavigator.Controls.Add(this.linklblPerson);
			this.pnlPersonNavigator.Location = new System.Drawing.Point(29, 49);
			this.pnlPersonNavigator.Name = "pnlPersonNavigator";
			this.pnlPersonNavigator.Size = new System.Drawing.Size(200, 100);
			this.pnlPersonNavigator.TabIndex = 1;
			// 
			// linklblPerson
			// 
			this.linklblPerson.AutoSize = true;
			this.linklblPerson.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linklblPerson.Location = new System.Drawing.Point(15, 21);
			this.linklblPerson.Name = "linklblPerson";
			this.linklblPerson.Size = new System.Drawing.Size(107, 12);
			this.linklblPerson.TabIndex = 5;
			this.linklblPerson.TabStop = true;
			this.linklblPerson.Text = "Person Management";
			this.linklblPerson.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblPerson_LinkClicked);
			// 
			// pnlProjectNavigator
			// 
			this.pnlProjectNavigator.Controls.Add(this.lnklblConnSet);
			this.pnlProjectNavigator.Controls.Add(this.linklblProject);
			this.pnlProjectNavigator.Location = new System.Drawing.Point(42, 20);
			this.pnlProjectNavigator.Name = "pnlProjectNavigator";
			this.pnlProjectNavigator.Size = new System.Drawing.Size(143, 100);
			this.pnlProjectNavigator.TabIndex = 0;
			// 
			// lnklblConnSet
			// 
			this.lnklblConnSet.AutoSize = true;
			this.lnklblConnSet.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lnklblConnSet.Location = new System.Drawing.Point(15, 60);
			this.lnklblConnSet.Name = "lnklblConnSet";
			this.lnklblConnSet.Size = new System.Drawing.Size(101, 12);
			this.lnklblConnSet.TabIndex = 5;
			this.lnklblConnSet.TabStop = true;
			this.lnklblConnSet.Text = "Reset Connection";
			this.lnklblConnSet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblConnSet_LinkClicked);
			// 
			// linklblProject
			// 
			this.linklblProject.AutoSize = true;
			this.linklblProject.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linklblProject.Location = new System.Drawing.Point(15, 21);
			this.linklblProject.Name = "linklblProject";
			this.linklblProject.Size = new System.Drawing.Size(113, 12);
			this.linklblProject.TabIndex = 4;
			this.linklblProject.TabStop = true;
			this.linklblProject.Text = "Project Management";
			this.linklblProject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblProject_LinkClicked);
			// 
			// pnlIndexNavigator
			// 
			this.pnlIndexNavigator.Controls.Add(this.llAbout);
			this.pnlIndexNavigator.Controls.Add(this.linkLabel3);
			this.pnlIndexNavigator.Location = new System.Drawing.Point(3, 6);
			this.pnlIndexNavigator.Name = "pnlIndexNavigator";
			this.pnlIndexNavigator.Size = new System.Drawing.Size(200, 100);
			this.pnlIndexNavigator.TabIndex = 5;
			// 
			// llAbout
			// 
			this.llAbout.AutoSize = true;
			this.llAbout.Location = new System.Drawing.Point(16, 45);
			this.llAbout.Name = "llAbout";
			this.llAbout.Size = new System.Drawing.Size(35, 12);
			this.llAbout.TabIndex = 7;
			this.llAbout.TabStop = true;
			this.llAbout.Text = "About";
			this.llAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llAbout_LinkClicked);
			// 
			// linkLabel3
			// 
			this.linkLabel3.AutoSize = true;
			this.linkLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkLabel3.Location = new System.Drawing.Point(15, 21);
			this.linkLabel3.Name = "linkLabel3";
			this.linkLabel3.Size = new System.Drawing.Size(77, 12);
			this.linkLabel3.TabIndex = 6;
			this.linkLabel3.TabStop = true;
			this.linkLabel3.Text = "Introduction";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.pnlAdvertise);
			this.panel2.Controls.Add(this.pnlPassword);
			this.panel2.Controls.Add(this.pnlIndex);
			this.panel2.Controls.Add(this.pnlProject);
			this.panel2.Controls.Add(this.pnlDatabase);
			this.panel2.Controls.Add(this.pnlPermission);
			this.panel2.Controls.Add(this.pnlPerson);
			this.panel2.Location = new System.Drawing.Point(164, 43);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(513, 306);
			this.panel2.TabIndex = 7;
			// 
			// pnlAdvertise
			// 
			this.pnlAdvertise.Controls.Add(this.wbAdvertise);
			this.pnlAdvertise.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlAdvertise.Location = new System.Drawing.Point(0, 0);
			this.pnlAdvertise.Name = "pnlAdvertise";
			this.pnlAdvertise.Size = new System.Drawing.Size(513, 80);
			this.pnlAdvertise.TabIndex = 7;
			this.pnlAdvertise.Visible = false;
			// 
			// wbAdvertise
			// 
			this.wbAdvertise.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wbAdvertise.IsWebBrowserContextMenuEnabled = false;
			this.wbAdvertise.Location = new System.Drawing.Point(0, 0);
			this.wbAdvertise.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbAdvertise.Name = "wbAdvertise";
			this.wbAdvertise.ScrollBarsEnabled = false;
			this.wbAdvertise.Size = new System.Drawing.Size(513, 80);
			this.wbAdvertise.TabIndex = 0;
			this.wbAdvertise.WebBrowserShortcutsEnabled = false;
			// 
			// pnlPassword
			// 
			this.pnlPassword.Controls.Add(this.label15);
			this.pnlPassword.Controls.Add(this.label16);
			this.pnlPassword.Location = new System.Drawing.Point(344, 87);
			this.pnlPassword.Name = "pnlPassword";
			this.pnlPassword.Size = new System.Drawing.Size(589, 289);
			this.pnlPassword.TabIndex = 4;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(48, 31);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(113, 12);
			this.label15.TabIndex = 1;
			this.label15.Text = "Password Changing.";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label16.Location = new System.Drawing.Point(13, 15);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(68, 12);
			this.label16.TabIndex = 0;
			this.label16.Text = "Function:";
			// 
			// pnlIndex
			// 
			this.pnlIndex.Controls.Add(this.lblIndex);
			this.pnlIndex.Location = new System.Drawing.Point(3, 113);
			this.pnlIndex.Name = "pnlIndex";
			this.pnlIndex.Size = new System.Drawing.Size(507, 289);
			this.pnlIndex.TabIndex = 3;
			// 
			// lblIndex
			// 
			this.lblIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblIndex.Location = new System.Drawing.Point(16, 19);
			this.lblIndex.Name = "lblIndex";
			this.lblIndex.Size = new System.Drawing.Size(482, 92);
			this.lblIndex.TabIndex = 3;
			// 
			// pnlProject
			// 
			this.pnlProject.Controls.Add(this.label2);
			this.pnlProject.Controls.Add(this.label1);
			this.pnlProject.Location = new System.Drawing.Point(21, 93);
			this.pnlProject.Name = "pnlProject";
			this.pnlProject.Size = new System.Drawing.Size(589, 289);
			this.pnlProject.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(48, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(119, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "Project management.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(13, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Function:";
			// 
			// pnlDatabase
			// 
			this.pnlDatabase.Controls.Add(this.label19);
			this.pnlDatabase.Controls.Add(this.label20);
			this.pnlDatabase.Location = new System.Drawing.Point(66, 50);
			this.pnlDatabase.Name = "pnlDatabase";
			this.pnlDatabase.Size = new System.Drawing.Size(589, 289);
			this.pnlDatabase.TabIndex = 6;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(48, 31);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(125, 12);
			this.label19.TabIndex = 1;
			this.label19.Text = "Database management.";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label20.Location = new System.Drawing.Point(13, 15);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(68, 12);
			this.label20.TabIndex = 0;
			this.label20.Text = "Function:";
			// 
			// pnlPermission
			// 
			this.pnlPermission.Controls.Add(this.label11);
			this.pnlPermission.Controls.Add(this.label12);
			this.pnlPermission.Location = new System.Drawing.Point(213, 96);
			this.pnlPermission.Name = "pnlPermission";
			this.pnlPermission.Size = new System.Drawing.Size(589, 289);
			this.pnlPermission.TabIndex = 2;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(48, 31);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(119, 12);
			this.label11.TabIndex = 1;
			this.label11.Text = "Permission Setting.";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label12.Location = new System.Drawing.Point(13, 15);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(61, 12);
			this.label12.TabIndex = 0;
			this.label12.Text = "Function";
			// 
			// pnlPerson
			// 
			this.pnlPerson.Controls.Add(this.label7);
			this.pnlPerson.Controls.Add(this.label8);
			this.pnlPerson.Location = new System.Drawing.Point(284, 66);
			this.pnlPerson.Name = "pnlPerson";
			this.pnlPerson.Size = new System.Drawing.Size(589, 289);
			this.pnlPerson.TabIndex = 1;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(48, 31);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(107, 12);
			this.label7.TabIndex = 1;
			this.label7.Text = "Person Management";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label8.Location = new System.Drawing.Point(13, 15);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(68, 12);
			this.label8.TabIndex = 0;
			this.label8.Text = "Function:";
			// 
			// lblCompany
			// 
			this.lblCompany.BackColor = System.Drawing.Color.Transparent;
			this.lblCompany.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCompany.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblCompany.Location = new System.Drawing.Point(441, 444);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(245, 20);
			this.lblCompany.TabIndex = 8;
			this.lblCompany.Text = "Northwind Co.,Ltd (C) 2002-2007";
			this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCompany.MouseLeave += new System.EventHandler(this.lblCompany_MouseLeave);
			this.lblCompany.Click += new System.EventHandler(this.lblCompany_Click);
			this.lblCompany.MouseEnter += new System.EventHandler(this.lblCompany_MouseEnter);
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStatus.Location = new System.Drawing.Point(3, 444);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(432, 20);
			this.lblStatus.TabIndex = 9;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// timerRegister
			// 
			this.timerRegister.Interval = 5000;
			this.timerRegister.Tick += new System.EventHandler(this.timerRegister_Tick);
			// 
			// lblMain
			// 
			this.lblMain.BackColor = System.Drawing.Color.Transparent;
			this.lblMain.Location = new System.Drawing.Point(8, 13);
			this.lblMain.Name = "lblMain";
			this.lblMain.Size = new System.Drawing.Size(204, 36);
			this.lblMain.TabIndex = 10;
			this.lblMain.Click += new System.EventHandler(this.lblMain_Click);
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = DatabaseDictionaryServer.Properties.MainResource.bg;
			this.ClientSize = new System.Drawing.Size(691, 469);
			this.Controls.Add(this.lblMain);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.lblCompany);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Server";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.pnlTop.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbPurchase)).EndInit();
			this.panel3.ResumeLayout(false);
			this.pnlDatabaseNavigator.ResumeLayout(false);
			this.pnlDatabaseNavigator.PerformLayout();
			this.pnlPasswordNavigator.ResumeLayout(false);
			this.pnlPasswordNavigator.PerformLayout();
			this.pnlPermissionNavigator.ResumeLayout(false);
			this.pnlPermissionNavigator.PerformLayout();
			this.pnlPersonNavigator.ResumeLayout(false);
			this.pnlPersonNavigator.PerformLayout();
			this.pnlProjectNavigator.ResumeLayout(false);
			this.pnlProjectNavigator.PerformLayout();
			this.pnlIndexNavigator.ResumeLayout(false);
			this.pnlIndexNavigator.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.pnlAdvertise.ResumeLayout(false);
			this.pnlPassword.ResumeLayout(false);
			this.pnlPassword.PerformLayout();
			this.pnlIndex.ResumeLayout(false);
			this.pnlProject.ResumeLayout(false);
			this.pnlProject.PerformLayout();
			this.pnlDatabase.ResumeLayout(false);
			this.pnlDatabase.PerformLayout();
			this.pnlPermission.ResumeLayout(false);
			this.pnlPermission.PerformLayout();
			this.pnlPerson.ResumeLayout(false);
			this.pnlPerson.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Set true after the first successful load so the login dialog is not shown again when
		/// frmMain_Load re-enters after a reconnect or a purchase.
		/// </summary>
		private bool IsOpened = false;
		/// <summary>
		/// Counts failed config reads and failed connections across the re-entries of frmMain_Load.
		/// The config-read path shuts the program down once it reaches 3, so a user gets at most
		/// three reconfigure rounds for an unreadable file.
		/// </summary>
		private int ErrorCount = 0;
		public frmMain()
		{
			// The splash is shown before InitializeComponent, and DoEvents lets it paint. The 2000
			// ms Sleep blocks the UI thread, so the splash stays up at least two seconds before it
			// is closed and disposed.
			frmSplash frmSplashPage = new frmSplash();
			frmSplashPage.StartPosition = FormStartPosition.CenterScreen;
			frmSplashPage.Show();
			System.Windows.Forms.Application.DoEvents();
			InitializeComponent();
			System.Threading.Thread.Sleep(2000);
			frmSplashPage.Close();
			frmSplashPage.Dispose();
		}

		/// <summary>
		/// Shared hover effect for the top menu labels. sender must be a Label, or the cast throws.
		/// </summary>
		private void LabelEnter(object sender)
		{
			((Label)sender).BackColor = Color.White;
		}

		private void LabelOut(object sender)
		{
			((Label)sender).BackColor = Color.Transparent;
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			#region Load Configuration
			// When a deployment version is available, it replaces Product_Version, which is later
			// copied into Product_CurrentVersion and sent with the advertisement request.
			if (Information.RetrieveDeploymentVersion() != null)
			{
				Information.Product_Version = Information.RetrieveDeploymentVersion();
			}

			string ReadRegisterSN = "";
			TimeSpan RegisterDay = new TimeSpan();
			// A relative path, so the file is looked up in the process's current directory.
			string ConfigFilePath = "RemoteConnSet.xml";
			XmlNodeReader xmlReader = null;
			try
			{
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.Load(ConfigFilePath);
				xmlReader = new XmlNodeReader(xmldoc);
				XmlElement root = xmldoc.DocumentElement;
				XmlNodeList servers = root.GetElementsByTagName("Server");
				for (int i = 0; i < servers.Count; i++)
				{
					// The Server element's children are read by position: index 1 gives the data
					// source, 2 the database name, 3 the user and 4 the encrypted password, which
					// is decrypted here. A missing child throws and lands in the catch below.
					Information.Database_DataSource = servers.Item(0).ChildNodes[1].InnerText;
					Information.Database_DatabaseName = servers.Item(0).ChildNodes[2].InnerText;
					Information.Database_UserName = servers.Item(0).ChildNodes[3].InnerText;
					Information.Database_UserPassword = SynoRix.Security.Cryptograhpy.Encryption.Decrypt(servers.Item(0).ChildNodes[4].InnerText, "<REMOTE_CONFIG_KEY>");

				}
			}
			catch
			{
				// With ErrorCount at 3, three earlier rounds have already failed, so the program
				// exits instead of offering another round.
				if (ErrorCount == 3)
				{
					RemindMessage.ShowErrorOkBox("Configed more than three times,system shut down!");
					System.Windows.Forms.Application.ExitThread();
					return;
				}
				else
				{
					if (ErrorCount == 0)
					{
						// Only on the first failure, and only if a backup LoginUser.xml exists,
						// the user may overwrite both config files with the copies from the server
						// directory. Copy errors are swallowed and the flow continues to the
						// reconfigure prompt.
						if (System.IO.File.Exists(Information.CheckSeverDirectory() + "\\LoginUser.xml") && RemindMessage.ShowQuestionOkCancelBox("Config file read failed, Retrieve Backup Config or not?") == DialogResult.OK)
						{
							try
							{
								System.IO.File.Copy(Information.CheckSeverDirectory() + "\\LoginUser.xml", Information.Product_CurrentDirectory + "\\LoginUser.xml", true);
								System.IO.File.Copy(Information.CheckSeverDirectory() + "\\RemoteConnSet.xml", Information.Product_CurrentDirectory + "\\RemoteConnSet.xml", true);
							}
							catch
							{
							}
						}
					}
					ErrorCount++;
					if (RemindMessage.ShowQuestionOkCancelBox("Config file read failed, Config or not?") == DialogResult.OK)
					{
						frmRemoteConnSet frmRemoteConnSetPage = new frmRemoteConnSet();
						frmRemoteConnSetPage.ShowDialog();
					}
					else
					{
						System.Windows.Forms.Application.ExitThread();
						return;
					}
					// Re-enters the whole load with the new settings. The return keeps this call
					// from going on with the failed config; the finally block still closes the
					// reader.
					frmMain_Load(this, System.EventArgs.Empty);
					return;
				}
			}
			finally
			{
				if (xmlReader != null) xmlReader.Close();
			}
			#endregion

			#region Open Database and Query
			try
			{
				Information.Product_CurrentDirectory = System.Windows.Forms.Application.StartupPath;
				SqlDatabaseConnectionLocal dbConnection = new SqlDatabaseConnectionLocal();
				// Connects to master first so the dictionary database can be looked up even before
				// it exists. The name is switched below once it is known to exist.
				Information.Database_DatabaseName = "master";
				Information.CreateLocalConnectionString();
				SqlDatabaseConnectionLocal.ConnectionString = Information.Database_ConnectionString;
				SqlDatabaseConnectionLocal.DefaultDatabase = Information.Database_DatabaseName;
				// On a failed connection the same backup-restore offer is made on the first
				// failure. A successful copy re-enters the load right away and skips the prompt
				// below.
				if (!dbConnection.WindowsOpen())
				{
					if (ErrorCount == 0)
					{
						if (System.IO.File.Exists(Information.CheckSeverDirectory() + "\\LoginUser.xml") && RemindMessage.ShowQuestionOkCancelBox("Config file read failed, Retrieve Backup Config or not?") == DialogResult.OK)
						{
							try
							{
								System.IO.File.Copy(Information.CheckSeverDirectory() + "\\LoginUser.xml", Information.Product_CurrentDirectory + "\\LoginUser.xml", true);
								System.IO.File.Copy(Information.CheckSeverDirectory() + "\\RemoteConnSet.xml", Information.Product_CurrentDirectory + "\\RemoteConnSet.xml", true);
								frmMain_Load(this, System.EventArgs.Empty);
								return;
							}
							catch
							{
							}
						}
					}
					ErrorCount++;
					// OK reopens the connection dialog and re-enters the load; Cancel exits.
					// Either way this call returns without querying.
					if (RemindMessage.ShowQuestionOkCancelBox("DB Connected failed,config once more?") == DialogResult.OK)
					{
						frmRemoteConnSet frmRemoteConnSetPage = new frmRemoteConnSet();
						frmRemoteConnSetPage.ShowDialog();
						frmMain_Load(this, System.EventArgs.Empty);
					}
					else
					{
						System.Windows.Forms.Application.ExitThread();
					}
					return;
				}
				// Looks up the dictionary database by name in the server's catalogue. If no row
				// comes back, the update dialog is shown before the connection string is switched
				// to that database.
				SqlDataReader dr = dbConnection.ExecuteReader("select * from sysdatabases where name = 'DatabaseDictionary'");
				if (!dr.HasRows)
				{
					frmDatabaseUpdate frmDatabaseUpdatePage = new frmDatabaseUpdate();
					frmDatabaseUpdatePage.ShowDialog();
				}
				dbConnection.Close();
				Information.Database_DatabaseName = "DatabaseDictionary";
				Information.CreateLocalConnectionString();
				// The login dialog runs only on the first pass. Its status text is overwritten
				// further down by the registration result.
				if (!IsOpened)
				{
					frmLogin frmLoginPage = new frmLogin();
					frmLoginPage.ShowDialog();
					lblStatus.Text = Information.CompanyName;
					IsOpened = true;
				}
				this.Text = Information.Product_Name + " " + Information.Product_CurrentVersion;
				// Every content panel and navigator panel fills the same area, so only the one at
				// the front of its stack is visible. The index pair is brought forward as the
				// start page.
				pnlProject.Dock = DockStyle.Fill;
				pnlProjectNavigator.Dock = DockStyle.Fill;

				pnlPerson.Dock = DockStyle.Fill;
				pnlPersonNavigator.Dock = DockStyle.Fill;

				pnlPermission.Dock = DockStyle.Fill;
				pnlPermissionNavigator.Dock = DockStyle.Fill;

				pnlIndex.Dock = DockStyle.Fill;
				pnlIndexNavigator.Dock = DockStyle.Fill;

				pnlPassword.Dock = DockStyle.Fill;
				pnlPasswordNavigator.Dock = DockStyle.Fill;

				pnlDatabase.Dock = DockStyle.Fill;
				pnlDatabaseNavigator.Dock = DockStyle.Fill;
				pnlIndex.BringToFront();
				pnlIndexNavigator.BringToFront();

				lblIndex.Text = "Thanks to use the software.";

				// Reopens the connection closed after the database check so the registration and version queries can
				// run.
				dbConnection.WindowsOpen();
				dr = dbConnection.ExecuteReader("select cName, cSN from RegisterSN");
				// If RegisterSN has several rows, the last row's name and serial win. No rows
				// leaves ReadRegisterSN empty, which counts as unregistered.
				while (dr.Read())
				{
					Information.CompanyName = StringReplace.Replace(dr["cName"].ToString(), StringReplaceType.Trim);
					ReadRegisterSN = dr["cSN"].ToString();
				}
				if (ReadRegisterSN != "")
				{
					ReadRegisterSN = SynoRix.Security.Cryptograhpy.Encryption.Decrypt(ReadRegisterSN, "<REGISTER_KEY>");
					// The last ten characters of the decrypted serial are parsed as a date and ten
					// years are added. RegisterDay is how far now lies past that point. For
					// example, if the date plus ten years was three days ago, Days is 3 and the
					// check below treats the copy as unregistered; on or before that day, Days is
					// 0 or less.
					RegisterDay = System.DateTime.Now - System.Convert.ToDateTime(ReadRegisterSN.Substring(ReadRegisterSN.Length - 10)).AddYears(10);
				}
				if (ReadRegisterSN == "" || RegisterDay.Days > 0)
				{
					pnlAdvertise.Visible = true;
					// A background thread hands the advertisement navigation to the form's own
					// thread. A background thread does not keep the process alive after the form exits.
					System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(NavigatorAdvertise));
					thread.IsBackground = true;
					thread.Start();
					// Starts the 5000 ms timer. Its first tick shows the purchase picture.
					timerRegister.Enabled = true;
					lblStatus.Text = "Unregistered Company";
				}
				else
				{
					pnlAdvertise.Visible = false;
					Information.IsRegistered = true;
					pbPurchase.Visible = false;
					lblStatus.Text = "Register: " + Information.CompanyName;
				}
				// The reader must be closed before the same connection runs the next query.
				dr.Close();
				try
				{
					dr = dbConnection.ExecuteReader("select * from Configuration");
					while (dr.Read())
					{
						// With several Configuration rows, the last cVersion read is kept.
						Information.Product_LastVersion = dr["cVersion"].ToString();
					}
					dr.Close();
					// Product_Version holds the ClickOnce version when network-deployed (set at the
					// top of this method), else the program's own version.
					Information.Product_CurrentVersion = Information.Product_Version;
				}
				catch
				{
					// These two values always differ, so when the Configuration query fails the
					// update dialog below is shown.
					Information.Product_LastVersion = "1";
					Information.Product_CurrentVersion = "2";
				}
				dr.Dispose();
				// A stored version that differs from the running one opens the update dialog. This
				// also happens whenever the Configuration query failed, because of the fallback
				// values above.
				if (Information.Product_CurrentVersion != Information.Product_LastVersion)
				{
					frmDatabaseUpdate frmDatabaseUpdatePage = new frmDatabaseUpdate();
					frmDatabaseUpdatePage.ShowDialog();
				}
				dbConnection.Close();
				dbConnection.Dispose();
			}
			catch
			{
				// Any exception in the open-and-query section, including one from a dialog, ends
				// the application after this message.
				RemindMessage.ShowErrorOkBox("Login failed, please check program!");
				System.Windows.Forms.Application.ExitThread();
			}
			#endregion
		}

		/// <summary>
		/// Runs on the background thread started in frmMain_Load. Invoke blocks that thread until
		/// the form's thread has started navigation, and the version is passed as a query
		/// parameter.
		/// </summary>
		private void NavigatorAdvertise()
		{
			wbAdvertise.Invoke((MethodInvoker)delegate { wbAdvertise.Navigate("http://www.adserver.example/advertise/Default.aspx?client=DatabaseDictionaryServer&position=1&version=" + Information.Product_Version); });
		}

		/// <summary>
		/// Brings the content panel and then its navigator panel to the front; the two sit in
		/// different containers, so both calls are needed.
		/// </summary>
		private void lblProject_Click(object sender, System.EventArgs e)
		{
			pnlProject.BringToFront();
			pnlProjectNavigator.BringToFront();
		}

		private void lblPerson_Click(object sender, System.EventArgs e)
		{
			pnlPerson.BringToFront();
			pnlPersonNavigator.BringToFront();
		}

		private void lblPermission_Click(object sender, System.EventArgs e)
		{
			pnlPermission.BringToFront();
			pnlPermissionNavigator.BringToFront();
		}

		/// <summary>
		/// Goes through Close, so frmMain_FormClosing still asks for confirmation.
		/// </summary>
		private void lblExitSystem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void linklblProject_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmProject frmProjectPage = new frmProject();
			frmProjectPage.ShowDialog();
		}

		private void linklblPerson_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmPerson frmPersonPage = new frmPerson();
			frmPersonPage.ShowDialog();
		}

		private void linklblPermission_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmPermission frmPermissionPage = new frmPermission();
			frmPermissionPage.ShowDialog();
		}

		private void lblPassword_Click(object sender, System.EventArgs e)
		{
			pnlPassword.BringToFront();
			pnlPasswordNavigator.BringToFront();
		}

		private void linklblPassword_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmPassword frmPasswordPage = new frmPassword();
			frmPasswordPage.ShowDialog();
		}

		private void lblHelp_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.product-site.example");
		}

		private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancelling the dialog keeps the form open. OK lets the close go ahead.
			if (RemindMessage.ShowQuestionOkCancelBox("Are you sure to exit?") == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
		}

		/// <summary>
		/// Builds a backup file name of year, month and day joined by underscores, with a
		/// single-digit month or day padded with a zero, so month 3 and day 7 give "_03_07". It
		/// then asks the server to back up into the backup directory.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string strSQL = "";
			string strFileName = "";
			// A four-digit year takes the else branch. A two-digit year string would get a "20"
			// prefix.
			if (System.DateTime.Now.Year.ToString().Length == 2)
			{
				strFileName = "20" + System.DateTime.Now.Year.ToString() + "_";
			}
			else
			{
				strFileName = System.DateTime.Now.Year.ToString() + "_";
			}
			if (System.DateTime.Now.Month.ToString().Length == 1)
			{
				strFileName = strFileName + "0" + System.DateTime.Now.Month.ToString() + "_";
			}
			else
			{
				strFileName = strFileName + System.DateTime.Now.Month.ToString() + "_";
			}
			if (System.DateTime.Now.Day.ToString().Length == 1)
			{
				strFileName = strFileName + "0" + System.DateTime.Now.Day.ToString();
			}
			else
			{
				strFileName = strFileName + System.DateTime.Now.Day.ToString();
			}

			try
			{
				SqlDatabaseConnectionLocal dbServer = new SqlDatabaseConnectionLocal();
				if (!dbServer.WindowsOpen())
				{
					RemindMessage.ShowErrorOkBox(Information.DatabaseConnectError);
					return;
				}
				// Calls BackUpDatabase with the directory and the file name as string literals.
				// Single quotes are doubled so a quote inside either value stays inside its
				// literal. A null directory becomes an empty string.
				strSQL = "BackUpDatabase '" + (Information.CheckBackupDirectory() ?? "").Replace("'", "''") + "','" + strFileName.Replace("'", "''") + "'";
				// ExecuteSQL's boolean result picks the message. An exception is reported the same
				// way by the catch.
				if (dbServer.ExecuteSQL(strSQL))
				{
					RemindMessage.ShowInformationOkBox(" Backup successfully!");
				}
				else
				{
					RemindMessage.ShowErrorOkBox("Backup failed!");
				}
				dbServer.Close();
				dbServer.Dispose();
			}
			catch
			{
				RemindMessage.ShowErrorOkBox("Backup failed!");
			}
		}

		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmDatabaseRevert frmDatabaseRevertPage = new frmDatabaseRevert();
			frmDatabaseRevertPage.ShowDialog();
		}

		private void lblDatabase_Click(object sender, System.EventArgs e)
		{
			pnlDatabase.BringToFront();
			pnlDatabaseNavigator.BringToFront();
		}

		private void lnklblConnSet_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmRemoteConnSet frmRemoteConnSetPage = new frmRemoteConnSet();
			frmRemoteConnSetPage.ShowDialog();
			// Reloads with the new connection settings. IsOpened is already true, so the login is
			// skipped.
			frmMain_Load(this, System.EventArgs.Empty);
		}

		private void lblCompany_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.product-site.example");
		}

		private void lblCompany_MouseEnter(object sender, System.EventArgs e)
		{
			lblCompany.ForeColor = Color.Red;
		}

		private void lblCompany_MouseLeave(object sender, System.EventArgs e)
		{
			lblCompany.ForeColor = Color.Black;
		}

		private void pbPurchase_Click(object sender, System.EventArgs e)
		{
			frmPurchase frmPurchasePage = new frmPurchase();
			frmPurchasePage.ShowDialog();
			// The load is re-run only if the purchase dialog left IsRegistered true. That repeats
			// the registration query, hides the advertisement and updates the status text.
			if (Information.IsRegistered)
			{
				frmMain_Load(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// One-shot timer: it disables itself on the first tick, shows the purchase picture and
		/// marks the copy unregistered for other forms that read Information.IsRegistered.
		/// </summary>
		private void timerRegister_Tick(object sender, System.EventArgs e)
		{
			timerRegister.Enabled = false;
			pbPurchase.Visible = true;
			Information.IsRegistered = false;
		}

		private void lblUpdate_Click(object sender, System.EventArgs e)
		{
			frmUpdate frmUpdatePage = new frmUpdate();
			frmUpdatePage.ShowDialog();
		}

		private void llAbout_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmSplash frmSplashPage = new frmSplash();
			// Sets isOpened on the splash before showing it as a modal dialog for About; the
			// constructor, by contrast, shows it modelessly and closes it after the pause.
			frmSplashPage.isOpened = true;
			frmSplashPage.ShowDialog();
		}

		private void lblMain_Click(object sender, System.EventArgs e)
		{
			// Returns to the start page. lblIndex is also raised inside pnlIndex so the welcome
			// text is drawn on top.
			pnlIndexNavigator.BringToFront();
			pnlIndex.BringToFront();
			lblIndex.BringToFront();
		}

		private void lblProject_MouseEnter(object sender, System.EventArgs e)
		{
			LabelEnter(sender);
		}

		private void lblProject_MouseLeave(object sender, System.EventArgs e)
		{
			LabelOut(sender);
		}
	}
}
