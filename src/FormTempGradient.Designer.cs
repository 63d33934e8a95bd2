using System.Windows.Forms;

namespace IMPServer
{
    partial class FormTempGradient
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
            this.radioButtonOriginal = new System.Windows.Forms.RadioButton();
            this.radioButtonGradient = new System.Windows.Forms.RadioButton();
            this.radioButtonDeviation = new System.Windows.Forms.RadioButton();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButtonOriginal
            // 
            this.radioButtonOriginal.AutoSize = true;
            this.radioButtonOriginal.Checked = true;
            this.radioButtonOriginal.Location = new System.Drawing.Point(15, 12);
            this.radioButtonOriginal.Name = "radioButtonOriginal";
            this.radioButtonOriginal.Size = new System.Drawing.Size(90, 17);
            this.radioButtonOriginal.TabIndex = 0;
            this.radioButtonOriginal.TabStop = true;
            this.radioButtonOriginal.Text = "Temperature";
            this.radioButtonOriginal.UseVisualStyleBackColor = true;
            this.radioButtonOriginal.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonGradient
            // 
            this.radioButtonGradient.AutoSize = true;
            this.radioButtonGradient.Location = new System.Drawing.Point(15, 35);
            this.radioButtonGradient.Name = "radioButtonGradient";
            this.radioButtonGradient.Size = new System.Drawing.Size(90, 17);
            this.radioButtonGradient.TabIndex = 1;
            this.radioButtonGradient.Text = "Gradient";
            this.radioButtonGradient.UseVisualStyleBackColor = true;
            this.radioButtonGradient.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonDeviation
            // 
            this.radioButtonDeviation.AutoSize = true;
            this.radioButtonDeviation.Location = new System.Drawing.Point(15, 58);
            this.radioButtonDeviation.Name = "radioButtonDeviation";
            this.radioButtonDeviation.Size = new System.Drawing.Size(150, 17);
            this.radioButtonDeviation.TabIndex = 2;
            this.radioButtonDeviation.Text = "Deviation from average";
            this.radioButtonDeviation.UseVisualStyleBackColor = true;
            this.radioButtonDeviation.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(97, 88);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormTempGradient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 123);
            this.Controls.Add(this.radioButtonOriginal);
            this.Controls.Add(this.radioButtonGradient);
            this.Controls.Add(this.radioButtonDeviation);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormTempGradient";
            this.Text = "Temperature Analysis";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private RadioButton radioButtonOriginal;
        private RadioButton radioButtonGradient;
        private RadioButton radioButtonDeviation;
        private Button buttonClose;
    }
}
