/*
 * Runs the main window's settings menu, drawing toolbar, file drag-and-drop and the merging of
 * each label window's tool strip into toolStrip1. Switching language sets the thread's UI culture
 * and re-applies localized resources to the form, its menus and tool strips. It then saves the
 * choice in the registry and reopens every saved label window so that the window comes back in the
 * new language. Toolbar and menu handlers act on ActiveMdiChild and do nothing when no child is
 * open. SetLang is public and static, so other forms can reuse it with their own type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Resources;
using System.Globalization;
using System.Data;
using System.Drawing;
using System.ServiceProcess;
using System.Diagnostics;

namespace LannoVel
{
	public partial class mainForm : Form
	{
		private void englishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				CommonClass.LannoVelLanguage = "en-US";
				SetLang("en-US", this, typeof(mainForm));
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Software\\", true); // where mainForm_Load reads the language
				key.SetValue("LannoVelLanguage", "en-US");
				key.Close();
				
				// After tiling, each child is closed in turn, and the next active child is read
				// until none is left. The result is that every open LabelForm gets closed.
				LayoutMdi(MdiLayout.TileVertical);
				// The list is rebuilt from scratch on each switch. Windows with no saved path are
				// closed but not reopened, and a path held by two windows is reopened only once.
				CommonClass.labelfileslist.Clear();
				LabelForm labelFrm = ActiveMdiChild as LabelForm;
				
				while(labelFrm != null)
				{
					labelFrm.Close();
					// savefilepathname is read after Close, from the form object that is still
					// referenced. The path is kept so the window can be rebuilt below under the
					// new culture.
					if(!String.IsNullOrEmpty(labelFrm.savefilepathname) && !CommonClass.labelfileslist.Contains(labelFrm.savefilepathname))
					{
						CommonClass.labelfileslist.Add(labelFrm.savefilepathname);
					}
					labelFrm = ActiveMdiChild as LabelForm;
				} //end while				
				
				// Reopening is done through AddNewLabelForm after SetLang has changed
				// CurrentUICulture, so the new windows load their resources in the chosen
				// language.
				foreach(string filepath in CommonClass.labelfileslist)
				{
					AddNewLabelForm(filepath);
				}
				
			}
			catch(Exception ex)
			{
				MessageBox.Show("Esperanto version is updated:\r\n\r\n" + ex.Message
				, "Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		private void spanishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Same sequence as the English handler: set the culture, re-apply resources, store
				// the choice, then close and reopen the saved label windows.
				CommonClass.LannoVelLanguage = "es-ES";
				SetLang("es-ES", this, typeof(mainForm));
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Software\\", true); // where mainForm_Load reads the language
				key.SetValue("LannoVelLanguage", "es-ES");
				key.Close();
				
				LayoutMdi(MdiLayout.TileVertical);
				CommonClass.labelfileslist.Clear();
				LabelForm labelFrm = ActiveMdiChild as LabelForm;
				
				while(labelFrm != null)
				{
					labelFrm.Close();
					if(!String.IsNullOrEmpty(labelFrm.savefilepathname) && !CommonClass.labelfileslist.Contains(labelFrm.savefilepathname))
					{
						CommonClass.labelfileslist.Add(labelFrm.savefilepathname);
					}
					labelFrm = ActiveMdiChild as LabelForm;
				} //end while				
				
				foreach(string filepath in CommonClass.labelfileslist)
				{
					AddNewLabelForm(filepath);
				}
				
			}
			catch(Exception ex)
			{
				MessageBox.Show("Spanish version is updated:\r\n\r\n" + ex.Message
				, "Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		private void registerFileTypeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Associates the .label extension with this executable and uses the executable's own
			// icon for such files.
			FileTypeRegInfo filetype = new FileTypeRegInfo(".label");
			filetype.Description = "LannoVel.Document";
			filetype.ExePath = Application.ExecutablePath;
			filetype.ExtendName = ".label";
			filetype.IconPath = Application.ExecutablePath;
			FileTypeRegister localRegister = new FileTypeRegister();
			FileTypeRegister.RegisterFileType(filetype);
			
			// Message language follows only the "zh" prefix of the stored culture; any other
			// setting gets the English text.
			if(CommonClass.LannoVelLanguage.StartsWith("zh"))
				MessageBox.Show("Label文件选择类型成功设置为 LannoVel！"
					, "成功设置", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else MessageBox.Show("Succeed to set OpenType *.label as LannoVel."
					, "Succeed", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void printerSetupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LabelForm labelFrm = (LabelForm)ActiveMdiChild;
			if (labelFrm != null) labelFrm.InitializePrinter();
		}

		private void securityServiceToolStripMenuItem_Click(object sender, EventArgs e)
		{
	           	if(MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("zh")?"你正在尝试从主程序中启动安全监控程序。如果一切就绪，请点“确定”继续或按“取消”返回。":"You are trying to start Security Service. If everything is ready, please click OK to proceed or Cancel to return."
	           		,CommonClass.LannoVelLanguage.StartsWith("zh")?"启动安全监控程序":"Start Security Service"
	           		,System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
	           	{
		           	// Keeps the trailing backslash, so "C:\App\LannoVel.exe" gives "C:\App\" and
		           	// the file name can be appended directly.
		           	string assemblyDir = System.Windows.Forms.Application.ExecutablePath.Substring(0, System.Windows.Forms.Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
		           	string programFilePath = "";
					programFilePath = assemblyDir + "SecurityService.exe";
					// Checking first turns a missing file into a readable message instead of an
					// exception from Process.Start.
					if(System.IO.File.Exists(programFilePath))
					{
						System.Diagnostics.Process.Start(programFilePath);
					}
					else MessageBox.Show(programFilePath + "\r\n"
					+ (CommonClass.LannoVelLanguage.StartsWith("zh")?" 文件已丢失。请从技术支持人员联系并获取新文件。":" file is missing. Please contact technical staff to get the file.")
					,"Loss", MessageBoxButtons.OK, MessageBoxIcon.Error);
	           	}
		}

		private void userManualToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The file name is joined to currentDirectory by plain concatenation, so that
				// value needs a trailing separator for the path to resolve.
				if(CommonClass.LannoVelLanguage.StartsWith("zh"))
				{
					System.Diagnostics.Process.Start(CommonClass.currentDirectory + @"说明文档\用户手册.pdf");
				}
				else{				
					System.Diagnostics.Process.Start(CommonClass.currentDirectory + @"Document\UserManual.pdf");
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutForm aboutFrm = new AboutForm();
			aboutFrm.ShowDialog();
		}

		private void textToolStripButton_Click(object sender, EventArgs e)
		{
			// Each toolbar button below follows this shape: swap the active label window's cursor
			// image and store a numeric code in LabelObjectModel. When no child is open,
			// ActiveMdiChild is null and nothing happens.
			LabelForm labelFrm = (LabelForm)ActiveMdiChild;
			if (labelFrm != null)
			{
				System.Drawing.Bitmap cursorimg = LannoVel.Properties.Resources.text;
				labelFrm.SetCursor(cursorimg);
				labelFrm.LabelObjectModel = 31;
			}
		}

		private void barcodeToolStripButton_Click(object sender, EventArgs e)
		{
			LabelForm labelFrm = (LabelForm)ActiveMdiChild;
			if (labelFrm != null)
			{
				System.Drawing.Bitmap cursorimg = LannoVel.Properties.Resources.barcode;
				labelFrm.SetCursor(cursorimg);
				labelFrm.LabelObjectModel = 21;
			}
		}

		private void rfidToolStripButton_Click(object sender, EventArgs e)
		{
			LabelForm labelFrm = (LabelForm)ActiveMdiChild;
			if (labelFrm != null)
			{
				System.Drawing.Bitmap cursorimg = LannoVel.Properties.Resources.rfid;
				labelFrm.SetCursor(cursorimg);
				labelFrm.LabelObjectModel = 31;
			}
		}

		private void lineToolStripButton_Click(object sender, EventArgs e)
		{
			LabelForm labelFrm = (LabelForm)ActiveMdiChild;
			if (labelFrm != null)
			{
				System.Drawing.Bitmap cursorimg = LannoVel.Properties.Resources.line;
				labelFrm.SetCursor(cursorimg);
				labelFrm.LabelObjectModel = 41;
			}
		}

		private void ipExportToolStripButton_Click(object sender, EventArgs e)
		{
			LabelForm labelFrm = (LabelForm)ActiveMdiChild;
			if (labelFrm != null)
			{
				System.Drawing.Bitmap cursorimg = LannoVel.Properties.Resources.ipexport;
				labelFrm.SetCursor(cursorimg);
				labelFrm.LabelObjectModel = 51;
			}
		}

		private void rectangleToolStripButton_Click(object sender, EventArgs e)
		{
			LabelForm labelFrm = (LabelForm)ActiveMdiChild;
			if (labelFrm != null)
			{
				System.Drawing.Bitmap cursorimg = LannoVel.Properties.Resources.rectangle;
				labelFrm.SetCursor(cursorimg);
				labelFrm.LabelObjectModel = 61;
			}
		}

		private void counterToolStripButton_Click(object sender, EventArgs e)
		{
			LabelForm labelFrm = (LabelForm)ActiveMdiChild;
			if (labelFrm != null)
			{
				System.Drawing.Bitmap cursorimg = LannoVel.Properties.Resources.counter;
				labelFrm.SetCursor(cursorimg);
				labelFrm.LabelObjectModel = 81;
			}
		}

		private void imageToolStripButton_Click(object sender, EventArgs e)
		{
			LabelForm labelFrm = (LabelForm)ActiveMdiChild;
			if (labelFrm != null)
			{
				System.Drawing.Bitmap cursorimg = LannoVel.Properties.Resources.image;
				labelFrm.SetCursor(cursorimg);
				labelFrm.LabelObjectModel = 71;
			}
		}

		private void newRfidToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LabelForm labelFrm = (LabelForm)ActiveMdiChild;
			if (labelFrm != null) labelFrm.SetNewRFID();
		}

		private void newTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			NewLabelTemplateForm(false);
		}

		private void mainForm_MdiChildActivate(object sender, EventArgs e)
		{
			// Undo the previous child's merge first. Otherwise its items would stay in toolStrip1
			// and pile up on each switch.
			// Mono's RevertMerge throws on a strip that holds no merge (.NET returns false); toolStrip1 holds items only while merged.
			if (toolStrip1.Items.Count > 0)
			ToolStripManager.RevertMerge(toolStrip1);
			if (ActiveMdiChild == null)
				return;
			// A child that offers no strip leaves toolStrip1 empty after the revert above.
			if ((ActiveMdiChild as IMergeToolStrip).MergeToolStrip == null)
				return;
			ToolStripManager.Merge((ActiveMdiChild as IMergeToolStrip).MergeToolStrip, toolStrip1);
			// The host strip is shown only while the merge put items in it, so an empty bar never
			// takes up space.
			if (toolStrip1.Items.Count > 0)
			{
				toolStrip1.Visible = true;
			}
			else
			{
				toolStrip1.Visible = false;
			}
		}

		private void mainForm_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted; any other data shows the no-drop cursor, and DragDrop
			// is not raised for it.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.All;
			else e.Effect = DragDropEffects.None;
		}

		private void mainForm_DragDrop(object sender, DragEventArgs e)
		{
			// Every dropped path is opened through AddNewLabelForm, one window per file, in the
			// order the shell supplies them.
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
			foreach (string file in files)
			{
				AddNewLabelForm(file);
			}
		}

		private void diagnosticsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
	        {
	           	// The bare file name is resolved by the process start search, not by joining it to
	           	// the executable's folder as the security service launch does.
	           	Process.Start("SLabelDiag.exe");
	        }
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public static void SetLang(string lang, Form form, Type formType)
		{
			// ComponentResourceManager selects the satellite resources from CurrentUICulture, so
			// the culture has to be set before any ApplyResources call. Passing a null form only
			// changes the culture.
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
			if (form != null)
			{
				ComponentResourceManager resources = new ComponentResourceManager(formType);
				// "$this" is the resource key of the form itself, such as its title.
				resources.ApplyResources(form, "$this");
				ApplyControlResources(form, resources);
			}
		}

		private static void ApplyControlResources(Control control, ComponentResourceManager resources)
		{
			// MenuStrip derives from ToolStrip, so it must be tested first; otherwise menus would
			// take the button-only branch and their items would not be translated. Strip items are
			// not in Controls, so they need this separate walk.
			if (control is MenuStrip)
			{
				resources.ApplyResources(control, control.Name);
				MenuStrip curMenu = (MenuStrip)control;
				if (curMenu.Items.Count > 0)
				{
					foreach (ToolStripMenuItem topitem in curMenu.Items)
					{
						SetMenuItems(topitem, resources);
					}
				}
			}
			else if (control is ToolStrip)
			{
				resources.ApplyResources(control, control.Name);
				ToolStrip curTS = (ToolStrip)control;
				if (curTS.Items.Count > 0)
				{
					// Only ToolStripButton items are re-localized here; other item kinds on a
					// plain tool strip keep their current text.
					for (int j = 0; j < curTS.Items.Count; j++)
					{
						if (curTS.Items[j] is ToolStripButton)
						{
							SetToolstripItems(curTS.Items[j] as ToolStripButton, resources);
						}
					}
				}
			}
			// Every nested control is localized under its Name key and then walked recursively, so
			// panels and other containers reach their inner controls.
			foreach (Control curCtrl in control.Controls)
			{
				resources.ApplyResources(curCtrl, curCtrl.Name);
				ApplyControlResources(curCtrl, resources);
			}
		}
	
		/// <summary>
		/// Walks the menu tree depth-first, so submenus at any depth get their resources.
		/// Separators and other non-menu items in DropDownItems are skipped.
		/// </summary>
		private static void SetMenuItems(ToolStripMenuItem menuItem, ComponentResourceManager resources)
		{
			if (menuItem != null)
			{
				resources.ApplyResources(menuItem, menuItem.Name);
				ToolStripMenuItem curMenuItem = menuItem;
				if (curMenuItem.DropDownItems.Count > 0)
				{
					for (int j = 0; j < curMenuItem.DropDownItems.Count; j++)
					{
						if (curMenuItem.DropDownItems[j] is ToolStripMenuItem)
						{
							SetMenuItems(curMenuItem.DropDownItems[j] as ToolStripMenuItem, resources);
						}
					}
				}
			}
		}

		private static void SetToolstripItems(ToolStripButton button, ComponentResourceManager resources)
		{
			if (button != null)
			{
				resources.ApplyResources(button, button.Name);
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			// components holds designer-created components that are not child controls, so they
			// have to be disposed here, before the base class frees the form itself.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
