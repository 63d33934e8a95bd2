using System;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;

namespace IMPServer
{
    partial class FormAxesOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAxesOptions));
            this.textBoxMaximum = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxMinimum = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkBoxMinimumAuto = new System.Windows.Forms.CheckBox();
            this.checkBoxMaximumAuto = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // textBoxMaximum
            // 
            this.textBoxMaximum.Location = new System.Drawing.Point(84, 52);
            this.textBoxMaximum.Name = "textBoxMaximum";
            this.textBoxMaximum.Size = new System.Drawing.Size(117, 20);
            this.textBoxMaximum.TabIndex = 7;
            this.textBoxMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Maximum";
            // 
            // textBoxMinimum
            // 
            this.textBoxMinimum.Location = new System.Drawing.Point(84, 26);
            this.textBoxMinimum.Name = "textBoxMinimum";
            this.textBoxMinimum.Size = new System.Drawing.Size(117, 20);
            this.textBoxMinimum.TabIndex = 5;
            this.textBoxMinimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Minimum";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(198, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(23, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxMinimumAuto
            // 
            this.checkBoxMinimumAuto.AutoSize = true;
            this.checkBoxMinimumAuto.Location = new System.Drawing.Point(225, 28);
            this.checkBoxMinimumAuto.Name = "checkBoxMinimumAuto";
            this.checkBoxMinimumAuto.Size = new System.Drawing.Size(48, 17);
            this.checkBoxMinimumAuto.TabIndex = 8;
            this.checkBoxMinimumAuto.Text = "Auto";
            this.checkBoxMinimumAuto.UseVisualStyleBackColor = true;
            this.checkBoxMinimumAuto.CheckedChanged += new System.EventHandler(this.checkBoxMinimumAuto_CheckedChanged);
            // 
            // checkBoxMaximumAuto
            // 
            this.checkBoxMaximumAuto.AutoSize = true;
            this.checkBoxMaximumAuto.Location = new System.Drawing.Point(225, 54);
            this.checkBoxMaximumAuto.Name = "checkBoxMaximumAuto";
            this.checkBoxMaximumAuto.Size = new System.Drawing.Size(48, 17);
            this.checkBoxMaximumAuto.TabIndex = 9;
            this.checkBoxMaximumAuto.Text = "Auto";
            this.checkBoxMaximumAuto.UseVisualStyleBackColor = true;
            this.checkBoxMaximumAuto.CheckedChanged += new System.EventHandler(this.checkBoxMaximumAuto_CheckedChanged);
            // 
            // FormAxesOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 151);
            this.Controls.Add(this.checkBoxMaximumAuto);
            this.Controls.Add(this.checkBoxMinimumAuto);
            this.Controls.Add(this.textBoxMaximum);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textBoxMinimum);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAxesOptions";
            this.Text = "Axes Options";
            this.Load += new System.EventHandler(this.FormAxesOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion




        private TextBox textBoxMaximum;
        private Label label5;
        private TextBox textBoxMinimum;
        private Label label6;
        private Button btnOK;
        private Button btnCancel;
        public CheckBox checkBoxMinimumAuto;
        public CheckBox checkBoxMaximumAuto;


















    }
}
