using System.Windows.Forms;

namespace IMPServer
{
    partial class FormCopyValuesToClipboard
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBoxLow = new System.Windows.Forms.TextBox();
            this.textBoxHigh = new System.Windows.Forms.TextBox();
            this.buttonCopy1 = new System.Windows.Forms.Button();
            this.buttonCopy2 = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(420, 20);
            this.textBox1.TabIndex = 3;
            // 
            // textBoxLow
            // 
            this.textBoxLow.Location = new System.Drawing.Point(12, 40);
            this.textBoxLow.Name = "textBoxLow";
            this.textBoxLow.ReadOnly = true;
            this.textBoxLow.Size = new System.Drawing.Size(420, 20);
            this.textBoxLow.TabIndex = 4;
            // 
            // textBoxHigh
            // 
            this.textBoxHigh.Location = new System.Drawing.Point(12, 68);
            this.textBoxHigh.Name = "textBoxHigh";
            this.textBoxHigh.ReadOnly = true;
            this.textBoxHigh.Size = new System.Drawing.Size(420, 20);
            this.textBoxHigh.TabIndex = 5;
            // 
            // buttonCopy1
            // 
            this.buttonCopy1.Location = new System.Drawing.Point(438, 38);
            this.buttonCopy1.Name = "buttonCopy1";
            this.buttonCopy1.Size = new System.Drawing.Size(110, 23);
            this.buttonCopy1.TabIndex = 0;
            this.buttonCopy1.Text = "Copy";
            this.buttonCopy1.UseVisualStyleBackColor = true;
            this.buttonCopy1.Click += new System.EventHandler(this.buttonCopy1_Click);
            // 
            // buttonCopy2
            // 
            this.buttonCopy2.Location = new System.Drawing.Point(438, 66);
            this.buttonCopy2.Name = "buttonCopy2";
            this.buttonCopy2.Size = new System.Drawing.Size(110, 23);
            this.buttonCopy2.TabIndex = 1;
            this.buttonCopy2.Text = "Copy";
            this.buttonCopy2.UseVisualStyleBackColor = true;
            this.buttonCopy2.Click += new System.EventHandler(this.buttonCopy2_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(473, 100);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormCopyValuesToClipboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(560, 135);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBoxLow);
            this.Controls.Add(this.textBoxHigh);
            this.Controls.Add(this.buttonCopy1);
            this.Controls.Add(this.buttonCopy2);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCopyValuesToClipboard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copy values to clipboard";
            this.Load += new System.EventHandler(this.FormCopyValuesToClipboard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public TextBox textBox1;
        private TextBox textBoxLow;
        private TextBox textBoxHigh;
        public Button buttonCopy1;
        public Button buttonCopy2;
        private Button buttonCancel;
    }
}
