// Stand-in for the touch sensor test jig (the device is not rebuilt). It opens the jig end of a
// pseudo-terminal pair, answers each "@" + head + data + "#" command from its own state, prints
// what it gets and sends, and writes each line typed on its standard input to the line as it is
// (that is how monitoring frames such as $RT1B0000# are played); it ends with its standard input.
// It does not stream by itself.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Jig
{
    /// <summary>
    /// The stand-in jig's state and its answers.
    /// </summary>
    class StandInJig
    {
        // Separate streams: Mono's FileStream sends read data back out when a write follows a read.
        private static FileStream m_fsIn;
        private static FileStream m_fsOut;
        private static byte[] m_byRegs = new byte[256];
        private static int m_iInterval = 100;
        private static int m_iSpeed = 400;
        private static int m_iRelay = 0;

        static void Main(string[] args)
        {
            for (int i = 0; i < 256; i++)
            {
                m_byRegs[i] = (byte)i;
            }
            m_byRegs[1] = 0x68;
            m_fsIn = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            m_fsOut = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);

            Thread th = new Thread(DoRead);
            th.IsBackground = true;
            th.Start();

            // The jig ends with its standard input (Ctrl-D).
            string sLine;
            while ((sLine = Console.ReadLine()) != null)
            {
                Write(sLine);
            }
        }

        private static void DoRead()
        {
            string s = string.Empty;
            byte[] buf = new byte[256];
            int iLen;
            while ((iLen = m_fsIn.Read(buf, 0, buf.Length)) > 0)
            {
                s += Encoding.ASCII.GetString(buf, 0, iLen);
                int iEnd;
                while ((iEnd = s.IndexOf('#')) >= 0)
                {
                    string sCmd = s.Substring(0, iEnd + 1);
                    s = s.Substring(iEnd + 1);
                    Console.WriteLine("got  " + sCmd);
                    int iStart = sCmd.LastIndexOf('@');
                    if (iStart >= 0 && sCmd.Length - iStart >= 4)
                    {
                        string sHead = sCmd.Substring(iStart + 1, 2);
                        string sAnswer = Answer(sHead, sCmd.Substring(iStart + 3, sCmd.Length - iStart - 4));
                        if (sAnswer != null)
                        {
                            Write("$" + sHead + sAnswer + "#");
                        }
                    }
                }
            }
        }

        private static void Write(string s)
        {
            lock (m_fsOut)
            {
                Console.WriteLine("sent " + s);
                byte[] buf = Encoding.ASCII.GetBytes(s);
                m_fsOut.Write(buf, 0, buf.Length);
                m_fsOut.Flush();
            }
        }

        private static int Hex(string s, int iStart, int iLen)
        {
            return Convert.ToInt32(s.Substring(iStart, iLen), 16);
        }

        private static string Answer(string sHead, string sData)
        {
            try
            {
                switch (sHead)
                {
                    case "RR":
                        int iFirst = Hex(sData, 0, 2);
                        int iCount = Math.Min(Hex(sData, 2, 2), 256 - iFirst);
                        string s = iCount.ToString("X2");
                        for (int i = iFirst; i < iFirst + iCount; i++)
                        {
                            s += i.ToString("X2") + m_byRegs[i].ToString("X2");
                        }
                        return s;
                    case "RW":
                        m_byRegs[Hex(sData, 0, 2)] = (byte)Hex(sData, 2, 2);
                        return "S";
                    case "RX":
                        return sData.Substring(0, 2) + m_byRegs[Hex(sData, 0, 2)].ToString("X2");
                    case "RA":
                        return m_byRegs[0].ToString("X2") + m_byRegs[1].ToString("X2");
                    case "RI":
                    case "RD":
                        return "S";
                    case "RH":
                        m_byRegs[1] = (byte)Hex(sData, 0, 2);
                        return m_byRegs[1].ToString("X2");
                    case "RC":
                        return m_byRegs[1].ToString("X2");
                    case "MW":
                        m_iInterval = Hex(sData, 0, 4);
                        return m_iInterval.ToString("X4");
                    case "MR":
                        return m_iInterval.ToString("X4");
                    case "HW":
                        m_iRelay = Hex(sData, 0, 2);
                        return m_iRelay.ToString("X2");
                    case "HR":
                        return m_iRelay.ToString("X2");
                    case "HF":
                        return "1.0.020260801STANDIN-12CH";
                    case "HL":
                        return "STANDIN-LIB 1.0";
                    case "HP":
                        m_iSpeed = Hex(sData, 0, 4);
                        return m_iSpeed.ToString("X4");
                    case "HD":
                        return m_iSpeed.ToString("X4");
                }
            }
            catch (Exception)
            {
                return sHead == "RW" ? "F" : null;
            }
            return null;
        }
    }
}
