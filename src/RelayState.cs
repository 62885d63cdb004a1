using System;

namespace UnitedUI
{
    /// <summary>
    /// The jig's relay state: one byte, a bit a relay, as the HR answer gives it in hex.
    /// </summary>
    class RelayState
    {
        private byte m_byValue = 0;

        public void Set(string sHex)
        {
            m_byValue = Convert.ToByte(sHex.Substring(0, 2), 16);
        }

        public override string ToString()
        {
            return m_byValue.ToString("X2");
        }
    }
}
