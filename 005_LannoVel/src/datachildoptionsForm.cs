using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LannoVel
{
    /// <summary>
    /// Options of one data part (CommonClass.Variable) that the property dialogs do not show:
    /// serial kind, step and digit set, fixed length, date offset and keyboard prompt. The caller
    /// sets Variable, shows the dialog and takes Variable back only when it closes with Yes.
    /// </summary>
    public class datachildoptionsForm : Form
    {
        /// <summary>
        /// Fields are written only in okButton_Click, so Cancel leaves this untouched.
        /// </summary>
        private CommonClass.Variable variable;

        public CommonClass.Variable Variable
        {
            get { return variable; }
            set { variable = value; }
        }

        private IContainer components;
        private Label serialTypeLabel;
        private ComboBox serialTypeComboBox;
        private Label serialStepLabel;
        private NumericUpDown serialStepNumericUpDown;
        private Label serialCharsLabel;
        private TextBox serialCharsTextBox;
        private Label fixedLengthLabel;
        private NumericUpDown fixedLengthNumericUpDown;
        private Label dateTimeOffsetLabel;
        private NumericUpDown dateTimeOffsetNumericUpDown;
        private Label keyboardPromptLabel;
        private TextBox keyboardPromptTextBox;
        private Button okButton;
        private Button cancelButton;

        public datachildoptionsForm()
        {
            InitializeComponent();
        }

        private void datachildoptionsForm_Load(object sender, EventArgs e)
        {
            bool zh = CommonClass.LannoVelLanguage.StartsWith("简体") || CommonClass.LannoVelLanguage.StartsWith("zh");
            Text = zh ? "数据选项" : "Data options";
            serialTypeLabel.Text = zh ? "序列类型" : "Serial kind";
            // An item's position is its serialtype number, so both language lists must keep the
            // same order and length.
            serialTypeComboBox.Items.AddRange(zh
                ? new object[] { "尾部数字", "十进制", "十六进制", "三十六进制", "自定义字符" }
                : new object[] { "Trailing digits", "Decimal", "Hexadecimal", "Base 36", "Own digit set" });
            serialStepLabel.Text = zh ? "步长" : "Step";
            serialCharsLabel.Text = zh ? "自定义字符" : "Digit set";
            fixedLengthLabel.Text = zh ? "固定长度(0=不固定)" : "Fixed length (0 = free)";
            dateTimeOffsetLabel.Text = zh ? "时间偏移" : "Date offset";
            keyboardPromptLabel.Text = zh ? "键盘录入提示" : "Keyboard prompt";
            okButton.Text = zh ? "确定" : "OK";
            cancelButton.Text = zh ? "取消" : "Cancel";

            // A serialtype outside the list falls back to item 0.
            serialTypeComboBox.SelectedIndex = variable.serialtype >= 0 && variable.serialtype < serialTypeComboBox.Items.Count ? variable.serialtype : 0;
            // Each stored number is clamped into the editor's range first, since setting Value
            // outside Minimum or Maximum throws. Example: a step of 2000000 shows as 1000000, and
            // OK saves 1000000.
            serialStepNumericUpDown.Value = Math.Max(serialStepNumericUpDown.Minimum, Math.Min(serialStepNumericUpDown.Maximum, variable.serialstep));
            serialCharsTextBox.Text = variable.serialchars;
            // The range is 0 to 100, where 0 means no fixed length.
            fixedLengthNumericUpDown.Value = Math.Max(fixedLengthNumericUpDown.Minimum, Math.Min(fixedLengthNumericUpDown.Maximum, variable.fixedlength));
            dateTimeOffsetNumericUpDown.Value = Math.Max(dateTimeOffsetNumericUpDown.Minimum, Math.Min(dateTimeOffsetNumericUpDown.Maximum, variable.datetimeoffset));
            keyboardPromptTextBox.Text = variable.keyboardprompt;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // This is never -1: Load always selects an item, and DropDownList allows no free text.
            variable.serialtype = serialTypeComboBox.SelectedIndex;
            variable.serialstep = (int)serialStepNumericUpDown.Value;
            // A null serialchars shows as empty and comes back as an empty string on OK.
            variable.serialchars = serialCharsTextBox.Text;
            variable.fixedlength = (int)fixedLengthNumericUpDown.Value;
            variable.datetimeoffset = (int)dateTimeOffsetNumericUpDown.Value;
            variable.keyboardprompt = keyboardPromptTextBox.Text;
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
            serialTypeLabel = new Label();
            serialTypeComboBox = new ComboBox();
            serialStepLabel = new Label();
            serialStepNumericUpDown = new NumericUpDown();
            serialCharsLabel = new Label();
            serialCharsTextBox = new TextBox();
            fixedLengthLabel = new Label();
            fixedLengthNumericUpDown = new NumericUpDown();
            dateTimeOffsetLabel = new Label();
            dateTimeOffsetNumericUpDown = new NumericUpDown();
            keyboardPromptLabel = new Label();
            keyboardPromptTextBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            ((ISupportInitialize)serialStepNumericUpDown).BeginInit();
            ((ISupportInitialize)fixedLengthNumericUpDown).BeginInit();
            ((ISupportInitialize)dateTimeOffsetNumericUpDown).BeginInit();
            SuspendLayout();
            Label[] labels = { serialTypeLabel, serialStepLabel, serialCharsLabel, fixedLengthLabel, dateTimeOffsetLabel, keyboardPromptLabel };
            Control[] editors = { serialTypeComboBox, serialStepNumericUpDown, serialCharsTextBox, fixedLengthNumericUpDown, dateTimeOffsetNumericUpDown, keyboardPromptTextBox };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(12, 15 + i * 30);
                labels[i].Size = new Size(140, 20);
                editors[i].Location = new Point(160, 12 + i * 30);
                editors[i].Size = new Size(180, 21);
                Controls.Add(labels[i]);
                Controls.Add(editors[i]);
            }
            serialTypeLabel.Name = "serialTypeLabel";
            serialStepLabel.Name = "serialStepLabel";
            serialCharsLabel.Name = "serialCharsLabel";
            fixedLengthLabel.Name = "fixedLengthLabel";
            dateTimeOffsetLabel.Name = "dateTimeOffsetLabel";
            keyboardPromptLabel.Name = "keyboardPromptLabel";
            serialTypeComboBox.Name = "serialTypeComboBox";
            serialTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            serialStepNumericUpDown.Name = "serialStepNumericUpDown";
            serialStepNumericUpDown.Minimum = -1000000;
            serialStepNumericUpDown.Maximum = 1000000;
            serialCharsTextBox.Name = "serialCharsTextBox";
            fixedLengthNumericUpDown.Name = "fixedLengthNumericUpDown";
            fixedLengthNumericUpDown.Maximum = 100;
            dateTimeOffsetNumericUpDown.Name = "dateTimeOffsetNumericUpDown";
            dateTimeOffsetNumericUpDown.Minimum = -100000;
            dateTimeOffsetNumericUpDown.Maximum = 100000;
            keyboardPromptTextBox.Name = "keyboardPromptTextBox";
            okButton.Name = "okButton";
            okButton.Location = new Point(184, 200);
            okButton.Size = new Size(75, 25);
            okButton.Click += okButton_Click;
            cancelButton.Name = "cancelButton";
            cancelButton.Location = new Point(265, 200);
            cancelButton.Size = new Size(75, 25);
            cancelButton.Click += cancelButton_Click;
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(354, 237);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "datachildoptionsForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += datachildoptionsForm_Load;
            ((ISupportInitialize)serialStepNumericUpDown).EndInit();
            ((ISupportInitialize)fixedLengthNumericUpDown).EndInit();
            ((ISupportInitialize)dateTimeOffsetNumericUpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
