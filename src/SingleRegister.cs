namespace PelneMex
{
    /// <summary>
    /// One register of the map: its address, its value, and the names of bits 7 to 0 (index 0 is
    /// bit 7; an empty name is an unused bit). Every bit is editable until SetBitEnabled of the
    /// controller replaces BitEnabled. The two flags and the text are kept as given.
    /// </summary>
    class SingleRegister
    {
        private string m_sAddr;
        private bool m_bFlag1;
        private bool m_bFlag2;
        private string m_sText;
        private string[] m_sBitNames;
        private bool[] m_bBitEnabled = new bool[8] { true, true, true, true, true, true, true, true };
        private byte m_byValue = 0;

        public SingleRegister(string sAddr, bool bFlag1, bool bFlag2, string sText, params string[] sBitNames)
        {
            m_sAddr = sAddr;
            m_bFlag1 = bFlag1;
            m_bFlag2 = bFlag2;
            m_sText = sText;
            m_sBitNames = sBitNames;
        }

        public string Addr
        {
            get { return m_sAddr; }
        }

        public string[] BitNames
        {
            get { return m_sBitNames; }
        }

        public bool[] BitEnabled
        {
            get { return m_bBitEnabled; }
            set { m_bBitEnabled = value; }
        }

        public byte Value
        {
            get { return m_byValue; }
            set { m_byValue = value; }
        }

        /// <summary>
        /// Flips the bit at index i (index 0 is bit 7) in the value, unless BitEnabled locks it.
        /// </summary>
        public void FlipBit(int i)
        {
            if (m_bBitEnabled[i])
            {
                m_byValue ^= (byte)(1 << (7 - i));
            }
        }
    }
}
