using System;
using System.Windows.Forms;
using System.IO;
using SynoRix.Windows.Forms.English;

namespace DatabaseDictionaryClient
{
    /// <summary>
    /// Adds a template category: a folder under the Template folder, either under the
    /// category the caller passes in Path or, as a root category, directly under Template.
    /// </summary>
    public partial class frmTemplateCategory : Form
    {
        private string _Path = "";
        private string _CategoryName = "";
        private bool _IsRoot = false;

        /// <summary>
        /// The category the new one goes under, relative to the Template folder ("\cat" or "\cat\sub")
        /// </summary>
        public string Path
        {
            set { _Path = value; }
        }

        /// <summary>
        /// The name of the created category; "" when nothing was created
        /// </summary>
        public string CategoryName
        {
            get { return _CategoryName; }
        }

        /// <summary>
        /// True when the category was created directly under the Template folder
        /// </summary>
        public bool IsRoot
        {
            get { return _IsRoot; }
        }

        public frmTemplateCategory()
        {
            InitializeComponent();
        }

        private void frmTemplateCategory_Load(object sender, EventArgs e)
        {
            lblPath.Text = "Template" + _Path;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strName = tbCategoryName.Text.Trim();
            if (strName == "")
            {
                RemindMessage.ShowErrorOkBox("Please enter the category name!");
                return;
            }

            string strPath = DorbeTor.Information.Product_CurrentDirectory + "\\Template" + (cbRoot.Checked ? "" : _Path) + "\\" + strName;
            if (Directory.Exists(strPath))
            {
                RemindMessage.ShowErrorOkBox("Category " + strName + " already exists!");
                return;
            }

            Directory.CreateDirectory(strPath);
            _CategoryName = strName;
            _IsRoot = cbRoot.Checked;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
