using System;
using System.Windows.Forms;

namespace UnitedUI
{
    /// <summary>
    /// Shows and sets the monitoring interval in ms (MR reads, MW sets). While open, the form and its
    /// display delegate sit in DefineIc and Define.GV, where Packet shows each answer through them.
    /// </summary>
    partial class FormChangeMonInterval : Form
    {
        private CSerialLink m_link;

        public FormChangeMonInterval(CSerialLink link)
        {
            InitializeComponent();
            m_link = link;
        }

        private void DisplayMonInterval(ushort usValue)
        {
            lblValue.Text = usValue + " ms";
        }

        private void FormChangeMonInterval_Load(object sender, EventArgs e)
        {
            DefineIc.FrmChangeMonInterval = this;
            Define.GV.delDisplayMonInterval = DisplayMonInterval;
            btnRead_Click(sender, e);
        }

        private void FormChangeMonInterval_FormClosed(object sender, FormClosedEventArgs e)
        {
            DefineIc.FrmChangeMonInterval = null;
            Define.GV.delDisplayMonInterval = null;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            m_link.Send(Packet.GetSendPacketString(Packet.Kinds.MonReadMonInterval));
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            ushort usValue;
            if (!ushort.TryParse(tbNew.Text, out usValue) || usValue == 0)
            {
                MessageBox.Show(this, "Enter a number from 1 to 65535.", Text);
                return;
            }
            m_link.Send(Packet.GetSendPacketString(Packet.Kinds.MonSetMonInterval, usValue.ToString("X4")));
        }
    }
}
