using System.Windows.Forms;

namespace IMPServer
{
    partial class FormAllYesNo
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
            this.labelQuestion = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.buttonAll = new System.Windows.Forms.Button();
            this.buttonThis = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelQuestion
            // 
            this.labelQuestion.AutoSize = true;
            this.labelQuestion.Location = new System.Drawing.Point(12, 12);
            this.labelQuestion.Name = "labelQuestion";
            this.labelQuestion.Size = new System.Drawing.Size(170, 13);
            this.labelQuestion.TabIndex = 3;
            this.labelQuestion.Text = "Remove from the recent files list:";
            // 
            // labelFile
            // 
            this.labelFile.AutoEllipsis = true;
            this.labelFile.Location = new System.Drawing.Point(12, 34);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(336, 30);
            this.labelFile.TabIndex = 4;
            // 
            // buttonAll
            // 
            this.buttonAll.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAll.Location = new System.Drawing.Point(12, 75);
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.Size = new System.Drawing.Size(110, 23);
            this.buttonAll.TabIndex = 1;
            this.buttonAll.Text = "All recent files";
            this.buttonAll.UseVisualStyleBackColor = true;
            // 
            // buttonThis
            // 
            this.buttonThis.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonThis.Location = new System.Drawing.Point(128, 75);
            this.buttonThis.Name = "buttonThis";
            this.buttonThis.Size = new System.Drawing.Size(110, 23);
            this.buttonThis.TabIndex = 0;
            this.buttonThis.Text = "This file";
            this.buttonThis.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(273, 75);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormAllYesNo
            // 
            this.AcceptButton = this.buttonThis;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(360, 110);
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.buttonAll);
            this.Controls.Add(this.buttonThis);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAllYesNo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remove recent files";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label labelQuestion;
        public Label labelFile;
        private Button buttonAll;
        private Button buttonThis;
        private Button buttonCancel;
    }
}
