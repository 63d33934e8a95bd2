using System.Windows.Forms;

namespace IMPServer
{
    partial class FormWarnMeasureData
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelWarning = new System.Windows.Forms.Label();
            this.checkBoxNeverWarnAgain = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelWarning
            // 
            this.labelWarning.Location = new System.Drawing.Point(12, 12);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(296, 46);
            this.labelWarning.TabIndex = 3;
            this.labelWarning.Text = "Starting a new measurement deletes the measured data in the IMP. Load the data first if you still need it.";
            // 
            // checkBoxNeverWarnAgain
            // 
            this.checkBoxNeverWarnAgain.AutoSize = true;
            this.checkBoxNeverWarnAgain.Location = new System.Drawing.Point(15, 65);
            this.checkBoxNeverWarnAgain.Name = "checkBoxNeverWarnAgain";
            this.checkBoxNeverWarnAgain.Size = new System.Drawing.Size(110, 17);
            this.checkBoxNeverWarnAgain.TabIndex = 2;
            this.checkBoxNeverWarnAgain.Text = "Never warn again";
            this.checkBoxNeverWarnAgain.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(152, 95);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "Start";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(233, 95);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormWarnMeasureData
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 130);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.checkBoxNeverWarnAgain);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWarnMeasureData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warning";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label labelWarning;
        public CheckBox checkBoxNeverWarnAgain;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
