using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LannoVel
{
    /// <summary>
    /// Size of a new table: width and height in millimetres, rows and columns. The caller
    /// (DesignPanel_MouseDown, tool 81) sets PrinterDpi, LabelWidth and LabelHeight, shows the dialog
    /// and on Yes builds the frame and the inner lines from TableWidth, TableHeight, TableRownum and
    /// TableColumnnum; it puts the table 3 mm from the label's left and bottom edges, so the table
    /// may be at most the label less 6 mm each way.
    /// </summary>
    public class TableForm : Form
    {
        public int PrinterDpi { get; set; }
        public float LabelWidth { get; set; }
        public float LabelHeight { get; set; }
        public float TableWidth { get; set; }
        public float TableHeight { get; set; }
        public int TableRownum { get; set; }
        public int TableColumnnum { get; set; }

        private IContainer components;
        private Label widthLabel;
        private NumericUpDown widthNumericUpDown;
        private Label heightLabel;
        private NumericUpDown heightNumericUpDown;
        private Label rowsLabel;
        private NumericUpDown rowsNumericUpDown;
        private Label columnsLabel;
        private NumericUpDown columnsNumericUpDown;
        private Button okButton;
        private Button cancelButton;

        public TableForm()
        {
            InitializeComponent();
        }

        private void TableForm_Load(object sender, EventArgs e)
        {
            bool zh = CommonClass.LannoVelLanguage.StartsWith("简体") || CommonClass.LannoVelLanguage.StartsWith("zh");
            Text = zh ? "表格" : "Table";
            widthLabel.Text = zh ? "宽度(mm)" : "Width (mm)";
            heightLabel.Text = zh ? "高度(mm)" : "Height (mm)";
            rowsLabel.Text = zh ? "行数" : "Rows";
            columnsLabel.Text = zh ? "列数" : "Columns";
            okButton.Text = zh ? "确定" : "OK";
            cancelButton.Text = zh ? "取消" : "Cancel";

            // The caller places the table 3 mm in from the edges, so it may be at most the label
            // less 6 mm. Example: a 50 mm label allows 44 mm. The floor of 1 keeps Maximum at or
            // above the editors' Minimum of 1 on labels 7 mm or smaller.
            decimal maxWidth = (decimal)Math.Max(1f, LabelWidth - 6f);
            decimal maxHeight = (decimal)Math.Max(1f, LabelHeight - 6f);
            // Maximum must be set before Value, because NumericUpDown throws when Value is above
            // Maximum.
            widthNumericUpDown.Maximum = maxWidth;
            heightNumericUpDown.Maximum = maxHeight;
            // A size of zero or less starts at the full allowed size, and a larger stored size is
            // cut to it.
            widthNumericUpDown.Value = TableWidth > 0 ? Math.Min(maxWidth, (decimal)TableWidth) : maxWidth;
            heightNumericUpDown.Value = TableHeight > 0 ? Math.Min(maxHeight, (decimal)TableHeight) : maxHeight;
            // Zero or fewer rows or columns start at 2, and more than 100 are cut to 100.
            rowsNumericUpDown.Value = TableRownum > 0 ? Math.Min(rowsNumericUpDown.Maximum, TableRownum) : 2;
            columnsNumericUpDown.Value = TableColumnnum > 0 ? Math.Min(columnsNumericUpDown.Maximum, TableColumnnum) : 2;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The properties change only on OK, so after Cancel they still hold what the caller
            // set.
            TableWidth = (float)widthNumericUpDown.Value;
            TableHeight = (float)heightNumericUpDown.Value;
            TableRownum = (int)rowsNumericUpDown.Value;
            TableColumnnum = (int)columnsNumericUpDown.Value;
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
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

        private void InitializeComponent()
        {
            components = new Container();
            widthLabel = new Label();
            widthNumericUpDown = new NumericUpDown();
            heightLabel = new Label();
            heightNumericUpDown = new NumericUpDown();
            rowsLabel = new Label();
            rowsNumericUpDown = new NumericUpDown();
            columnsLabel = new Label();
            columnsNumericUpDown = new NumericUpDown();
            okButton = new Button();
            cancelButton = new Button();
            ((ISupportInitialize)widthNumericUpDown).BeginInit();
            ((ISupportInitialize)heightNumericUpDown).BeginInit();
            ((ISupportInitialize)rowsNumericUpDown).BeginInit();
            ((ISupportInitialize)columnsNumericUpDown).BeginInit();
            SuspendLayout();
            Label[] labels = { widthLabel, heightLabel, rowsLabel, columnsLabel };
            NumericUpDown[] editors = { widthNumericUpDown, heightNumericUpDown, rowsNumericUpDown, columnsNumericUpDown };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(12, 15 + i * 30);
                labels[i].Size = new Size(100, 20);
                editors[i].Location = new Point(120, 12 + i * 30);
                editors[i].Size = new Size(100, 21);
                Controls.Add(labels[i]);
                Controls.Add(editors[i]);
            }
            widthLabel.Name = "widthLabel";
            heightLabel.Name = "heightLabel";
            rowsLabel.Name = "rowsLabel";
            columnsLabel.Name = "columnsLabel";
            widthNumericUpDown.Name = "widthNumericUpDown";
            widthNumericUpDown.DecimalPlaces = 2;
            widthNumericUpDown.Minimum = 1;
            heightNumericUpDown.Name = "heightNumericUpDown";
            heightNumericUpDown.DecimalPlaces = 2;
            heightNumericUpDown.Minimum = 1;
            rowsNumericUpDown.Name = "rowsNumericUpDown";
            rowsNumericUpDown.Minimum = 1;
            rowsNumericUpDown.Maximum = 100;
            columnsNumericUpDown.Name = "columnsNumericUpDown";
            columnsNumericUpDown.Minimum = 1;
            columnsNumericUpDown.Maximum = 100;
            okButton.Name = "okButton";
            okButton.Location = new Point(64, 135);
            okButton.Size = new Size(75, 25);
            okButton.Click += okButton_Click;
            cancelButton.Name = "cancelButton";
            cancelButton.Location = new Point(145, 135);
            cancelButton.Size = new Size(75, 25);
            cancelButton.Click += cancelButton_Click;
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(234, 172);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TableForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += TableForm_Load;
            ((ISupportInitialize)widthNumericUpDown).EndInit();
            ((ISupportInitialize)heightNumericUpDown).EndInit();
            ((ISupportInitialize)rowsNumericUpDown).EndInit();
            ((ISupportInitialize)columnsNumericUpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
