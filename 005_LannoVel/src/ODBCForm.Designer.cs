namespace LannoVel
{
    partial class ODBCForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox LabelDatabase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button LabelDatabaseCancelButton;
        private System.Windows.Forms.Button LabelDatabaseOKButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox LabelLoginPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox LabelLoginName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button LabelDatabaseButton;
        private System.Windows.Forms.Label label4;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ODBCForm));
            this.LabelDatabase = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelDatabaseCancelButton = new System.Windows.Forms.Button();
            this.LabelDatabaseOKButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LabelLoginPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.LabelLoginName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LabelDatabaseButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelDatabase
            // 
            resources.ApplyResources(this.LabelDatabase, "LabelDatabase");
            this.LabelDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LabelDatabase.FormattingEnabled = true;
            this.LabelDatabase.Name = "LabelDatabase";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // LabelDatabaseCancelButton
            // 
            resources.ApplyResources(this.LabelDatabaseCancelButton, "LabelDatabaseCancelButton");
            this.LabelDatabaseCancelButton.Name = "LabelDatabaseCancelButton";
            this.LabelDatabaseCancelButton.UseVisualStyleBackColor = true;
            this.LabelDatabaseCancelButton.Click += new System.EventHandler(this.LabelDatabaseCancelButtonClick);
            // 
            // LabelDatabaseOKButton
            // 
            resources.ApplyResources(this.LabelDatabaseOKButton, "LabelDatabaseOKButton");
            this.LabelDatabaseOKButton.Name = "LabelDatabaseOKButton";
            this.LabelDatabaseOKButton.UseVisualStyleBackColor = true;
            this.LabelDatabaseOKButton.Click += new System.EventHandler(this.LabelDatabaseOKButtonClick);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.LabelLoginPassword);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.LabelLoginName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // LabelLoginPassword
            // 
            resources.ApplyResources(this.LabelLoginPassword, "LabelLoginPassword");
            this.LabelLoginPassword.Name = "LabelLoginPassword";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // LabelLoginName
            // 
            resources.ApplyResources(this.LabelLoginName, "LabelLoginName");
            this.LabelLoginName.Name = "LabelLoginName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // LabelDatabaseButton
            // 
            resources.ApplyResources(this.LabelDatabaseButton, "LabelDatabaseButton");
            this.LabelDatabaseButton.Name = "LabelDatabaseButton";
            this.LabelDatabaseButton.UseVisualStyleBackColor = true;
            this.LabelDatabaseButton.Click += new System.EventHandler(this.LabelDatabaseButtonClick);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // ODBCForm
            // 
            this.AcceptButton = this.LabelDatabaseOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LabelDatabaseButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.LabelDatabaseCancelButton);
            this.Controls.Add(this.LabelDatabaseOKButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LabelDatabase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ODBCForm";
            this.Load += new System.EventHandler(this.ODBCFormLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
