/*
 * Builds a fixed table of 8-bit registers keyed by two-digit hexadecimal address strings, naming
 * each bit position so a register can be shown or edited bit by bit. The constructor fills the
 * table through RegistRegisters. That method adds every entry, then calls SetBitEnabled to set
 * per-bit editability for the current login. SetBitEnabled reads entries by key, so it only works
 * once the table is filled. The register count is taken last so it covers the finished table.
 */
using PelneMex;
using UnitedUI;

namespace UnitedUI
{
    /// <summary>
    /// Fills m_dicReg and m_iTotalRegCnt, both inherited from the base class.
    /// </summary>
    internal class RegisterController : RegisterCotrollerBase
    {
        public RegisterController()
        {
            RegistRegisters();
        }
        
        /// <summary>
        /// Each SingleRegister gets its own key again, two flags, an empty string, then eight bit
        /// names running from the position labeled [7] down to [0]. An empty name marks an unused
        /// position. The second flag is false in every entry, while the first varies. Addresses are
        /// not contiguous: keys such as 04, 05 and 10 to 13 are never added.
        /// </summary>
        public override void RegistRegisters()
        {
            // "00" spreads one 8-bit ID code over all eight positions, its top bit named first and
            // its lowest last.
            m_dicReg["00"] = new SingleRegister("00", true, false, "", "TSM12S_ID_CODE[7]", "TSM12S_ID_CODE[6]", "TSM12S_ID_CODE[5]", "TSM12S_ID_CODE[4]", "TSM12S_ID_CODE[3]", "TSM12S_ID_CODE[2]", "TSM12S_ID_CODE[1]", "TSM12S_ID_CODE[0]");
            m_dicReg["01"] = new SingleRegister("01", true, false, "", "", "I2C_ID[6]", "I2C_ID[5]", "I2C_ID[4]", "I2C_ID[3]", "I2C_ID[2]", "I2C_ID[1]", "I2C_ID[0]");
            // Each of these registers packs two 4-bit CHn_SSTVT fields, with the higher-numbered
            // channel in the first four names. Here CH2 takes the first four positions and CH1 the
            // last four. "03", "06", "07", "22" and "23" repeat the pattern for channels 3 to 12.
            m_dicReg["02"] = new SingleRegister("02", false, false, "", "CH2_SSTVT[3]", "CH2_SSTVT[2]", "CH2_SSTVT[1]", "CH2_SSTVT[0]", "CH1_SSTVT[3]", "CH1_SSTVT[2]", "CH1_SSTVT[1]", "CH1_SSTVT[0]");
            m_dicReg["03"] = new SingleRegister("03", false, false, "", "CH4_SSTVT[3]", "CH4_SSTVT[2]", "CH4_SSTVT[1]", "CH4_SSTVT[0]", "CH3_SSTVT[3]", "CH3_SSTVT[2]", "CH3_SSTVT[1]", "CH3_SSTVT[0]");
            m_dicReg["06"] = new SingleRegister("06", false, false, "", "CH6_SSTVT[3]", "CH6_SSTVT[2]", "CH6_SSTVT[1]", "CH6_SSTVT[0]", "CH5_SSTVT[3]", "CH5_SSTVT[2]", "CH5_SSTVT[1]", "CH5_SSTVT[0]");
            m_dicReg["07"] = new SingleRegister("07", false, false, "", "CH8_SSTVT[3]", "CH8_SSTVT[2]", "CH8_SSTVT[1]", "CH8_SSTVT[0]", "CH7_SSTVT[3]", "CH7_SSTVT[2]", "CH7_SSTVT[1]", "CH7_SSTVT[0]");
            // "08" mixes one single-bit flag with fields of 2 and 3 bits. Field widths are given
            // only by the index ranges in the names.
            m_dicReg["08"] = new SingleRegister("08", false, false, "", "MODE_SEL", "FIRST_TOUCH_CON[1]", "FIRST_TOUCH_CON[0]", "INT_LEV_CON[1]", "INT_LEV_CON[0]", "RES_TIME_CON[2]", "RES_TIME_CON[1]", "RES_TIME_CON[0]");
            m_dicReg["09"] = new SingleRegister("09", false, false, "", "", "", "SIN_MULTI", "IMP_SEL", "SW_RST", "SLEEP", "MFM_SEL[1]", "MFM_SEL[0]");
            // The 12 CH_OFF bits are split over two registers. Bits 3 to 0 sit in the lower four
            // positions of "0A", whose upper four are unnamed, and bits 11 to 4 fill "0B". CH_HOLD
            // ("0C"/"0D") and CH_CAL_EN ("0E"/"0F") use the same split.
            m_dicReg["0A"] = new SingleRegister("0A", false, false, "", "", "", "", "", "CH_OFF[3]", "CH_OFF[2]", "CH_OFF[1]", "CH_OFF[0]");
            m_dicReg["0B"] = new SingleRegister("0B", false, false, "", "CH_OFF[11]", "CH_OFF[10]", "CH_OFF[9]", "CH_OFF[8]", "CH_OFF[7]", "CH_OFF[6]", "CH_OFF[5]", "CH_OFF[4]");
            m_dicReg["0C"] = new SingleRegister("0C", false, false, "", "", "", "", "", "CH_HOLD[3]", "CH_HOLD[2]", "CH_HOLD[1]", "CH_HOLD[0]");
            m_dicReg["0D"] = new SingleRegister("0D", false, false, "", "CH_HOLD[11]", "CH_HOLD[10]", "CH_HOLD[9]", "CH_HOLD[8]", "CH_HOLD[7]", "CH_HOLD[6]", "CH_HOLD[5]", "CH_HOLD[4]");
            m_dicReg["0E"] = new SingleRegister("0E", false, false, "", "", "", "", "", "CH_CAL_EN[3]", "CH_CAL_EN[2]", "CH_CAL_EN[1]", "CH_CAL_EN[0]");
            m_dicReg["0F"] = new SingleRegister("0F", false, false, "", "CH_CAL_EN[11]", "CH_CAL_EN[10]", "CH_CAL_EN[9]", "CH_CAL_EN[8]", "CH_CAL_EN[7]", "CH_CAL_EN[6]", "CH_CAL_EN[5]", "CH_CAL_EN[4]");
            // LSEN_FREQ_DATA is 14 bits wide. Bits 7 to 0 fill "14", and bits 13 to 8 take the
            // lower six positions of "15", leaving two unnamed. "16"/"17" split LRSEN_FREQ_DATA
            // the same way.
            m_dicReg["14"] = new SingleRegister("14", true, false, "", "LSEN_FREQ_DATA[7]", "LSEN_FREQ_DATA[6]", "LSEN_FREQ_DATA[5]", "LSEN_FREQ_DATA[4]", "LSEN_FREQ_DATA[3]", "LSEN_FREQ_DATA[2]", "LSEN_FREQ_DATA[1]", "LSEN_FREQ_DATA[0]");
            m_dicReg["15"] = new SingleRegister("15", true, false, "", "", "", "LSEN_FREQ_DATA[13]", "LSEN_FREQ_DATA[12]", "LSEN_FREQ_DATA[11]", "LSEN_FREQ_DATA[10]", "LSEN_FREQ_DATA[9]", "LSEN_FREQ_DATA[8]");
            m_dicReg["16"] = new SingleRegister("16", true, false, "", "LRSEN_FREQ_DATA[7]", "LRSEN_FREQ_DATA[6]", "LRSEN_FREQ_DATA[5]", "LRSEN_FREQ_DATA[4]", "LRSEN_FREQ_DATA[3]", "LRSEN_FREQ_DATA[2]", "LRSEN_FREQ_DATA[1]", "LRSEN_FREQ_DATA[0]");
            m_dicReg["17"] = new SingleRegister("17", true, false, "", "", "", "LRSEN_FREQ_DATA[13]", "LRSEN_FREQ_DATA[12]", "LRSEN_FREQ_DATA[11]", "LRSEN_FREQ_DATA[10]", "LRSEN_FREQ_DATA[9]", "LRSEN_FREQ_DATA[8]");
            m_dicReg["20"] = new SingleRegister("20", true, false, "", "ERROR_PERCENT[7]", "ERROR_PERCENT[6]", "ERROR_PERCENT[5]", "ERROR_PERCENT[4]", "ERROR_PERCENT[3]", "ERROR_PERCENT[2]", "ERROR_PERCENT[1]", "ERROR_PERCENT[0]");
            m_dicReg["21"] = new SingleRegister("21", true, false, "", "SAFE_PERCENT[7]", "SAFE_PERCENT[6]", "SAFE_PERCENT[5]", "SAFE_PERCENT[4]", "SAFE_PERCENT[3]", "SAFE_PERCENT[2]", "SAFE_PERCENT[1]", "SAFE_PERCENT[0]");
            m_dicReg["22"] = new SingleRegister("22", false, false, "", "CH10_SSTVT[3]", "CH10_SSTVT[2]", "CH10_SSTVT[1]", "CH10_SSTVT[0]", "CH9_SSTVT[3]", "CH9_SSTVT[2]", "CH9_SSTVT[1]", "CH9_SSTVT[0]");
            m_dicReg["23"] = new SingleRegister("23", false, false, "", "CH12_SSTVT[3]", "CH12_SSTVT[2]", "CH12_SSTVT[1]", "CH12_SSTVT[0]", "CH11_SSTVT[3]", "CH11_SSTVT[2]", "CH11_SSTVT[1]", "CH11_SSTVT[0]");
            // "24" to "27" each hold a 2-bit UP field above a 3-bit DOWN field in the lower five
            // positions, with the top three unnamed.
            m_dicReg["24"] = new SingleRegister("24", true, false, "", "", "", "", "NORMAL_UP_CNT_BF[1]", "NORMAL_UP_CNT_BF[0]", "NORMAL_DOWN_CNT_BF[2]", "NORMAL_DOWN_CNT_BF[1]", "NORMAL_DOWN_CNT_BF[0]");
            m_dicReg["25"] = new SingleRegister("25", true, false, "", "", "", "", "NORMAL_UP_CNT_BS[1]", "NORMAL_UP_CNT_BS[0]", "NORMAL_DOWN_CNT_BS[2]", "NORMAL_DOWN_CNT_BS[1]", "NORMAL_DOWN_CNT_BS[0]");
            m_dicReg["26"] = new SingleRegister("26", true, false, "", "", "", "", "HALF_UP_CNT_BF[1]", "HALF_UP_CNT_BF[0]", "HALF_DOWN_CNT_BF[2]", "HALF_DOWN_CNT_BF[1]", "HALF_DOWN_CNT_BF[0]");
            m_dicReg["27"] = new SingleRegister("27", true, false, "", "", "", "", "HALF_UP_CNT_BS[1]", "HALF_UP_CNT_BS[0]", "HALF_DOWN_CNT_BS[2]", "HALF_DOWN_CNT_BS[1]", "HALF_DOWN_CNT_BS[0]");
            m_dicReg["30"] = new SingleRegister("30", true, false, "", "", "", "", "", "HSSTVT_CR[3]", "HSSTVT_CR[2]", "HSSTVT_CR[1]", "HSSTVT_CR[0]");
            m_dicReg["31"] = new SingleRegister("31", true, false, "", "HSSTVT_CS2[3]", "HSSTVT_CS2[2]", "HSSTVT_CS2[1]", "HSSTVT_CS2[0]", "HSSTVT_CS1[3]", "HSSTVT_CS1[2]", "HSSTVT_CS1[1]", "HSSTVT_CS1[0]");
            m_dicReg["32"] = new SingleRegister("32", true, false, "", "HSSTVT_CS4[3]", "HSSTVT_CS4[2]", "HSSTVT_CS4[1]", "HSSTVT_CS4[0]", "HSSTVT_CS3[3]", "HSSTVT_CS3[2]", "HSSTVT_CS3[1]", "HSSTVT_CS3[0]");
            m_dicReg["35"] = new SingleRegister("35", true, false, "", "HSSTVT_CS6[3]", "HSSTVT_CS6[2]", "HSSTVT_CS6[1]", "HSSTVT_CS6[0]", "HSSTVT_CS5[3]", "HSSTVT_CS5[2]", "HSSTVT_CS5[1]", "HSSTVT_CS5[0]");
            m_dicReg["36"] = new SingleRegister("36", true, false, "", "HSSTVT_CS8[3]", "HSSTVT_CS8[2]", "HSSTVT_CS8[1]", "HSSTVT_CS8[0]", "HSSTVT_CS7[3]", "HSSTVT_CS7[2]", "HSSTVT_CS7[1]", "HSSTVT_CS7[0]");
            m_dicReg["37"] = new SingleRegister("37", true, false, "", "HSSTVT_CS10[3]", "HSSTVT_CS10[2]", "HSSTVT_CS10[1]", "HSSTVT_CS10[0]", "HSSTVT_CS9[3]", "HSSTVT_CS9[2]", "HSSTVT_CS9[1]", "HSSTVT_CS9[0]");
            m_dicReg["38"] = new SingleRegister("38", true, false, "", "HSSTVT_CS12[3]", "HSSTVT_CS12[2]", "HSSTVT_CS12[1]", "HSSTVT_CS12[0]", "HSSTVT_CS11[3]", "HSSTVT_CS11[2]", "HSSTVT_CS11[1]", "HSSTVT_CS11[0]");
            m_dicReg["3B"] = new SingleRegister("3B", false, false, "", "LOCK_FLAG[7]", "LOCK_FLAG[6]", "LOCK_FLAG[5]", "LOCK_FLAG[4]", "LOCK_FLAG[3]", "LOCK_FLAG[2]", "LOCK_FLAG[1]", "LOCK_FLAG[0]");
            m_dicReg["3C"] = new SingleRegister("3C", true, false, "", "INT_OUT_CON[7]", "INT_OUT_CON[6]", "INT_OUT_CON[5]", "INT_OUT_CON[4]", "INT_OUT_CON[3]", "INT_OUT_CON[2]", "INT_OUT_CON[1]", "INT_OUT_CON[0]");
            m_dicReg["3D"] = new SingleRegister("3D", true, false, "", "", "", "", "", "BIST_START[3]", "BIST_START[2]", "BIST_START[1]", "BIST_START[0]");
            // "3E" has unnamed positions first and fifth, so its mask below is not a plain run of
            // leading falses.
            m_dicReg["3E"] = new SingleRegister("3E", true, false, "", "", "RESULT3_0_CNT", "RESULT2_0_CNT", "RESULT1_0_CNT", "", "BIST3_RESULT", "BIST2_RESULT", "BIST1_RESULT");
            // MON_JITT is 10 bits wide. Bits 9 and 8 sit at the top of "3F" beside the 6-bit
            // JITT_OPTION, and bits 7 to 0 fill "40".
            m_dicReg["3F"] = new SingleRegister("3F", true, false, "", "MON_JITT[9]", "MON_JITT[8]", "JITT_OPTION[5]", "JITT_OPTION[4]", "JITT_OPTION[3]", "JITT_OPTION[2]", "JITT_OPTION[1]", "JITT_OPTION[0]");
            m_dicReg["40"] = new SingleRegister("40", true, false, "", "MON_JITT[7]", "MON_JITT[6]", "MON_JITT[5]", "MON_JITT[4]", "MON_JITT[3]", "MON_JITT[2]", "MON_JITT[1]", "MON_JITT[0]");
            m_dicReg["41"] = new SingleRegister("41", false, false, "", "FORCE_EN", "EXP_SEL", "EXP_TIME[3]", "EXP_TIME[2]", "EXP_TIME[1]", "EXP_TIME[0]", "EXP_MODE", "EXP_EN");
            m_dicReg["42"] = new SingleRegister("42", true, false, "", "", "", "FIT_SEL", "FAST_EN", "FAST_MODE", "HALF_SEL[2]", "HALF_SEL[1]", "HALF_SEL[0]");
            m_dicReg["43"] = new SingleRegister("43", true, false, "", "HALF_TH_BF[3]", "HALF_TH_BF[2]", "HALF_TH_BF[1]", "HALF_TH_BF[0]", "HALF_TH_BS[3]", "HALF_TH_BS[2]", "HALF_TH_BS[1]", "HALF_TH_BS[0]");
            m_dicReg["44"] = new SingleRegister("44", true, false, "", "IDLE_TIME2[2]", "IDLE_TIME2[1]", "IDLE_TIME2[0]", "IDLE_TIME1[1]", "IDLE_TIME1[0]", "IDLE_TIME0[2]", "IDLE_TIME0[1]", "IDLE_TIME0[0]");
            m_dicReg["45"] = new SingleRegister("45", true, false, "", "", "", "I2C_SEL[2]", "I2C_SEL[1]", "I2C_SEL[0]", "SEN_START_EN", "CH_OFF_MODE", "WMASK");
            m_dicReg["46"] = new SingleRegister("46", true, false, "", "SEN_START_TH[7]", "SEN_START_TH[6]", "SEN_START_TH[5]", "SEN_START_TH[4]", "SEN_START_TH[3]", "SEN_START_TH[2]", "SEN_START_TH[1]", "SEN_START_TH[0]");
            // Must follow the last entry, because SetBitEnabled looks registers up by key and
            // assigns to them.
            SetBitEnabled();
            // Counted after the table is complete; the assignments above use 45 distinct keys.
            m_iTotalRegCnt = m_dicReg.Count;
        }
    
