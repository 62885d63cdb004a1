using System;
using System.Collections.Generic;

namespace PelneMex
{
    /// <summary>
    /// A register map keyed by two-digit uppercase hex address, in the order the registers were
    /// added. Read answers store their values through SetVals and SetVal.
    /// </summary>
    abstract class RegisterCotrollerBase
    {
        protected Dictionary<string, SingleRegister> m_dicReg = new Dictionary<string, SingleRegister>();
        protected int m_iTotalRegCnt = 0;
        private string m_sOneByteAddr = string.Empty;
        private string m_sOneByteVal = string.Empty;

        public Dictionary<string, SingleRegister> Registers
        {
            get { return m_dicReg; }
        }

        public string OneByteAddr
        {
            get { return m_sOneByteAddr; }
            set { m_sOneByteAddr = value; }
        }

        public string OneByteVal
        {
            get { return m_sOneByteVal; }
            set { m_sOneByteVal = value; }
        }

        public abstract void RegistRegisters();

        public abstract void SetBitEnabled();

        /// <summary>
        /// Stores iCount pairs of 2-hex address and 2-hex value from sData. A count below 1 (a
        /// failed read) stores nothing.
        /// </summary>
        public void SetVals(int iCount, string sData)
        {
            for (int i = 0; i < iCount && (i + 1) * 4 <= sData.Length; i++)
            {
                SetVal(sData.Substring(i * 4, 2), sData.Substring(i * 4 + 2, 2));
            }
        }

        /// <summary>
        /// An address that is not in the map is passed over.
        /// </summary>
        public void SetVal(string sAddr, string sVal)
        {
            SingleRegister reg;
            if (m_dicReg.TryGetValue(sAddr, out reg))
            {
                reg.Value = Convert.ToByte(sVal, 16);
            }
        }
    }
}
