using System;
using System.Windows.Forms;

namespace DatabaseDictionaryClient
{
    /// <summary>
    /// Shows the code generated from a template, so it can be read and copied.
    /// </summary>
    public partial class frmCodeShow : Form
    {
        /// <summary>
        /// The generated code
        /// </summary>
        public string strCode = "";

        /// <summary>
        /// The window title
        /// </summary>
        public string strTitle = "";

        public frmCodeShow()
        {
            InitializeComponent();
        }

        private void frmCodeShow_Load(object sender, EventArgs e)
        {
            this.Text = strTitle;
            tbCode.Text = strCode;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            tbCode.SelectAll();
            tbCode.Copy();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