        /// <summary>
        /// Each BitEnabled array follows the same order as the constructor's name arguments, so
        /// index 0 pairs with the first name. Every false entry here lines up with an unnamed
        /// position, and every register that has an unnamed position gets a mask. For non-admin
        /// logins, then, BitEnabled is false at exactly the positions with no name.
        /// </summary>
        public override void SetBitEnabled()
        {
            // Admin logins skip the block, so their BitEnabled values stay as SingleRegister set
            // them. Registers not listed keep theirs for every login.
            if (Define.LoginId != Define.LoginIds.Admin)
            {
                // "01" has one unnamed top position before its seven I2C_ID bits, hence one false
                // followed by seven trues.
                m_dicReg["01"].BitEnabled = new bool[8] { false, true, true, true, true, true, true, true };
                m_dicReg["09"].BitEnabled = new bool[8] { false, false, true, true, true, true, true, true };
                m_dicReg["0A"].BitEnabled = new bool[8] { false, false, false, false, true, true, true, true };
                m_dicReg["0C"].BitEnabled = new bool[8] { false, false, false, false, true, true, true, true };
                m_dicReg["0E"].BitEnabled = new bool[8] { false, false, false, false, true, true, true, true };
                m_dicReg["15"].BitEnabled = new bool[8] { false, false, true, true, true, true, true, true };
                m_dicReg["17"].BitEnabled = new bool[8] { false, false, true, true, true, true, true, true };
                // "24" to "27" have three unnamed top positions ahead of their five field bits,
                // hence three falses.
                m_dicReg["24"].BitEnabled = new bool[8] { false, false, false, true, true, true, true, true };
                m_dicReg["25"].BitEnabled = new bool[8] { false, false, false, true, true, true, true, true };
                m_dicReg["26"].BitEnabled = new bool[8] { false, false, false, true, true, true, true, true };
                m_dicReg["27"].BitEnabled = new bool[8] { false, false, false, true, true, true, true, true };
                m_dicReg["30"].BitEnabled = new bool[8] { false, false, false, false, true, true, true, true };
                m_dicReg["3D"].BitEnabled = new bool[8] { false, false, false, false, true, true, true, true };
                // Traced against "3E": its names run "", RESULT3_0_CNT, RESULT2_0_CNT,
                // RESULT1_0_CNT, "", BIST3_RESULT, BIST2_RESULT, BIST1_RESULT, giving false, true,
                // true, true, false, true, true, true.
                m_dicReg["3E"].BitEnabled = new bool[8] { false, true, true, true, false, true, true, true };
                m_dicReg["42"].BitEnabled = new bool[8] { false, false, true, true, true, true, true, true };
                m_dicReg["45"].BitEnabled = new bool[8] { false, false, true, true, true, true, true, true };
            }
        }
    }
}
