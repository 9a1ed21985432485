namespace DatabaseDictionaryClient
{
    partial class frmGeneratorOption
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGeneratorOption));
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tbExportSet = new System.Windows.Forms.TabPage();
            this.cbfCollation = new System.Windows.Forms.CheckBox();
            this.cbfIdentityIncrement = new System.Windows.Forms.CheckBox();
            this.cbfIdentitySeed = new System.Windows.Forms.CheckBox();
            this.cbfType = new System.Windows.Forms.CheckBox();
            this.cbfScale = new System.Windows.Forms.CheckBox();
            this.cbfConstraint = new System.Windows.Forms.CheckBox();
            this.cbfLength = new System.Windows.Forms.CheckBox();
            this.cbfCaption = new System.Windows.Forms.CheckBox();
            this.cbfAllowEmpty = new System.Windows.Forms.CheckBox();
            this.cbfPrecision = new System.Windows.Forms.CheckBox();
            this.cbfOrder = new System.Windows.Forms.CheckBox();
            this.cbfDefaultValue = new System.Windows.Forms.CheckBox();
            this.cbfName = new System.Windows.Forms.CheckBox();
            this.cbfMemo = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tcMain.SuspendLayout();
            this.tbExportSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tbExportSet);
            this.tcMain.Location = new System.Drawing.Point(7, 4);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(493, 261);
            this.tcMain.TabIndex = 0;
            // 
            // tbExportSet
            // 
            this.tbExportSet.Controls.Add(this.cbfCollation);
            this.tbExportSet.Controls.Add(this.cbfIdentityIncrement);
            this.tbExportSet.Controls.Add(this.cbfIdentitySeed);
            this.tbExportSet.Controls.Add(this.cbfType);
            this.tbExportSet.Controls.Add(this.cbfScale);
            this.tbExportSet.Controls.Add(this.cbfConstraint);
            this.tbExportSet.Controls.Add(this.cbfLength);
            this.tbExportSet.Controls.Add(this.cbfCaption);
            this.tbExportSet.Controls.Add(this.cbfAllowEmpty);
            this.tbExportSet.Controls.Add(this.cbfPrecision);
            this.tbExportSet.Controls.Add(this.cbfOrder);
            this.tbExportSet.Controls.Add(this.cbfDefaultValue);
            this.tbExportSet.Controls.Add(this.cbfName);
            this.tbExportSet.Controls.Add(this.cbfMemo);
            this.tbExportSet.Location = new System.Drawing.Point(4, 21);
            this.tbExportSet.Name = "tbExportSet";
            this.tbExportSet.Padding = new System.Windows.Forms.Padding(3);
            this.tbExportSet.Size = new System.Drawing.Size(485, 236);
            this.tbExportSet.TabIndex = 2;
            this.tbExportSet.Text = "Dictionary Exportation Setting";
            this.tbExportSet.UseVisualStyleBackColor = true;
            // 
            // cbfCollation
            // 
            this.cbfCollation.AutoSize = true;
            this.cbfCollation.Location = new System.Drawing.Point(179, 131);
            this.cbfCollation.Name = "cbfCollation";
            this.cbfCollation.Size = new System.Drawing.Size(78, 16);
            this.cbfCollation.TabIndex = 10;
            this.cbfCollation.Text = "Collation";
            this.cbfCollation.UseVisualStyleBackColor = true;
            // 
            // cbfIdentityIncrement
            // 
            this.cbfIdentityIncrement.AutoSize = true;
            this.cbfIdentityIncrement.Location = new System.Drawing.Point(346, 131);
            this.cbfIdentityIncrement.Name = "cbfIdentityIncrement";
            this.cbfIdentityIncrement.Size = new System.Drawing.Size(132, 16);
            this.cbfIdentityIncrement.TabIndex = 11;
            this.cbfIdentityIncrement.Text = "Identity Increment";
            this.cbfIdentityIncrement.UseVisualStyleBackColor = true;
            // 
            // cbfIdentitySeed
            // 
            this.cbfIdentitySeed.AutoSize = true;
            this.cbfIdentitySeed.Location = new System.Drawing.Point(24, 170);
            this.cbfIdentitySeed.Name = "cbfIdentitySeed";
            this.cbfIdentitySeed.Size = new System.Drawing.Size(102, 16);
            this.cbfIdentitySeed.TabIndex = 12;
            this.cbfIdentitySeed.Text = "Identity Seed";
            this.cbfIdentitySeed.UseVisualStyleBackColor = true;
            // 
            // cbfType
            // 
            this.cbfType.AutoSize = true;
            this.cbfType.Checked = true;
            this.cbfType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbfType.Enabled = false;
            this.cbfType.Location = new System.Drawing.Point(346, 27);
            this.cbfType.Name = "cbfType";
            this.cbfType.Size = new System.Drawing.Size(48, 16);
            this.cbfType.TabIndex = 2;
            this.cbfType.Text = "Type";
            this.cbfType.UseVisualStyleBackColor = true;
            // 
            // cbfScale
            // 
            this.cbfScale.AutoSize = true;
            this.cbfScale.Location = new System.Drawing.Point(24, 94);
            this.cbfScale.Name = "cbfScale";
            this.cbfScale.Size = new System.Drawing.Size(54, 16);
            this.cbfScale.TabIndex = 6;
            this.cbfScale.Text = "Scale";
            this.cbfScale.UseVisualStyleBackColor = true;
            // 
            // cbfConstraint
            // 
            this.cbfConstraint.AutoSize = true;
            this.cbfConstraint.Location = new System.Drawing.Point(179, 94);
            this.cbfConstraint.Name = "cbfConstraint";
            this.cbfConstraint.Size = new System.Drawing.Size(84, 16);
            this.cbfConstraint.TabIndex = 7;
            this.cbfConstraint.Text = "Constraint";
            this.cbfConstraint.UseVisualStyleBackColor = true;
            // 
            // cbfLength
            // 
            this.cbfLength.AutoSize = true;
            this.cbfLength.Checked = true;
            this.cbfLength.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbfLength.Enabled = false;
            this.cbfLength.Location = new System.Drawing.Point(179, 61);
            this.cbfLength.Name = "cbfLength";
            this.cbfLength.Size = new System.Drawing.Size(60, 16);
            this.cbfLength.TabIndex = 4;
            this.cbfLength.Text = "Length";
            this.cbfLength.UseVisualStyleBackColor = true;
            // 
            // cbfCaption
            // 
            this.cbfCaption.AutoSize = true;
            this.cbfCaption.Checked = true;
            this.cbfCaption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbfCaption.Enabled = false;
            this.cbfCaption.Location = new System.Drawing.Point(179, 27);
            this.cbfCaption.Name = "cbfCaption";
            this.cbfCaption.Size = new System.Drawing.Size(66, 16);
            this.cbfCaption.TabIndex = 1;
            this.cbfCaption.Text = "Caption";
            this.cbfCaption.UseVisualStyleBackColor = true;
            // 
            // cbfAllowEmpty
            // 
            this.cbfAllowEmpty.AutoSize = true;
            this.cbfAllowEmpty.Location = new System.Drawing.Point(346, 94);
            this.cbfAllowEmpty.Name = "cbfAllowEmpty";
            this.cbfAllowEmpty.Size = new System.Drawing.Size(90, 16);
            this.cbfAllowEmpty.TabIndex = 8;
            this.cbfAllowEmpty.Text = "Allow Empty";
            this.cbfAllowEmpty.UseVisualStyleBackColor = true;
            // 
            // cbfPrecision
            // 
            this.cbfPrecision.AutoSize = true;
            this.cbfPrecision.Location = new System.Drawing.Point(346, 61);
            this.cbfPrecision.Name = "cbfPrecision";
            this.cbfPrecision.Size = new System.Drawing.Size(78, 16);
            this.cbfPrecision.TabIndex = 5;
            this.cbfPrecision.Text = "Precision";
            this.cbfPrecision.UseVisualStyleBackColor = true;
            // 
            // cbfOrder
            // 
            this.cbfOrder.AutoSize = true;
            this.cbfOrder.Checked = true;
            this.cbfOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbfOrder.Enabled = false;
            this.cbfOrder.Location = new System.Drawing.Point(24, 61);
            this.cbfOrder.Name = "cbfOrder";
            this.cbfOrder.Size = new System.Drawing.Size(54, 16);
            this.cbfOrder.TabIndex = 3;
            this.cbfOrder.Text = "Order";
            this.cbfOrder.UseVisualStyleBackColor = true;
            // 
            // cbfDefaultValue
            // 
            this.cbfDefaultValue.AutoSize = true;
            this.cbfDefaultValue.Location = new System.Drawing.Point(24, 131);
            this.cbfDefaultValue.Name = "cbfDefaultValue";
            this.cbfDefaultValue.Size = new System.Drawing.Size(102, 16);
            this.cbfDefaultValue.TabIndex = 9;
            this.cbfDefaultValue.Text = "Default Value";
            this.cbfDefaultValue.UseVisualStyleBackColor = true;
            // 
            // cbfName
            // 
            this.cbfName.AutoSize = true;
            this.cbfName.Checked = true;
            this.cbfName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbfName.Enabled = false;
            this.cbfName.Location = new System.Drawing.Point(24, 27);
            this.cbfName.Name = "cbfName";
            this.cbfName.Size = new System.Drawing.Size(48, 16);
            this.cbfName.TabIndex = 0;
            this.cbfName.Text = "Name";
            this.cbfName.UseVisualStyleBackColor = true;
            // 
            // cbfMemo
            // 
            this.cbfMemo.AutoSize = true;
            this.cbfMemo.Location = new System.Drawing.Point(179, 170);
            this.cbfMemo.Name = "cbfMemo";
            this.cbfMemo.Size = new System.Drawing.Size(48, 16);
            this.cbfMemo.TabIndex = 13;
            this.cbfMemo.Text = "Memo";
            this.cbfMemo.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(407, 273);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Cancel(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(311, 273);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmGeneratorOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 306);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGeneratorOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Generator Option";
            this.Load += new System.EventHandler(this.frmGeneratorOption_Load);
            this.tcMain.ResumeLayout(false);
            this.tbExportSet.ResumeLayout(false);
            this.tbExportSet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabPage tbExportSet;
        private System.Windows.Forms.CheckBox cbfCollation;
        private System.Windows.Forms.CheckBox cbfIdentityIncrement;
        private System.Windows.Forms.CheckBox cbfIdentitySeed;
        private System.Windows.Forms.CheckBox cbfType;
        private System.Windows.Forms.CheckBox cbfScale;
        private System.Windows.Forms.CheckBox cbfConstraint;
        private System.Windows.Forms.CheckBox cbfLength;
        private System.Windows.Forms.CheckBox cbfCaption;
        private System.Windows.Forms.CheckBox cbfAllowEmpty;
        private System.Windows.Forms.CheckBox cbfPrecision;
        private System.Windows.Forms.CheckBox cbfOrder;
        private System.Windows.Forms.CheckBox cbfDefaultValue;
        private System.Windows.Forms.CheckBox cbfName;
        private System.Windows.Forms.CheckBox cbfMemo;
    }
}
