using System;
using System.Windows.Forms;

namespace DatabaseDictionaryClient
{
    public partial class frmFlash : Form
    {
        public bool isOpened;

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
            lblVersion.Text = Information.ProductVersion;
        }
    }
}
