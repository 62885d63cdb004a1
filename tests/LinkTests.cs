/*
 * Tests the serial link end to end over a pseudo-terminal pair made by socat. A command the link
 * sends is read at the jig end, and bytes written at the jig end reach the receive queue
 * unchanged. socat is killed in finally so that a failing assert does not leave it running.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

using Xunit;

namespace UnitedUI.Tests
{
    public class LinkTests
    {
        [Fact]
        public void SendsACommandAndQueuesTheAnswer()
        {
            // Temp file names with a suffix give unused paths for socat's two terminal links.
            string sApp = Path.GetTempFileName() + ".app";
            string sJig = Path.GetTempFileName() + ".jig";
            ProcessStartInfo psi = new ProcessStartInfo("socat", "-d -d pty,raw,echo=0,link=" + sApp + " pty,raw,echo=0,link=" + sJig);
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            Process socat = Process.Start(psi);
            try
            {
                // Both ends are set up (raw, no echo) once socat starts its transfer loop.
                while (!socat.StandardError.ReadLine().Contains("starting data transfer loop"))
                {
                }
                DefineIc.RecvDataQue.Clear();
                CSerialLink link = new CSerialLink(sApp);
                link.Open();
                // As in the jig program, separate read and write streams keep a write that follows
                // a read from sending the read bytes back out.
                using (FileStream jigIn = new FileStream(sJig, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
                using (FileStream jigOut = new FileStream(sJig, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                {
                    link.Send(Packet.GetSendPacketString(Packet.Kinds.HwSetRelay, "03"));
                    byte[] buf = new byte[6];
                    int iLen = 0;
                    // A read can return fewer bytes than asked, so this loops until all six bytes
                    // have arrived.
                    while (iLen < buf.Length)
                    {
                        iLen += jigIn.Read(buf, iLen, buf.Length - iLen);
                    }
                    Assert.Equal("@HW03#", Encoding.ASCII.GetString(buf));

                    jigOut.Write(Encoding.ASCII.GetBytes("$HW03#"), 0, 6);
                    jigOut.Flush();
                    string sGot = string.Empty;
                    // Polls up to 200 times at 10 ms, about two seconds, and joins the chunks
                    // because the answer may arrive split.
                    for (int i = 0; i < 200 && sGot.Length < 6; i++)
                    {
                        Thread.Sleep(10);
                        while (DefineIc.RecvDataQue.Count > 0)
                        {
                            sGot += DefineIc.RecvDataQue.Dequeue();
                        }
                    }
                    Assert.Equal("$HW03#", sGot);
                }
                link.Close();
            }
            finally
            {
                socat.Kill();
            }
        }
    }
}
