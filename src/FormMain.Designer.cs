namespace UnitedUI
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            this.btnReadAll = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.dgvReg = new System.Windows.Forms.DataGridView();
            this.chkTouch = new System.Windows.Forms.CheckBox();
            this.chkDetails = new System.Windows.Forms.CheckBox();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.dgvMon = new System.Windows.Forms.DataGridView();
            this.btnI2cSpeed = new System.Windows.Forms.Button();
            this.btnMonInterval = new System.Windows.Forms.Button();
            this.cbCmd = new System.Windows.Forms.ComboBox();
            this.tbData = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.tmrRecv = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMon)).BeginInit();
            this.SuspendLayout();
            // btnReadAll
            this.btnReadAll.Location = new System.Drawing.Point(12, 12);
            this.btnReadAll.Name = "btnReadAll";
            this.btnReadAll.Size = new System.Drawing.Size(80, 25);
            this.btnReadAll.Text = "Read All";
            this.btnReadAll.Click += new System.EventHandler(this.btnReadAll_Click);
            // btnRead
            this.btnRead.Location = new System.Drawing.Point(98, 12);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(80, 25);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // btnWrite
            this.btnWrite.Location = new System.Drawing.Point(184, 12);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(80, 25);
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // dgvReg
            this.dgvReg.AllowUserToAddRows = false;
            this.dgvReg.AllowUserToDeleteRows = false;
            this.dgvReg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReg.Location = new System.Drawing.Point(12, 45);
            this.dgvReg.MultiSelect = false;
            this.dgvReg.Name = "dgvReg";
            this.dgvReg.ReadOnly = true;
            this.dgvReg.RowHeadersVisible = false;
            this.dgvReg.Size = new System.Drawing.Size(860, 470);
            this.dgvReg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReg_CellClick);
            // chkTouch
            this.chkTouch.Location = new System.Drawing.Point(885, 15);
            this.chkTouch.Name = "chkTouch";
            this.chkTouch.Size = new System.Drawing.Size(75, 20);
            this.chkTouch.Text = "Touch";
            this.chkTouch.CheckedChanged += new System.EventHandler(this.chkTouch_CheckedChanged);
            // chkDetails
            this.chkDetails.Location = new System.Drawing.Point(965, 15);
            this.chkDetails.Name = "chkDetails";
            this.chkDetails.Size = new System.Drawing.Size(80, 20);
            this.chkDetails.Text = "Details";
            this.chkDetails.CheckedChanged += new System.EventHandler(this.chkDetails_CheckedChanged);
            // chkLog
            this.chkLog.Location = new System.Drawing.Point(1050, 15);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(75, 20);
            this.chkLog.Text = "Log";
            this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
            // dgvMon
            this.dgvMon.AllowUserToAddRows = false;
            this.dgvMon.AllowUserToDeleteRows = false;
            this.dgvMon.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMon.ColumnCount = 5;
            this.dgvMon.Columns[0].HeaderText = "Channel";
            this.dgvMon.Columns[1].HeaderText = "Touch";
            this.dgvMon.Columns[2].HeaderText = "Sensing";
            this.dgvMon.Columns[3].HeaderText = "Reference";
            this.dgvMon.Columns[4].HeaderText = "Percent";
            this.dgvMon.Location = new System.Drawing.Point(885, 45);
            this.dgvMon.Name = "dgvMon";
            this.dgvMon.ReadOnly = true;
            this.dgvMon.RowHeadersVisible = false;
            this.dgvMon.Size = new System.Drawing.Size(400, 340);
            // btnI2cSpeed
            this.btnI2cSpeed.Location = new System.Drawing.Point(885, 395);
            this.btnI2cSpeed.Name = "btnI2cSpeed";
            this.btnI2cSpeed.Size = new System.Drawing.Size(195, 25);
            this.btnI2cSpeed.Text = "I2C Speed...";
            this.btnI2cSpeed.Click += new System.EventHandler(this.btnI2cSpeed_Click);
            // btnMonInterval
            this.btnMonInterval.Location = new System.Drawing.Point(1090, 395);
            this.btnMonInterval.Name = "btnMonInterval";
            this.btnMonInterval.Size = new System.Drawing.Size(195, 25);
            this.btnMonInterval.Text = "Monitoring Interval...";
            this.btnMonInterval.Click += new System.EventHandler(this.btnMonInterval_Click);
            // cbCmd
            this.cbCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCmd.Location = new System.Drawing.Point(885, 432);
            this.cbCmd.Name = "cbCmd";
            this.cbCmd.Size = new System.Drawing.Size(195, 21);
            // tbData
            this.tbData.Location = new System.Drawing.Point(1090, 432);
            this.tbData.Name = "tbData";
            this.tbData.Size = new System.Drawing.Size(110, 20);
            // btnSend
            this.btnSend.Location = new System.Drawing.Point(1210, 430);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 25);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // tbLog
            this.tbLog.Location = new System.Drawing.Point(12, 525);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ReadOnly = true;
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLog.Size = new System.Drawing.Size(1273, 225);
            // tmrRecv
            this.tmrRecv.Interval = 50;
            this.tmrRecv.Tick += new System.EventHandler(this.tmrRecv_Tick);
            // FormMain
            this.ClientSize = new System.Drawing.Size(1297, 762);
            this.Controls.Add(this.btnReadAll);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.dgvReg);
            this.Controls.Add(this.chkTouch);
            this.Controls.Add(this.chkDetails);
            this.Controls.Add(this.chkLog);
            this.Controls.Add(this.dgvMon);
            this.Controls.Add(this.btnI2cSpeed);
            this.Controls.Add(this.btnMonInterval);
            this.Controls.Add(this.cbCmd);
            this.Controls.Add(this.tbData);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.tbLog);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Touch Sensor Jig";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnReadAll;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.DataGridView dgvReg;
        private System.Windows.Forms.CheckBox chkTouch;
        private System.Windows.Forms.CheckBox chkDetails;
        private System.Windows.Forms.CheckBox chkLog;
        private System.Windows.Forms.DataGridView dgvMon;
        private System.Windows.Forms.Button btnI2cSpeed;
        private System.Windows.Forms.Button btnMonInterval;
        private System.Windows.Forms.ComboBox cbCmd;
        private System.Windows.Forms.TextBox tbData;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.Timer tmrRecv;
    }
}
