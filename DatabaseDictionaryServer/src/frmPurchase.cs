/*
 * Checks a company name and serial, then stores them in RegisterSN and marks Information as
 * registered. The serial is decrypted and its last ten characters are read as a date. Any failure
 * along the way counts as a wrong serial, and nothing is written unless the check passes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SynoRix.Windows.Forms.English;

namespace DatabaseDictionaryServer
{
	/// <summary>
	/// Registers the company: a serial that passes the check frmMain_Load applies to RegisterSN is
	/// stored there; any other is refused and nothing is stored.
	/// </summary>
	public class frmPurchase : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbCompanyName;
		private System.Windows.Forms.TextBox tbSerial;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components = null;

		public frmPurchase()
		{
			InitializeComponent();
		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			Validation v = new Validation();
			v.Add(this.tbCompanyName, "Company Name", ContentType.NotNull);
			v.Add(this.tbSerial, "Serial Number", ContentType.NotNull);
			if (!v.Validate())
			{
				v.Close();
				return;
			}
			v.Close();

			bool isValid = false;
			try
			{
				// The rule of frmMain_Load: the last ten characters of the decrypted serial are a
				// date, and the serial counts for ten years from it.
				string strSerial = SynoRix.Security.Cryptograhpy.Encryption.Decrypt(tbSerial.Text, "<REGISTER_KEY>");
				// Adding ten years and subtracting from now gives a negative span while time
				// remains. A date three years back leaves about seven years, so Days is negative
				// and the serial passes. A date eleven years back gives about plus one year, so it
				// fails. Days truncates, so the last partial day still counts.
				TimeSpan RegisterDay = System.DateTime.Now - System.Convert.ToDateTime(strSerial.Substring(strSerial.Length - 10)).AddYears(10);
				isValid = RegisterDay.Days <= 0;
			}
			catch
			{
			}
			// An undecryptable serial, a decrypted text shorter than ten characters, or an
			// unparseable date all throw into the empty catch and leave isValid false.
			if (!isValid)
			{
				RemindMessage.ShowErrorOkBox("The serial number is wrong!");
				return;
			}
			// The typed serial text is stored, not its decrypted form.
			if (!Information.ExecuteLocalCommand("insert into RegisterSN(cName, cSN) values(@cName, @cSN)",
				new SqlParameter("@cName", tbCompanyName.Text), new SqlParameter("@cSN", tbSerial.Text)))
			{
				RemindMessage.ShowErrorOkBox("Register failed!");
				return;
			}
			// Information is updated only after the insert succeeds.
			Information.CompanyName = tbCompanyName.Text;
			Information.IsRegistered = true;
			RemindMessage.ShowInformationOkBox("Register successfully!");
			this.Close();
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tbCompanyName = new System.Windows.Forms.TextBox();
			this.tbSerial = new System.Windows.Forms.TextBox();
			this.btnRegister = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(20, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Company Name";
			// 
			// tbCompanyName
			// 
			this.tbCompanyName.Location = new System.Drawing.Point(116, 20);
			this.tbCompanyName.MaxLength = 100;
			this.tbCompanyName.Name = "tbCompanyName";
			this.tbCompanyName.Size = new System.Drawing.Size(240, 21);
			this.tbCompanyName.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(20, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "Serial Number";
			// 
			// tbSerial
			// 
			this.tbSerial.Location = new System.Drawing.Point(116, 56);
			this.tbSerial.MaxLength = 100;
			this.tbSerial.Name = "tbSerial";
			this.tbSerial.Size = new System.Drawing.Size(240, 21);
			this.tbSerial.TabIndex = 3;
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new System.Drawing.Point(90, 98);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(86, 31);
			this.btnRegister.TabIndex = 4;
			this.btnRegister.Text = "Register(&R)";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(200, 98);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(86, 31);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close(&C)";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmPurchase
			// 
			this.AcceptButton = this.btnRegister;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(380, 146);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.tbSerial);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbCompanyName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPurchase";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Purchase";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
