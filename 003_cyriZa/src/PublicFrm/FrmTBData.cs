/*
 * A form that moves data both ways between the PC and a portable media device over its file API.
 * Each button first asks the user to confirm the device app is closed, then disables both buttons,
 * finds a device by model text in its name, connects, and swaps the device's single data file. The
 * buttons are re-enabled when the handler returns. Loading the form clears downloaded data files
 * left from earlier runs.
 */
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;
using MediaDevices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace cyriZa.PublicFrm
{
	public class FrmTBData : Office2007Form
	{
		private DLLStorages dLLStorages = new DLLStorages();

		private DLLInboundrecord dLLInboundrecord = new DLLInboundrecord();

		private IContainer components = null;

		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;

		private ButtonX btn_Up;

		private Label label1;

		private Label label2;

		private ButtonX btn_Dw;

		public FrmTBData()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Pushes local data to the device. GetPDADatas is called before any device access, and its
		/// result is shown as the item count.
		/// </summary>
		private void buttonX1_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("请先退出手持机APP后再操作，是否已退出？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			this.btn_Up.Enabled = false;
			this.btn_Dw.Enabled = false;
			// With no devices, the user is asked to connect one. If devices exist but none has the
			// model text in its FriendlyName, a different prompt asks for a device of that brand.
			List<MediaDevice> list = MediaDevice.GetDevices().ToList();
			if (list.Count > 0)
			{
				int num = list.FindIndex((MediaDevice x) => x.FriendlyName.IndexOf("LT-C90") != -1);
				if (num != -1)
				{
					try
					{
						// Any exception from here on, including one raised while connecting or
						// copying, is caught below and shown with the advice to log in again.
						int pDADatas = this.dLLStorages.GetPDADatas("assetk.lt");
						using (MediaDevice mediaDevice = list[num])
						{
							mediaDevice.Connect();
							// A failed delete, for example when the file does not yet exist, is
							// ignored so the upload still runs.
							try
							{
								mediaDevice.DeleteFile("\\内部存储设备\\prirora\\assets\\asset.lt");
							}
							catch
							{
							}
							mediaDevice.UploadFile(AppConfig.AppPath + "asset.lt", "\\内部存储设备\\prirora\\assets\\asset.lt");
							MessageBox.Show("已推送至手持机，物资数量：" + pDADatas, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message + "\r\n\r\n退出物资管理系统后，重新登录操作即可！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				else
				{
					MessageBox.Show("请连接灵天品牌的手持机后重试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else
			{
				MessageBox.Show("请连接手持机后重试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			this.btn_Up.Enabled = true;
			this.btn_Dw.Enabled = true;
		}

		/// <summary>
		/// Pulls records from the device. It then overwrites the device file with the local
		/// asset.lt, so the device starts again from the PC's copy.
		/// </summary>
		private void buttonX2_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("请先退出手持机APP后再操作，是否已退出？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			this.btn_Up.Enabled = false;
			this.btn_Dw.Enabled = false;
			List<MediaDevice> list = MediaDevice.GetDevices().ToList();
			if (list.Count > 0)
			{
				int num = list.FindIndex((MediaDevice x) => x.FriendlyName.IndexOf("LT-C90") != -1);
				if (num != -1)
				{
					try
					{
						using (MediaDevice mediaDevice = list[num])
						{
							// The GUID gives each download its own name under assets, so earlier
							// downloads are not overwritten before FrmTBData_Load clears them.
							string text = "assets\\asset" + Guid.NewGuid().ToString() + ".lt";
							mediaDevice.Connect();
							mediaDevice.DownloadFile("\\内部存储设备\\prirora\\assets\\asset.lt", AppConfig.AppPath + text);
							// SaveInboundrecord receives the relative path and returns the count
							// shown. The success message appears before the device file is
							// replaced, so a later failure brings up a second, error message.
							int num2 = this.dLLInboundrecord.SaveInboundrecord(text);
							MessageBox.Show("已下载入库记录：" + num2 + "\r\n手持机出入库记录已清空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							try
							{
								mediaDevice.DeleteFile("\\内部存储设备\\prirora\\assets\\asset.lt");
							}
							catch
							{
							}
							mediaDevice.UploadFile(AppConfig.AppPath + "asset.lt", "\\内部存储设备\\prirora\\assets\\asset.lt");
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message + "\r\n\r\n退出物资管理系统后，重新登录操作即可！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				else
				{
					MessageBox.Show("请连接灵天品牌的手持机后重试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else
			{
				MessageBox.Show("请连接手持机后重试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			this.btn_Up.Enabled = true;
			this.btn_Dw.Enabled = true;
		}

		/// <summary>
		/// Any failure is swallowed, including a missing assets folder, a file that can't be
		/// deleted, or errors for other files, so the form always opens.
		/// </summary>
		private void FrmTBData_Load(object sender, EventArgs e)
		{
			try
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(AppConfig.AppPath + "assets");
				FileInfo[] files = directoryInfo.GetFiles("*.lt");
				foreach (FileInfo fileInfo in files)
				{
					try
					{
						fileInfo.Delete();
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmTBData));
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.label2 = new Label();
			this.label1 = new Label();
			this.btn_Dw = new ButtonX();
			this.btn_Up = new ButtonX();
			this.groupPanel1.SuspendLayout();
			this.SuspendLayout();
			this.groupPanel1.CanvasColor = SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.groupPanel1.Controls.Add(this.label2);
			this.groupPanel1.Controls.Add(this.label1);
			this.groupPanel1.Controls.Add(this.btn_Dw);
			this.groupPanel1.Controls.Add(this.btn_Up);
			this.groupPanel1.DisabledBackColor = Color.Empty;
			this.groupPanel1.Location = new Point(2, 12);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new Size(853, 207);
			this.groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
			this.groupPanel1.Style.BackColorGradientAngle = 90;
			this.groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
			this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderBottomWidth = 1;
			this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
			this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderLeftWidth = 1;
			this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderRightWidth = 1;
			this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderTopWidth = 1;
			this.groupPanel1.Style.CornerDiameter = 4;
			this.groupPanel1.Style.CornerType = eCornerType.Rounded;
			this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
			this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
			this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
			this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
			this.groupPanel1.TabIndex = 0;
			this.groupPanel1.Text = "基础数据-手持机离线版使用";
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new Font("宋体", 11f);
			this.label2.ForeColor = Color.Red;
			this.label2.Location = new Point(529, 67);
			this.label2.Name = "label2";
			this.label2.Size = new Size(285, 15);
			this.label2.TabIndex = 1;
			this.label2.Text = "*该功能将手持机出入库记录回传到电脑端";
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("宋体", 11f);
			this.label1.ForeColor = Color.Red;
			this.label1.Location = new Point(7, 67);
			this.label1.Name = "label1";
			this.label1.Size = new Size(300, 45);
			this.label1.TabIndex = 1;
			this.label1.Text = "*该功能将数据库的物资信息同步至手持机中\r\n\r\n可以实现单个物资查询与寻货/出入库功能";
			this.btn_Dw.AccessibleRole = AccessibleRole.PushButton;
			this.btn_Dw.ColorTable = eButtonColor.OrangeWithBackground;
			this.btn_Dw.Font = new Font("宋体", 12f);
			this.btn_Dw.Location = new Point(532, 12);
			this.btn_Dw.Name = "btn_Dw";
			this.btn_Dw.Size = new Size(186, 52);
			this.btn_Dw.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btn_Dw.TabIndex = 0;
			this.btn_Dw.Text = "回传出入库记录";
			this.btn_Dw.Click += new EventHandler(this.buttonX2_Click);
			this.btn_Up.AccessibleRole = AccessibleRole.PushButton;
			this.btn_Up.ColorTable = eButtonColor.OrangeWithBackground;
			this.btn_Up.Font = new Font("宋体", 12f);
			this.btn_Up.Location = new Point(7, 12);
			this.btn_Up.Name = "btn_Up";
			this.btn_Up.Size = new Size(186, 52);
			this.btn_Up.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btn_Up.TabIndex = 0;
			this.btn_Up.Text = "上传至手持机";
			this.btn_Up.Click += new EventHandler(this.buttonX1_Click);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(857, 225);
			this.Controls.Add(this.groupPanel1);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTBData";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "与手持机数据同步";
			this.Load += new EventHandler(this.FrmTBData_Load);
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
