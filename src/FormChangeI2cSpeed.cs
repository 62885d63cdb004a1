using System;
using System.Windows.Forms;

namespace UnitedUI
{
    /// <summary>
    /// Shows and sets the jig's I2C speed in kHz (HD reads, HP sets). While open, the form and its
    /// display delegate sit in DefineIc and Define.GV, where Packet shows each answer through them.
    /// </summary>
    partial class FormChangeI2cSpeed : Form
    {
        private CSerialLink m_link;

        public FormChangeI2cSpeed(CSerialLink link)
        {
            InitializeComponent();
            m_link = link;
        }

        private void DisplaySpeed(ushort usValue)
        {
            lblValue.Text = usValue + " kHz";
        }

        private void FormChangeI2cSpeed_Load(object sender, EventArgs e)
        {
            DefineIc.FrmChangeI2cSpeed = this;
            Define.GV.delDisplaySpeed = DisplaySpeed;
            btnRead_Click(sender, e);
        }

        private void FormChangeI2cSpeed_FormClosed(object sender, FormClosedEventArgs e)
        {
            DefineIc.FrmChangeI2cSpeed = null;
            Define.GV.delDisplaySpeed = null;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            m_link.Send(Packet.GetSendPacketString(Packet.Kinds.HwReadJigI2cSpeed));
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            ushort usValue;
            if (!ushort.TryParse(tbNew.Text, out usValue) || usValue == 0)
            {
                MessageBox.Show(this, "Enter a number from 1 to 65535.", Text);
                return;
            }
            m_link.Send(Packet.GetSendPacketString(Packet.Kinds.HwSetJigI2cSpeed, usValue.ToString("X4")));
        }
    }
}
