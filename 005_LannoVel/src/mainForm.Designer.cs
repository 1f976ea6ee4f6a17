namespace LannoVel
{
    partial class mainForm
    {
        /// <summary>
        /// The main window's menus, toolbars and status bar in the fields mainForm.cs declares (the other
        /// pieces reach them under the names mainForm.Join.cs forwards), wired to the pieces' handlers;
        /// the layout is in mainForm.resx, which SetLang applies again for the chosen language.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem46 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem47 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem48 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem49 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem50 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton22 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton23 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton24 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton25 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton26 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton27 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton28 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton29 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton30 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton31 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton32 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton33 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem14,
            this.toolStripMenuItem22,
            this.toolStripMenuItem26,
            this.toolStripMenuItem34,
            this.toolStripMenuItem37,
            this.toolStripMenuItem41,
            this.toolStripMenuItem44});
            // The Window menu lists the open label windows.
            this.menuStrip1.MdiWindowListItem = this.toolStripMenuItem37;
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "&File";
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripSeparator1,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripSeparator2,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripSeparator3,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13});
            // The history and Exit are added each time the menu opens.
            this.toolStripMenuItem1.DropDownOpening += new System.EventHandler(this.productToolStripMenuItem_DropDownOpening);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "&New";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.NewLabelToolStripMenuItem_Click_1);
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "New from &Template";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.newTemplateToolStripMenuItem_Click);
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Text = "&Open...";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.openToolStripMenuItem1_Click);
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "Open &LSL File...";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.NewLabelToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Text = "&Save";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.closeToolStripMenuItem1_Click);
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Text = "Save &As...";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "&Close";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.CloseToolStripMenuItem_Click_1);
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Text = "Close A&ll";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.ExittoolStripMenuItem_Click_1);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Text = "Label Set&up...";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.labelSetupToolStripMenuItem_Click);
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Text = "Printer S&etup...";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.printerSetupToolStripMenuItem_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Text = "Print Pre&view";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.printtoolStripMenuItem_Click);
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Text = "&Print...";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.printLabelToolStripMenuItem_Click);
            //
            // toolStripMenuItem14
            //
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Text = "&Edit";
            this.toolStripMenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripSeparator4,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19,
            this.toolStripSeparator5,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21});
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Text = "&Undo";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.undoTool_Click);
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Text = "&Redo";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.redoTool_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Text = "Cu&t";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.cutTool_Click);
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Text = "&Copy";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.copyTool_Click);
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Text = "&Paste";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.pasteTool_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Text = "Select &All";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.selectalltoolStripButton_Click);
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Text = "&Delete";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.deletetoolStripButton_Click);
            //
            // toolStripMenuItem22
            //
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Text = "&View";
            this.toolStripMenuItem22.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem23,
            this.toolStripMenuItem24,
            this.toolStripMenuItem25});
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Text = "Zoom &In";
            this.toolStripMenuItem23.Click += new System.EventHandler(this.LabelsizeAdd_Click);
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Text = "&Default Size";
            this.toolStripMenuItem24.Click += new System.EventHandler(this.LabelSizeset_Click);
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Text = "Zoom &Out";
            this.toolStripMenuItem25.Click += new System.EventHandler(this.LabelSizeDec_Click);
            //
            // toolStripMenuItem26
            //
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Text = "&Draw";
            this.toolStripMenuItem26.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem27,
            this.toolStripMenuItem28,
            this.toolStripMenuItem29,
            this.toolStripMenuItem30,
            this.toolStripSeparator6,
            this.toolStripMenuItem31,
            this.toolStripMenuItem32,
            this.toolStripMenuItem33});
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Text = "Text &Flow";
            this.toolStripMenuItem27.Click += new System.EventHandler(this.textFlowToolStripButton_Click);
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Text = "&Barcode";
            this.toolStripMenuItem28.Click += new System.EventHandler(this.BarcodeToolStripButton_Click);
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Text = "&Image";
            this.toolStripMenuItem29.Click += new System.EventHandler(this.ImageToolStripButton_Click);
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Text = "&Rectangle";
            this.toolStripMenuItem30.Click += new System.EventHandler(this.RectangleToolStripButton_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripMenuItem31.Name = "toolStripMenuItem31";
            this.toolStripMenuItem31.Text = "&New RFID...";
            this.toolStripMenuItem31.Click += new System.EventHandler(this.newRfidToolStripMenuItem_Click);
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Text = "&Write RFID...";
            this.toolStripMenuItem32.Click += new System.EventHandler(this.writeRFIDTool_Click);
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Text = "Read from I&mage...";
            this.toolStripMenuItem33.Click += new System.EventHandler(this.Read_from_filemenuItem_Click);
            //
            // toolStripMenuItem34
            //
            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            this.toolStripMenuItem34.Text = "Data&base";
            this.toolStripMenuItem34.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem35,
            this.toolStripMenuItem36});
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Text = "&Connect Database...";
            this.toolStripMenuItem35.Click += new System.EventHandler(this.DataBaseConnect_Click);
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            this.toolStripMenuItem36.Text = "&Reselect Records...";
            this.toolStripMenuItem36.Click += new System.EventHandler(this.ReSelecttoolStripButton_Click);
            //
            // toolStripMenuItem37
            //
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            this.toolStripMenuItem37.Text = "&Window";
            this.toolStripMenuItem37.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem38,
            this.toolStripMenuItem39,
            this.toolStripMenuItem40});
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Text = "&Cascade";
            this.toolStripMenuItem38.Click += new System.EventHandler(this.Cascade_Click);
            this.toolStripMenuItem39.Name = "toolStripMenuItem39";
            this.toolStripMenuItem39.Text = "Tile &Horizontally";
            this.toolStripMenuItem39.Click += new System.EventHandler(this.Tile_Click);
            this.toolStripMenuItem40.Name = "toolStripMenuItem40";
            this.toolStripMenuItem40.Text = "Tile &Vertically";
            this.toolStripMenuItem40.Click += new System.EventHandler(this.mdiArrangeLie_Click);
            //
            // toolStripMenuItem41
            //
            this.toolStripMenuItem41.Name = "toolStripMenuItem41";
            this.toolStripMenuItem41.Text = "&Language";
            this.toolStripMenuItem41.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem42,
            this.toolStripMenuItem43});
            this.toolStripMenuItem42.Name = "toolStripMenuItem42";
            this.toolStripMenuItem42.Text = "&English";
            this.toolStripMenuItem42.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            this.toolStripMenuItem43.Name = "toolStripMenuItem43";
            this.toolStripMenuItem43.Text = "E&spañol";
            this.toolStripMenuItem43.Click += new System.EventHandler(this.spanishToolStripMenuItem_Click);
            //
            // toolStripMenuItem44
            //
            this.toolStripMenuItem44.Name = "toolStripMenuItem44";
            this.toolStripMenuItem44.Text = "&Help";
            this.toolStripMenuItem44.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem45,
            this.toolStripMenuItem46,
            this.toolStripSeparator7,
            this.toolStripMenuItem47,
            this.toolStripMenuItem48,
            this.toolStripMenuItem49,
            this.toolStripSeparator8,
            this.toolStripMenuItem50});
            this.toolStripMenuItem45.Name = "toolStripMenuItem45";
            this.toolStripMenuItem45.Text = "User &Manual";
            this.toolStripMenuItem45.Click += new System.EventHandler(this.userManualToolStripMenuItem_Click);
            this.toolStripMenuItem46.Name = "toolStripMenuItem46";
            this.toolStripMenuItem46.Text = "&Home Page";
            this.toolStripMenuItem46.Click += new System.EventHandler(this.homemenuItem_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripMenuItem47.Name = "toolStripMenuItem47";
            this.toolStripMenuItem47.Text = "&Register .label Files";
            this.toolStripMenuItem47.Click += new System.EventHandler(this.registerFileTypeToolStripMenuItem_Click);
            this.toolStripMenuItem48.Name = "toolStripMenuItem48";
            this.toolStripMenuItem48.Text = "&Security Service...";
            this.toolStripMenuItem48.Click += new System.EventHandler(this.securityServiceToolStripMenuItem_Click);
            this.toolStripMenuItem49.Name = "toolStripMenuItem49";
            this.toolStripMenuItem49.Text = "&Diagnostics";
            this.toolStripMenuItem49.Click += new System.EventHandler(this.diagnosticsToolStripMenuItem_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripMenuItem50.Name = "toolStripMenuItem50";
            this.toolStripMenuItem50.Text = "&About...";
            this.toolStripMenuItem50.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            //
            // toolStrip2: the main toolbar
            //
            this.toolStrip2.Name = "toolStrip2";
            // The buttons show their captions, so the toolbar wraps onto a second row rather than hiding them.
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripSeparator9,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripButton10,
            this.toolStripButton11,
            this.toolStripButton12,
            this.toolStripSeparator10,
            this.toolStripButton13,
            this.toolStripButton14,
            this.toolStripButton15,
            this.toolStripSeparator11,
            this.toolStripButton16,
            this.toolStripButton17,
            this.toolStripButton18,
            this.toolStripButton19,
            this.toolStripButton20,
            this.toolStripButton21,
            this.toolStripButton22,
            this.toolStripButton23,
            this.toolStripButton24,
            this.toolStripButton25,
            this.toolStripSeparator12,
            this.toolStripButton26,
            this.toolStripButton27,
            this.toolStripButton28,
            this.toolStripButton29,
            this.toolStripButton30,
            this.toolStripButton31,
            this.toolStripSeparator13,
            this.toolStripButton32,
            this.toolStripButton33});
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Text = "New";
            this.toolStripButton1.Click += new System.EventHandler(this.NewtoolStripButton_Click);
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Text = "Save";
            this.toolStripButton2.Click += new System.EventHandler(this.saveToolStripButton_Click);
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Text = "Preview";
            this.toolStripButton3.Click += new System.EventHandler(this.printToolStripButton_Click);
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Text = "Print";
            this.toolStripButton4.Click += new System.EventHandler(this.previewtoolStripMenuItem_Click);
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Text = "Label Setup";
            this.toolStripButton5.Click += new System.EventHandler(this.labelsettoolstripButton_Click);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton6.Text = "Undo";
            this.toolStripButton6.Click += new System.EventHandler(this.undoToolStripButton_Click);
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton7.Text = "Redo";
            this.toolStripButton7.Click += new System.EventHandler(this.redoToolStripButton_Click);
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton8.Text = "Cut";
            this.toolStripButton8.Click += new System.EventHandler(this.cutToolStripButton_Click);
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton9.Text = "Copy";
            this.toolStripButton9.Click += new System.EventHandler(this.copyToolStripButton_Click);
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton10.Text = "Paste";
            this.toolStripButton10.Click += new System.EventHandler(this.pasteToolStripButton_Click);
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton11.Text = "Select All";
            this.toolStripButton11.Click += new System.EventHandler(this.selectalltoolStripButton_Click);
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton12.Text = "Delete";
            this.toolStripButton12.Click += new System.EventHandler(this.deletetoolStripButton_Click);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton13.Text = "Zoom In";
            this.toolStripButton13.Click += new System.EventHandler(this.ZoomAddtoolStripButton_Click);
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton14.Text = "Default Size";
            this.toolStripButton14.Click += new System.EventHandler(this.ZoomsettoolStripButton_Click);
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton15.Text = "Zoom Out";
            this.toolStripButton15.Click += new System.EventHandler(this.ZoomDectoolStripButton_Click);
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton16.Text = "Text";
            this.toolStripButton16.Click += new System.EventHandler(this.textToolStripButton_Click);
            this.toolStripButton17.Name = "toolStripButton17";
            this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton17.Text = "Barcode";
            this.toolStripButton17.Click += new System.EventHandler(this.barcodeToolStripButton_Click);
            this.toolStripButton18.Name = "toolStripButton18";
            this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton18.Text = "RFID";
            this.toolStripButton18.Click += new System.EventHandler(this.rfidToolStripButton_Click);
            this.toolStripButton19.Name = "toolStripButton19";
            this.toolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton19.Text = "Line";
            this.toolStripButton19.Click += new System.EventHandler(this.lineToolStripButton_Click);
            this.toolStripButton20.Name = "toolStripButton20";
            this.toolStripButton20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton20.Text = "IP Export";
            this.toolStripButton20.Click += new System.EventHandler(this.ipExportToolStripButton_Click);
            this.toolStripButton21.Name = "toolStripButton21";
            this.toolStripButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton21.Text = "Rectangle";
            this.toolStripButton21.Click += new System.EventHandler(this.rectangleToolStripButton_Click);
            this.toolStripButton22.Name = "toolStripButton22";
            this.toolStripButton22.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton22.Text = "Image";
            this.toolStripButton22.Click += new System.EventHandler(this.imageToolStripButton_Click);
            this.toolStripButton23.Name = "toolStripButton23";
            this.toolStripButton23.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton23.Text = "Counter";
            this.toolStripButton23.Click += new System.EventHandler(this.counterToolStripButton_Click);
            this.toolStripButton24.Name = "toolStripButton24";
            this.toolStripButton24.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton24.Text = "Barcode Tool";
            this.toolStripButton24.Click += new System.EventHandler(this.BarcodeTool_Click);
            this.toolStripButton25.Name = "toolStripButton25";
            this.toolStripButton25.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton25.Text = "Image Tool";
            this.toolStripButton25.Click += new System.EventHandler(this.imageTool_Click);
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripButton26.Name = "toolStripButton26";
            this.toolStripButton26.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton26.Text = "Database";
            this.toolStripButton26.Click += new System.EventHandler(this.DatabaseConnettoolStripButton_Click);
            this.toolStripButton27.Name = "toolStripButton27";
            this.toolStripButton27.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton27.Text = "Reselect";
            this.toolStripButton27.Enabled = false;
            this.toolStripButton27.Click += new System.EventHandler(this.ReSelecttoolStripButton_Click_1);
            this.toolStripButton28.Name = "toolStripButton28";
            this.toolStripButton28.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton28.Text = "First";
            this.toolStripButton28.Enabled = false;
            this.toolStripButton28.Click += new System.EventHandler(this.DataBaseFirst_Click);
            this.toolStripButton29.Name = "toolStripButton29";
            this.toolStripButton29.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton29.Text = "Previous";
            this.toolStripButton29.Enabled = false;
            this.toolStripButton29.Click += new System.EventHandler(this.DataBaseUp_Click);
            this.toolStripButton30.Name = "toolStripButton30";
            this.toolStripButton30.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton30.Text = "Next";
            this.toolStripButton30.Enabled = false;
            this.toolStripButton30.Click += new System.EventHandler(this.DataBaseDown_Clcik);
            this.toolStripButton31.Name = "toolStripButton31";
            this.toolStripButton31.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton31.Text = "Last";
            this.toolStripButton31.Enabled = false;
            this.toolStripButton31.Click += new System.EventHandler(this.DataBaseLast_Click);
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripButton32.Name = "toolStripButton32";
            this.toolStripButton32.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton32.Text = "Tile Horizontally";
            this.toolStripButton32.Click += new System.EventHandler(this.mdiArrangeVertical_Click);
            this.toolStripButton33.Name = "toolStripButton33";
            this.toolStripButton33.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton33.Text = "Tile Vertically";
            this.toolStripButton33.Click += new System.EventHandler(this.arrangeiconstoolStripButton_Click);
            //
            // toolStrip1: takes the active label window's toolbar (mainForm_MdiChildActivate)
            //
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Visible = false;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            //
            // statusStrip1: mouse position, label window messages
            //
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // openFileDialog1: the open dialogs take several files
            //
            this.openFileDialog1.Multiselect = true;
            //
            // mainForm
            //
            this.Name = "mainForm";
            this.Text = "LannoVel";
            this.IsMdiContainer = true;
            // Mono raises no MdiChildActivate when the last label window closes (.NET does); the MDI area's
            // ControlRemoved stands in for it, so the window's merged toolbar goes back with it.
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is System.Windows.Forms.MdiClient)
                {
                    control.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.mdiClient_ControlRemoved);
                }
            }
            this.AllowDrop = true;
            this.MainMenuStrip = this.menuStrip1;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.MdiChildActivate += new System.EventHandler(this.mainForm_MdiChildActivate);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.mainForm_DragEnter);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.mainForm_DragDrop);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
