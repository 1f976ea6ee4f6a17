namespace LannoVel
{
    partial class TextPropertyForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextPropertyForm));
            this.dataLabel = new System.Windows.Forms.Label();
            this.variableTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.variableTypeComboBox = new System.Windows.Forms.ComboBox();
            this.variableTypeLabel = new System.Windows.Forms.Label();
            this.dataOptionsButton = new System.Windows.Forms.Button();
            this.databaseFieldComboBox = new System.Windows.Forms.ComboBox();
            this.dataSourceLabel = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.dataTabPage = new System.Windows.Forms.TabPage();
            this.variableListView = new System.Windows.Forms.ListView();
            this.typeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dataColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.previewGroupBox = new System.Windows.Forms.GroupBox();
            this.previewTextBox = new System.Windows.Forms.TextBox();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.removeVariableButton = new System.Windows.Forms.Button();
            this.addVariableButton = new System.Windows.Forms.Button();
            this.variableGroupBox = new System.Windows.Forms.GroupBox();
            this.dateTimeFormatComboBox = new System.Windows.Forms.ComboBox();
            this.shareNameLabel = new System.Windows.Forms.Label();
            this.shareNameComboBox = new System.Windows.Forms.ComboBox();
            this.variablesLabel = new System.Windows.Forms.Label();
            this.fontTabPage = new System.Windows.Forms.TabPage();
            this.outlineCheckBox = new System.Windows.Forms.CheckBox();
            this.templateHelpButton = new System.Windows.Forms.Button();
            this.templateTextBox = new System.Windows.Forms.TextBox();
            this.useTemplateCheckBox = new System.Windows.Forms.CheckBox();
            this.textColorComboBox = new System.Windows.Forms.ComboBox();
            this.textColorLabel = new System.Windows.Forms.Label();
            this.directionComboBox = new System.Windows.Forms.ComboBox();
            this.directionLabel = new System.Windows.Forms.Label();
            this.blackBackgroundCheckBox = new System.Windows.Forms.CheckBox();
            this.fontSizeComboBox = new System.Windows.Forms.ComboBox();
            this.fontStyleComboBox = new System.Windows.Forms.ComboBox();
            this.fontSizeLabel = new System.Windows.Forms.Label();
            this.fontStyleLabel = new System.Windows.Forms.Label();
            this.fontNameComboBox = new System.Windows.Forms.ComboBox();
            this.fontNameLabel = new System.Windows.Forms.Label();
            this.outlineGroupBox = new System.Windows.Forms.GroupBox();
            this.outlineWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.outlineStyleComboBox = new System.Windows.Forms.ComboBox();
            this.outlineStyleLabel = new System.Windows.Forms.Label();
            this.outlineColorComboBox = new System.Windows.Forms.ComboBox();
            this.outlineColorLabel = new System.Windows.Forms.Label();
            this.outlineWidthLabel = new System.Windows.Forms.Label();
            this.layoutTabPage = new System.Windows.Forms.TabPage();
            this.textAlignComboBox = new System.Windows.Forms.ComboBox();
            this.textAlignLabel = new System.Windows.Forms.Label();
            this.literalDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.literalDirectionLabel = new System.Windows.Forms.Label();
            this.rewindingDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.rewindingDirectionLabel = new System.Windows.Forms.Label();
            this.radiusUnitLabel = new System.Windows.Forms.Label();
            this.radiusTextBox = new System.Windows.Forms.TextBox();
            this.radiusLabel = new System.Windows.Forms.Label();
            this.radianUnitLabel = new System.Windows.Forms.Label();
            this.startAngleUnitLabel = new System.Windows.Forms.Label();
            this.startAngleTextBox = new System.Windows.Forms.TextBox();
            this.startAngleLabel = new System.Windows.Forms.Label();
            this.radianTextBox = new System.Windows.Forms.TextBox();
            this.radianLabel = new System.Windows.Forms.Label();
            this.textTypeComboBox = new System.Windows.Forms.ComboBox();
            this.textTypeLabel = new System.Windows.Forms.Label();
            this.textOverflowComboBox = new System.Windows.Forms.ComboBox();
            this.textOverflowLabel = new System.Windows.Forms.Label();
            this.textWidthUnitLabel = new System.Windows.Forms.Label();
            this.textWidthTextBox = new System.Windows.Forms.TextBox();
            this.textWidthLabel = new System.Windows.Forms.Label();
            this.lineGapUnitLabel = new System.Windows.Forms.Label();
            this.lineGapTextBox = new System.Windows.Forms.TextBox();
            this.lineGapComboBox = new System.Windows.Forms.ComboBox();
            this.lineGapLabel = new System.Windows.Forms.Label();
            this.charZoomNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.charZoomLabel = new System.Windows.Forms.Label();
            this.charGapUnitLabel = new System.Windows.Forms.Label();
            this.charGapTextBox = new System.Windows.Forms.TextBox();
            this.charGapLabel = new System.Windows.Forms.Label();
            this.positionTabPage = new System.Windows.Forms.TabPage();
            this.optionsGroupBox = new System.Windows.Forms.GroupBox();
            this.disallowDragCheckBox = new System.Windows.Forms.CheckBox();
            this.disallowPrintCheckBox = new System.Windows.Forms.CheckBox();
            this.transparentCheckBox = new System.Windows.Forms.CheckBox();
            this.positionGroupBox = new System.Windows.Forms.GroupBox();
            this.yUnitLabel = new System.Windows.Forms.Label();
            this.yPositionTextBox = new System.Windows.Forms.TextBox();
            this.yPositionLabel = new System.Windows.Forms.Label();
            this.xPositionTextBox = new System.Windows.Forms.TextBox();
            this.xUnitLabel = new System.Windows.Forms.Label();
            this.xPositionLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tabControl.SuspendLayout();
            this.dataTabPage.SuspendLayout();
            this.previewGroupBox.SuspendLayout();
            this.variableGroupBox.SuspendLayout();
            this.fontTabPage.SuspendLayout();
            this.outlineGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outlineWidthNumericUpDown)).BeginInit();
            this.layoutTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.charZoomNumericUpDown)).BeginInit();
            this.positionTabPage.SuspendLayout();
            this.optionsGroupBox.SuspendLayout();
            this.positionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataLabel
            // 
            resources.ApplyResources(this.dataLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22136));
            this.dataLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22136);
            // 
            // variableTextBox
            // 
            resources.ApplyResources(this.variableTextBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(29476));
            this.variableTextBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(29476);
            this.variableTextBox.TextChanged += new System.EventHandler(this.VariableTextBox_TextChanged);
            this.variableTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VariableTextBox_KeyPress);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(41486));
            this.okButton.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(41486);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OK_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(41506));
            this.cancelButton.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(41506);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // variableTypeComboBox
            // 
            this.variableTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.variableTypeComboBox.FormattingEnabled = true;
            this.variableTypeComboBox.Items.AddRange(new object[] {
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42728)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42778)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42830)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42882)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42934)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42986))});
            resources.ApplyResources(this.variableTypeComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43038));
            this.variableTypeComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43038);
            this.variableTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.VariableTypeComboBox_SelectedIndexChanged);
            // 
            // variableTypeLabel
            // 
            resources.ApplyResources(this.variableTypeLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43076));
            this.variableTypeLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43076);
            // 
            // dataOptionsButton
            // 
            resources.ApplyResources(this.dataOptionsButton, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43092));
            this.dataOptionsButton.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43092);
            this.dataOptionsButton.UseVisualStyleBackColor = true;
            this.dataOptionsButton.Click += new System.EventHandler(this.DataOptionsButton_Click);
            // 
            // databaseFieldComboBox
            // 
            this.databaseFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.databaseFieldComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.databaseFieldComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43142));
            this.databaseFieldComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43142);
            this.databaseFieldComboBox.SelectedIndexChanged += new System.EventHandler(this.DatabaseFieldComboBox_SelectedIndexChanged);
            // 
            // dataSourceLabel
            // 
            resources.ApplyResources(this.dataSourceLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43192));
            this.dataSourceLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43192);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.dataTabPage);
            this.tabControl.Controls.Add(this.fontTabPage);
            this.tabControl.Controls.Add(this.layoutTabPage);
            this.tabControl.Controls.Add(this.positionTabPage);
            resources.ApplyResources(this.tabControl, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43224));
            this.tabControl.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43224);
            this.tabControl.SelectedIndex = 0;
            // 
            // dataTabPage
            // 
            this.dataTabPage.Controls.Add(this.variableListView);
            this.dataTabPage.Controls.Add(this.previewGroupBox);
            this.dataTabPage.Controls.Add(this.moveDownButton);
            this.dataTabPage.Controls.Add(this.moveUpButton);
            this.dataTabPage.Controls.Add(this.removeVariableButton);
            this.dataTabPage.Controls.Add(this.addVariableButton);
            this.dataTabPage.Controls.Add(this.variableGroupBox);
            this.dataTabPage.Controls.Add(this.variablesLabel);
            resources.ApplyResources(this.dataTabPage, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43250));
            this.dataTabPage.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43250);
            this.dataTabPage.UseVisualStyleBackColor = true;
            // 
            // variableListView
            // 
            this.variableListView.AutoArrange = false;
            this.variableListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.typeColumnHeader,
            this.dataColumnHeader});
            this.variableListView.FullRowSelect = true;
            this.variableListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.variableListView.HideSelection = false;
            resources.ApplyResources(this.variableListView, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43270));
            this.variableListView.MultiSelect = false;
            this.variableListView.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43270);
            this.variableListView.ShowGroups = false;
            this.variableListView.UseCompatibleStateImageBehavior = false;
            this.variableListView.View = System.Windows.Forms.View.Details;
            this.variableListView.SelectedIndexChanged += new System.EventHandler(this.VariableListView_SelectedIndexChanged);
            this.variableListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VariableListView_MouseUp);
            // 
            // typeColumnHeader
            // 
            resources.ApplyResources(this.typeColumnHeader, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43310));
            // 
            // dataColumnHeader
            // 
            resources.ApplyResources(this.dataColumnHeader, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43340));
            // 
            // previewGroupBox
            // 
            this.previewGroupBox.Controls.Add(this.previewTextBox);
            resources.ApplyResources(this.previewGroupBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43370));
            this.previewGroupBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43370);
            this.previewGroupBox.TabStop = false;
            // 
            // previewTextBox
            // 
            this.previewTextBox.BackColor = System.Drawing.Color.White;
            this.previewTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.previewTextBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43392));
            this.previewTextBox.ForeColor = System.Drawing.Color.Black;
            this.previewTextBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43392);
            this.previewTextBox.ReadOnly = true;
            // 
            // moveDownButton
            // 
            resources.ApplyResources(this.moveDownButton, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43426));
            this.moveDownButton.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43426);
            this.toolTip.SetToolTip(this.moveDownButton, resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43472)));
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // moveUpButton
            // 
            resources.ApplyResources(this.moveUpButton, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43534));
            this.moveUpButton.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43534);
            this.toolTip.SetToolTip(this.moveUpButton, resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43576)));
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // removeVariableButton
            // 
            resources.ApplyResources(this.removeVariableButton, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43634));
            this.removeVariableButton.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43634);
            this.toolTip.SetToolTip(this.removeVariableButton, resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43678)));
            this.removeVariableButton.UseVisualStyleBackColor = true;
            this.removeVariableButton.Click += new System.EventHandler(this.RemoveVarButton_Click);
            // 
            // addVariableButton
            // 
            resources.ApplyResources(this.addVariableButton, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43738));
            this.addVariableButton.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43738);
            this.toolTip.SetToolTip(this.addVariableButton, resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43782)));
            this.addVariableButton.UseVisualStyleBackColor = true;
            this.addVariableButton.Click += new System.EventHandler(this.AddVarButton_Click);
            // 
            // variableGroupBox
            // 
            this.variableGroupBox.Controls.Add(this.dateTimeFormatComboBox);
            this.variableGroupBox.Controls.Add(this.shareNameLabel);
            this.variableGroupBox.Controls.Add(this.shareNameComboBox);
            this.variableGroupBox.Controls.Add(this.variableTypeLabel);
            this.variableGroupBox.Controls.Add(this.variableTypeComboBox);
            this.variableGroupBox.Controls.Add(this.dataSourceLabel);
            this.variableGroupBox.Controls.Add(this.databaseFieldComboBox);
            this.variableGroupBox.Controls.Add(this.dataLabel);
            this.variableGroupBox.Controls.Add(this.variableTextBox);
            this.variableGroupBox.Controls.Add(this.dataOptionsButton);
            resources.ApplyResources(this.variableGroupBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43842));
            this.variableGroupBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43842);
            this.variableGroupBox.TabStop = false;
            // 
            // dateTimeFormatComboBox
            // 
            this.dateTimeFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dateTimeFormatComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.dateTimeFormatComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43864));
            this.dateTimeFormatComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43864);
            this.dateTimeFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.DateTimeFormatComboBox_SelectedIndexChanged);
            // 
            // shareNameLabel
            // 
            resources.ApplyResources(this.shareNameLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43902));
            this.shareNameLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43902);
            // 
            // shareNameComboBox
            // 
            this.shareNameComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.shareNameComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43918));
            this.shareNameComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43918);
            this.shareNameComboBox.SelectedIndexChanged += new System.EventHandler(this.ShareNameComboBox_SelectedIndexChanged);
            this.shareNameComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ShareNameComboBox_KeyPress);
            this.shareNameComboBox.Leave += new System.EventHandler(this.ShareNameComboBox_Leave);
            // 
            // variablesLabel
            // 
            resources.ApplyResources(this.variablesLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43966));
            this.variablesLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43966);
            // 
            // fontTabPage
            // 
            this.fontTabPage.Controls.Add(this.outlineCheckBox);
            this.fontTabPage.Controls.Add(this.templateHelpButton);
            this.fontTabPage.Controls.Add(this.templateTextBox);
            this.fontTabPage.Controls.Add(this.useTemplateCheckBox);
            this.fontTabPage.Controls.Add(this.textColorComboBox);
            this.fontTabPage.Controls.Add(this.textColorLabel);
            this.fontTabPage.Controls.Add(this.directionComboBox);
            this.fontTabPage.Controls.Add(this.directionLabel);
            this.fontTabPage.Controls.Add(this.blackBackgroundCheckBox);
            this.fontTabPage.Controls.Add(this.fontSizeComboBox);
            this.fontTabPage.Controls.Add(this.fontStyleComboBox);
            this.fontTabPage.Controls.Add(this.fontSizeLabel);
            this.fontTabPage.Controls.Add(this.fontStyleLabel);
            this.fontTabPage.Controls.Add(this.fontNameComboBox);
            this.fontTabPage.Controls.Add(this.fontNameLabel);
            this.fontTabPage.Controls.Add(this.outlineGroupBox);
            resources.ApplyResources(this.fontTabPage, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57260));
            this.fontTabPage.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57260);
            this.fontTabPage.UseVisualStyleBackColor = true;
            // 
            // outlineCheckBox
            // 
            resources.ApplyResources(this.outlineCheckBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123494));
            this.outlineCheckBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123494);
            this.outlineCheckBox.UseVisualStyleBackColor = true;
            this.outlineCheckBox.CheckedChanged += new System.EventHandler(this.OutlineCheckBox_CheckedChanged);
            // 
            // templateHelpButton
            // 
            resources.ApplyResources(this.templateHelpButton, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44024));
            this.templateHelpButton.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44024);
            this.templateHelpButton.UseVisualStyleBackColor = true;
            this.templateHelpButton.Click += new System.EventHandler(this.TemplateHelpButton_Click);
            // 
            // templateTextBox
            // 
            resources.ApplyResources(this.templateTextBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44074));
            this.templateTextBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44074);
            // 
            // useTemplateCheckBox
            // 
            resources.ApplyResources(this.useTemplateCheckBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44118));
            this.useTemplateCheckBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44118);
            this.useTemplateCheckBox.UseVisualStyleBackColor = true;
            // 
            // textColorComboBox
            // 
            this.textColorComboBox.BackColor = System.Drawing.Color.Black;
            this.textColorComboBox.ForeColor = System.Drawing.Color.Black;
            this.textColorComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.textColorComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57280));
            this.textColorComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57280);
            this.textColorComboBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextColorComboBox_MouseDown);
            // 
            // textColorLabel
            // 
            resources.ApplyResources(this.textColorLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57362));
            this.textColorLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57362);
            // 
            // directionComboBox
            // 
            this.directionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.directionComboBox.FormattingEnabled = true;
            this.directionComboBox.Items.AddRange(new object[] {
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42242)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42294)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42348)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42402)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42456)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42510)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42564)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42618))});
            resources.ApplyResources(this.directionComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42672));
            this.directionComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42672);
            // 
            // directionLabel
            // 
            resources.ApplyResources(this.directionLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42712));
            this.directionLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42712);
            // 
            // blackBackgroundCheckBox
            // 
            resources.ApplyResources(this.blackBackgroundCheckBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57510));
            this.blackBackgroundCheckBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57510);
            this.blackBackgroundCheckBox.UseVisualStyleBackColor = true;
            // 
            // fontSizeComboBox
            // 
            this.fontSizeComboBox.FormattingEnabled = true;
            this.fontSizeComboBox.Items.AddRange(new object[] {
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57562)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57612)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57664)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57716)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57768)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57820)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57872)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57924)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57976)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58028)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58080)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58134)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58188)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58242)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58296)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58350)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58404)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58458)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58512))});
            resources.ApplyResources(this.fontSizeComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58566));
            this.fontSizeComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58566);
            // 
            // fontStyleComboBox
            // 
            this.fontStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontStyleComboBox.FormattingEnabled = true;
            this.fontStyleComboBox.Items.AddRange(new object[] {
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58604)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58656)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58710)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58764))});
            resources.ApplyResources(this.fontStyleComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58818));
            this.fontStyleComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58818);
            // 
            // fontSizeLabel
            // 
            resources.ApplyResources(this.fontSizeLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58858));
            this.fontSizeLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58858);
            // 
            // fontStyleLabel
            // 
            resources.ApplyResources(this.fontStyleLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58890));
            this.fontStyleLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58890);
            // 
            // fontNameComboBox
            // 
            this.fontNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontNameComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.fontNameComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58924));
            this.fontNameComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58924);
            this.fontNameComboBox.SelectedIndexChanged += new System.EventHandler(this.FontNameComboBox_SelectedIndexChanged);
            // 
            // fontNameLabel
            // 
            resources.ApplyResources(this.fontNameLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58962));
            this.fontNameLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58962);
            // 
            // outlineGroupBox
            // 
            this.outlineGroupBox.Controls.Add(this.outlineWidthNumericUpDown);
            this.outlineGroupBox.Controls.Add(this.outlineStyleComboBox);
            this.outlineGroupBox.Controls.Add(this.outlineStyleLabel);
            this.outlineGroupBox.Controls.Add(this.outlineColorComboBox);
            this.outlineGroupBox.Controls.Add(this.outlineColorLabel);
            this.outlineGroupBox.Controls.Add(this.outlineWidthLabel);
            resources.ApplyResources(this.outlineGroupBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123538));
            this.outlineGroupBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123538);
            this.outlineGroupBox.TabStop = false;
            // 
            // outlineWidthNumericUpDown
            // 
            resources.ApplyResources(this.outlineWidthNumericUpDown, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123582));
            this.outlineWidthNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.outlineWidthNumericUpDown.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123582);
            this.outlineWidthNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // outlineStyleComboBox
            // 
            this.outlineStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outlineStyleComboBox.FormattingEnabled = true;
            this.outlineStyleComboBox.Items.AddRange(new object[] {
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123656)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123732)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123810)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123888)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(123966))});
            resources.ApplyResources(this.outlineStyleComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124044));
            this.outlineStyleComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124044);
            // 
            // outlineStyleLabel
            // 
            resources.ApplyResources(this.outlineStyleLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95082));
            this.outlineStyleLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95082);
            // 
            // outlineColorComboBox
            // 
            this.outlineColorComboBox.BackColor = System.Drawing.Color.Black;
            this.outlineColorComboBox.ForeColor = System.Drawing.Color.Black;
            this.outlineColorComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.outlineColorComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124108));
            this.outlineColorComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124108);
            this.outlineColorComboBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OutlineColorComboBox_MouseDown);
            // 
            // outlineColorLabel
            // 
            resources.ApplyResources(this.outlineColorLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(93970));
            this.outlineColorLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(93970);
            // 
            // outlineWidthLabel
            // 
            resources.ApplyResources(this.outlineWidthLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124172));
            this.outlineWidthLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124172);
            // 
            // layoutTabPage
            // 
            this.layoutTabPage.Controls.Add(this.textAlignComboBox);
            this.layoutTabPage.Controls.Add(this.textAlignLabel);
            this.layoutTabPage.Controls.Add(this.literalDirectionComboBox);
            this.layoutTabPage.Controls.Add(this.literalDirectionLabel);
            this.layoutTabPage.Controls.Add(this.rewindingDirectionComboBox);
            this.layoutTabPage.Controls.Add(this.rewindingDirectionLabel);
            this.layoutTabPage.Controls.Add(this.radiusUnitLabel);
            this.layoutTabPage.Controls.Add(this.radiusTextBox);
            this.layoutTabPage.Controls.Add(this.radiusLabel);
            this.layoutTabPage.Controls.Add(this.radianUnitLabel);
            this.layoutTabPage.Controls.Add(this.startAngleUnitLabel);
            this.layoutTabPage.Controls.Add(this.startAngleTextBox);
            this.layoutTabPage.Controls.Add(this.startAngleLabel);
            this.layoutTabPage.Controls.Add(this.radianTextBox);
            this.layoutTabPage.Controls.Add(this.radianLabel);
            this.layoutTabPage.Controls.Add(this.textTypeComboBox);
            this.layoutTabPage.Controls.Add(this.textTypeLabel);
            this.layoutTabPage.Controls.Add(this.textOverflowComboBox);
            this.layoutTabPage.Controls.Add(this.textOverflowLabel);
            this.layoutTabPage.Controls.Add(this.textWidthUnitLabel);
            this.layoutTabPage.Controls.Add(this.textWidthTextBox);
            this.layoutTabPage.Controls.Add(this.textWidthLabel);
            this.layoutTabPage.Controls.Add(this.lineGapUnitLabel);
            this.layoutTabPage.Controls.Add(this.lineGapTextBox);
            this.layoutTabPage.Controls.Add(this.lineGapComboBox);
            this.layoutTabPage.Controls.Add(this.lineGapLabel);
            this.layoutTabPage.Controls.Add(this.charZoomNumericUpDown);
            this.layoutTabPage.Controls.Add(this.charZoomLabel);
            this.layoutTabPage.Controls.Add(this.charGapUnitLabel);
            this.layoutTabPage.Controls.Add(this.charGapTextBox);
            this.layoutTabPage.Controls.Add(this.charGapLabel);
            resources.ApplyResources(this.layoutTabPage, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43982));
            this.layoutTabPage.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43982);
            this.layoutTabPage.UseVisualStyleBackColor = true;
            // 
            // textAlignComboBox
            // 
            this.textAlignComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textAlignComboBox.FormattingEnabled = true;
            this.textAlignComboBox.Items.AddRange(new object[] {
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124190)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124250)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124312))});
            resources.ApplyResources(this.textAlignComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124374));
            this.textAlignComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124374);
            // 
            // textAlignLabel
            // 
            resources.ApplyResources(this.textAlignLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94034));
            this.textAlignLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94034);
            // 
            // literalDirectionComboBox
            // 
            this.literalDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.literalDirectionComboBox.FormattingEnabled = true;
            this.literalDirectionComboBox.Items.AddRange(new object[] {
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124422)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124488))});
            resources.ApplyResources(this.literalDirectionComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124556));
            this.literalDirectionComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124556);
            // 
            // literalDirectionLabel
            // 
            resources.ApplyResources(this.literalDirectionLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94228));
            this.literalDirectionLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94228);
            // 
            // rewindingDirectionComboBox
            // 
            this.rewindingDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rewindingDirectionComboBox.FormattingEnabled = true;
            this.rewindingDirectionComboBox.Items.AddRange(new object[] {
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124610)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124680))});
            resources.ApplyResources(this.rewindingDirectionComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124752));
            this.rewindingDirectionComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124752);
            // 
            // rewindingDirectionLabel
            // 
            resources.ApplyResources(this.rewindingDirectionLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94172));
            this.rewindingDirectionLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94172);
            // 
            // radiusUnitLabel
            // 
            resources.ApplyResources(this.radiusUnitLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94154));
            this.radiusUnitLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94154);
            // 
            // radiusTextBox
            // 
            resources.ApplyResources(this.radiusTextBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124810));
            this.radiusTextBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124810);
            this.radiusTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RadiusTextBox_KeyPress);
            // 
            // radiusLabel
            // 
            resources.ApplyResources(this.radiusLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94096));
            this.radiusLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94096);
            // 
            // radianUnitLabel
            // 
            resources.ApplyResources(this.radianUnitLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95196));
            this.radianUnitLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95196);
            // 
            // startAngleUnitLabel
            // 
            resources.ApplyResources(this.startAngleUnitLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(93828));
            this.startAngleUnitLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(93828);
            // 
            // startAngleTextBox
            // 
            resources.ApplyResources(this.startAngleTextBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124858));
            this.startAngleTextBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124858);
            this.startAngleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StartAngleTextBox_KeyPress);
            // 
            // startAngleLabel
            // 
            resources.ApplyResources(this.startAngleLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94360));
            this.startAngleLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94360);
            // 
            // radianTextBox
            // 
            resources.ApplyResources(this.radianTextBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124906));
            this.radianTextBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124906);
            this.radianTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RadianTextBox_KeyPress);
            // 
            // radianLabel
            // 
            resources.ApplyResources(this.radianLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(72018));
            this.radianLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(72018);
            // 
            // textTypeComboBox
            // 
            this.textTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textTypeComboBox.FormattingEnabled = true;
            this.textTypeComboBox.Items.AddRange(new object[] {
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124946)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(124996)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125048))});
            resources.ApplyResources(this.textTypeComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125100));
            this.textTypeComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125100);
            this.textTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.TextTypeComboBox_SelectedIndexChanged);
            // 
            // textTypeLabel
            // 
            resources.ApplyResources(this.textTypeLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44418));
            this.textTypeLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44418);
            // 
            // textOverflowComboBox
            // 
            this.textOverflowComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textOverflowComboBox.FormattingEnabled = true;
            this.textOverflowComboBox.Items.AddRange(new object[] {
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125138)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125204)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125272))});
            resources.ApplyResources(this.textOverflowComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125340));
            this.textOverflowComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125340);
            this.textOverflowComboBox.SelectedIndexChanged += new System.EventHandler(this.TextOverflowComboBox_SelectedIndexChanged);
            // 
            // textOverflowLabel
            // 
            resources.ApplyResources(this.textOverflowLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44476));
            this.textOverflowLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44476);
            // 
            // textWidthUnitLabel
            // 
            resources.ApplyResources(this.textWidthUnitLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44734));
            this.textWidthUnitLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44734);
            // 
            // textWidthTextBox
            // 
            resources.ApplyResources(this.textWidthTextBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125394));
            this.textWidthTextBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125394);
            this.textWidthTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextWidthTextBox_KeyPress);
            // 
            // textWidthLabel
            // 
            resources.ApplyResources(this.textWidthLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44494));
            this.textWidthLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44494);
            // 
            // lineGapUnitLabel
            // 
            resources.ApplyResources(this.lineGapUnitLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(31336));
            this.lineGapUnitLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(31336);
            // 
            // lineGapTextBox
            // 
            resources.ApplyResources(this.lineGapTextBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125432));
            this.lineGapTextBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125432);
            this.lineGapTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LineGapTextBox_KeyPress);
            // 
            // lineGapComboBox
            // 
            this.lineGapComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineGapComboBox.FormattingEnabled = true;
            this.lineGapComboBox.Items.AddRange(new object[] {
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125466)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125514)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125564)),
            resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125614))});
            resources.ApplyResources(this.lineGapComboBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125664));
            this.lineGapComboBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125664);
            this.lineGapComboBox.SelectedIndexChanged += new System.EventHandler(this.LineGapComboBox_SelectedIndexChanged);
            // 
            // lineGapLabel
            // 
            resources.ApplyResources(this.lineGapLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22120));
            this.lineGapLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22120);
            // 
            // charZoomNumericUpDown
            // 
            this.charZoomNumericUpDown.DecimalPlaces = 2;
            this.charZoomNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.charZoomNumericUpDown, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57312));
            this.charZoomNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.charZoomNumericUpDown.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57312);
            this.charZoomNumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            // 
            // charZoomLabel
            // 
            resources.ApplyResources(this.charZoomLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57380));
            this.charZoomLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57380);
            // 
            // charGapUnitLabel
            // 
            resources.ApplyResources(this.charGapUnitLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57414));
            this.charGapUnitLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57414);
            // 
            // charGapTextBox
            // 
            resources.ApplyResources(this.charGapTextBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57446));
            this.charGapTextBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57446);
            this.charGapTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CharGapTextBox_KeyPress);
            // 
            // charGapLabel
            // 
            resources.ApplyResources(this.charGapLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57480));
            this.charGapLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57480);
            // 
            // positionTabPage
            // 
            this.positionTabPage.Controls.Add(this.optionsGroupBox);
            this.positionTabPage.Controls.Add(this.positionGroupBox);
            resources.ApplyResources(this.positionTabPage, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58980));
            this.positionTabPage.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58980);
            this.positionTabPage.UseVisualStyleBackColor = true;
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.disallowDragCheckBox);
            this.optionsGroupBox.Controls.Add(this.disallowPrintCheckBox);
            this.optionsGroupBox.Controls.Add(this.transparentCheckBox);
            resources.ApplyResources(this.optionsGroupBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59000));
            this.optionsGroupBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59000);
            this.optionsGroupBox.TabStop = false;
            // 
            // disallowDragCheckBox
            // 
            resources.ApplyResources(this.disallowDragCheckBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59022));
            this.disallowDragCheckBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59022);
            this.disallowDragCheckBox.UseVisualStyleBackColor = true;
            // 
            // disallowPrintCheckBox
            // 
            resources.ApplyResources(this.disallowPrintCheckBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59068));
            this.disallowPrintCheckBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59068);
            this.disallowPrintCheckBox.UseVisualStyleBackColor = true;
            // 
            // transparentCheckBox
            // 
            resources.ApplyResources(this.transparentCheckBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59116));
            this.transparentCheckBox.Checked = true;
            this.transparentCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.transparentCheckBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59116);
            this.transparentCheckBox.UseVisualStyleBackColor = true;
            // 
            // positionGroupBox
            // 
            this.positionGroupBox.Controls.Add(this.yUnitLabel);
            this.positionGroupBox.Controls.Add(this.yPositionTextBox);
            this.positionGroupBox.Controls.Add(this.yPositionLabel);
            this.positionGroupBox.Controls.Add(this.xPositionTextBox);
            this.positionGroupBox.Controls.Add(this.xUnitLabel);
            this.positionGroupBox.Controls.Add(this.xPositionLabel);
            resources.ApplyResources(this.positionGroupBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59160));
            this.positionGroupBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59160);
            this.positionGroupBox.TabStop = false;
            // 
            // yUnitLabel
            // 
            resources.ApplyResources(this.yUnitLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59182));
            this.yUnitLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59182);
            // 
            // yPositionTextBox
            // 
            resources.ApplyResources(this.yPositionTextBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59200));
            this.yPositionTextBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59200);
            this.yPositionTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.YPositionTextBox_KeyPress);
            // 
            // yPositionLabel
            // 
            resources.ApplyResources(this.yPositionLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59238));
            this.yPositionLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59238);
            // 
            // xPositionTextBox
            // 
            resources.ApplyResources(this.xPositionTextBox, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59256));
            this.xPositionTextBox.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59256);
            this.xPositionTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.XPositionTextBox_KeyPress);
            // 
            // xUnitLabel
            // 
            resources.ApplyResources(this.xUnitLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59294));
            this.xUnitLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59294);
            // 
            // xPositionLabel
            // 
            resources.ApplyResources(this.xPositionLabel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59312));
            this.xPositionLabel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59312);
            // 
            // TextPropertyForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22334));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(125700);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TextPropertyForm_Load);
            this.Shown += new System.EventHandler(this.TextPropertyForm_Shown);
            this.tabControl.ResumeLayout(false);
            this.dataTabPage.ResumeLayout(false);
            this.dataTabPage.PerformLayout();
            this.previewGroupBox.ResumeLayout(false);
            this.previewGroupBox.PerformLayout();
            this.variableGroupBox.ResumeLayout(false);
            this.variableGroupBox.PerformLayout();
            this.fontTabPage.ResumeLayout(false);
            this.fontTabPage.PerformLayout();
            this.outlineGroupBox.ResumeLayout(false);
            this.outlineGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outlineWidthNumericUpDown)).EndInit();
            this.layoutTabPage.ResumeLayout(false);
            this.layoutTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.charZoomNumericUpDown)).EndInit();
            this.positionTabPage.ResumeLayout(false);
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            this.positionGroupBox.ResumeLayout(false);
            this.positionGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label dataLabel;
        private System.Windows.Forms.TextBox variableTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ComboBox variableTypeComboBox;
        private System.Windows.Forms.Label variableTypeLabel;
        private System.Windows.Forms.Button dataOptionsButton;
        private System.Windows.Forms.ComboBox databaseFieldComboBox;
        private System.Windows.Forms.Label dataSourceLabel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage dataTabPage;
        private System.Windows.Forms.TabPage fontTabPage;
        private System.Windows.Forms.TabPage positionTabPage;
        private System.Windows.Forms.Label variablesLabel;
        private System.Windows.Forms.Button removeVariableButton;
        private System.Windows.Forms.Button addVariableButton;
        private System.Windows.Forms.GroupBox variableGroupBox;
        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.Button moveUpButton;
        private System.Windows.Forms.GroupBox previewGroupBox;
        private System.Windows.Forms.Label shareNameLabel;
        private System.Windows.Forms.ComboBox shareNameComboBox;
        private System.Windows.Forms.TextBox previewTextBox;
        private System.Windows.Forms.ComboBox fontNameComboBox;
        private System.Windows.Forms.Label fontNameLabel;
        private System.Windows.Forms.ComboBox fontSizeComboBox;
        private System.Windows.Forms.ComboBox fontStyleComboBox;
        private System.Windows.Forms.Label fontSizeLabel;
        private System.Windows.Forms.Label fontStyleLabel;
        private System.Windows.Forms.CheckBox blackBackgroundCheckBox;
        private System.Windows.Forms.GroupBox positionGroupBox;
        private System.Windows.Forms.Label yUnitLabel;
        private System.Windows.Forms.TextBox yPositionTextBox;
        private System.Windows.Forms.Label yPositionLabel;
        private System.Windows.Forms.TextBox xPositionTextBox;
        private System.Windows.Forms.Label xUnitLabel;
        private System.Windows.Forms.Label xPositionLabel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ListView variableListView;
        private System.Windows.Forms.ColumnHeader typeColumnHeader;
        private System.Windows.Forms.ColumnHeader dataColumnHeader;
        private System.Windows.Forms.ComboBox dateTimeFormatComboBox;
        private System.Windows.Forms.ComboBox directionComboBox;
        private System.Windows.Forms.Label directionLabel;
        private System.Windows.Forms.GroupBox optionsGroupBox;
        private System.Windows.Forms.CheckBox transparentCheckBox;
        private System.Windows.Forms.TabPage layoutTabPage;
        private System.Windows.Forms.Label lineGapUnitLabel;
        private System.Windows.Forms.TextBox lineGapTextBox;
        private System.Windows.Forms.ComboBox lineGapComboBox;
        private System.Windows.Forms.Label lineGapLabel;
        private System.Windows.Forms.NumericUpDown charZoomNumericUpDown;
        private System.Windows.Forms.Label charZoomLabel;
        private System.Windows.Forms.Label charGapUnitLabel;
        private System.Windows.Forms.TextBox charGapTextBox;
        private System.Windows.Forms.Label charGapLabel;
        private System.Windows.Forms.Label textWidthUnitLabel;
        private System.Windows.Forms.TextBox textWidthTextBox;
        private System.Windows.Forms.Label textWidthLabel;
        private System.Windows.Forms.ComboBox textOverflowComboBox;
        private System.Windows.Forms.Label textOverflowLabel;
        private System.Windows.Forms.ComboBox textTypeComboBox;
        private System.Windows.Forms.Label textTypeLabel;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.ComboBox textColorComboBox;
        private System.Windows.Forms.Label textColorLabel;
        private System.Windows.Forms.TextBox startAngleTextBox;
        private System.Windows.Forms.Label startAngleLabel;
        private System.Windows.Forms.TextBox radianTextBox;
        private System.Windows.Forms.Label radianLabel;
        private System.Windows.Forms.Label radianUnitLabel;
        private System.Windows.Forms.Label startAngleUnitLabel;
        private System.Windows.Forms.Label radiusUnitLabel;
        private System.Windows.Forms.TextBox radiusTextBox;
        private System.Windows.Forms.Label radiusLabel;
        private System.Windows.Forms.ComboBox literalDirectionComboBox;
        private System.Windows.Forms.Label literalDirectionLabel;
        private System.Windows.Forms.ComboBox rewindingDirectionComboBox;
        private System.Windows.Forms.Label rewindingDirectionLabel;
        private System.Windows.Forms.ComboBox textAlignComboBox;
        private System.Windows.Forms.Label textAlignLabel;
        private System.Windows.Forms.Button templateHelpButton;
        private System.Windows.Forms.TextBox templateTextBox;
        private System.Windows.Forms.CheckBox useTemplateCheckBox;
        private System.Windows.Forms.CheckBox disallowDragCheckBox;
        private System.Windows.Forms.CheckBox disallowPrintCheckBox;
        private System.Windows.Forms.GroupBox outlineGroupBox;
        private System.Windows.Forms.ComboBox outlineStyleComboBox;
        private System.Windows.Forms.Label outlineStyleLabel;
        private System.Windows.Forms.ComboBox outlineColorComboBox;
        private System.Windows.Forms.Label outlineColorLabel;
        private System.Windows.Forms.Label outlineWidthLabel;
        private System.Windows.Forms.CheckBox outlineCheckBox;
        private System.Windows.Forms.NumericUpDown outlineWidthNumericUpDown;
    }
}
