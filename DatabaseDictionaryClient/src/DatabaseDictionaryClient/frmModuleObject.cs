/*
 * A dialog that adds or edits one project module, made up of a name and an on/off status. Setting
 * ModuleName before the dialog is shown puts it in edit mode. In that mode Load fetches the module
 * for the current project and stores its key in the hidden tbiSysCode box. That hidden key, not
 * ModuleName, is what decides in SaveModule whether to insert or update, and "0" in the first
 * result element counts as success.
 */
using System;
using System.Windows.Forms;
using SynoRix.Windows.Forms.English;
using DorbeTor;

namespace DatabaseDictionaryClient
{
    public partial class frmModuleObject : Form
    {
        /// <summary>
        /// 保存模块名称，如果有值，则操作为修改，否则为新增
        /// </summary>
        public string ModuleName = string.Empty;

        public frmModuleObject()
        {
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSaveAndContinue_Click(object sender, EventArgs e)
        {
            SaveModule(true);
        }


        /// <summary>
        /// Both controls must be filled before anything is built; the validator is closed before
        /// its result is checked.
        /// </summary>
        private void SaveModule(bool IsContinued)
        {
            //数据合法性验证
            SynoRix.Windows.Forms.English.Validation validation = new SynoRix.Windows.Forms.English.Validation();
            validation.Add(this.tbName, "模块名称", ContentType.MustEntry);
            validation.Add(this.cmbStatus, "使用状态", ContentType.MustEntry);
            bool IsPassBool = validation.Validate();
            validation.Close();
            if (!IsPassBool)
            {
                return;
            }
            //构造实体
            Project_Module_List module = new Project_Module_List();
            module.cName = this.tbName.Text;

            // "停用" maps to status 0; anything else, in practice "正常", maps to 1.
            if (this.cmbStatus.Text == "停用")
            {
                module.iStatus = 0;
            }
            else
            {
                module.iStatus = 1;
            }
            module.iProjectID = DorbeTor.Information.Project_Code;

            // The key box is empty unless Load filled it in edit mode, so an empty key means
            // insert.
            if (this.tbiSysCode.Text == "")//增加
            {
                string[] result = module.InsertObject();
                if (result[0].ToString() == "0")
                {
                    RemindMessage.ShowInformationOkBox("模块增加成功！");
                    if (IsContinued)
                    {
                        // Continuing keeps the form open and the status unchanged, and clears only
                        // the name for the next entry.
                        tbName.Text = "";
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else
                {
                    RemindMessage.ShowErrorOkBox("模块增加失败！");
                }
            }
            else
            {
                // The key text comes from iSysCode.ToString() in Load, so it parses back to the
                // same integer.
                module.iSysCode = System.Convert.ToInt32(tbiSysCode.Text);
                string[] result = module.UpdateObject();
                if (result[0].ToString() == "0")
                {
                    RemindMessage.ShowInformationOkBox("模块修改成功！");
                    this.Close();
                }
                else
                {
                    RemindMessage.ShowErrorOkBox("模块修改失败！");
                }
                    
            }
        }


        private void btnSaveAndExit_Click(object sender, EventArgs e)
        {
            SaveModule(false);
        }

        private void frmModuleObject_Load(object sender, EventArgs e)
        {
            //新增或者修改方式不同
            if (ModuleName != string.Empty)
            {
                //获取模块信息
                Project_Module_List module = new Project_Module_List();
                module.RetrieveObject(DorbeTor.Information.Project_Code, ModuleName);
                //填充值
                this.tbiSysCode.Text = module.iSysCode.ToString();
                this.tbName.Text = module.cName;
                // If iStatusName matches neither item, IndexOf returns -1 and the combo box is
                // left with no selection.
                this.cmbStatus.SelectedIndex = this.cmbStatus.Items.IndexOf(module.iStatusName );
                //修改方式的操作
                this.gbMain.Text = "修改";
                // Save-and-continue is hidden in edit mode because a successful update always
                // closes the form.
                btnSaveAndContinue.Visible = false ;
            }
            else
            {
                this.gbMain.Text = "新增";
                btnSaveAndContinue.Visible = true;
            }
        }
    }
}
