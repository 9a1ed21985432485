/*
 * Shows the program and database versions from Information and, on request, checks for and
 * installs a ClickOnce update. The update is only tried when RetrieveDeploymentVersion returns a
 * value, and any exception from it is reported as a failed update.
 */
using System;
using System.Deployment.Application;
using System.Windows.Forms;
using SynoRix.Windows.Forms.English;

namespace DatabaseDictionaryServer
{
	/// <summary>
	/// Shows the program and database versions and updates a network-deployed (ClickOnce) copy.
	/// </summary>
	public class frmUpdate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCurrentVersion;
		private System.Windows.Forms.Label lblLastVersion;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components = null;

		public frmUpdate()
		{
			InitializeComponent();
		}

		private void frmUpdate_Load(object sender, System.EventArgs e)
		{
			lblCurrentVersion.Text = "Program Version: " + Information.Product_CurrentVersion;
			lblLastVersion.Text = "Database Version: " + Information.Product_LastVersion;
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			if (Information.RetrieveDeploymentVersion() == null)
			{
				RemindMessage.ShowInformationOkBox("This copy is not network deployed, it can not be updated online.");
				return;
			}
			try
			{
				UpdateDeployment();
			}
			catch
			{
				RemindMessage.ShowErrorOkBox("Update failed!");
			}
		}

		/// <summary>
		/// NoInlining keeps this body and its ApplicationDeployment references out of
		/// btnUpdate_Click, so those types are resolved only on this call, inside the caller's try.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateDeployment()
		{
			ApplicationDeployment adMain = ApplicationDeployment.CurrentDeployment;
			// CheckForUpdate asks the deployment server for a newer version; when there is none,
			// nothing is downloaded.
			if (!adMain.CheckForUpdate())
			{
				RemindMessage.ShowInformationOkBox("This is the latest version.");
				return;
			}
			// Update installs the newer version, which runs after the program restarts.
			adMain.Update();
			RemindMessage.ShowInformationOkBox("Update successfully, please restart the program!");
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblCurrentVersion = new System.Windows.Forms.Label();
			this.lblLastVersion = new System.Windows.Forms.Label();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblCurrentVersion
			// 
			this.lblCurrentVersion.Location = new System.Drawing.Point(20, 20);
			this.lblCurrentVersion.Name = "lblCurrentVersion";
			this.lblCurrentVersion.Size = new System.Drawing.Size(280, 15);
			this.lblCurrentVersion.TabIndex = 0;
			// 
			// lblLastVersion
			// 
			this.lblLastVersion.Location = new System.Drawing.Point(20, 46);
			this.lblLastVersion.Name = "lblLastVersion";
			this.lblLastVersion.Size = new System.Drawing.Size(280, 15);
			this.lblLastVersion.TabIndex = 1;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(60, 80);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(86, 31);
			this.btnUpdate.TabIndex = 2;
			this.btnUpdate.Text = "Update(&U)";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(170, 80);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(86, 31);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close(&C)";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmUpdate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 126);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.lblLastVersion);
			this.Controls.Add(this.lblCurrentVersion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUpdate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Update";
			this.Load += new System.EventHandler(this.frmUpdate_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
