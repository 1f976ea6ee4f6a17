/*
 * Builds the form's toolbar, context menu, scroll bars and dialogs from localized resources,
 * suspending layout until every item and event handler is attached.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace LannoVel
{
    public partial class LabelForm : Form, mainForm.IMergeToolStrip
    {
        private System.Windows.Forms.ToolStripMenuItem mnuText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelForm));
            this.VScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.HScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.PrintDocument1 = new System.Drawing.Printing.PrintDocument();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cmbCurrentPanel = new System.Windows.Forms.ToolStripComboBox();
            this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbZoom = new System.Windows.Forms.ToolStripComboBox();
            this.ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButton23 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton19 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton84 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton24 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton25 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButton82 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton83 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton86 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton87 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton88 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton89 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton90 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton91 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton93 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton94 = new System.Windows.Forms.ToolStripButton();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuClearPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu1DBar = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBind = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu2DBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuText = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu0range = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuStandard = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ToolStrip1.SuspendLayout();
            this.ContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // VScrollBar1
            // 
            resources.ApplyResources(this.VScrollBar1, "VScrollBar1");
            this.VScrollBar1.Name = "VScrollBar1";
            this.VScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VScrollBar1_Scroll);
            // 
            // HScrollBar1
            // 
            resources.ApplyResources(this.HScrollBar1, "HScrollBar1");
            this.HScrollBar1.Name = "HScrollBar1";
            this.HScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HScrollBar1_Scroll);
            // 
            // PrintDocument1
            // 
            this.PrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument1_PrintPage);
            // 
            // ToolStrip1
            // 
            resources.ApplyResources(this.ToolStrip1, "ToolStrip1");
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbCurrentPanel,
            this.ToolStripSeparator4,
            this.cmbZoom,
            this.ToolStripSeparator5,
            this.ToolStripButton23,
            this.ToolStripButton9,
            this.ToolStripButton19,
            this.ToolStripSeparator26,
            this.ToolStripButton2,
            this.ToolStripButton84,
            this.ToolStripButton24,
            this.ToolStripButton25,
            this.ToolStripSeparator28,
            this.ToolStripButton82,
            this.ToolStripButton83,
            this.ToolStripButton86,
            this.ToolStripButton87,
            this.ToolStripButton88,
            this.ToolStripButton89,
            this.ToolStripButton90,
            this.ToolStripButton91,
            this.ToolStripButton93,
            this.ToolStripButton94});
            this.ToolStrip1.Name = "ToolStrip1";
            // 
            // cmbCurrentPanel
            // 
            this.cmbCurrentPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurrentPanel.Items.AddRange(new object[] {
            resources.GetString("cmbCurrentPanel.Items")});
            this.cmbCurrentPanel.Name = "cmbCurrentPanel";
            resources.ApplyResources(this.cmbCurrentPanel, "cmbCurrentPanel");
            this.cmbCurrentPanel.SelectedIndexChanged += new System.EventHandler(this.cmbCurrentPanel_SelectedIndexChanged);
            // 
            // ToolStripSeparator4
            // 
            this.ToolStripSeparator4.Name = "ToolStripSeparator4";
            resources.ApplyResources(this.ToolStripSeparator4, "ToolStripSeparator4");
            // 
            // cmbZoom
            // 
            this.cmbZoom.Items.AddRange(new object[] {
            resources.GetString("cmbZoom.Items"),
            resources.GetString("cmbZoom.Items1"),
            resources.GetString("cmbZoom.Items2"),
            resources.GetString("cmbZoom.Items3"),
            resources.GetString("cmbZoom.Items4"),
            resources.GetString("cmbZoom.Items5"),
            resources.GetString("cmbZoom.Items6"),
            resources.GetString("cmbZoom.Items7"),
            resources.GetString("cmbZoom.Items8"),
            resources.GetString("cmbZoom.Items9"),
            resources.GetString("cmbZoom.Items10"),
            resources.GetString("cmbZoom.Items11"),
            resources.GetString("cmbZoom.Items12"),
            resources.GetString("cmbZoom.Items13"),
            resources.GetString("cmbZoom.Items14"),
            resources.GetString("cmbZoom.Items15"),
            resources.GetString("cmbZoom.Items16"),
            resources.GetString("cmbZoom.Items17"),
            resources.GetString("cmbZoom.Items18"),
            resources.GetString("cmbZoom.Items19"),
            resources.GetString("cmbZoom.Items20"),
            resources.GetString("cmbZoom.Items21"),
            resources.GetString("cmbZoom.Items22"),
            resources.GetString("cmbZoom.Items23"),
            resources.GetString("cmbZoom.Items24"),
            resources.GetString("cmbZoom.Items25"),
            resources.GetString("cmbZoom.Items26"),
            resources.GetString("cmbZoom.Items27"),
            resources.GetString("cmbZoom.Items28")});
            this.cmbZoom.Name = "cmbZoom";
            resources.ApplyResources(this.cmbZoom, "cmbZoom");
            this.cmbZoom.SelectedIndexChanged += new System.EventHandler(this.cmbZoom_SelectedIndexChanged);
            this.cmbZoom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbZoom_KeyPress);
            // 
            // ToolStripSeparator5
            // 
            this.ToolStripSeparator5.Name = "ToolStripSeparator5";
            resources.ApplyResources(this.ToolStripSeparator5, "ToolStripSeparator5");
            // 
            // ToolStripButton23
            // 
            this.ToolStripButton23.BackColor = System.Drawing.SystemColors.Control;
            this.ToolStripButton23.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButton23.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ToolStripButton23, "ToolStripButton23");
            this.ToolStripButton23.Name = "ToolStripButton23";
            this.ToolStripButton23.Click += new System.EventHandler(this.ToolStripButton23_Click);
            // 
            // ToolStripButton9
            // 
            this.ToolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton9, "ToolStripButton9");
            this.ToolStripButton9.Name = "ToolStripButton9";
            this.ToolStripButton9.Click += new System.EventHandler(this.ToolStripButton9_Click);
            // 
            // ToolStripButton19
            // 
            this.ToolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton19, "ToolStripButton19");
            this.ToolStripButton19.Name = "ToolStripButton19";
            this.ToolStripButton19.Click += new System.EventHandler(this.ToolStripButton19_Click);
            // 
            // ToolStripSeparator26
            // 
            this.ToolStripSeparator26.Name = "ToolStripSeparator26";
            resources.ApplyResources(this.ToolStripSeparator26, "ToolStripSeparator26");
            // 
            // ToolStripButton2
            // 
            this.ToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButton2.Image = global::LannoVel.Properties.Resources.D143C720COIL4;
            resources.ApplyResources(this.ToolStripButton2, "ToolStripButton2");
            this.ToolStripButton2.Name = "ToolStripButton2";
            this.ToolStripButton2.Click += new System.EventHandler(this.ToolStripButton2_Click);
            // 
            // ToolStripButton84
            // 
            this.ToolStripButton84.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton84, "ToolStripButton84");
            this.ToolStripButton84.Name = "ToolStripButton84";
            this.ToolStripButton84.Click += new System.EventHandler(this.ToolStripButton84_Click);
            // 
            // ToolStripButton24
            // 
            this.ToolStripButton24.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButton24.Image = global::LannoVel.Properties.Resources.Printer;
            resources.ApplyResources(this.ToolStripButton24, "ToolStripButton24");
            this.ToolStripButton24.Name = "ToolStripButton24";
            this.ToolStripButton24.Click += new System.EventHandler(this.ToolStripButton24_Click);
            // 
            // ToolStripButton25
            // 
            this.ToolStripButton25.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButton25.Image = global::LannoVel.Properties.Resources.NewLabel;
            resources.ApplyResources(this.ToolStripButton25, "ToolStripButton25");
            this.ToolStripButton25.Name = "ToolStripButton25";
            this.ToolStripButton25.Click += new System.EventHandler(this.ToolStripButton25_Click);
            // 
            // ToolStripSeparator28
            // 
            this.ToolStripSeparator28.Name = "ToolStripSeparator28";
            resources.ApplyResources(this.ToolStripSeparator28, "ToolStripSeparator28");
            // 
            // ToolStripButton82
            // 
            this.ToolStripButton82.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton82, "ToolStripButton82");
            this.ToolStripButton82.Name = "ToolStripButton82";
            this.ToolStripButton82.Click += new System.EventHandler(this.ToolStripButton82_Click);
            // 
            // ToolStripButton83
            // 
            this.ToolStripButton83.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton83, "ToolStripButton83");
            this.ToolStripButton83.Name = "ToolStripButton83";
            this.ToolStripButton83.Click += new System.EventHandler(this.ToolStripButton83_Click);
            // 
            // ToolStripButton86
            // 
            this.ToolStripButton86.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton86, "ToolStripButton86");
            this.ToolStripButton86.Name = "ToolStripButton86";
            this.ToolStripButton86.Click += new System.EventHandler(this.ToolStripButton86_Click);
            // 
            // ToolStripButton87
            // 
            this.ToolStripButton87.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton87, "ToolStripButton87");
            this.ToolStripButton87.Name = "ToolStripButton87";
            this.ToolStripButton87.Click += new System.EventHandler(this.ToolStripButton87_Click);
            // 
            // ToolStripButton88
            // 
            this.ToolStripButton88.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton88, "ToolStripButton88");
            this.ToolStripButton88.Name = "ToolStripButton88";
            this.ToolStripButton88.Click += new System.EventHandler(this.ToolStripButton88_Click);
            // 
            // ToolStripButton89
            // 
            this.ToolStripButton89.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton89, "ToolStripButton89");
            this.ToolStripButton89.Name = "ToolStripButton89";
            this.ToolStripButton89.Click += new System.EventHandler(this.ToolStripButton89_Click);
            // 
            // ToolStripButton90
            // 
            this.ToolStripButton90.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton90, "ToolStripButton90");
            this.ToolStripButton90.Name = "ToolStripButton90";
            this.ToolStripButton90.Click += new System.EventHandler(this.ToolStripButton90_Click);
            // 
            // ToolStripButton91
            // 
            this.ToolStripButton91.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton91, "ToolStripButton91");
            this.ToolStripButton91.Name = "ToolStripButton91";
            this.ToolStripButton91.Click += new System.EventHandler(this.ToolStripButton91_Click);
            // 
            // ToolStripButton93
            // 
            this.ToolStripButton93.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton93, "ToolStripButton93");
            this.ToolStripButton93.Name = "ToolStripButton93";
            this.ToolStripButton93.Click += new System.EventHandler(this.ToolStripButton93_Click);
            // 
            // ToolStripButton94
            // 
            this.ToolStripButton94.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ToolStripButton94, "ToolStripButton94");
            this.ToolStripButton94.Name = "ToolStripButton94";
            this.ToolStripButton94.Click += new System.EventHandler(this.ToolStripButton94_Click);
            // 
            // ContextMenuStrip1
            // 
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClearPanel,
            this.mnuTemplate,
            this.mnuItem,
            this.mnuLoadData,
            this.mnu1DBar,
            this.ToolStripSeparator27,
            this.mnuBind,
            this.mnu2DBar,
            this.mnuImage,
            this.mnuText,
            this.ToolStripSeparator29,
            this.mnu0range,
            this.ToolStripSeparator30,
            this.mnuUndo,
            this.ToolStripSeparator32,
            this.mnuStandard});
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            resources.ApplyResources(this.ContextMenuStrip1, "ContextMenuStrip1");
            this.ContextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip1_Opening);
            // 
            // mnuClearPanel
            // 
            this.mnuClearPanel.Name = "mnuClearPanel";
            resources.ApplyResources(this.mnuClearPanel, "mnuClearPanel");
            this.mnuClearPanel.Click += new System.EventHandler(this.mnuClearPanel_Click);
            // 
            // mnuTemplate
            // 
            this.mnuTemplate.Name = "mnuTemplate";
            resources.ApplyResources(this.mnuTemplate, "mnuTemplate");
            this.mnuTemplate.Click += new System.EventHandler(this.mnuTemplate_Click);
            // 
            // mnuItem
            // 
            this.mnuItem.Name = "mnuItem";
            resources.ApplyResources(this.mnuItem, "mnuItem");
            this.mnuItem.Click += new System.EventHandler(this.mnuItem_Click);
            // 
            // mnuLoadData
            // 
            this.mnuLoadData.Name = "mnuLoadData";
            resources.ApplyResources(this.mnuLoadData, "mnuLoadData");
            this.mnuLoadData.Click += new System.EventHandler(this.mnuLoadData_Click);
            // 
            // mnu1DBar
            // 
            this.mnu1DBar.Name = "mnu1DBar";
            resources.ApplyResources(this.mnu1DBar, "mnu1DBar");
            this.mnu1DBar.Click += new System.EventHandler(this.mnu1DBar_Click);
            // 
            // ToolStripSeparator27
            // 
            this.ToolStripSeparator27.Name = "ToolStripSeparator27";
            resources.ApplyResources(this.ToolStripSeparator27, "ToolStripSeparator27");
            // 
            // mnuBind
            // 
            this.mnuBind.Name = "mnuBind";
            resources.ApplyResources(this.mnuBind, "mnuBind");
            this.mnuBind.Click += new System.EventHandler(this.mnuBind_Click);
            // 
            // mnu2DBar
            // 
            this.mnu2DBar.Name = "mnu2DBar";
            resources.ApplyResources(this.mnu2DBar, "mnu2DBar");
            this.mnu2DBar.Click += new System.EventHandler(this.mnu2DBar_Click);
            // 
            // mnuImage
            // 
            this.mnuImage.Name = "mnuImage";
            resources.ApplyResources(this.mnuImage, "mnuImage");
            this.mnuImage.Click += new System.EventHandler(this.mnuImage_Click);
            // 
            // mnuText
            // 
            this.mnuText.Name = "mnuText";
            resources.ApplyResources(this.mnuText, "mnuText");
            this.mnuText.Click += new System.EventHandler(this.mnuText_Click);
            // 
            // ToolStripSeparator29
            // 
            this.ToolStripSeparator29.Name = "ToolStripSeparator29";
            resources.ApplyResources(this.ToolStripSeparator29, "ToolStripSeparator29");
            // 
            // mnu0range
            // 
            this.mnu0range.Name = "mnu0range";
            resources.ApplyResources(this.mnu0range, "mnu0range");
            this.mnu0range.Click += new System.EventHandler(this.mnu0range_Click);
            // 
            // ToolStripSeparator30
            // 
            this.ToolStripSeparator30.Name = "ToolStripSeparator30";
            resources.ApplyResources(this.ToolStripSeparator30, "ToolStripSeparator30");
            // 
            // mnuUndo
            // 
            this.mnuUndo.Name = "mnuUndo";
            resources.ApplyResources(this.mnuUndo, "mnuUndo");
            this.mnuUndo.Click += new System.EventHandler(this.mnuUndo_Click);
            // 
            // ToolStripSeparator32
            // 
            this.ToolStripSeparator32.Name = "ToolStripSeparator32";
            resources.ApplyResources(this.ToolStripSeparator32, "ToolStripSeparator32");
            // 
            // mnuStandard
            // 
            this.mnuStandard.Name = "mnuStandard";
            resources.ApplyResources(this.mnuStandard, "mnuStandard");
            this.mnuStandard.Click += new System.EventHandler(this.mnuStandard_Click);
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            // 
            // LabelForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.HScrollBar1);
            this.Controls.Add(this.VScrollBar1);
            this.Name = "LabelForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.LabelForm_Activated);
            this.Deactivate += new System.EventHandler(this.LabelForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LabelForm_FormClosing);
            this.Load += new System.EventHandler(this.LabelForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelForm_Paint);
            this.Resize += new System.EventHandler(this.LabelForm_Resize);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.ContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
