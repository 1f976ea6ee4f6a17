/*
 * Loads system settings, day limits, network readers, the card-issuer serial settings and the
 * server connection into one form, and writes them all back on save. Load keeps the MConfig object
 * and the readers BindingList in fields, so the grid edits that list directly and save writes back
 * the same config object. The server path is written only when its text differs from what was
 * loaded.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using cyriZa.DLL;
using cyriZa.Model;

namespace cyriZa.sys
{
    public partial class FrmsysConfig : Office2007Form
    {
        DLLReaders dLLReaders = new DLLReaders();
        DLLInitial dLLInitial = new DLLInitial();
        UsersComm usersComm = new UsersComm();
        /// <summary>
        /// 系统配置（审核等其他项原样保存）
        /// </summary>
        MConfig mConfig = null;
        /// <summary>
        /// 网络读写器
        /// </summary>
        BindingList<MReaders> mReaders = null;
        /// <summary>
        /// 载入时的服务器连接，改动后才重新设置
        /// </summary>
        string serPath = "";
        public FrmsysConfig()
        {
            InitializeComponent();
        }

        private void FrmsysConfig_Load(object sender, EventArgs e)
        {
            try
            {
                AppCommon.GetQXKZ(toolStrip1, 17);

                mConfig = new DLLCharacter().GetSysConfig();
                txt_LTitle.Text = mConfig.LTitle;
                txt_LPrefix.Text = mConfig.LPrefix;

                // Setting a NumericUpDown value outside 0 to 9999 throws, so the catch would skip
                // every later section and leave those controls unfilled.
                num_LDdays.Value = dLLInitial.GetDay(0);
                num_LGday.Value = dLLInitial.GetDay(1);

                mReaders = new BindingList<MReaders>(dLLReaders.GetInfo());
                dataGridViewX1.DataSource = mReaders;

                MReadersCom mReadersCom = dLLReaders.GetComInfo();
                num_LCOM.Value = mReadersCom.LCOM;
                cbo_LfBaud.Text = mReadersCom.LfBaud.ToString();
                chk_LEnable.Checked = mReadersCom.LEnable;

                serPath = usersComm.GetSerPath();
                txt_SerPath.Text = serPath;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 添加一个网络读写器
        /// </summary>
        private void btn_AddReader_Click(object sender, EventArgs e)
        {
            mReaders.Add(new MReaders());
        }
        /// <summary>
        /// 删除选中的网络读写器
        /// </summary>
        private void btn_DelReader_Click(object sender, EventArgs e)
        {
            // The grid is bound directly to mReaders, so the current row index is also the list
            // index.
            if (dataGridViewX1.CurrentRow != null)
                mReaders.RemoveAt(dataGridViewX1.CurrentRow.Index);
        }
        /// <summary>
        /// 保存全部配置
        /// </summary>
        private void QXUP_Click(object sender, EventArgs e)
        {
            try
            {
                string msg, msgIP, msgCOM;
                mConfig.LTitle = txt_LTitle.Text.Trim();
                mConfig.LPrefix = txt_LPrefix.Text.Trim();
                dLLReaders.GetSysconfig(mConfig, out msg);

                dLLInitial.UpdateDay(Convert.ToInt32(num_LDdays.Value), Convert.ToInt32(num_LGday.Value));

                // Commits a cell that is still being edited into its MReaders object before the
                // list is copied and saved.
                dataGridViewX1.EndEdit();
                dLLReaders.GetSaveIP(mReaders.ToList(), out msgIP);

                // Convert.ToInt32 throws on non-numeric baud text; by that point the config, days
                // and readers are already saved, but the COM settings and the server path are not.
                MReadersCom mReadersCom = new MReadersCom
                {
                    LCOM = Convert.ToInt32(num_LCOM.Value),
                    LfBaud = Convert.ToInt32(cbo_LfBaud.Text),
                    LEnable = chk_LEnable.Checked
                };
                dLLReaders.GetSaveCOM(mReadersCom, out msgCOM);

                if (txt_SerPath.Text.Trim() != serPath)
                {
                    usersComm.SetSerPath(txt_SerPath.Text.Trim());
                    // Remembers the saved path so that a second save with unchanged text skips
                    // SetSerPath.
                    serPath = txt_SerPath.Text.Trim();
                }

                // The dialog starts with the config save message and appends the reader and COM
                // messages, each on a new line, only when they differ from 保存成功！.
                if (msgIP != "保存成功！") msg += "\r\n" + msgIP;
                if (msgCOM != "保存成功！") msg += "\r\n" + msgCOM;
                MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
