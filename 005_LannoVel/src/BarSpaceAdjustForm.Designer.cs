namespace LannoVel
{
	partial class BarSpaceAdjustForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpAdjust;
		private System.Windows.Forms.NumericUpDown numAdjustPlus;
		private System.Windows.Forms.NumericUpDown numAdjustMinus;
		private System.Windows.Forms.RadioButton rdAdjustPlus;
		private System.Windows.Forms.RadioButton rdAdjustMinus;
		private System.Windows.Forms.RadioButton rdAdjustNone;
		private System.Windows.Forms.Label lblHint;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarSpaceAdjustForm));
			this.grpAdjust = new System.Windows.Forms.GroupBox();
			this.numAdjustPlus = new System.Windows.Forms.NumericUpDown();
			this.numAdjustMinus = new System.Windows.Forms.NumericUpDown();
			this.rdAdjustPlus = new System.Windows.Forms.RadioButton();
			this.rdAdjustMinus = new System.Windows.Forms.RadioButton();
			this.rdAdjustNone = new System.Windows.Forms.RadioButton();
			this.lblHint = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpAdjust.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAdjustPlus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAdjustMinus)).BeginInit();
			this.SuspendLayout();
			// 
			// grpAdjust
			// 
			resources.ApplyResources(this.grpAdjust, "grpAdjust");
			this.grpAdjust.Controls.Add(this.numAdjustPlus);
			this.grpAdjust.Controls.Add(this.numAdjustMinus);
			this.grpAdjust.Controls.Add(this.rdAdjustPlus);
			this.grpAdjust.Controls.Add(this.rdAdjustMinus);
			this.grpAdjust.Controls.Add(this.rdAdjustNone);
			this.grpAdjust.Name = "grpAdjust";
			this.grpAdjust.TabStop = false;
			// 
			// numAdjustPlus
			// 
			resources.ApplyResources(this.numAdjustPlus, "numAdjustPlus");
			this.numAdjustPlus.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numAdjustPlus.Name = "numAdjustPlus";
			this.numAdjustPlus.ReadOnly = true;
			this.numAdjustPlus.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// numAdjustMinus
			// 
			resources.ApplyResources(this.numAdjustMinus, "numAdjustMinus");
			this.numAdjustMinus.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numAdjustMinus.Name = "numAdjustMinus";
			this.numAdjustMinus.ReadOnly = true;
			this.numAdjustMinus.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// rdAdjustPlus
			// 
			resources.ApplyResources(this.rdAdjustPlus, "rdAdjustPlus");
			this.rdAdjustPlus.Name = "rdAdjustPlus";
			this.rdAdjustPlus.TabStop = true;
			this.rdAdjustPlus.UseVisualStyleBackColor = true;
			this.rdAdjustPlus.CheckedChanged += new System.EventHandler(this.rdAdjustPlus_CheckedChanged);
			// 
			// rdAdjustMinus
			// 
			resources.ApplyResources(this.rdAdjustMinus, "rdAdjustMinus");
			this.rdAdjustMinus.Name = "rdAdjustMinus";
			this.rdAdjustMinus.TabStop = true;
			this.rdAdjustMinus.UseVisualStyleBackColor = true;
			this.rdAdjustMinus.CheckedChanged += new System.EventHandler(this.rdAdjustMinus_CheckedChanged);
			// 
			// rdAdjustNone
			// 
			resources.ApplyResources(this.rdAdjustNone, "rdAdjustNone");
			this.rdAdjustNone.Name = "rdAdjustNone";
			this.rdAdjustNone.TabStop = true;
			this.rdAdjustNone.UseVisualStyleBackColor = true;
			this.rdAdjustNone.CheckedChanged += new System.EventHandler(this.rdAdjustNone_CheckedChanged);
			// 
			// lblHint
			// 
			resources.ApplyResources(this.lblHint, "lblHint");
			this.lblHint.Name = "lblHint";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// BarSpaceAdjustForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblHint);
			this.Controls.Add(this.grpAdjust);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BarSpaceAdjustForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.form_load);
			this.grpAdjust.ResumeLayout(false);
			this.grpAdjust.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAdjustPlus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAdjustMinus)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
