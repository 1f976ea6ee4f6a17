/*
 * Edits label templates: the left list loads templates from DLLTemplate, a double-click loads one
 * template's header fields and label items, and the toolbar creates, saves, deletes or reloads.
 * Val_Luid and mTemplate_Labels are the shared state: Clear and GetInfo reset both, the grid is
 * bound to the list so item add and remove go through it, and QXUP_Click sends both to
 * DLLTemplate.Save. The printer is kept as an index into the installed printers, so the combo is
 * filled before any template is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using cyriZa.DLL;
using cyriZa.Model;

namespace cyriZa.Lableldesign
{
    public partial class FrmTemplate : Office2007Form
    {
        DLLTemplate dLLTemplate = new DLLTemplate();
        /// <summary>
        /// 当前模板ID，0为新增
        /// </summary>
        int Val_Luid = 0;
        /// <summary>
        /// 当前模板的标签项
        /// </summary>
        BindingList<MTemplate_Label> mTemplate_Labels = new BindingList<MTemplate_Label>();
        public FrmTemplate()
        {
            InitializeComponent();
        }

        private void FrmTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                // 打印机为本机已安装打印机的序号
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    // Items go in InstalledPrinters order, and templates refer to a printer only
                    // by its position here.
                    cbo_Lprinter.Items.Add(printer);
                }
                Clear();
                Sel();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 模板列表
        /// </summary>
        private void Sel()
        {
            lst_Template.DataSource = dLLTemplate.GetTemplates();
            // These make the list show LName and return Luid from SelectedValue, which the
            // double-click handler reads.
            lst_Template.DisplayMember = "LName";
            lst_Template.ValueMember = "Luid";
        }
        /// <summary>
        /// 清空为新模板
        /// </summary>
        private void Clear()
        {
            Val_Luid = 0;
            txt_LName.Text = "";
            num_LWidth.Value = 0;
            num_LHeight.Value = 0;
            num_Lgap.Value = 0;
            cbo_Lprinter.SelectedIndex = -1;
            // A new list is bound rather than the old one cleared, so the grid and the add and
            // remove handlers all work on this instance.
            mTemplate_Labels = new BindingList<MTemplate_Label>();
            dataGridViewX1.DataSource = mTemplate_Labels;
        }
        /// <summary>
        /// 打开模板
        /// </summary>
        private void GetInfo(int Luid)
        {
            MTemplate mTemplate;
            List<MTemplate_Label> labels;
            dLLTemplate.GetUpdateInfo_Sub(out mTemplate, out labels, Luid);
            Val_Luid = mTemplate.Luid;
            txt_LName.Text = mTemplate.LName;
            // NumericUpDown.Value must lie between Minimum and Maximum (0 to 9999 as set in the
            // designer), or the assignment throws.
            num_LWidth.Value = mTemplate.LWidth;
            num_LHeight.Value = mTemplate.LHeight;
            num_Lgap.Value = mTemplate.Lgap;
            // A stored index beyond the installed list clears the selection: with three printers,
            // stored 5 gives -1, and a stored -1 stays -1.
            cbo_Lprinter.SelectedIndex = (mTemplate.Lprinter < cbo_Lprinter.Items.Count) ? mTemplate.Lprinter : -1;
            mTemplate_Labels = new BindingList<MTemplate_Label>(labels);
            dataGridViewX1.DataSource = mTemplate_Labels;
        }

        private void lst_Template_DoubleClick(object sender, EventArgs e)
        {
            if (lst_Template.SelectedValue != null)
                GetInfo(Convert.ToInt32(lst_Template.SelectedValue));
        }

        /// <summary>
        /// 添加一个标签项
        /// </summary>
        private void tsb_AddItem_Click(object sender, EventArgs e)
        {
            mTemplate_Labels.Add(new MTemplate_Label());
        }
        /// <summary>
        /// 删除选中的标签项
        /// </summary>
        private void tsb_DelItem_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is off, so there is no extra new row and each grid row index is
            // the same as its list index.
            if (dataGridViewX1.CurrentRow != null)
                mTemplate_Labels.RemoveAt(dataGridViewX1.CurrentRow.Index);
        }

        private void QXIN_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void QXCX_Click(object sender, EventArgs e)
        {
            Sel();
        }
        /// <summary>
        /// 保存模板及其标签项
        /// </summary>
        private void QXUP_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited into its bound item so the save includes it.
            dataGridViewX1.EndEdit();
            MTemplate mTemplate = new MTemplate
            {
                Luid = Val_Luid,
                LName = txt_LName.Text.Trim(),
                LWidth = Convert.ToInt32(num_LWidth.Value),
                LHeight = Convert.ToInt32(num_LHeight.Value),
                Lgap = Convert.ToInt32(num_Lgap.Value),
                Lprinter = cbo_Lprinter.SelectedIndex
            };
            string msg;
            int NewLuid;
            dLLTemplate.Save(mTemplate, mTemplate_Labels.ToList(), out msg, out NewLuid);
            // Keeps the ID returned by Save, so after a new template is saved the form holds it,
            // and later saves send that ID instead of 0.
            Val_Luid = NewLuid;
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Sel();
        }

        private void QXDE_Click(object sender, EventArgs e)
        {
            // Nothing is deleted while the form holds an unsaved template (ID 0).
            if (Val_Luid != 0)
            {
                DialogResult dr = MessageBox.Show("是否删除模板【" + txt_LName.Text + "】？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    dLLTemplate.GetDelte(Val_Luid);
                    Clear();
                    Sel();
                }
            }
        }
    }
}
