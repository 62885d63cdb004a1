/*
 * Holds the last touch state, sensor and reference counts, and touch percentage of one monitoring
 * channel, as filled in by MonitorData.
 */
namespace UnitedUI
{
    class ChannelData
    {
        private byte touch = 0;
        private ushort m_senCnt = 0;
        private ushort m_refCnt = 0;
        private double percent = 0;

        /// <summary>
        /// Two-bit touch state, 0 to 3, unpacked by MonitorData.SetTouch.
        /// </summary>
        public byte Touch
        {
            get { return touch; }
            set { touch = value; }
        }

        public ushort SenCount
        {
            get { return m_senCnt; }
            set { m_senCnt = value; }
        }

        public ushort RefCount
        {
            get { return m_refCnt; }
            set { m_refCnt = value; }
        }

        public double Percent
        {
            get { return percent; }
            set { percent = value; }
        }
    }
}
