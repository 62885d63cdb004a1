/*
 * Polls DefineIc.RecvDataQue, joins the received chunks into frames that run from '$' to '#', and
 * parses each one as a Packet. Valid packets update shared monitoring or register state according
 * to their kind, then go onto DefineIc.RpkQue; invalid ones are only logged. Stop sets a volatile
 * flag that DoWork checks once per outer pass.
 */
using System;
using System.Threading;

using ADLib;

namespace UnitedUI
{
    class CRecvThread
    {
        private volatile string m_sRData = string.Empty;
        private volatile bool m_bStop = false;

        public void Stop()
        {
            m_bStop = true;
        }

        public void DoWork()
        {
            while (!m_bStop)
            {
                // Sleeps 5 ms while the queue is empty so the loop does not spin.
                if (DefineIc.RecvDataQue.Count == 0)
                {
                    Thread.Sleep(5);
                    continue;
                }

                // A chunk can hold part of a frame or several frames, so it is appended and any
                // partial tail stays in the buffer for the next pass.
                m_sRData += DefineIc.RecvDataQue.Dequeue();

                while (m_sRData.Length > 0)
                {
                    int iStart = m_sRData.IndexOf('$');
                    // Drops noise before the first '$', e.g. "xx$RT01#" becomes "$RT01#", so
                    // iStart is 0 from here on.
                    if (iStart > 0)
                    {
                        m_sRData = m_sRData.Substring(iStart);
                        iStart = 0;
                    }

                    int iEnd = m_sRData.IndexOf('#');
                    // With no '$' or no '#' yet, the frame is incomplete, so the loop waits for
                    // more data without consuming anything.
                    if (iStart == -1 || iEnd == -1)
                        break;

                    string sRecv = m_sRData.Substring(iStart, iEnd + 1);

                    // With two '$' before the '#', as in "$RT$RP0C...#", the earlier frame was cut
                    // short, so only the text from the last '$' is parsed.
                    int iLastStart = sRecv.LastIndexOf('$');
                    if (iLastStart != 0)
                    {
                        sRecv = sRecv.Substring(iLastStart);
                    }

                    Packet rpk = new Packet(sRecv);
                    
                    SystemLog.DBGOUT("[RECV][" + sRecv + "]");
                    if (rpk.IsPacket)
                    {
                        switch (rpk.Kind)
                        {
                            case Packet.Kinds.RegRead :
                                DefineIc.RegControl.SetVals(rpk.RCount, rpk.RegData);
                                break;
                            case Packet.Kinds.RegMonTouch :
                                DefineIc.MonData.SetTouch(rpk.Touch);
                                break;
                            case Packet.Kinds.RegMonDetails :
                                DefineIc.MonData.SetDetails(rpk);
                                break;
                        }
                        DefineIc.RpkQue.Enqueue(rpk);
                    }
                    else
                    {
                        SystemLog.ERROUT("[RECV][ERROR PACKET][" + sRecv + "]");
                    }
                    // Consumes the frame through its '#' even when it was invalid, so one bad
                    // frame never blocks the frames after it.
                    m_sRData = m_sRData.Substring(iEnd + 1);
                }
            }
        }
    }
}
