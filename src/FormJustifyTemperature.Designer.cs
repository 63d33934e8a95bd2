using System.Windows.Forms;

namespace IMPServer
{
    partial class FormJustifyTemperature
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
            this.labelFactor = new System.Windows.Forms.Label();
            this.labelOffset = new System.Windows.Forms.Label();
            this.labelSensor0 = new System.Windows.Forms.Label();
            this.textBoxNewI0 = new System.Windows.Forms.TextBox();
            this.textBoxNewO0 = new System.Windows.Forms.TextBox();
            this.labelSensor1 = new System.Windows.Forms.Label();
            this.textBoxNewI1 = new System.Windows.Forms.TextBox();
            this.textBoxNewO1 = new System.Windows.Forms.TextBox();
            this.labelSensor2 = new System.Windows.Forms.Label();
            this.textBoxNewI2 = new System.Windows.Forms.TextBox();
            this.textBoxNewO2 = new System.Windows.Forms.TextBox();
            this.labelSensor3 = new System.Windows.Forms.Label();
            this.textBoxNewI3 = new System.Windows.Forms.TextBox();
            this.textBoxNewO3 = new System.Windows.Forms.TextBox();
            this.labelSensor4 = new System.Windows.Forms.Label();
            this.textBoxNewI4 = new System.Windows.Forms.TextBox();
            this.textBoxNewO4 = new System.Windows.Forms.TextBox();
            this.labelSensor5 = new System.Windows.Forms.Label();
            this.textBoxNewI5 = new System.Windows.Forms.TextBox();
            this.textBoxNewO5 = new System.Windows.Forms.TextBox();
            this.labelSensor6 = new System.Windows.Forms.Label();
            this.textBoxNewI6 = new System.Windows.Forms.TextBox();
            this.textBoxNewO6 = new System.Windows.Forms.TextBox();
            this.labelSensor7 = new System.Windows.Forms.Label();
            this.textBoxNewI7 = new System.Windows.Forms.TextBox();
            this.textBoxNewO7 = new System.Windows.Forms.TextBox();
            this.labelSensor8 = new System.Windows.Forms.Label();
            this.textBoxNewI8 = new System.Windows.Forms.TextBox();
            this.textBoxNewO8 = new System.Windows.Forms.TextBox();
            this.labelSensor9 = new System.Windows.Forms.Label();
            this.textBoxNewI9 = new System.Windows.Forms.TextBox();
            this.textBoxNewO9 = new System.Windows.Forms.TextBox();
            this.buttonShow = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFactor
            // 
            this.labelFactor.AutoSize = true;
            this.labelFactor.Location = new System.Drawing.Point(70, 10);
            this.labelFactor.Name = "labelFactor";
            this.labelFactor.Size = new System.Drawing.Size(60, 13);
            this.labelFactor.TabIndex = 0;
            this.labelFactor.Text = "Factor (‰)";
            // 
            // labelOffset
            // 
            this.labelOffset.AutoSize = true;
            this.labelOffset.Location = new System.Drawing.Point(150, 10);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(90, 13);
            this.labelOffset.TabIndex = 1;
            this.labelOffset.Text = "Offset (1/100 °C)";
            // 
            // labelSensor0
            // 
            this.labelSensor0.AutoSize = true;
            this.labelSensor0.Location = new System.Drawing.Point(12, 33);
            this.labelSensor0.Name = "labelSensor0";
            this.labelSensor0.Size = new System.Drawing.Size(30, 13);
            this.labelSensor0.TabIndex = 2;
            this.labelSensor0.Text = "E1";
            // 
            // textBoxNewI0
            // 
            this.textBoxNewI0.Location = new System.Drawing.Point(70, 30);
            this.textBoxNewI0.Name = "textBoxNewI0";
            this.textBoxNewI0.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewI0.TabIndex = 3;
            this.textBoxNewI0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxNewO0
            // 
            this.textBoxNewO0.Location = new System.Drawing.Point(150, 30);
            this.textBoxNewO0.Name = "textBoxNewO0";
            this.textBoxNewO0.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewO0.TabIndex = 4;
            this.textBoxNewO0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSensor1
            // 
            this.labelSensor1.AutoSize = true;
            this.labelSensor1.Location = new System.Drawing.Point(12, 59);
            this.labelSensor1.Name = "labelSensor1";
            this.labelSensor1.Size = new System.Drawing.Size(30, 13);
            this.labelSensor1.TabIndex = 5;
            this.labelSensor1.Text = "E2";
            // 
            // textBoxNewI1
            // 
            this.textBoxNewI1.Location = new System.Drawing.Point(70, 56);
            this.textBoxNewI1.Name = "textBoxNewI1";
            this.textBoxNewI1.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewI1.TabIndex = 6;
            this.textBoxNewI1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxNewO1
            // 
            this.textBoxNewO1.Location = new System.Drawing.Point(150, 56);
            this.textBoxNewO1.Name = "textBoxNewO1";
            this.textBoxNewO1.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewO1.TabIndex = 7;
            this.textBoxNewO1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSensor2
            // 
            this.labelSensor2.AutoSize = true;
            this.labelSensor2.Location = new System.Drawing.Point(12, 85);
            this.labelSensor2.Name = "labelSensor2";
            this.labelSensor2.Size = new System.Drawing.Size(30, 13);
            this.labelSensor2.TabIndex = 8;
            this.labelSensor2.Text = "E3";
            // 
            // textBoxNewI2
            // 
            this.textBoxNewI2.Location = new System.Drawing.Point(70, 82);
            this.textBoxNewI2.Name = "textBoxNewI2";
            this.textBoxNewI2.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewI2.TabIndex = 9;
            this.textBoxNewI2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxNewO2
            // 
            this.textBoxNewO2.Location = new System.Drawing.Point(150, 82);
            this.textBoxNewO2.Name = "textBoxNewO2";
            this.textBoxNewO2.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewO2.TabIndex = 10;
            this.textBoxNewO2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSensor3
            // 
            this.labelSensor3.AutoSize = true;
            this.labelSensor3.Location = new System.Drawing.Point(12, 111);
            this.labelSensor3.Name = "labelSensor3";
            this.labelSensor3.Size = new System.Drawing.Size(30, 13);
            this.labelSensor3.TabIndex = 11;
            this.labelSensor3.Text = "E4";
            // 
            // textBoxNewI3
            // 
            this.textBoxNewI3.Location = new System.Drawing.Point(70, 108);
            this.textBoxNewI3.Name = "textBoxNewI3";
            this.textBoxNewI3.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewI3.TabIndex = 12;
            this.textBoxNewI3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxNewO3
            // 
            this.textBoxNewO3.Location = new System.Drawing.Point(150, 108);
            this.textBoxNewO3.Name = "textBoxNewO3";
            this.textBoxNewO3.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewO3.TabIndex = 13;
            this.textBoxNewO3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSensor4
            // 
            this.labelSensor4.AutoSize = true;
            this.labelSensor4.Location = new System.Drawing.Point(12, 137);
            this.labelSensor4.Name = "labelSensor4";
            this.labelSensor4.Size = new System.Drawing.Size(30, 13);
            this.labelSensor4.TabIndex = 14;
            this.labelSensor4.Text = "E5";
            // 
            // textBoxNewI4
            // 
            this.textBoxNewI4.Location = new System.Drawing.Point(70, 134);
            this.textBoxNewI4.Name = "textBoxNewI4";
            this.textBoxNewI4.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewI4.TabIndex = 15;
            this.textBoxNewI4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxNewO4
            // 
            this.textBoxNewO4.Location = new System.Drawing.Point(150, 134);
            this.textBoxNewO4.Name = "textBoxNewO4";
            this.textBoxNewO4.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewO4.TabIndex = 16;
            this.textBoxNewO4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSensor5
            // 
            this.labelSensor5.AutoSize = true;
            this.labelSensor5.Location = new System.Drawing.Point(12, 163);
            this.labelSensor5.Name = "labelSensor5";
            this.labelSensor5.Size = new System.Drawing.Size(30, 13);
            this.labelSensor5.TabIndex = 17;
            this.labelSensor5.Text = "E6";
            // 
            // textBoxNewI5
            // 
            this.textBoxNewI5.Location = new System.Drawing.Point(70, 160);
            this.textBoxNewI5.Name = "textBoxNewI5";
            this.textBoxNewI5.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewI5.TabIndex = 18;
            this.textBoxNewI5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxNewO5
            // 
            this.textBoxNewO5.Location = new System.Drawing.Point(150, 160);
            this.textBoxNewO5.Name = "textBoxNewO5";
            this.textBoxNewO5.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewO5.TabIndex = 19;
            this.textBoxNewO5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSensor6
            // 
            this.labelSensor6.AutoSize = true;
            this.labelSensor6.Location = new System.Drawing.Point(12, 189);
            this.labelSensor6.Name = "labelSensor6";
            this.labelSensor6.Size = new System.Drawing.Size(30, 13);
            this.labelSensor6.TabIndex = 20;
            this.labelSensor6.Text = "E7";
            // 
            // textBoxNewI6
            // 
            this.textBoxNewI6.Location = new System.Drawing.Point(70, 186);
            this.textBoxNewI6.Name = "textBoxNewI6";
            this.textBoxNewI6.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewI6.TabIndex = 21;
            this.textBoxNewI6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxNewO6
            // 
            this.textBoxNewO6.Location = new System.Drawing.Point(150, 186);
            this.textBoxNewO6.Name = "textBoxNewO6";
            this.textBoxNewO6.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewO6.TabIndex = 22;
            this.textBoxNewO6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSensor7
            // 
            this.labelSensor7.AutoSize = true;
            this.labelSensor7.Location = new System.Drawing.Point(12, 215);
            this.labelSensor7.Name = "labelSensor7";
            this.labelSensor7.Size = new System.Drawing.Size(30, 13);
            this.labelSensor7.TabIndex = 23;
            this.labelSensor7.Text = "E8";
            // 
            // textBoxNewI7
            // 
            this.textBoxNewI7.Location = new System.Drawing.Point(70, 212);
            this.textBoxNewI7.Name = "textBoxNewI7";
            this.textBoxNewI7.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewI7.TabIndex = 24;
            this.textBoxNewI7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxNewO7
            // 
            this.textBoxNewO7.Location = new System.Drawing.Point(150, 212);
            this.textBoxNewO7.Name = "textBoxNewO7";
            this.textBoxNewO7.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewO7.TabIndex = 25;
            this.textBoxNewO7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSensor8
            // 
            this.labelSensor8.AutoSize = true;
            this.labelSensor8.Location = new System.Drawing.Point(12, 241);
            this.labelSensor8.Name = "labelSensor8";
            this.labelSensor8.Size = new System.Drawing.Size(30, 13);
            this.labelSensor8.TabIndex = 26;
            this.labelSensor8.Text = "E9";
            // 
            // textBoxNewI8
            // 
            this.textBoxNewI8.Location = new System.Drawing.Point(70, 238);
            this.textBoxNewI8.Name = "textBoxNewI8";
            this.textBoxNewI8.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewI8.TabIndex = 27;
            this.textBoxNewI8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxNewO8
            // 
            this.textBoxNewO8.Location = new System.Drawing.Point(150, 238);
            this.textBoxNewO8.Name = "textBoxNewO8";
            this.textBoxNewO8.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewO8.TabIndex = 28;
            this.textBoxNewO8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSensor9
            // 
            this.labelSensor9.AutoSize = true;
            this.labelSensor9.Location = new System.Drawing.Point(12, 267);
            this.labelSensor9.Name = "labelSensor9";
            this.labelSensor9.Size = new System.Drawing.Size(30, 13);
            this.labelSensor9.TabIndex = 29;
            this.labelSensor9.Text = "E10";
            // 
            // textBoxNewI9
            // 
            this.textBoxNewI9.Location = new System.Drawing.Point(70, 264);
            this.textBoxNewI9.Name = "textBoxNewI9";
            this.textBoxNewI9.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewI9.TabIndex = 30;
            this.textBoxNewI9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxNewO9
            // 
            this.textBoxNewO9.Location = new System.Drawing.Point(150, 264);
            this.textBoxNewO9.Name = "textBoxNewO9";
            this.textBoxNewO9.Size = new System.Drawing.Size(70, 20);
            this.textBoxNewO9.TabIndex = 31;
            this.textBoxNewO9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonShow
            // 
            this.buttonShow.Location = new System.Drawing.Point(12, 298);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(75, 23);
            this.buttonShow.TabIndex = 32;
            this.buttonShow.Text = "Show";
            this.buttonShow.UseVisualStyleBackColor = true;
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(93, 298);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(85, 23);
            this.buttonSave.TabIndex = 33;
            this.buttonSave.Text = "Save .imp2...";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(184, 298);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 34;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormJustifyTemperature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 333);
            this.Controls.Add(this.labelFactor);
            this.Controls.Add(this.labelOffset);
            this.Controls.Add(this.labelSensor0);
            this.Controls.Add(this.textBoxNewI0);
            this.Controls.Add(this.textBoxNewO0);
            this.Controls.Add(this.labelSensor1);
            this.Controls.Add(this.textBoxNewI1);
            this.Controls.Add(this.textBoxNewO1);
            this.Controls.Add(this.labelSensor2);
            this.Controls.Add(this.textBoxNewI2);
            this.Controls.Add(this.textBoxNewO2);
            this.Controls.Add(this.labelSensor3);
            this.Controls.Add(this.textBoxNewI3);
            this.Controls.Add(this.textBoxNewO3);
            this.Controls.Add(this.labelSensor4);
            this.Controls.Add(this.textBoxNewI4);
            this.Controls.Add(this.textBoxNewO4);
            this.Controls.Add(this.labelSensor5);
            this.Controls.Add(this.textBoxNewI5);
            this.Controls.Add(this.textBoxNewO5);
            this.Controls.Add(this.labelSensor6);
            this.Controls.Add(this.textBoxNewI6);
            this.Controls.Add(this.textBoxNewO6);
            this.Controls.Add(this.labelSensor7);
            this.Controls.Add(this.textBoxNewI7);
            this.Controls.Add(this.textBoxNewO7);
            this.Controls.Add(this.labelSensor8);
            this.Controls.Add(this.textBoxNewI8);
            this.Controls.Add(this.textBoxNewO8);
            this.Controls.Add(this.labelSensor9);
            this.Controls.Add(this.textBoxNewI9);
            this.Controls.Add(this.textBoxNewO9);
            this.Controls.Add(this.buttonShow);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormJustifyTemperature";
            this.Text = "Justify Temperature";
            this.Load += new System.EventHandler(this.FormJustifyTemperature_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label labelFactor;
        private Label labelOffset;
        private Label labelSensor0;
        public TextBox textBoxNewI0;
        public TextBox textBoxNewO0;
        private Label labelSensor1;
        public TextBox textBoxNewI1;
        public TextBox textBoxNewO1;
        private Label labelSensor2;
        public TextBox textBoxNewI2;
        public TextBox textBoxNewO2;
        private Label labelSensor3;
        public TextBox textBoxNewI3;
        public TextBox textBoxNewO3;
        private Label labelSensor4;
        public TextBox textBoxNewI4;
        public TextBox textBoxNewO4;
        private Label labelSensor5;
        public TextBox textBoxNewI5;
        public TextBox textBoxNewO5;
        private Label labelSensor6;
        public TextBox textBoxNewI6;
        public TextBox textBoxNewO6;
        private Label labelSensor7;
        public TextBox textBoxNewI7;
        public TextBox textBoxNewO7;
        private Label labelSensor8;
        public TextBox textBoxNewI8;
        public TextBox textBoxNewO8;
        private Label labelSensor9;
        public TextBox textBoxNewI9;
        public TextBox textBoxNewO9;
        private Button buttonShow;
        private Button buttonSave;
        private Button buttonClose;
    }
}
