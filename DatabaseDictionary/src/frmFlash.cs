using System;
using System.Windows.Forms;

namespace DatabaseDictionary
{
    public partial class frmFlash : Form
    {
        public bool isOpened;
        /// <summary>
        /// The version shown on the splash; each program that shows it sets its own.
        /// </summary>
        public string Version = "";

        public frmFlash()
        {
            InitializeComponent();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Clicks on the picture are ignored until isOpened is set to true.
            if (isOpened)
            {
                Close();
            }
        }

        private void frmFlash_Load(object sender, EventArgs e)
        {
            // Shows the product version on the splash screen.
            lblVersion.Text = Version;
        }
    }
}
