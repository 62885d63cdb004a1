namespace UnitedUI
{
    partial class FormChangeI2cSpeed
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

        private void InitializeComponent()
        {
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.tbNew = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // lblCurrent
            this.lblCurrent.Location = new System.Drawing.Point(12, 15);
            this.lblCurrent.Size = new System.Drawing.Size(70, 20);
            this.lblCurrent.Text = "Current";
            // lblValue
            this.lblValue.Location = new System.Drawing.Point(90, 15);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(110, 20);
            this.lblValue.Text = "- kHz";
            // tbNew
            this.tbNew.Location = new System.Drawing.Point(12, 45);
            this.tbNew.Name = "tbNew";
            this.tbNew.Size = new System.Drawing.Size(70, 20);
            // btnRead
            this.btnRead.Location = new System.Drawing.Point(90, 43);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(55, 25);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // btnSet
            this.btnSet.Location = new System.Drawing.Point(150, 43);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(55, 25);
            this.btnSet.Text = "Set";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // FormChangeI2cSpeed
            this.ClientSize = new System.Drawing.Size(220, 80);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.tbNew);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangeI2cSpeed";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Jig I2C Speed";
            this.Load += new System.EventHandler(this.FormChangeI2cSpeed_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormChangeI2cSpeed_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox tbNew;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSet;
    }
}
