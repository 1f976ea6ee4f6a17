/*
 * Edits one image LabelObject in place. Load copies the object's values into the controls,
 * limiting each value to the range its control accepts. SourceChanged and KindChanged enable only
 * the inputs that the chosen options use. OK checks the input, writes every setting back and
 * closes with Yes, while Cancel closes with No. The object is written only from okButton_Click, so
 * a cancelled dialog leaves it as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LannoVel
{
    /// <summary>
    /// Properties of an image object. The caller sets ImageObject (and LabelDatabase,
    /// CurrentDatabaseRecordIndex, PrinterDpi, LabelWidth, LabelHeight), shows the dialog and on Yes
    /// keeps what OK wrote into the object: the picture comes from a file (imagefilesource 0,
    /// imagefilepath) or from a database field (imagefilesource 1: imagefilepath is the folder and a
    /// data-source variable holds the file name of the current record, as DrawImageObject reads it),
    /// scale, black and white by a threshold (imagekind 0, BWvalue), halftone (1) or as it is (2),
    /// transparent white and rotation (direction).
    /// </summary>
    public class ImagePropertyForm : Form
    {
        /// <summary>
        /// The caller's own object: OK changes it directly rather than returning a copy.
        /// </summary>
        private LabelObject imageObject;

        public LabelObject ImageObject
        {
            get { return imageObject; }
            set { imageObject = value; }
        }

        /// <summary>
        /// When this is null, only a file can be chosen as the image source.
        /// </summary>
        public DataTable LabelDatabase { get; set; }
        public int CurrentDatabaseRecordIndex { get; set; }
        public int PrinterDpi { get; set; }
        public float LabelWidth { get; set; }
        public float LabelHeight { get; set; }

        private IContainer components;
        private RadioButton fileRadioButton;
        private TextBox fileTextBox;
        private Button browseButton;
        private RadioButton databaseRadioButton;
        private TextBox folderTextBox;
        private ComboBox fieldComboBox;
        private Label scaleLabel;
        private NumericUpDown scaleNumericUpDown;
        private Label kindLabel;
        private ComboBox kindComboBox;
        private Label thresholdLabel;
        private NumericUpDown thresholdNumericUpDown;
        private CheckBox transparentCheckBox;
        private Label directionLabel;
        private ComboBox directionComboBox;
        private OpenFileDialog openFileDialog;
        private Button okButton;
        private Button cancelButton;

        public ImagePropertyForm()
        {
            InitializeComponent();
        }

        private void ImagePropertyForm_Load(object sender, EventArgs e)
        {
            bool zh = CommonClass.LannoVelLanguage.StartsWith("简体") || CommonClass.LannoVelLanguage.StartsWith("zh");
            Text = zh ? "图片属性" : "Image";
            fileRadioButton.Text = zh ? "图片文件" : "Image file";
            databaseRadioButton.Text = zh ? "数据库字段(文件夹)" : "Database field (folder)";
            browseButton.Text = "...";
            scaleLabel.Text = zh ? "比例" : "Scale";
            kindLabel.Text = zh ? "处理" : "Rendering";
            // The item order matches imagekind 0, 1 and 2, so SelectedIndex is the stored value.
            kindComboBox.Items.AddRange(zh ? new object[] { "黑白", "半色调", "原样" } : new object[] { "Black and white", "Halftone", "As it is" });
            thresholdLabel.Text = zh ? "黑白阈值" : "Threshold";
            transparentCheckBox.Text = zh ? "白色透明" : "White transparent";
            directionLabel.Text = zh ? "旋转" : "Rotation";
            // The index is what direction stores, so direction 1 shows as "270" and direction 3
            // shows as "90".
            directionComboBox.Items.AddRange(new object[] { "0", "270", "180", "90" });
            okButton.Text = zh ? "确定" : "OK";
            cancelButton.Text = zh ? "取消" : "Cancel";

            if (LabelDatabase != null)
            {
                foreach (DataColumn column in LabelDatabase.Columns)
                {
                    fieldComboBox.Items.Add(column.ColumnName);
                }
            }
            else
            {
                databaseRadioButton.Enabled = false;
            }

            // All four conditions must hold. For example, imagefilesource 1 with no table opens as
            // a file source, with the folder path in the file box.
            bool fromDatabase = imageObject.imagefilesource == 1 && imageObject.Variables.Count > 0 && imageObject.Variables[0].type == 3 && LabelDatabase != null;
            databaseRadioButton.Checked = fromDatabase;
            fileRadioButton.Checked = !fromDatabase;
            if (fromDatabase)
            {
                folderTextBox.Text = imageObject.imagefilepath;
                int field = imageObject.Variables[0].databasefield;
                // A field index outside the column list leaves nothing selected, and OK then waits
                // until a field is picked.
                fieldComboBox.SelectedIndex = field >= 0 && field < fieldComboBox.Items.Count ? field : -1;
            }
            else
            {
                fileTextBox.Text = imageObject.imagefilepath ?? "";
            }
            // A new object starts at scale 1 and threshold 180, the values an import gives.
            float scale = imageObject.scale > 0 ? imageObject.scale : 1f;
            // Setting Value outside Minimum..Maximum throws, so the value is clamped first: a
            // stored scale of 80 shows as 50, and OK then saves 50.
            scaleNumericUpDown.Value = Math.Max(scaleNumericUpDown.Minimum, Math.Min(scaleNumericUpDown.Maximum, (decimal)scale));
            kindComboBox.SelectedIndex = imageObject.imagekind >= 0 && imageObject.imagekind < 3 ? imageObject.imagekind : 0;
            // A threshold of 0 or below becomes 180, and 300 is clamped to 254.
            int threshold = imageObject.BWvalue > 0 ? imageObject.BWvalue : 180;
            thresholdNumericUpDown.Value = Math.Max(thresholdNumericUpDown.Minimum, Math.Min(thresholdNumericUpDown.Maximum, threshold));
            transparentCheckBox.Checked = imageObject.transparent;
            directionComboBox.SelectedIndex = imageObject.direction >= 0 && imageObject.direction < 4 ? imageObject.direction : 0;
            // Called directly so that the enabled boxes match the radio buttons even when no
            // CheckedChanged event fired.
            SourceChanged(null, EventArgs.Empty);
        }

        private void SourceChanged(object sender, EventArgs e)
        {
            fileTextBox.Enabled = fileRadioButton.Checked;
            browseButton.Enabled = fileRadioButton.Checked;
            folderTextBox.Enabled = databaseRadioButton.Checked;
            fieldComboBox.Enabled = databaseRadioButton.Checked;
        }

        private void KindChanged(object sender, EventArgs e)
        {
            // The threshold only affects black and white rendering (index 0).
            thresholdNumericUpDown.Enabled = kindComboBox.SelectedIndex == 0;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // The file dialog opens at the current path, and a cancelled browse keeps the old
            // text.
            openFileDialog.FileName = fileTextBox.Text;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                fileTextBox.Text = openFileDialog.FileName;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (fileRadioButton.Checked)
            {
                // A missing file shows its path in an error box and keeps the dialog open.
                if (!File.Exists(fileTextBox.Text))
                {
                    MessageBox.Show(this, fileTextBox.Text, CommonClass.ERRORTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                imageObject.imagefilesource = 0;
                imageObject.imagefilepath = fileTextBox.Text;
                // Clearing the variables and child ids unlinks any database field used before.
                imageObject.Variables.Clear();
                imageObject.datachild_IDs = "";
            }
            else
            {
                if (fieldComboBox.SelectedIndex < 0)
                {
                    fieldComboBox.Focus();
                    return;
                }
                CommonClass.Variable variable = new CommonClass.Variable();
                variable.enable = true;
                variable.type = 3;
                // Id 1 is the id that datachild_IDs "1" below points to.
                variable.id = 1;
                variable.sharename = "";
                variable.serialchars = "";
                variable.keyboardprompt = "";
                // Columns were added to the combo in table order, so the combo index is the column
                // index.
                variable.databasefield = fieldComboBox.SelectedIndex;
                // CurrentDatabaseRecordIndex counts from 1, and 0 or less means the first record.
                // For example, index 3 reads Rows[2], and a table with only 2 rows gives "".
                int row = CurrentDatabaseRecordIndex < 1 ? 1 : CurrentDatabaseRecordIndex;
                variable.data = LabelDatabase.Rows.Count >= row ? LabelDatabase.Rows[row - 1][variable.databasefield].ToString() : "";
                imageObject.imagefilesource = 1;
                imageObject.imagefilepath = folderTextBox.Text;
                // Replacing the list means this variable is the only one.
                imageObject.Variables = new List<CommonClass.Variable> { variable };
                imageObject.datachild_IDs = "1";
            }
            // The picture is read again from the file on the next paint.
            imageObject.imagedata = null;
            imageObject.scale = (float)scaleNumericUpDown.Value;
            imageObject.imagekind = kindComboBox.SelectedIndex;
            imageObject.BWvalue = (int)thresholdNumericUpDown.Value;
            imageObject.transparent = transparentCheckBox.Checked;
            // The index is stored as direction, so choosing "180" stores 2.
            imageObject.direction = directionComboBox.SelectedIndex;
            imageObject.enable = true;
            // Yes, not OK, is the result the caller checks before keeping the edits.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Nothing was written to the object, so No leaves it unchanged.
            DialogResult = DialogResult.No;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The four label and editor pairs are laid out
        /// in rows 30 pixels apart, and the combo items are filled later, in Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            fileRadioButton = new RadioButton();
            fileTextBox = new TextBox();
            browseButton = new Button();
            databaseRadioButton = new RadioButton();
            folderTextBox = new TextBox();
            fieldComboBox = new ComboBox();
            scaleLabel = new Label();
            scaleNumericUpDown = new NumericUpDown();
            kindLabel = new Label();
            kindComboBox = new ComboBox();
            thresholdLabel = new Label();
            thresholdNumericUpDown = new NumericUpDown();
            transparentCheckBox = new CheckBox();
            directionLabel = new Label();
            directionComboBox = new ComboBox();
            openFileDialog = new OpenFileDialog();
            okButton = new Button();
            cancelButton = new Button();
            ((ISupportInitialize)scaleNumericUpDown).BeginInit();
            ((ISupportInitialize)thresholdNumericUpDown).BeginInit();
            SuspendLayout();
            fileRadioButton.Name = "fileRadioButton";
            fileRadioButton.Location = new Point(12, 12);
            fileRadioButton.Size = new Size(200, 20);
            fileRadioButton.CheckedChanged += SourceChanged;
            fileTextBox.Name = "fileTextBox";
            fileTextBox.Location = new Point(30, 36);
            fileTextBox.Size = new Size(270, 21);
            browseButton.Name = "browseButton";
            browseButton.Location = new Point(306, 35);
            browseButton.Size = new Size(30, 23);
            browseButton.Click += browseButton_Click;
            databaseRadioButton.Name = "databaseRadioButton";
            databaseRadioButton.Location = new Point(12, 66);
            databaseRadioButton.Size = new Size(250, 20);
            databaseRadioButton.CheckedChanged += SourceChanged;
            folderTextBox.Name = "folderTextBox";
            folderTextBox.Location = new Point(30, 90);
            folderTextBox.Size = new Size(170, 21);
            fieldComboBox.Name = "fieldComboBox";
            fieldComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            fieldComboBox.Location = new Point(206, 90);
            fieldComboBox.Size = new Size(130, 21);
            Label[] labels = { scaleLabel, kindLabel, thresholdLabel, directionLabel };
            Control[] editors = { scaleNumericUpDown, kindComboBox, thresholdNumericUpDown, directionComboBox };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(12, 127 + i * 30);
                labels[i].Size = new Size(110, 20);
                editors[i].Location = new Point(130, 124 + i * 30);
                editors[i].Size = new Size(130, 21);
                Controls.Add(labels[i]);
                Controls.Add(editors[i]);
            }
            scaleLabel.Name = "scaleLabel";
            kindLabel.Name = "kindLabel";
            thresholdLabel.Name = "thresholdLabel";
            directionLabel.Name = "directionLabel";
            scaleNumericUpDown.Name = "scaleNumericUpDown";
            scaleNumericUpDown.DecimalPlaces = 2;
            scaleNumericUpDown.Increment = 0.1m;
            scaleNumericUpDown.Minimum = 0.05m;
            scaleNumericUpDown.Maximum = 50;
            kindComboBox.Name = "kindComboBox";
            kindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            kindComboBox.SelectedIndexChanged += KindChanged;
            thresholdNumericUpDown.Name = "thresholdNumericUpDown";
            thresholdNumericUpDown.Minimum = 1;
            thresholdNumericUpDown.Maximum = 254;
            directionComboBox.Name = "directionComboBox";
            directionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            transparentCheckBox.Name = "transparentCheckBox";
            transparentCheckBox.Location = new Point(12, 244);
            transparentCheckBox.Size = new Size(200, 20);
            openFileDialog.Filter = "*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff|*.*|*.*";
            okButton.Name = "okButton";
            okButton.Location = new Point(180, 275);
            okButton.Size = new Size(75, 25);
            okButton.Click += okButton_Click;
            cancelButton.Name = "cancelButton";
            cancelButton.Location = new Point(261, 275);
            cancelButton.Size = new Size(75, 25);
            cancelButton.Click += cancelButton_Click;
            Controls.Add(fileRadioButton);
            Controls.Add(fileTextBox);
            Controls.Add(browseButton);
            Controls.Add(databaseRadioButton);
            Controls.Add(folderTextBox);
            Controls.Add(fieldComboBox);
            Controls.Add(transparentCheckBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(348, 312);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImagePropertyForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += ImagePropertyForm_Load;
            ((ISupportInitialize)scaleNumericUpDown).EndInit();
            ((ISupportInitialize)thresholdNumericUpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
