using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

using ADLib;

namespace UnitedUI
{
    /// <summary>
    /// Serial link to the jig (115200 baud, 8N1). A read thread queues each chunk it reads into
    /// DefineIc.RecvDataQue for CRecvThread; Send writes a command string.
    /// </summary>
    class CSerialLink
    {
        private SerialPort m_port;
        private Thread m_thRead;
        private volatile bool m_bStop = false;

        public CSerialLink(string sPortName)
        {
            m_port = new SerialPort(sPortName, 115200, Parity.None, 8, StopBits.One);
            // Mono raises no DataReceived, so the read thread polls with a short timeout.
            m_port.ReadTimeout = 100;
        }

        public void Open()
        {
            m_port.Open();
            m_thRead = new Thread(DoRead);
            m_thRead.IsBackground = true;
            m_thRead.Start();
        }

        public void Close()
        {
            m_bStop = true;
            if (m_thRead != null)
            {
                m_thRead.Join(1000);
            }
            m_port.Close();
        }

        /// <summary>
        /// A port that did not open sends nothing and logs the command as an error.
        /// </summary>
        public void Send(string sPacket)
        {
            if (!m_port.IsOpen)
            {
                SystemLog.ERROUT("[SEND][PORT CLOSED][" + sPacket + "]");
                return;
            }
            m_port.Write(sPacket);
        }

        private void DoRead()
        {
            byte[] buf = new byte[1024];
            while (!m_bStop)
            {
                try
                {
                    int iLen = m_port.Read(buf, 0, buf.Length);
                    DefineIc.RecvDataQue.Enqueue(Encoding.ASCII.GetString(buf, 0, iLen));
                }
                catch (TimeoutException)
                {
                }
            }
        }
    }
}
