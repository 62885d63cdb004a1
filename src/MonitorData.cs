/*
 * Keeps the latest monitoring values for 13 channels: twelve touch channels plus a thirteenth at
 * index 12, which the detail log labels DM. When Define.GV.gMonLogEnabled is set, it appends these
 * values to two MonitoringLog files. CRecvThread feeds it. SetTouch unpacks one touch frame into
 * all twelve touch states and writes a line on each call. SetDetails updates one channel per call
 * and writes a line only when channel 12 arrives.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Class;
using ADLib;

namespace UnitedUI
{
    class MonitorData
    {
        /// <summary>
        /// A sensor count at or below this is treated as no reading, so the channel is zeroed.
        /// </summary>
        private const int MIN_SEN_CNT = 20;
        private static Mutex m_TDMutex = new Mutex();

        /// <summary>
        /// Indices 0 to 11 are touch channels; index 12 is filled only by SetDetails.
        /// </summary>
        private ChannelData[] m_Channel = new ChannelData[13];
        private byte m_channelNo = 0;
        private MonitoringLog m_printSimple = new MonitoringLog();
        private MonitoringLog m_printDetails = new MonitoringLog();

        public ChannelData[] Channel
        {
            set { m_Channel = value; }
            get { return m_Channel; }
        }

        public byte ChannelNo
        {
            set { m_channelNo = value; }
            get { return m_channelNo; }
        }
        
        public MonitorData()
        {
            for(int i = 0; i < 13; i++)
            {
                m_Channel[i] = new ChannelData();
            }


            // m_printSimple 설정
            m_printSimple.PrefixFileName = "touch";
            m_printSimple.Path = Application.StartupPath + @"\log\";
            string sHeader = "";

            for (int i = 0; i < 12; i++)
            {
                sHeader += " CH" + (i + 1).ToString();
            }
            m_printSimple.HeaderText = sHeader;
            // m_printSimple 설정 완료


            // m_printDetails 설정
            m_printDetails.PrefixFileName = "details";
            m_printDetails.Path = Application.StartupPath + @"\log\";
            sHeader = "";

            // The details header has three columns per channel, 39 in all, in the same order in
            // which SetDetails writes the values.
            for (int i = 0; i < 13; i++)
            {
                if (i == 12)
                {
                    sHeader += " DM_SEN_CNT";
                    sHeader += " DM_REF_CNT";
                    sHeader += " DM_TCH_PER(%)";
                }
                else
                {
                    sHeader += " CH" + (i + 1).ToString() + "_SEN_CNT";
                    sHeader += " CH" + (i + 1).ToString() + "_REF_CNT";
                    sHeader += " CH" + (i + 1).ToString() + "_TCH_PER(%)";
                }
            }
            m_printDetails.HeaderText = sHeader;
            // m_printDetails 설정 완료
        }

        /// <summary>
        /// There is no range check, so channel must be 0 to 12.
        /// </summary>
        public ChannelData GetData(int channel)
        {
            return m_Channel[channel];
        }

        public void SetTouch(string touchStr)
        {
            byte byTouch;
            String msg = "";

            // touchStr must hold at least six hex digits: one byte for each group of four
            // channels, two bits per channel, low bits first. E.g. "1B" is 00011011b, so channels
            // 0 to 3 get 3, 2, 1 and 0.
            for (int i = 0; i < 3; i++)
            {
                byTouch = Convert.ToByte(touchStr.Substring(i * 2, 2), 16);
                
                for (int j = 0; j < 4; j++)
                {
                    m_Channel[i * 4 + j].Touch = (byte)((byTouch >> j * 2) & 0x03);
                }
            }

            if (Define.GV.gMonLogEnabled)
            {
                for(int i = 0; i < 12; i++)
                {
                    // Reads the shared DefineIc.MonData, which is this instance when CRecvThread
                    // makes the call.
                    msg += " " + DefineIc.MonData.Channel[i].Touch;
                }

                m_printSimple.Print(msg);
            }
        }

        public void SetDetails(Packet rpk)
        {
            lock (this)
            {
                m_channelNo = rpk.Channel;
                if (rpk.SenCount > MIN_SEN_CNT)
                {
                    m_Channel[m_channelNo].SenCount = rpk.SenCount;
                    m_Channel[m_channelNo].RefCount = rpk.RefCount;
                    // E.g. a TouchPer of 20 gives 20 × 0.05 = 1.0 percent.
                    m_Channel[m_channelNo].Percent = (float)(rpk.TouchPer * 0.05);
                }
                else
                {
                    m_Channel[m_channelNo].SenCount = 0;
                    m_Channel[m_channelNo].RefCount = 0;
                    m_Channel[m_channelNo].Percent = 0;
                }

                // Channel 12 is taken as the last of a sweep, so each row holds all 13 channels at
                // once.
                if (Define.GV.gMonLogEnabled && m_channelNo == 12)
                {
                    String msg = "";

                    for (int i = 0; i < 13; i++)
                    {
                        msg += " " + DefineIc.MonData.Channel[i].SenCount;
                        msg += " " + DefineIc.MonData.Channel[i].RefCount;
                        msg += " " + DefineIc.MonData.Channel[i].Percent.ToString("F2");
                    }

                    m_printDetails.Print(msg);
                }
            }
        }
    }
}
