using System;
using System.Windows.Forms;

namespace DatabaseDictionaryClient
{
    /// <summary>
    /// Edits the caption and memo of one field of a dictionary object.
    /// </summary>
    public partial class frmDictionaryField : Form
    {
        /// <summary>
        /// Field name, shown only
        /// </summary>
        public string strFieldName = "";

        /// <summary>
        /// Field caption, read back after the dialog closes
        /// </summary>
        public string strFieldCaption = "";

        /// <summary>
        /// Field memo, read back after the dialog closes
        /// </summary>
        public string strFieldMemo = "";

        /// <summary>
        /// True when the dialog was closed with Save
        /// </summary>
        public bool IsAllowSave = false;

        public frmDictionaryField()
        {
            InitializeComponent();
        }

        private void frmDictionaryField_Load(object sender, EventArgs e)
        {
            tbName.Text = strFieldName;
            tbCaption.Text = strFieldCaption;
            tbMemo.Text = strFieldMemo;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            strFieldCaption = tbCaption.Text;
            strFieldMemo = tbMemo.Text;
            IsAllowSave = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
