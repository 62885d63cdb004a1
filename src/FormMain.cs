/*
 * Shows the register map, the monitor data and a log of answers for the jig, and sends the user's
 * commands over the serial link. The constructor reads DefineIc.RegControl and DefineIc.MonData,
 * so both must already exist when the form is built. Load opens the link and starts CRecvThread on
 * a background thread and a 50 ms timer. Each tick drains the parsed packets from DefineIc.RpkQue
 * on the UI thread, logs them and refreshes the grids. Closing stops the timer, then the receiver,
 * then the link.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using PelneMex;

namespace UnitedUI
{
    /// <summary>
    /// Main screen: opens the link to the jig and runs the receiver while it is open, shows the
    /// register map and the monitor data, sends commands and logs the answers.
    /// </summary>
    partial class FormMain : Form
    {
        /// <summary>
        /// Created in Load and kept even when Open fails; Send on a closed port only logs the
        /// command as an error.
        /// </summary>
        private CSerialLink m_link;
        private CRecvThread m_recv = new CRecvThread();
        /// <summary>
        /// Snapshot of the register map in the order of Registers.Values; grid row r always shows
        /// m_regs[r].
        /// </summary>
        private SingleRegister[] m_regs;

        public FormMain()
        {
            InitializeComponent();

            dgvReg.Columns.Add("Addr", "Addr");
            dgvReg.Columns.Add("Value", "Value");
            // Bit columns run from bit 7 down to bit 0, so grid column i + 2 holds bit 7 - i.
            for (int i = 7; i >= 0; i--)
            {
                dgvReg.Columns.Add("Bit" + i, "Bit " + i);
            }
            dgvReg.Columns[0].FillWeight = dgvReg.Columns[1].FillWeight = 40;
            m_regs = new SingleRegister[DefineIc.RegControl.Registers.Count];
            DefineIc.RegControl.Registers.Values.CopyTo(m_regs, 0);
            dgvReg.Rows.Add(m_regs.Length);
            RefreshRegGrid();

            // Twelve channel rows CH1 to CH12 plus one DM row at index 12.
            dgvMon.Rows.Add(13);
            for (int i = 0; i < 13; i++)
            {
                dgvMon.Rows[i].Cells[0].Value = i < 12 ? "CH" + (i + 1) : "DM";
            }
            RefreshMonGrid();

            cbCmd.DataSource = new Packet.Kinds[] { Packet.Kinds.RegReadBaseInfo, Packet.Kinds.RegSwReset, Packet.Kinds.RegReadI2cAddr, Packet.Kinds.RegWriteI2cAddr, Packet.Kinds.RegHwReset, Packet.Kinds.HwReadRelayStatus, Packet.Kinds.HwSetRelay, Packet.Kinds.HwReadJigFwVer, Packet.Kinds.HwReadJigLibVer };
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            string sPort = ConfigurationManager.AppSettings["PortName"];
            m_link = new CSerialLink(sPort);
            try
            {
                m_link.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Cannot open port " + sPort + ": " + ex.Message, "Link");
            }

            // The receiver starts even if the port did not open; as a background thread it does
            // not keep the process alive.
            Thread th = new Thread(m_recv.DoWork);
            th.IsBackground = true;
            th.Start();
            tmrRecv.Start();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped first so that no tick reads the packet queue while the receiver
            // and the link shut down.
            tmrRecv.Stop();
            m_recv.Stop();
            m_link.Close();
        }

        /// <summary>
        /// The arguments go unchanged, as one array, to Packet.GetSendPacketString.
        /// </summary>
        private void SendPacket(params object[] args)
        {
            m_link.Send(Packet.GetSendPacketString(args));
        }

        private void RefreshRegGrid()
        {
            for (int r = 0; r < m_regs.Length; r++)
            {
                DataGridViewRow row = dgvReg.Rows[r];
                row.Cells[0].Value = m_regs[r].Addr;
                row.Cells[1].Value = m_regs[r].Value.ToString("X2");
                for (int i = 0; i < 8; i++)
                {
                    // Bit shown in column i + 2 is (Value >> (7 - i)) & 1; for Value 0xA5
                    // (10100101) column 2 shows 1 and column 3 shows 0. Cells whose BitEnabled
                    // entry is false are grayed.
                    row.Cells[i + 2].Value = ((m_regs[r].Value >> (7 - i)) & 1) + " " + m_regs[r].BitNames[i];
                    row.Cells[i + 2].Style.BackColor = m_regs[r].BitEnabled[i] ? Color.White : Color.LightGray;
                }
            }
        }

        private void RefreshMonGrid()
        {
            for (int i = 0; i < 13; i++)
            {
                ChannelData ch = DefineIc.MonData.GetData(i);
                DataGridViewRow row = dgvMon.Rows[i];
                // The DM row has no touch state, so its cell stays blank.
                row.Cells[1].Value = i < 12 ? ch.Touch.ToString() : "";
                row.Cells[2].Value = ch.SenCount;
                row.Cells[3].Value = ch.RefCount;
                row.Cells[4].Value = ch.Percent.ToString("F2");
            }
        }

        private void dgvReg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header and columns 0 and 1 are Addr and Value, so only bit cells
            // react. The flip changes only the local copy; Write sends it.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 2)
            {
                m_regs[e.RowIndex].FlipBit(e.ColumnIndex - 2);
                RefreshRegGrid();
            }
        }

        private void btnReadAll_Click(object sender, EventArgs e)
        {
            SendPacket(Packet.Kinds.RegRead, "0047");
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            SendPacket(Packet.Kinds.RegSingleRead, m_regs[dgvReg.CurrentRow.Index].Addr);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            SingleRegister reg = m_regs[dgvReg.CurrentRow.Index];
            // Data is the register address followed by the value as two hex digits, for example
            // Addr + "A5".
            SendPacket(Packet.Kinds.RegWrite, reg.Addr + reg.Value.ToString("X2"));
        }

        private void chkTouch_CheckedChanged(object sender, EventArgs e)
        {
            SendPacket(Packet.Kinds.RegMonTouch, chkTouch.Checked);
        }

        private void chkDetails_CheckedChanged(object sender, EventArgs e)
        {
            SendPacket(Packet.Kinds.RegMonDetails, chkDetails.Checked);
        }

        private void chkLog_CheckedChanged(object sender, EventArgs e)
        {
            // Only sets the shared flag; nothing is sent to the jig.
            Define.GV.gMonLogEnabled = chkLog.Checked;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // SelectedItem is one of the Packet.Kinds set in the constructor; the text box content
            // goes as the data.
            SendPacket(cbCmd.SelectedItem, tbData.Text);
        }

        private void btnI2cSpeed_Click(object sender, EventArgs e)
        {
            // The dialog uses the same link and, while open, registers itself so that answers are
            // shown in it.
            using (FormChangeI2cSpeed frm = new FormChangeI2cSpeed(m_link))
            {
                frm.ShowDialog(this);
            }
        }

        private void btnMonInterval_Click(object sender, EventArgs e)
        {
            using (FormChangeMonInterval frm = new FormChangeMonInterval(m_link))
            {
                frm.ShowDialog(this);
            }
        }

        private void tmrRecv_Tick(object sender, EventArgs e)
        {
            bool bReg = false;
            bool bMon = false;
            // Takes every packet queued since the last tick; this timer on the UI thread is the
            // only reader shown.
            while (DefineIc.RpkQue.Count > 0)
            {
                Packet rpk = (Packet)DefineIc.RpkQue.Dequeue();
                // Monitor packets are not logged; they only mark the monitor grid for one refresh
                // after the loop.
                if (rpk.Kind == Packet.Kinds.RegMonTouch || rpk.Kind == Packet.Kinds.RegMonDetails)
                {
                    bMon = true;
                    continue;
                }
                // Any number of register reads in one tick lead to a single grid refresh.
                bReg |= rpk.Kind == Packet.Kinds.RegRead || rpk.Kind == Packet.Kinds.RegSingleRead;
                tbLog.AppendText(DateTime.Now.ToString("HH:mm:ss") + " " + rpk.Head + " [" + rpk.Data + "] " + Parsed(rpk) + Environment.NewLine);
            }
            if (bReg)
            {
                RefreshRegGrid();
            }
            if (bMon)
            {
                RefreshMonGrid();
            }
        }

        private static string Parsed(Packet rpk)
        {
            switch (rpk.Kind)
            {
                case Packet.Kinds.HwReadJigFwVer:
                    return "FW " + rpk.FWVersion + ", date " + rpk.FWMakeDate + ", IC " + rpk.FWTargetIC;
                case Packet.Kinds.HwReadJigLibVer:
                    return "library " + rpk.JigLibVer;
                case Packet.Kinds.RegReadI2cAddr:
                case Packet.Kinds.RegWriteI2cAddr:
                    return "I2C address " + rpk.I2cAddr;
                case Packet.Kinds.HwReadRelayStatus:
                    // Relay text comes from the shared Define.GV.Relay, not from fields of this
                    // packet.
                    return "relay " + Define.GV.Relay;
                case Packet.Kinds.HwReadJigI2cSpeed:
                case Packet.Kinds.HwSetJigI2cSpeed:
                    return "I2C speed " + rpk.JigI2cSpeed + " kHz";
                case Packet.Kinds.MonReadMonInterval:
                case Packet.Kinds.MonSetMonInterval:
                    return "interval " + rpk.MonInterval + " ms";
                default:
                    // Other kinds show their success field when it is present, else nothing.
                    return string.IsNullOrEmpty(rpk.Succ) ? "" : "success " + rpk.Succ;
            }
        }
    }
}
