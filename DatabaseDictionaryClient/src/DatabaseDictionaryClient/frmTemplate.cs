/*
 * Manages a folder tree of XML code templates kept under the Template directory in
 * DorbeTor.Information.Product_CurrentDirectory. Load reads two levels of folders and their .xml
 * files into tvCategory, and the select, rename, add, save and delete handlers then work directly
 * on the matching files and folders. Folder nodes have selected image 1 and template nodes
 * selected image 2; handlers tell them apart by that value and by node Level, and rebuild each
 * disk path from the Text of the node and its ancestors, so node text must match the names on
 * disk. CategoryPath and CategoryNode turn the current selection into the folder a new template
 * belongs to. DorbeTor.CodeTemplate reads and writes index 0 of a file through tbPath and index 1
 * through tbText.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using SynoRix;
using SynoRix.Data.MySqlClient;
using SynoRix.Windows.Forms;
using SynoRix.Windows.Forms.English;
using RemindMessage = SynoRix.Windows.Forms.English.RemindMessage;

namespace DatabaseDictionaryClient
{
    public partial class frmTemplate : Form
    {
        #region Template
        #region Variable
        #endregion

        #region Initialize
        public frmTemplate()
        {
            // Only builds the controls; the tree is filled later by the Load handler, which calls
            // GeneratorMenuCreate.
            InitializeComponent();
        }
        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GeneratorMenuCreate()
        {
            DirectoryInfo sarrPath;
            // Each top-level folder becomes a root category node. A TreeNode built with (text, 0,
            // 1) shows image 0 normally and image 1 when selected, and the later handlers rely on
            // that selected image 1 to mark folders.
            String[] Category = Directory.GetDirectories(DorbeTor.Information.Product_CurrentDirectory + "\\Template");
            for (int i = 0; i < Category.Length; i++)
            {
                TreeNode Rt = new TreeNode(Path.GetFileName(Category[i]), 0, 1);
                sarrPath = new DirectoryInfo(Category[i]);
                // Only one level of subfolders is read, so the tree is at most three levels deep:
                // category, subcategory, template. Folders nested any deeper are not shown.
                String[] Category1 = Directory.GetDirectories(Category[i]);
                for (int k = 0; k < Category1.Length; k++)
                {
                    TreeNode Tnd_Cat = new TreeNode(Path.GetFileName(Category1[k]), 0, 1);
                    DirectoryInfo Dir1 = new DirectoryInfo(Category1[k]);
                    FileInfo[] File1 = Dir1.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
                    for (int j = 0; j < File1.Length; j++)
                    {
                        // Strips the four-character ".xml" extension, so "Entity.xml" becomes a
                        // node named "Entity"; handlers add ".xml" back when they rebuild the
                        // path. Image 2 marks a template node.
                        Tnd_Cat.Nodes.Add(new TreeNode(File1[j].Name.Substring(0, File1[j].Name.Length - 4), 2, 2));
                    }
                    Rt.Nodes.Add(Tnd_Cat);
                }
                // Templates directly in the top-level folder are added after its subcategory
                // nodes, so subfolders are listed first under each root.
                FileInfo[] list = sarrPath.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
                for (int j = 0; j < list.Length; j++)
                {
                    Rt.Nodes.Add(new TreeNode(list[j].Name.Substring(0, list[j].Name.Length - 4), 2, 2));
                }
                // Nodes are appended without clearing the tree first, so a second call needs
                // tvCategory.Nodes.Clear() beforehand, as the retrieve-backup handler does.
                tvCategory.Nodes.Add(Rt);
            }
            if (tvCategory.Nodes.Count > 0)
            {
                tvCategory.Nodes[0].Expand();
            }
        }

        private void frmTemplate_Load(object sender, EventArgs e)
        {
            this.GeneratorMenuCreate();
        }
        
        private void tvCategory_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null Label means the edit was cancelled or left unchanged, so nothing is renamed.
            // Selected image 2 means the renamed node is a template file.
            if (e.Node.SelectedImageIndex == 2 && e.Label != null)
            {
                String source, dest;
                FileInfo TmpFile;
                try 
                {
                    // At level 1 the template lives directly in a top-level category folder;
                    // otherwise the path also includes the grandparent folder. For example,
                    // renaming "A" to "B" under Default\Sub moves Template\Default\Sub\A.xml to
                    // Template\Default\Sub\B.xml.
                    if (tvCategory.SelectedNode.Level == 1)
                    {
                        source = DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + e.Node.Parent.Text + "\\" + e.Node.Text + ".xml";
                        dest = DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + e.Node.Parent.Text + "\\" + e.Label + ".xml";
                        TmpFile = new FileInfo(source);
                        TmpFile.MoveTo(dest);
                    }
                    else
                    {
                        source = DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + e.Node.Parent.Parent.Text + "\\" + e.Node.Parent.Text + "\\" + e.Node.Text + ".xml";
                        dest = DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + e.Node.Parent.Parent.Text + "\\" + e.Node.Parent.Text + "\\" + e.Label + ".xml";
                        TmpFile = new FileInfo(source);
                        TmpFile.MoveTo(dest);
                    }
                    // The title names the file that Save writes, so it follows the rename.
                    tbTitle.Text = e.Label;
                }
                catch (System.Exception ex)
                {
                    // Cancelling the edit puts the old label back, so the tree keeps matching the
                    // file name on disk when the move fails, for example because the target name
                    // already exists.
                    e.CancelEdit = true;
                    RemindMessage.ShowErrorOkBox(ex.Message);
                }
            }
            else if (e.Node.SelectedImageIndex == 1 && e.Label != null)
            {
                DirectoryInfo Dir;
                try
                {
                    // A level 0 folder sits directly in Template; any other folder is a subfolder
                    // of its parent category. The template nodes under the folder need no update,
                    // since their paths are rebuilt from node text each time.
                    if (tvCategory.SelectedNode.Level == 0)
                    {
                        Dir = new DirectoryInfo(DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + e.Node.Text);
                        Dir.MoveTo(DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + e.Label);
                    }
                    else
                    {
                        Dir = new DirectoryInfo(DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + e.Node.Parent.Text + "\\" + e.Node.Text );
                        Dir.MoveTo(DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + e.Node.Parent.Text + "\\" + e.Label); 
                    }                    
                }
                catch (System.Exception ex)
                {
                    e.CancelEdit = true;
                    RemindMessage.ShowErrorOkBox(ex.Message);
                }
            }
        }

        private void tvCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The name box is locked on every selection, so the name can only be typed for a
            // template started with Add; an existing template is renamed by editing its tree
            // label.
            this.tbTitle.Enabled = false;
            // Template branch: it enables Save and template delete, disables category delete, and
            // loads index 0 of the XML file into tbPath and index 1 into tbText.
            if (tvCategory.SelectedNode.SelectedImageIndex == 2)
            {               
                this.tsbSave.Enabled = true;
                this.tsmiTemplateDelete.Enabled = true;
                this.tsmiCategoryDelete.Enabled = false;
                this.tbTitle.Text = tvCategory.SelectedNode.Text;             
                string sPath = "";
                if (tvCategory.SelectedNode.Level == 1)
                {
                    sPath = DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + tvCategory.SelectedNode.Parent.Text + "\\" + tvCategory.SelectedNode.Text + ".xml";
                }
                else
                {
                    sPath = DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + tvCategory.SelectedNode.Parent.Parent.Text + "\\" + tvCategory.SelectedNode.Parent.Text + "\\" + tvCategory.SelectedNode.Text +".xml";
                }
                DorbeTor.CodeTemplate tempOrder = new DorbeTor.CodeTemplate();
                tbPath.Text = tempOrder.retieveContent(sPath, "Template", 0);
                tbText.Text = tempOrder.retieveContent(sPath, "Template", 1);
                if (!(tvCategory.LabelEdit))
                {
                    tvCategory.LabelEdit = true;
                }
                
                // A level 2 template sits in a subcategory, and categories go at most two levels
                // deep, so Add is blocked. A level 1 template allows Add, which then creates a
                // subcategory in its parent folder.
                if (tvCategory.SelectedNode.Level == 2)
                {
                    tsmiCategoryAdd.Enabled = false;
                }
                else
                {
                    tsmiCategoryAdd.Enabled = true;
                }
            }
            else
            {
                this.tsbSave.Enabled = false;
                this.tsmiTemplateDelete.Enabled = false;
                // Folder branch: the folder named "default", in any letter case, can be neither
                // deleted nor renamed.
                if(tvCategory.SelectedNode.Text.ToLower() != "default")
                {
                    this.tsmiCategoryDelete.Enabled = true;  
                    tvCategory.LabelEdit = true;
                }
                else
                {
                    this.tsmiCategoryDelete.Enabled = false;
                    tvCategory.LabelEdit = false;
                }
                // Only top-level folders may get new subcategories, which keeps the folder depth
                // at the two levels that GeneratorMenuCreate reads.
                if (tvCategory.SelectedNode.Level > 0)
                {
                    this.tsmiCategoryAdd.Enabled = false;
                }
                else
                {
                    this.tsmiCategoryAdd.Enabled = true;
                }
                // Clearing the editors means a Save right after picking a folder stops at the
                // empty-name check.
                tbTitle.Text = "";
                tbText.Text = "";
            }          
        }

        private void tsmiTemplateAdd_Click(object sender, EventArgs e)
        {
            tsbSave.Enabled = true;
            tbTitle.Enabled = true;            
            
            tbTitle.Text = "New Template";
            tbText.Text = "";
            // The new template goes into the folder of the current selection. CategoryPath ends
            // with a backslash, so the file name is appended directly after it.
            string strPath = CategoryPath();
            // Picks the first free number from 1 to 999. If "New Template(1).xml" and "New
            // Template(2).xml" already exist, the title becomes "New Template(3)". If all numbers
            // are taken, the title stays "New Template" and tbPath is left unchanged.
            for (int i = 1; i < 1000; i++)
            {
                if (!File.Exists(DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + strPath + "New Template(" + i.ToString() + ").xml"))
                {
                    tbTitle.Text = "New Template(" + i.ToString() + ")";
                    // Starting value for the index 0 entry of the new file.
                    tbPath.Text = "c:/$ProjectName$/$ObjectName$.";
                    break;
                }
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Both fields must be non-empty before anything is written; focus moves to the first
            // empty field.
            if (tbTitle.Text == "")
            {
                RemindMessage.ShowErrorOkBox("Please insert Template name");
                tbTitle.Focus();
                return;
            }
            if (tbText.Text == "")
            {
                RemindMessage.ShowErrorOkBox("Please insert Template text");
                tbText.Focus();
                return;
            }
            string strPath = CategoryPath();
            DorbeTor.CodeTemplate tempOrder = new DorbeTor.CodeTemplate();
            // The file name is the title text, so the file is written under whatever name is in
            // tbTitle. For a Default\Sub selection and title "X", this is
            // Template\Default\Sub\X.xml.
            string sourcePath = DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + strPath + tbTitle.Text + ".xml";
            TreeNode ParentNode;
            try
            {
                // Only a file that does not exist yet is created and gets a tree node; an existing
                // file of that name goes straight to the two saveContent calls. Locking the title
                // afterwards keeps the name tied to the node just added.
                if (!(File.Exists(sourcePath)))
                {
                    tempOrder.createXMLFile(sourcePath);
                    // CategoryNode follows the same selection rules as CategoryPath, so the new
                    // node lands under the tree node of the folder the file was written to.
                    ParentNode = CategoryNode();
                    ParentNode.Nodes.Add(new TreeNode(tbTitle.Text, 2, 2));
                    tbTitle.Enabled = false;
                }
                tempOrder.saveContent(sourcePath, "Template", 0, tbPath.Text);
                tempOrder.saveContent(sourcePath, "Template", 1, tbText.Text);
            }
            catch (System.Exception ex)
            {
                RemindMessage.ShowErrorOkBox(ex.Message);
                return;
            }            
        }

        private void tsmiTemplateDelete_Click(object sender, EventArgs e)
        {
            if (RemindMessage.ShowQuestionOkCancelBox("Are you sure to delete Template " + tvCategory.SelectedNode.Text + "?") == DialogResult.Cancel)
                return;
            string strPath = "";
            // The node is assumed to be a template, since this item is enabled only when one is
            // selected. Its parent text, or grandparent\parent text at level 2, gives its folder.
            if (tvCategory.SelectedNode.Level == 1)
            {
                strPath = tvCategory.SelectedNode.Parent.Text;
            }
            else if (tvCategory.SelectedNode.Level == 2)
            {
                strPath = tvCategory.SelectedNode.Parent.Parent.Text+"\\"+tvCategory.SelectedNode.Parent.Text;
            }
            if(File.Exists(DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + strPath + "\\" + tvCategory.SelectedNode.Text + ".xml"))
            {
                File.Delete(DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + strPath + "\\" + tvCategory.SelectedNode.Text + ".xml");
                // The node is removed only if the file existed and was deleted, so the tree and
                // the disk stay in step.
                tvCategory.SelectedNode.Parent.Nodes.RemoveAt(tvCategory.SelectedNode.Index); 
            }

        }

        private void tsmiCategoryDelete_Click(object sender, EventArgs e)
        {
            // Backs up the disabled menu item, since the "default" folder must never be removed.
            if (tvCategory.SelectedNode.Text.ToLower() == "default")
            {
                RemindMessage.ShowErrorOkBox("default category is not allow to be deleted!");
                tsmiCategoryDelete.Enabled = false;
                return;
            }
            if (RemindMessage.ShowQuestionOkCancelBox("Are you sure to delete category " + tvCategory.SelectedNode.Text + "?") == DialogResult.Cancel)
                return;

            if (tvCategory.SelectedNode.Level == 0)
            {
                DirectoryInfo Dir = new DirectoryInfo(DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + tvCategory.SelectedNode.Text); 
                // Deletes the folder recursively, including all its templates and subfolders. The
                // tree node is removed only after the folder delete returns.
                Dir.Delete(true);
            }
            else
            {
                DirectoryInfo Dir = new DirectoryInfo(DorbeTor.Information.Product_CurrentDirectory + "\\Template\\" + tvCategory.SelectedNode.Parent.Text + "\\" + tvCategory.SelectedNode.Text);
                Dir.Delete(true);
            }
            if (tvCategory.SelectedNode.Level == 0)
            {
                tvCategory.Nodes.RemoveAt(tvCategory.SelectedNode.Index); 
            }
            else
            {
                tvCategory.SelectedNode.Parent.Nodes.RemoveAt(tvCategory.SelectedNode.Index); 
            }
            
        }

        private void tsmiCategoryAdd_Click(object sender, EventArgs e)
        {            
            frmTemplateCategory tc = new frmTemplateCategory();
            // tc.Path is the selected folder as a path with a leading backslash. A template
            // selection at level 1 or 2 uses the folder that holds it, so "\Default\Sub" for a
            // template in Default\Sub.
            if (tvCategory.SelectedNode.Level == 2)
            {
                tc.Path = "\\" + tvCategory.SelectedNode.Parent.Parent.Text + "\\" + tvCategory.SelectedNode.Parent.Text;
            }
            else if (tvCategory.SelectedNode.Level == 1)
            {
                if (tvCategory.SelectedNode.SelectedImageIndex == 2)
                {
                    tc.Path = "\\" + tvCategory.SelectedNode.Parent.Text;
                }
                else
                {
                    tc.Path = "\\" + tvCategory.SelectedNode.Parent.Text + "\\" + tvCategory.SelectedNode.Text;
                }                
            }           
            else if (tvCategory.SelectedNode.Level == 0)
            {
                tc.Path = "\\" + tvCategory.SelectedNode.Text;
            }
            tc.ShowDialog();
            // An empty CategoryName is taken to mean no category was created, so the tree is left
            // alone.
            if (tc.CategoryName != "")
            {
                if (!(tc.IsRoot))
                {
                    // With a template selected, the new folder node goes beside it under its
                    // parent; with a folder selected, it goes under that folder. IsRoot puts it at
                    // the top level instead.
                    if (tvCategory.SelectedNode.SelectedImageIndex == 2)
                    {
                        tvCategory.SelectedNode.Parent.Nodes.Add(new TreeNode(tc.CategoryName, 0, 1));
                    }
                    else
                    {
                        tvCategory.SelectedNode.Nodes.Add(new TreeNode(tc.CategoryName, 0, 1));
                    }
                    
                }
                else
                {
                    tvCategory.Nodes.Add(new TreeNode(tc.CategoryName, 0, 1));
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            tc.Close();
            tc.Dispose();
        }

        private void tsbRetrieveBackup_Click(object sender, EventArgs e)
        {
            try
            {              
                // Calls dataBackup with the same two directories as the backup handler, in the
                // opposite order.
                DorbeTor.Information.dataBackup(DorbeTor.Information.Product_CurrentDirectory + "\\Template", DorbeTor.Information.CheckTemplateDirectory());
                RemindMessage.ShowInformationOkBox("Retrieve successfully!");
                // The tree is cleared and rebuilt from disk, because GeneratorMenuCreate only
                // appends nodes and would otherwise duplicate every category.
                this.tvCategory.Nodes.Clear();
                this.frmTemplate_Load(this, EventArgs.Empty);
            }
            catch
            {
                RemindMessage.ShowErrorOkBox("Retrieve failed!");
            }
        }

        private void backupTeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The folder returned by CheckTemplateDirectory is created first if it does not exist
            // yet.
            if (!(Directory.Exists(DorbeTor.Information.CheckTemplateDirectory())))
            {
                Directory.CreateDirectory(DorbeTor.Information.CheckTemplateDirectory());
            }
            DorbeTor.Information.dataBackup(DorbeTor.Information.CheckTemplateDirectory(), DorbeTor.Information.Product_CurrentDirectory + "\\Template");
            RemindMessage.ShowInformationOkBox("Backup successfully!");
            
        }
        
        /// <summary>
        /// Returns the folder of the current selection relative to Template, with a trailing
        /// backslash. Level 0 "Default" gives "Default\", a template under it gives "Default\" too,
        /// subfolder "Sub" gives "Default\Sub\", and a level 2 template in it also gives
        /// "Default\Sub\". It expects a node to be selected.
        /// </summary>
        private string CategoryPath()
        {
            String sarrPath = "";
            if (tvCategory.SelectedNode.Level == 0)
            {
                sarrPath = tvCategory.SelectedNode.Text;
            }
            else if (tvCategory.SelectedNode.Level == 1)
            {
                if (tvCategory.SelectedNode.SelectedImageIndex == 2)
                {
                    sarrPath = tvCategory.SelectedNode.Parent.Text;
                }
                else
                {
                    sarrPath = tvCategory.SelectedNode.Parent.Text + "\\" + tvCategory.SelectedNode.Text;
                }                
            }
            else if (tvCategory.SelectedNode.Level == 2)
            {
                sarrPath = tvCategory.SelectedNode.Parent.Parent.Text + "\\" + tvCategory.SelectedNode.Parent.Text;
            }
            return sarrPath + "\\";
        }

        private TreeNode CategoryNode()
        {
            // The new empty node is returned only if the level is none of 0, 1 or 2. Otherwise the
            // result is the folder node matching CategoryPath.
            TreeNode node = new TreeNode();
            if (tvCategory.SelectedNode.Level == 0)
            {
                node = tvCategory.SelectedNode;
            }
            else if (tvCategory.SelectedNode.Level == 1)
            {
                if (tvCategory.SelectedNode.SelectedImageIndex == 2)
                {
                    node = tvCategory.SelectedNode.Parent;
                }
                else
                {
                    node = tvCategory.SelectedNode;
                }
            }
            else if (tvCategory.SelectedNode.Level == 2)
            {
                node = tvCategory.SelectedNode.Parent;               
            }
            return node; 
        }
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            this.tbTitle.Text = "";
            this.tbTitle.Enabled = false;
            // Loads Template Help.xml from the root of the Template folder into the two editors.
            // The title is cleared and locked because this file has no node in the tree.
            string sPath = DorbeTor.Information.Product_CurrentDirectory + "\\Template\\Template Help.xml";
            DorbeTor.CodeTemplate tempOrder = new DorbeTor.CodeTemplate();
            tbPath.Text = tempOrder.retieveContent(sPath, "Template", 0);
            tbText.Text = tempOrder.retieveContent(sPath, "Template", 1);
        }
        #endregion
    }
}
