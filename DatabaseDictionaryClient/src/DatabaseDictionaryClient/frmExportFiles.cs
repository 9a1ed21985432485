/*
 * Lists the files of one directory (currentDirection) on three tabs, sorting them by extension
 * into checkable list views for .html, .xls and .doc files. From there the user can open, check or
 * uncheck all, and delete files through one shared context menu. The Load handler builds the
 * lists, and the delete handlers call it again to refresh them from disk. RetrieveShowListView
 * maps the selected tab to its list, and every menu handler works through it. The menu's Opening
 * event runs MakeMenuStatus to enable items and set the select-all text, and tsmiSelect_Click
 * later reads that text. currentDirection must be set before the form loads, because the title and
 * the file list both come from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SynoRix.Windows.Forms.English;
using System.IO;
using DorbeTor;

namespace DatabaseDictionaryClient
{
    public partial class frmExportFiles : Form
    {
        #region 变量

        /// <summary>
        /// 默认目录
        /// </summary>
        public string currentDirection=DorbeTor.Information.Product_DictionaryDirectory;

        #endregion


        #region 构造函数
        public frmExportFiles()
        {
            InitializeComponent();
        }
        #endregion

        #region UI事件
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The directory path is handed to the shell, which opens it as a folder window.
        /// </summary>
        private void llFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //打开当前目录
            System.Diagnostics.Process.Start(currentDirection);
        }

        /// <summary>
        /// The delete handlers also call this directly to refresh the lists; it always switches to
        /// the first tab, so those callers restore their saved tab afterwards.
        /// </summary>
        private void frmExportFiles_Load(object sender, EventArgs e)
        {
            //设置标题
            if (currentDirection == DorbeTor.Information.Product_DictionaryDirectory)
            {
                // A title is set only when currentDirection equals one of the two known
                // directories; any other path keeps the designer title.
                this.Text = "Dictionary files manage";
            }
            else if (currentDirection == DorbeTor.Information.Product_DocumentDirectory)
            {
                this.Text = "Archive files manage";
            }

            //清空现有列表
            lvHtml.Items.Clear();
            // All three lists are cleared so that a reload does not add duplicate rows.
            lvExcel.Items.Clear();
            lvWord.Items.Clear();

            //根据当前路径搜索文件
            //指向当前目录
            tcMain.SelectedIndex = 0;

            // GetFiles returns only files directly in this folder, not in subfolders.
            DirectoryInfo dir = new DirectoryInfo(currentDirection + "\\");

            FileInfo[] fileList = dir.GetFiles();

            lvHtml.BeginUpdate();
            
            // Each extension is lowercased and matched exactly, so "A.HTML" goes to the HTML tab,
            // while ".htm", ".xlsx" and ".docx" files, like any other file, are not listed.
            foreach (FileInfo fileItem in fileList)
            {
                if (fileItem.Extension.ToLower() == ".html")
                {
                    // Column 0 holds the bare file name, which the open and delete handlers join
                    // to currentDirection to rebuild the full path.
                    lvHtml.Items.Add(new ListViewItem(new string[] { fileItem.Name.ToString(), fileItem.CreationTime.ToString() }));        
                }
                else if (fileItem.Extension.ToLower() == ".xls")
                {
                    lvExcel.Items.Add(new ListViewItem(new string[] { fileItem.Name.ToString(), fileItem.CreationTime.ToString() }));
                }
                else if (fileItem.Extension.ToLower() == ".doc")
                {
                    lvWord.Items.Add(new ListViewItem(new string[] { fileItem.Name.ToString(), fileItem.CreationTime.ToString() }));
                }
            }
            lvHtml.EndUpdate();
        }
        #endregion

        /// <summary>
        /// Compares the selected tab with the pages looked up by their name keys, and returns null
        /// if none of the three matches.
        /// </summary>
        private ListView RetrieveShowListView()
        {
            ListView currentListView=null;
            if (tcMain.SelectedTab == tcMain.TabPages["tpHtml"])
            {
                currentListView = this.lvHtml;
            }
            else if (tcMain.SelectedTab == tcMain.TabPages["tpExcel"])
            {
                currentListView = this.lvExcel;
            }
            else if (tcMain.SelectedTab == tcMain.TabPages["tpWord"])
            {
                currentListView = this.lvWord;
            }
            return currentListView;
        }

        /// <summary>
        /// 设置菜单项的bool
        /// </summary>
        /// <param name="lvShow">应用的LIstView</param>
        private void MakeMenuStatus(ListView lvShow)
        {
            //默认为全选已选择
            Boolean flagSelectAll = true;

            //如果没有选择项目，则删除复选项
            if (lvShow.CheckedItems.Count <= 0)
            {
                // Delete Checked depends on the checked count, and Open and Delete Selected depend
                // on the selected count, so when those handlers are reached through this menu at
                // least one item exists.
                tsmiDeleteChecked.Enabled = false;
            }
            else
            {
                tsmiDeleteChecked.Enabled = true;
            }

            //如果没有选中项，则删除和打开禁用
            if (lvShow.SelectedItems.Count <= 0)
            {
                tsmiOpen.Enabled = false;
                tsmiDeleteSelected.Enabled = false;
            }
            else
            {
                tsmiOpen.Enabled = true;
                tsmiDeleteSelected.Enabled = true;
            }

            //如果没有项，则选择禁用
            if (lvShow.Items.Count <= 0)
            {
                tsmiSelect.Enabled = false;
            }
            else
            {
                tsmiSelect.Enabled = true;
            }

            //如果存在没有选中的则，显示为选择全部
            for (int i = 0; i < lvShow.Items.Count; i++)
            {
                // The loop stops at the first unchecked item; with an empty list the flag stays
                // true, so the text becomes "Unselected All" while the item is disabled.
                if (!lvShow.Items[i].Checked)
                {
                    flagSelectAll = false;
                    break;
                }
            }
            if (!flagSelectAll)
            {
                // tsmiSelect_Click compares against these exact strings, so any change here must
                // be made there as well.
                tsmiSelect.Text = "Selected All(&A)";
            }
            else
            {
                tsmiSelect.Text = "Unselected All(&A)";
            }

        }


        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            // Only the first selected item is opened, by passing its full path to the shell, which
            // uses the program associated with the file type.
            System.Diagnostics.Process.Start(currentDirection + "\\" + RetrieveShowListView().SelectedItems[0].SubItems[0].Text);
        }

        private void tsmiSelect_Click(object sender, EventArgs e)
        {
            ListView lvShow = RetrieveShowListView();
            // Which way to toggle depends on the text that MakeMenuStatus set when the menu
            // opened.
            if (tsmiSelect.Text == "Selected All(&A)")
            {
                for (int i = 0; i < lvShow.Items.Count; i++)
                {
                    lvShow.Items[i].Checked = true;
                }
            }
            else
            {
                for (int i = 0; i < lvShow.Items.Count; i++)
                {
                    lvShow.Items[i].Checked = false ;
                }
            }
        }

        private void tsmiDeleteSelected_Click(object sender, EventArgs e)
        {
            ListView lvShow = RetrieveShowListView();
            // The tab is saved because the reload that follows switches back to the first tab.
            TabPage savedTab = tcMain.SelectedTab;
            String fileName = lvShow.SelectedItems[0].SubItems[0].Text;

            try
            {
                // File.Delete does not throw when the file is already gone, so a missing file is
                // still reported as deleted.
                File.Delete(currentDirection + "\\" + fileName);

                RemindMessage.ShowInformationOkBox(fileName + "Delete Successfully!");

                frmExportFiles_Load(this, EventArgs.Empty);
                tcMain.SelectedTab = savedTab;
            }
            catch
            {
                RemindMessage.ShowErrorOkBox(fileName + "Delete failed!");
            }
        }

        private void tsmiDeleteChecked_Click(object sender, EventArgs e)
        {
            ListView lvShow = RetrieveShowListView();
            TabPage savedTab = tcMain.SelectedTab;
            String fileName = "";

            try
            {
                // Files are deleted one at a time; the first exception jumps to the catch, which
                // leaves earlier files deleted and later ones in place, and the reload there
                // brings the lists back in line with the disk.
                for (int i = 0; i < lvShow.Items.Count; i++)
                {
                    if (lvShow.Items[i].Checked)
                    {
                        fileName = lvShow.Items[i].SubItems[0].Text;
                        File.Delete(currentDirection + "\\" + fileName);
                    }
                }
                RemindMessage.ShowInformationOkBox("Delete Successfully!");

                frmExportFiles_Load(this, EventArgs.Empty);
                tcMain.SelectedTab = savedTab;
            }
            catch
            {
                RemindMessage.ShowErrorOkBox("Delete failed!");
                frmExportFiles_Load(this, EventArgs.Empty);
                tcMain.SelectedTab = savedTab;
            }
        }

        /// <summary>
        /// All three lists share one menu, so its item states are recomputed for the visible list
        /// each time it opens.
        /// </summary>
        private void cmsDealHtml_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //设置菜单的状态
            MakeMenuStatus(RetrieveShowListView());        
        }

        private void btnRetrieveBackup_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the Template folder under the program directory and the path returned by
                // CheckTemplateDirectory to dataBackup; an exception from either call shows only a
                // generic failure message.
                DorbeTor.Information.dataBackup(DorbeTor.Information.Product_CurrentDirectory + "\\Template", DorbeTor.Information.CheckTemplateDirectory());
                RemindMessage.ShowInformationOkBox("Retrieve backup successfully!");
            }
            catch
            {
                RemindMessage.ShowErrorOkBox("Retrieve backup failed!");
            }
        }
    }
}
