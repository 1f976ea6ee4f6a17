/*
 * Creates every control first, then sets each one up with layout suspended, and resumes layout
 * only once all are added to the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LannoVel
{
    /// <summary>
    /// The design window's controls (LabelForm.ToolbarLayout builds another window's toolbar and stays out of the
    /// build): the object toolbar that mainForm merges into its own (font, size, bold, italic, black
    /// background, rotation, alignment), the design panel's context menu with the item names
    /// DesignPanelContextMenu_Opening looks up, the scroll bars, the dialogs and the print document,
    /// and the form's own handlers. The design panels themselves are made in labelForm_Load. Texts
    /// and tool tips come from LabelForm.resx.
    /// </summary>
    public partial class LabelForm
    {
        private ToolStripMenuItem broughtToTopToolStripMenuItem;
        private ToolStripMenuItem sendToBackToolStripMenuItem;
        private ToolStripMenuItem forwardToolStripMenuItem;
        private ToolStripMenuItem backToolStripMenuItem;
        private ToolStripMenuItem objectPropertyToolStripMenuItem;
        private ToolStripMenuItem editObjectToolStripMenuItem;

        /// <summary>
        /// Each toolbar button and menu item gets its Name before ApplyResources, which looks its
        /// texts up by that name; separators get no resources. Buttons 1 to 3 switch to image style
        /// after the loop, because the loop sets every button to text style.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LabelForm));
            this.vScrollBar1 = new VScrollBar();
            this.hScrollBar1 = new HScrollBar();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.saveFileDialog1 = new SaveFileDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.toolStrip1 = new ToolStrip();
            this.toolStripComboBox1 = new ToolStripComboBox();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripComboBox2 = new ToolStripComboBox();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripButton8 = new ToolStripButton();
            this.toolStripButton9 = new ToolStripButton();
            this.toolStripButton10 = new ToolStripButton();
            this.toolStripButton11 = new ToolStripButton();
            this.toolStripButton12 = new ToolStripButton();
            this.toolStripButton13 = new ToolStripButton();
            this.toolStripButton14 = new ToolStripButton();
            this.toolStripButton15 = new ToolStripButton();
            this.toolStripButton16 = new ToolStripButton();
            this.toolStripButton17 = new ToolStripButton();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.pasteToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.selectAllToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.broughtToTopToolStripMenuItem = new ToolStripMenuItem();
            this.forwardToolStripMenuItem = new ToolStripMenuItem();
            this.backToolStripMenuItem = new ToolStripMenuItem();
            this.sendToBackToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.editObjectToolStripMenuItem = new ToolStripMenuItem();
            this.objectPropertyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // vScrollBar1, hScrollBar1
            // 
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Dock = DockStyle.Right;
            this.vScrollBar1.Scroll += new ScrollEventHandler(this.DesignPanelVScrollBar_Scroll);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Dock = DockStyle.Bottom;
            this.hScrollBar1.Scroll += new ScrollEventHandler(this.DesignPanelHScrollBar_Scroll);
            // 
            // toolStrip1: merged into mainForm's toolbar while this window is active
            // 
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Visible = false;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripComboBox1,
            this.toolStripSeparator1,
            this.toolStripComboBox2,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripSeparator4,
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripButton10,
            this.toolStripButton11,
            this.toolStripButton12,
            this.toolStripButton13,
            this.toolStripButton14,
            this.toolStripButton15,
            this.toolStripButton16,
            this.toolStripButton17});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new Size(140, 25);
            this.toolStripComboBox1.Enabled = false;
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.FontComboBox_SelectedIndexChanged);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new Size(60, 25);
            this.toolStripComboBox2.Enabled = false;
            this.toolStripComboBox2.Items.AddRange(new object[] { "6", "8", "9", "10", "11", "12", "14", "16", "18", "20", "24", "28", "36", "48", "72" });
            this.toolStripComboBox2.TextChanged += new System.EventHandler(this.FontSizeComboBox_TextChanged);
            this.toolStripComboBox2.KeyPress += new KeyPressEventHandler(this.FontSizeComboBox_KeyPress);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            ToolStripButton[] buttons = {
                this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripButton4,
                this.toolStripButton5, this.toolStripButton6, this.toolStripButton7, this.toolStripButton8,
                this.toolStripButton9, this.toolStripButton10, this.toolStripButton11, this.toolStripButton12,
                this.toolStripButton13, this.toolStripButton14, this.toolStripButton15, this.toolStripButton16,
                this.toolStripButton17 };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = "toolStripButton" + (i + 1);
                buttons[i].DisplayStyle = ToolStripItemDisplayStyle.Text;
                buttons[i].Enabled = false;
                resources.ApplyResources(buttons[i], buttons[i].Name);
            }
            // Bold, italic and black background show their state as an image.
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::LannoVel.Properties.Resources.Bold_1;
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::LannoVel.Properties.Resources.Italic_1;
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::LannoVel.Properties.Resources._2black;
            // The page turns whatever is selected.
            this.toolStripButton6.Enabled = true;
            this.toolStripButton7.Enabled = true;
            this.toolStripButton1.Click += new System.EventHandler(this.ObjectBoldToolButton_Click);
            this.toolStripButton2.Click += new System.EventHandler(this.ObjectItalicToolButton_Click);
            this.toolStripButton3.Click += new System.EventHandler(this.ObjectBackToolButton_Click);
            this.toolStripButton4.Click += new System.EventHandler(this.ObjectRotate_left_Click);
            this.toolStripButton5.Click += new System.EventHandler(this.ObjectRotate_right_Click);
            this.toolStripButton6.Click += new System.EventHandler(this.PageRotate_leftToolButton1_Click);
            this.toolStripButton7.Click += new System.EventHandler(this.PageRotate_rightToolButton_Click);
            this.toolStripButton8.Click += new System.EventHandler(this.ObjectAlignLeftToolButton_Click);
            this.toolStripButton9.Click += new System.EventHandler(this.ObjectAlignHMidToolButton_Click);
            this.toolStripButton10.Click += new System.EventHandler(this.ObjectAlignRightToolButton_Click);
            this.toolStripButton11.Click += new System.EventHandler(this.ObjectAlignTopToolButton_Click);
            this.toolStripButton12.Click += new System.EventHandler(this.ObjectAlignVMidToolButton_Click);
            this.toolStripButton13.Click += new System.EventHandler(this.ObjectAlignBottomToolButton_Click);
            this.toolStripButton14.Click += new System.EventHandler(this.ObjectHAlignToolButton_Click);
            this.toolStripButton15.Click += new System.EventHandler(this.ObjectVAlignToolButton_Click);
            this.toolStripButton16.Click += new System.EventHandler(this.ObjectRotate_45ToolButton_Click);
            this.toolStripButton17.Click += new System.EventHandler(this.ObjectRotate_45ToolButton1_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // contextMenuStrip1: the design panel's menu
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator5,
            this.selectAllToolStripMenuItem,
            this.toolStripSeparator6,
            this.broughtToTopToolStripMenuItem,
            this.forwardToolStripMenuItem,
            this.backToolStripMenuItem,
            this.sendToBackToolStripMenuItem,
            this.toolStripSeparator7,
            this.editObjectToolStripMenuItem,
            this.objectPropertyToolStripMenuItem});
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.DesignPanelContextMenu_Opening);
            this.cutToolStripMenuItem.Name = "CutObjectToolStripMenuItem";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.CutObjectToolStripMenuItem_Click);
            this.copyToolStripMenuItem.Name = "CopyObjectToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.CopyObjectToolStripMenuItem_Click);
            this.pasteToolStripMenuItem.Name = "PasteObjectToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.PasteObjectToolStripMenuItem_Click);
            this.deleteToolStripMenuItem.Name = "deleteObjectToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteObjectToolStripMenuItem_Click);
            this.selectAllToolStripMenuItem.Name = "selectAllObjectToolStripMenuItem";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllObjectToolStripMenuItem_Click);
            this.broughtToTopToolStripMenuItem.Name = "broughtToTopToolStripMenuItem";
            this.broughtToTopToolStripMenuItem.Click += new System.EventHandler(this.broughtToTopToolStripMenuItem_Click);
            this.forwardToolStripMenuItem.Name = "forwardToolStripMenuItem";
            this.forwardToolStripMenuItem.Click += new System.EventHandler(this.forwardToolStripMenuItem_Click);
            this.backToolStripMenuItem.Name = "backToolStripMenuItem";
            this.backToolStripMenuItem.Click += new System.EventHandler(this.backToolStripMenuItem_Click);
            this.sendToBackToolStripMenuItem.Name = "sendToBackToolStripMenuItem";
            this.sendToBackToolStripMenuItem.Click += new System.EventHandler(this.sendToBackToolStripMenuItem_Click);
            this.editObjectToolStripMenuItem.Name = "editObjectToolStripMenuItem";
            this.objectPropertyToolStripMenuItem.Name = "objectPropertyToolStripMenuItem";
            this.objectPropertyToolStripMenuItem.Click += new System.EventHandler(this.objectPropertyToolStripMenuItem_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            foreach (ToolStripItem item in this.contextMenuStrip1.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    resources.ApplyResources(item, item.Name);
                }
            }
            // 
            // openFileDialog1, saveFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            this.saveFileDialog1.FileName = "";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument1_PrintPage);
            // 
            // LabelForm
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.vScrollBar1);
            this.Name = "LabelForm";
            this.Activated += new System.EventHandler(this.labelForm_Activated);
            this.Deactivate += new System.EventHandler(this.labelForm_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.labelForm_FormClosing);
            this.Load += new System.EventHandler(this.labelForm_Load);
            this.Paint += new PaintEventHandler(this.labelForm_Paint);
            this.Resize += new System.EventHandler(this.labelForm_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
