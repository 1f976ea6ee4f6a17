/*
 * Serves as the main tabbed window of the storage system: the side-bar menu opens child pages, and
 * the bottom bar shows the logged-in user and role. On load, the menu entries whose text appears
 * in the permission list from AppCommon.GetQXMenu are enabled, and FrmInitial is opened as a fixed
 * first tab. Most menu clicks build a new form and pass it to NewForm, which reuses an already
 * open child with the same Name instead of opening a second copy. Closing the window asks for
 * confirmation and then ends the whole process.
 */
namespace cyriZa
{
    using DevComponents.DotNetBar;
    using cyriZa.basis;
    using cyriZa.Common;
    using cyriZa.DLL;
    using cyriZa.Lableldesign;
    using cyriZa.PublicFrm;
    using cyriZa.RFIDUnmanned;
    using cyriZa.Storage;
    using cyriZa.sys;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmMain : Office2007Form
    {
        private ButtonItem buttonItem1;
        private ButtonItem buttonItem10;
        private ButtonItem buttonItem11;
        private ButtonItem buttonItem12;
        private ButtonItem buttonItem13;
        private ButtonItem buttonItem15;
        private ButtonItem buttonItem2;
        private ButtonItem buttonItem20;
        private ButtonItem buttonItem24;
        private ButtonItem buttonItem3;
        private ButtonItem buttonItem30;
        private ButtonItem buttonItem34;
        private ButtonItem buttonItem35;
        private ButtonItem buttonItem4;
        private ButtonItem buttonItem47;
        private ButtonItem buttonItem5;
        private ButtonItem buttonItem6;
        private ButtonItem buttonItem7;
        private ButtonItem buttonItem8;
        private ButtonItem buttonItem9;
        private Bar bar1;
        /// <summary>
        /// Gates the exit confirmation in FrmMain_FormClosing; it starts true and nothing in this
        /// class changes it, so every close attempt asks first.
        /// </summary>
        private bool blg = true;
        private IContainer components = null;
        private ButtonItem btn_kq;
        private ButtonItem btn_rose;
        private ButtonItem btn_user;
        private ExpandablePanel expandablePanel1;
        private LabelItem lbl_rose;
        private LabelItem lbl_srever;
        private LabelItem lbl_user;
        private PictureBox pictureBox1;
        private SideBar sideBar1;
        private SideBarPanelItem sideBarPanelItem1;
        private SideBarPanelItem sideBarPanelItem3;
        private SideBarPanelItem sideBarPanelItem4;
        private SideBarPanelItem sideBarPanelItem5;
        private SideBarPanelItem sideBarPanelItem6;
        private SideBarPanelItem sideBarPanelItem7;
        private SideBarPanelItem sideBarPanelItem8;
        private TabStrip tabStrip1;

        public FrmMain()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancel sets e.Cancel so the window stays open; OK calls Environment.Exit(0), which ends
        /// the process immediately rather than letting the close finish normally. Any exception
        /// raised in the prompt is swallowed by the empty catch, and the close then continues.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.blg)
                {
                    if (MessageBox.Show("你确定要退出仓储系统吗？", "灵天提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        Environment.Exit(0);
                    }
                }
            }
            catch
            {
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Replaces the banner image stored in the resources with the file in the application
            // folder; if that file is missing, PictureBox.Load throws and the rest of this handler
            // does not run.
            this.pictureBox1.Load(AppConfig.AppPath + @"Main_logo.jpg");
            base.Icon = AppCommon.GetIcon();
            base.Text = AppConfig.SysConfig.LTitle + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.lbl_user.Text = "用户：" + AppConfig.UserName;
            this.lbl_rose.Text = "角色：" + AppConfig.UserRole;
            this.lbl_srever.Text = "局域网/互联网";
            // Permission matching is by exact menu text: a sub-item is enabled only when some
            // string in the list equals its Text. Items with no match keep their designer state,
            // so those declared Enabled = false stay greyed out, while items never disabled in
            // InitializeComponent stay usable for every role. Duplicate entries only re-enable the
            // same item.
            System.Collections.Generic.List<string> qXMenu = AppCommon.GetQXMenu();
            foreach (SideBarPanelItem item in this.sideBar1.Panels)
            {
                for (int i = 0; i < item.SubItems.Count; i++)
                {
                    for (int j = 0; j < qXMenu.Count; j++)
                    {
                        if (item.SubItems[i].Text == qXMenu[j])
                        {
                            item.SubItems[i].Enabled = true;
                        }
                    }
                }
            }
            // Must run before the next line, because the tab strip gets a tab for each MDI child;
            // Tabs[0] exists only once this form is shown. Hiding its close button keeps the start
            // page open.
            this.NewForm(new FrmInitial());
            this.tabStrip1.Tabs[0].CloseButtonVisible = false;
        }

        /// <summary>
        /// Most side-bar buttons start disabled here and are switched on by FrmMain_Load from the
        /// permission list, so changing a button's Text changes whether it can ever be enabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.lbl_user = new DevComponents.DotNetBar.LabelItem();
            this.lbl_rose = new DevComponents.DotNetBar.LabelItem();
            this.lbl_srever = new DevComponents.DotNetBar.LabelItem();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.sideBar1 = new DevComponents.DotNetBar.SideBar();
            this.sideBarPanelItem6 = new DevComponents.DotNetBar.SideBarPanelItem();
            this.buttonItem34 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem24 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.sideBarPanelItem1 = new DevComponents.DotNetBar.SideBarPanelItem();
            this.btn_user = new DevComponents.DotNetBar.ButtonItem();
            this.btn_rose = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem47 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.sideBarPanelItem3 = new DevComponents.DotNetBar.SideBarPanelItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.btn_kq = new DevComponents.DotNetBar.ButtonItem();
            this.sideBarPanelItem8 = new DevComponents.DotNetBar.SideBarPanelItem();
            this.buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.sideBarPanelItem4 = new DevComponents.DotNetBar.SideBarPanelItem();
            this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.sideBarPanelItem5 = new DevComponents.DotNetBar.SideBarPanelItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem35 = new DevComponents.DotNetBar.ButtonItem();
            this.sideBarPanelItem7 = new DevComponents.DotNetBar.SideBarPanelItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem20 = new DevComponents.DotNetBar.ButtonItem();
            this.tabStrip1 = new DevComponents.DotNetBar.TabStrip();
            this.buttonItem30 = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.expandablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.ForeColor = System.Drawing.Color.Black;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1157, 61);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 342;
            this.pictureBox1.TabStop = false;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "bar1 (bar1)";
            this.bar1.AccessibleName = "bar1";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbl_user,
            this.lbl_rose,
            this.lbl_srever});
            this.bar1.Location = new System.Drawing.Point(0, 669);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(1157, 32);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 346;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // lbl_user
            // 
            this.lbl_user.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_user.Name = "lbl_user";
            this.lbl_user.Stretch = true;
            this.lbl_user.Symbol = "\uF007";
            this.lbl_user.Text = "labelItem1";
            // 
            // lbl_rose
            // 
            this.lbl_rose.Name = "lbl_rose";
            this.lbl_rose.Stretch = true;
            this.lbl_rose.Symbol = "59375";
            this.lbl_rose.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.lbl_rose.Text = "labelItem2";
            // 
            // lbl_srever
            // 
            this.lbl_srever.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_srever.Name = "lbl_srever";
            this.lbl_srever.Symbol = "58045";
            this.lbl_srever.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.lbl_srever.Text = "labelItem4";
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.TopToBottom;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel1.Controls.Add(this.sideBar1);
            this.expandablePanel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.expandablePanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel1.HideControlsWhenCollapsed = true;
            this.expandablePanel1.Location = new System.Drawing.Point(0, 61);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(155, 608);
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.StyleMouseDown.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandablePanel1.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandablePanel1.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.expandablePanel1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.StyleMouseOver.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground;
            this.expandablePanel1.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this.expandablePanel1.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.expandablePanel1.TabIndex = 350;
            this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.expandablePanel1.TitleText = "系统菜单";
            // 
            // sideBar1
            // 
            this.sideBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.sideBar1.AllowUserCustomize = false;
            this.sideBar1.Appearance = DevComponents.DotNetBar.eSideBarAppearance.Flat;
            this.sideBar1.BackColor = System.Drawing.Color.White;
            this.sideBar1.BorderStyle = DevComponents.DotNetBar.eBorderType.None;
            this.sideBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBar1.ExpandedPanel = this.sideBarPanelItem4;
            this.sideBar1.ForeColor = System.Drawing.Color.Black;
            this.sideBar1.Location = new System.Drawing.Point(0, 26);
            this.sideBar1.Name = "sideBar1";
            this.sideBar1.Panels.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sideBarPanelItem1,
            this.sideBarPanelItem3,
            this.sideBarPanelItem8,
            this.sideBarPanelItem4,
            this.sideBarPanelItem5,
            this.sideBarPanelItem6,
            this.sideBarPanelItem7});
            this.sideBar1.Size = new System.Drawing.Size(155, 582);
            this.sideBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sideBar1.TabIndex = 6;
            this.sideBar1.Text = "sideBar1";
            this.sideBar1.UsingSystemColors = true;
            // 
            // sideBarPanelItem6
            // 
            this.sideBarPanelItem6.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(246, 246, 246);
            this.sideBarPanelItem6.BackgroundStyle.BackColor2.Color = System.Drawing.Color.FromArgb(250, 250, 250);
            this.sideBarPanelItem6.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem6.BackgroundStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem6.BackgroundStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem6.FontBold = true;
            this.sideBarPanelItem6.HeaderHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem6.HeaderHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem6.HeaderHotStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem6.HeaderHotStyle.GradientAngle = 90;
            this.sideBarPanelItem6.HeaderSideHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem6.HeaderSideHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem6.HeaderSideHotStyle.GradientAngle = 90;
            this.sideBarPanelItem6.HeaderSideStyle.BackColor1.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.sideBarPanelItem6.HeaderSideStyle.BackColor2.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.sideBarPanelItem6.HeaderSideStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem6.HeaderSideStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem6.HeaderSideStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Left)));
            this.sideBarPanelItem6.HeaderSideStyle.GradientAngle = 90;
            this.sideBarPanelItem6.HeaderStyle.BackColor1.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem6.HeaderStyle.BackColor2.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem6.HeaderStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem6.HeaderStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem6.HeaderStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.sideBarPanelItem6.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.sideBarPanelItem6.HeaderStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem6.HeaderStyle.GradientAngle = 90;
            this.sideBarPanelItem6.Name = "sideBarPanelItem6";
            this.sideBarPanelItem6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem34,
            this.buttonItem24,
            this.buttonItem10});
            this.sideBarPanelItem6.Text = "库存管理";
            // 
            // buttonItem34
            // 
            this.buttonItem34.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem34.Enabled = false;
            this.buttonItem34.Name = "buttonItem34";
            this.buttonItem34.Symbol = "57778";
            this.buttonItem34.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem34.Text = "即时库存";
            this.buttonItem34.Click += new System.EventHandler(this.buttonItem34_Click);
            // 
            // buttonItem24
            // 
            this.buttonItem24.BeginGroup = true;
            this.buttonItem24.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem24.Enabled = false;
            this.buttonItem24.Name = "buttonItem24";
            this.buttonItem24.Symbol = "59633";
            this.buttonItem24.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem24.Text = "盘点单管理";
            this.buttonItem24.Click += new System.EventHandler(this.buttonItem24_Click);
            // 
            // buttonItem10
            // 
            this.buttonItem10.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem10.Enabled = false;
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Symbol = "58120";
            this.buttonItem10.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem10.Text = "同步数据";
            this.buttonItem10.Click += new System.EventHandler(this.buttonItem10_Click_1);
            // 
            // sideBarPanelItem1
            // 
            this.sideBarPanelItem1.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(246, 246, 246);
            this.sideBarPanelItem1.BackgroundStyle.BackColor2.Color = System.Drawing.Color.FromArgb(250, 250, 250);
            this.sideBarPanelItem1.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem1.BackgroundStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem1.BackgroundStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem1.FontBold = true;
            this.sideBarPanelItem1.HeaderHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem1.HeaderHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem1.HeaderHotStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem1.HeaderHotStyle.GradientAngle = 90;
            this.sideBarPanelItem1.HeaderSideHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem1.HeaderSideHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem1.HeaderSideHotStyle.GradientAngle = 90;
            this.sideBarPanelItem1.HeaderSideStyle.BackColor1.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.sideBarPanelItem1.HeaderSideStyle.BackColor2.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.sideBarPanelItem1.HeaderSideStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem1.HeaderSideStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem1.HeaderSideStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Left)));
            this.sideBarPanelItem1.HeaderSideStyle.GradientAngle = 90;
            this.sideBarPanelItem1.HeaderStyle.BackColor1.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem1.HeaderStyle.BackColor2.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem1.HeaderStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem1.HeaderStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem1.HeaderStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.sideBarPanelItem1.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.sideBarPanelItem1.HeaderStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem1.HeaderStyle.GradientAngle = 90;
            this.sideBarPanelItem1.Name = "sideBarPanelItem1";
            this.sideBarPanelItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_user,
            this.btn_rose,
            this.buttonItem47,
            this.buttonItem6,
            this.buttonItem7});
            this.sideBarPanelItem1.Text = "系统设置";
            // 
            // btn_user
            // 
            this.btn_user.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btn_user.Enabled = false;
            this.btn_user.Name = "btn_user";
            this.btn_user.Symbol = "59390";
            this.btn_user.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btn_user.Text = "用户管理";
            this.btn_user.Click += new System.EventHandler(this.btn_user_Click);
            // 
            // btn_rose
            // 
            this.btn_rose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btn_rose.Enabled = false;
            this.btn_rose.Name = "btn_rose";
            this.btn_rose.Symbol = "59387";
            this.btn_rose.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btn_rose.Text = "角色管理";
            this.btn_rose.Click += new System.EventHandler(this.btn_rose_Click);
            // 
            // buttonItem47
            // 
            this.buttonItem47.BeginGroup = true;
            this.buttonItem47.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem47.Enabled = false;
            this.buttonItem47.Name = "buttonItem47";
            this.buttonItem47.Symbol = "\uF013";
            this.buttonItem47.SymbolSize = 18F;
            this.buttonItem47.Text = "系统配置";
            this.buttonItem47.Click += new System.EventHandler(this.buttonItem47_Click);
            // 
            // buttonItem6
            // 
            this.buttonItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem6.Enabled = false;
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Symbol = "\uF086";
            this.buttonItem6.Text = "微信用户";
            this.buttonItem6.Visible = false;
            this.buttonItem6.Click += new System.EventHandler(this.buttonItem6_Click);
            // 
            // buttonItem7
            // 
            this.buttonItem7.BeginGroup = true;
            this.buttonItem7.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Symbol = "\uF14B";
            this.buttonItem7.SymbolSize = 20F;
            this.buttonItem7.Text = "模板设计";
            this.buttonItem7.Click += new System.EventHandler(this.buttonItem7_Click);
            // 
            // sideBarPanelItem3
            // 
            this.sideBarPanelItem3.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(246, 246, 246);
            this.sideBarPanelItem3.BackgroundStyle.BackColor2.Color = System.Drawing.Color.FromArgb(250, 250, 250);
            this.sideBarPanelItem3.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem3.BackgroundStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem3.BackgroundStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem3.FontBold = true;
            this.sideBarPanelItem3.HeaderHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem3.HeaderHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem3.HeaderHotStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem3.HeaderHotStyle.GradientAngle = 90;
            this.sideBarPanelItem3.HeaderSideHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem3.HeaderSideHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem3.HeaderSideHotStyle.GradientAngle = 90;
            this.sideBarPanelItem3.HeaderSideStyle.BackColor1.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.sideBarPanelItem3.HeaderSideStyle.BackColor2.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.sideBarPanelItem3.HeaderSideStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem3.HeaderSideStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem3.HeaderSideStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Left)));
            this.sideBarPanelItem3.HeaderSideStyle.GradientAngle = 90;
            this.sideBarPanelItem3.HeaderStyle.BackColor1.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem3.HeaderStyle.BackColor2.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem3.HeaderStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem3.HeaderStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem3.HeaderStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.sideBarPanelItem3.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.sideBarPanelItem3.HeaderStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem3.HeaderStyle.GradientAngle = 90;
            this.sideBarPanelItem3.Name = "sideBarPanelItem3";
            this.sideBarPanelItem3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem5,
            this.buttonItem3,
            this.buttonItem2,
            this.btn_kq});
            this.sideBarPanelItem3.Text = "基础数据";
            // 
            // buttonItem5
            // 
            this.buttonItem5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem5.Enabled = false;
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Symbol = "57528";
            this.buttonItem5.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem5.SymbolSize = 17F;
            this.buttonItem5.Text = "供应商管理";
            this.buttonItem5.Click += new System.EventHandler(this.buttonItem5_Click);
            // 
            // buttonItem3
            // 
            this.buttonItem3.BeginGroup = true;
            this.buttonItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem3.Enabled = false;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Symbol = "59632";
            this.buttonItem3.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem3.Text = "货位管理";
            this.buttonItem3.Click += new System.EventHandler(this.buttonItem3_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.Enabled = false;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Symbol = "59628";
            this.buttonItem2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem2.Text = "仓库管理";
            this.buttonItem2.Click += new System.EventHandler(this.buttonItem2_Click);
            // 
            // btn_kq
            // 
            this.btn_kq.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btn_kq.Enabled = false;
            this.btn_kq.Name = "btn_kq";
            this.btn_kq.Symbol = "59626";
            this.btn_kq.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btn_kq.Text = "货区管理";
            this.btn_kq.Click += new System.EventHandler(this.btn_kq_Click);
            // 
            // sideBarPanelItem8
            // 
            this.sideBarPanelItem8.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(246, 246, 246);
            this.sideBarPanelItem8.BackgroundStyle.BackColor2.Color = System.Drawing.Color.FromArgb(250, 250, 250);
            this.sideBarPanelItem8.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem8.BackgroundStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem8.BackgroundStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem8.FontBold = true;
            this.sideBarPanelItem8.HeaderHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem8.HeaderHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem8.HeaderHotStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem8.HeaderHotStyle.GradientAngle = 90;
            this.sideBarPanelItem8.HeaderSideHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem8.HeaderSideHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem8.HeaderSideHotStyle.GradientAngle = 90;
            this.sideBarPanelItem8.HeaderSideStyle.BackColor1.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.sideBarPanelItem8.HeaderSideStyle.BackColor2.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.sideBarPanelItem8.HeaderSideStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem8.HeaderSideStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem8.HeaderSideStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Left)));
            this.sideBarPanelItem8.HeaderSideStyle.GradientAngle = 90;
            this.sideBarPanelItem8.HeaderStyle.BackColor1.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem8.HeaderStyle.BackColor2.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem8.HeaderStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem8.HeaderStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem8.HeaderStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.sideBarPanelItem8.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.sideBarPanelItem8.HeaderStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem8.HeaderStyle.GradientAngle = 90;
            this.sideBarPanelItem8.Name = "sideBarPanelItem8";
            this.sideBarPanelItem8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem15,
            this.buttonItem4});
            this.sideBarPanelItem8.Text = "无人监控";
            // 
            // buttonItem15
            // 
            this.buttonItem15.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem15.Name = "buttonItem15";
            this.buttonItem15.Symbol = "\uF021";
            this.buttonItem15.Text = "无人值守监控";
            this.buttonItem15.Click += new System.EventHandler(this.buttonItem15_Click);
            // 
            // buttonItem4
            // 
            this.buttonItem4.BeginGroup = true;
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.Enabled = false;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Symbol = "\uF071";
            this.buttonItem4.SymbolSize = 18F;
            this.buttonItem4.Text = "报警记录查询";
            this.buttonItem4.Click += new System.EventHandler(this.buttonItem4_Click);
            // 
            // sideBarPanelItem4
            // 
            this.sideBarPanelItem4.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(246, 246, 246);
            this.sideBarPanelItem4.BackgroundStyle.BackColor2.Color = System.Drawing.Color.FromArgb(250, 250, 250);
            this.sideBarPanelItem4.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem4.BackgroundStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem4.BackgroundStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem4.FontBold = true;
            this.sideBarPanelItem4.HeaderHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem4.HeaderHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem4.HeaderHotStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem4.HeaderHotStyle.GradientAngle = 90;
            this.sideBarPanelItem4.HeaderSideHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem4.HeaderSideHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem4.HeaderSideHotStyle.GradientAngle = 90;
            this.sideBarPanelItem4.HeaderSideStyle.BackColor1.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.sideBarPanelItem4.HeaderSideStyle.BackColor2.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.sideBarPanelItem4.HeaderSideStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem4.HeaderSideStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem4.HeaderSideStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Left)));
            this.sideBarPanelItem4.HeaderSideStyle.GradientAngle = 90;
            this.sideBarPanelItem4.HeaderStyle.BackColor1.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem4.HeaderStyle.BackColor2.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem4.HeaderStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem4.HeaderStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem4.HeaderStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.sideBarPanelItem4.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.sideBarPanelItem4.HeaderStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem4.HeaderStyle.GradientAngle = 90;
            this.sideBarPanelItem4.Name = "sideBarPanelItem4";
            this.sideBarPanelItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem12,
            this.buttonItem13,
            this.buttonItem9,
            this.buttonItem1});
            this.sideBarPanelItem4.Text = "入库管理";
            // 
            // buttonItem12
            // 
            this.buttonItem12.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem12.Enabled = false;
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.Symbol = "57374";
            this.buttonItem12.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem12.SymbolSize = 18F;
            this.buttonItem12.Text = "物资批量导入";
            this.buttonItem12.Click += new System.EventHandler(this.buttonItem12_Click);
            // 
            // buttonItem13
            // 
            this.buttonItem13.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem13.Enabled = false;
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.Symbol = "57426";
            this.buttonItem13.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem13.SymbolSize = 18F;
            this.buttonItem13.Text = "物资采购";
            this.buttonItem13.Click += new System.EventHandler(this.buttonItem13_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.BeginGroup = true;
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Enabled = false;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Symbol = "57416";
            this.buttonItem1.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem1.Text = "归还记录";
            this.buttonItem1.Click += new System.EventHandler(this.buttonItem10_Click);
            // 
            // buttonItem9
            // 
            this.buttonItem9.BeginGroup = true;
            this.buttonItem9.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem9.Enabled = false;
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Symbol = "59565";
            this.buttonItem9.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem9.Text = "批量发卡";
            this.buttonItem9.Click += new System.EventHandler(this.buttonItem9_Click);
            // 
            // sideBarPanelItem5
            // 
            this.sideBarPanelItem5.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(246, 246, 246);
            this.sideBarPanelItem5.BackgroundStyle.BackColor2.Color = System.Drawing.Color.FromArgb(250, 250, 250);
            this.sideBarPanelItem5.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem5.BackgroundStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem5.BackgroundStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem5.CommandParameter = "";
            this.sideBarPanelItem5.FontBold = true;
            this.sideBarPanelItem5.HeaderHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem5.HeaderHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem5.HeaderHotStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem5.HeaderHotStyle.GradientAngle = 90;
            this.sideBarPanelItem5.HeaderSideHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem5.HeaderSideHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem5.HeaderSideHotStyle.GradientAngle = 90;
            this.sideBarPanelItem5.HeaderSideStyle.BackColor1.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.sideBarPanelItem5.HeaderSideStyle.BackColor2.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.sideBarPanelItem5.HeaderSideStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem5.HeaderSideStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem5.HeaderSideStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Left)));
            this.sideBarPanelItem5.HeaderSideStyle.GradientAngle = 90;
            this.sideBarPanelItem5.HeaderStyle.BackColor1.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem5.HeaderStyle.BackColor2.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem5.HeaderStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem5.HeaderStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem5.HeaderStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.sideBarPanelItem5.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.sideBarPanelItem5.HeaderStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem5.HeaderStyle.GradientAngle = 90;
            this.sideBarPanelItem5.ItemImageSize = DevComponents.DotNetBar.eBarImageSize.Medium;
            this.sideBarPanelItem5.Name = "sideBarPanelItem5";
            this.sideBarPanelItem5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem8,
            this.buttonItem35});
            this.sideBarPanelItem5.Text = "出库管理";
            // 
            // buttonItem8
            // 
            this.buttonItem8.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem8.Enabled = false;
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Symbol = "57529";
            this.buttonItem8.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem8.Text = "出库通知";
            this.buttonItem8.Click += new System.EventHandler(this.buttonItem8_Click);
            // 
            // buttonItem35
            // 
            this.buttonItem35.BeginGroup = true;
            this.buttonItem35.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem35.Enabled = false;
            this.buttonItem35.Name = "buttonItem35";
            this.buttonItem35.Symbol = "57519";
            this.buttonItem35.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem35.Text = "领用记录";
            this.buttonItem35.Click += new System.EventHandler(this.buttonItem35_Click);
            // 
            // sideBarPanelItem7
            // 
            this.sideBarPanelItem7.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(246, 246, 246);
            this.sideBarPanelItem7.BackgroundStyle.BackColor2.Color = System.Drawing.Color.FromArgb(250, 250, 250);
            this.sideBarPanelItem7.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem7.BackgroundStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem7.BackgroundStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem7.FontBold = true;
            this.sideBarPanelItem7.HeaderHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem7.HeaderHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem7.HeaderHotStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem7.HeaderHotStyle.GradientAngle = 90;
            this.sideBarPanelItem7.HeaderSideHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem7.HeaderSideHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem7.HeaderSideHotStyle.GradientAngle = 90;
            this.sideBarPanelItem7.HeaderSideStyle.BackColor1.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.sideBarPanelItem7.HeaderSideStyle.BackColor2.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.sideBarPanelItem7.HeaderSideStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem7.HeaderSideStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem7.HeaderSideStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Left)));
            this.sideBarPanelItem7.HeaderSideStyle.GradientAngle = 90;
            this.sideBarPanelItem7.HeaderStyle.BackColor1.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.sideBarPanelItem7.HeaderStyle.BackColor2.Color = System.Drawing.Color.FromArgb(135, 173, 228);
            this.sideBarPanelItem7.HeaderStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem7.HeaderStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0, 45, 150);
            this.sideBarPanelItem7.HeaderStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.sideBarPanelItem7.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.sideBarPanelItem7.HeaderStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.sideBarPanelItem7.HeaderStyle.GradientAngle = 90;
            this.sideBarPanelItem7.Name = "sideBarPanelItem7";
            this.sideBarPanelItem7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem11,
            this.buttonItem20});
            this.sideBarPanelItem7.Text = "帮助关于";
            // 
            // buttonItem11
            // 
            this.buttonItem11.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Symbol = "\uF02D";
            this.buttonItem11.Text = "操作说明";
            this.buttonItem11.Click += new System.EventHandler(this.ButtonItem11_Click_1);
            // 
            // buttonItem20
            // 
            this.buttonItem20.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem20.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem20.Image")));
            this.buttonItem20.Name = "buttonItem20";
            this.buttonItem20.Text = "关于我们";
            this.buttonItem20.Click += new System.EventHandler(this.buttonItem20_Click);
            // 
            // tabStrip1
            // 
            this.tabStrip1.AutoSelectAttachedControl = true;
            this.tabStrip1.CanReorderTabs = true;
            this.tabStrip1.CloseButtonOnTabsVisible = true;
            this.tabStrip1.CloseButtonVisible = false;
            this.tabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabStrip1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabStrip1.ForeColor = System.Drawing.Color.Black;
            this.tabStrip1.Location = new System.Drawing.Point(155, 61);
            this.tabStrip1.MdiForm = this;
            this.tabStrip1.MdiTabbedDocuments = true;
            this.tabStrip1.Name = "tabStrip1";
            this.tabStrip1.SelectedTab = null;
            this.tabStrip1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabStrip1.ShowMdiChildIcon = false;
            this.tabStrip1.Size = new System.Drawing.Size(1002, 27);
            this.tabStrip1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabStrip1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.tabStrip1.TabIndex = 351;
            this.tabStrip1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.SingleLine;
            this.tabStrip1.TabStop = false;
            this.tabStrip1.Text = "tabStrip1";
            // 
            // buttonItem30
            // 
            this.buttonItem30.BeginGroup = true;
            this.buttonItem30.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem30.Enabled = false;
            this.buttonItem30.Name = "buttonItem30";
            this.buttonItem30.Symbol = "\uF0C5";
            this.buttonItem30.Text = "入库记录";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 701);
            this.Controls.Add(this.tabStrip1);
            this.Controls.Add(this.expandablePanel1);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FrmMain";
            this.Text = "tornetix-智能化(RFID)物资管理系统(24小时无人值守)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.expandablePanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Each caller in this class passes a freshly built form; the cast throws
        /// InvalidCastException for anything that is not a Form.
        /// </summary>
        public void NewForm(object newform)
        {
            Form form = (Form) newform;
            form.WindowState = FormWindowState.Maximized;
            bool flag = true;
            foreach (Form form2 in base.MdiChildren)
            {
                // Identity is the Name property, not the object: clicking 即时库存 a second time
                // builds a new FrmStocks, finds the open one with the same Name, activates it and
                // never shows the new instance. Two different forms that share a Name would be
                // treated as the same page.
                if (form2.Name == form.Name)
                {
                    form2.Activate();
                    flag = false;
                    break;
                }
            }
            if (flag)
            {
                form.MdiParent = this;
                form.Show();
                form.Focus();
            }
            // Runs in both branches, on the passed form whether or not it was shown.
            form.Update();
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmTransferrecord());
        }

        private void buttonItem10_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmInboundrecord());
        }

        private void buttonItem10_Click_1(object sender, EventArgs e)
        {
            // Shown modally rather than through NewForm, so it gets no tab and blocks the main
            // window until it is closed.
            new FrmTBData().ShowDialog();
        }

        private void buttonItem11_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmOutboundrecord());
        }

        private void buttonItem12_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmExcelImport());
        }

        private void buttonItem13_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmStorages());
        }

        private void buttonItem15_Click(object sender, EventArgs e)
        {
            // The bare file name is resolved against the current working directory; the program
            // runs as a separate process, not as a tab in this window.
            System.Diagnostics.Process.Start("无人监控服务端.exe");
        }

        private void buttonItem2_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmWarehouse());
        }

        private void buttonItem20_Click(object sender, EventArgs e)
        {
            // Modal like the data-sync dialog, so it gets no tab and the main window waits until
            // it closes.
            new FrmAboutBox().ShowDialog();
        }

        private void buttonItem24_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmInventory());
        }

        private void buttonItem3_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmPositions());
        }

        private void buttonItem34_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmStocks());
        }

        private void buttonItem35_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmOutboundrecord());
        }

        private void buttonItem4_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmAlarmLog());
        }

        private void buttonItem47_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmsysConfig());
        }

        private void buttonItem5_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmSuppliers());
        }

        private void buttonItem6_Click(object sender, EventArgs e)
        {
            // This button is hidden in InitializeComponent, so this page opens only if that button
            // is made visible.
            this.NewForm(new Frmwx());
        }

        private void buttonItem7_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmTemplate());
        }

        private void buttonItem8_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmShippingNotice());
        }

        private void buttonItem9_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmPrint());
        }

        private void btn_kq_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmCargoarea());
        }

        private void btn_rose_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmCharacter());
        }

        private void btn_user_Click(object sender, EventArgs e)
        {
            this.NewForm(new FrmUsers());
        }

        private void ButtonItem11_Click_1(object sender, EventArgs e)
        {
            // Opened through the shell file association for .chm files. On Linux that is xdg-open (to the CHM viewer):
            // Mono's Process.Start meant to hand a document to it, but since Mono 6 it stops at "Access denied".
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "help.chm");
            else
                System.Diagnostics.Process.Start("help.chm");
        }
    }
}
