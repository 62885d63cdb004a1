/*
 * Parses one received frame ("$" + two-letter code + payload + "#") into a kind and typed fields,
 * and builds outgoing frames ("@" + code + payload + "#") from a kind and its arguments. Building
 * from a string does all the parsing. RecvSet splits the head from the payload, _set_pkkind maps
 * the code to Kinds and sets IsPacket, and _set_pk decodes the payload by kind. Some kinds also
 * push values into shared state while parsing: relay status, register control, and the I2C speed
 * and monitor interval displays. So creating a Packet from a string has effects beyond the object.
 * The copy constructor copies fields without parsing again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ADLib;
using Class;

namespace UnitedUI
{
    class Packet
    {
        /// <summary>
        /// Values count up from 0 in declaration order. GetSendPacketString uses that number as a
        /// position in m_dicPacket, so the order here and there must match. None has no code.
        /// </summary>
        public enum Kinds
        {
            None = -1,
            RegMonTouch = 0,
            RegMonDetails,
            RegSingleRead,
            RegRead,
            RegWrite,
            RegReadBaseInfo,
            RegSwReset,
            RegReadI2cAddr,
            RegWriteI2cAddr,
            RegHwReset,
            MonReadMonInterval,
            MonSetMonInterval,
            HwReadRelayStatus,
            HwSetRelay,
            HwReadJigFwVer,
            HwReadJigLibVer,
            HwReadJigI2cSpeed,
            HwSetJigI2cSpeed,
        }


        /// <summary>
        /// Two-letter codes by kind, in the same order as Kinds. _set_pkkind holds the reverse
        /// mapping as a switch, so a new code has to be added in both places.
        /// </summary>
        private static Dictionary<string, Packet.Kinds> m_dicPacket = new Dictionary<string, Packet.Kinds>() 
                                                                      {
                                                                        {"RT", Packet.Kinds.RegMonTouch},
                                                                        {"RP", Packet.Kinds.RegMonDetails},
                                                                        {"RX", Packet.Kinds.RegSingleRead},
                                                                        {"RR", Packet.Kinds.RegRead},
                                                                        {"RW", Packet.Kinds.RegWrite},
                                                                        {"RA", Packet.Kinds.RegReadBaseInfo},
                                                                        {"RI", Packet.Kinds.RegSwReset},
                                                                        {"RC", Packet.Kinds.RegReadI2cAddr},
                                                                        {"RH", Packet.Kinds.RegWriteI2cAddr},
                                                                        {"RD", Packet.Kinds.RegHwReset},
                                                                        {"MR", Packet.Kinds.MonReadMonInterval},
                                                                        {"MW", Packet.Kinds.MonSetMonInterval},
                                                                        {"HR", Packet.Kinds.HwReadRelayStatus},
                                                                        {"HW", Packet.Kinds.HwSetRelay},
                                                                        {"HF", Packet.Kinds.HwReadJigFwVer},
                                                                        {"HL", Packet.Kinds.HwReadJigLibVer},
                                                                        {"HD", Packet.Kinds.HwReadJigI2cSpeed},
                                                                        {"HP", Packet.Kinds.HwSetJigI2cSpeed},
                                                                      };

        /// <summary>
        /// True only when the head code is known and _set_pk decoded the payload without an
        /// exception.
        /// </summary>
        private bool m_bPKData = false;     // 패킷인지 확인
        private string m_sRecv;             // 원본 저장
        private Packet.Kinds m_PKKind;
        private string m_sHead;             
        private string m_sData;
        /// <summary>
        /// Set only for RegMonTouch frames; it is the raw hex text that MonitorData.SetTouch
        /// unpacks.
        /// </summary>
        private string m_sTouch;
        /// <summary>
        /// After a RegRead, this is -1 on failure ("FF" or 0); otherwise it is the positive count.
        /// </summary>
        private int m_iRCnt=0;            // 읽은 데이터 카운트
        private string m_sRegData;          // 앞에 카운트 빼고 나머지 읽은 데이터
        private string m_sI2cAddr;           
        /// <summary>
        /// Result text: "S" or "F" for reads, and the raw payload for RegWrite.
        /// </summary>
        private string m_sSucc;
        private string m_sFWVer;
        private string m_sMakeDate; 
        private string m_sFWTargetIC; 
        /// <summary>
        /// Channel index from a detail frame; MonitorData uses it to index its 13-entry array.
        /// </summary>
        private byte m_ch = 0;           
        private ushort m_senCnt = 0;        
        private ushort m_refCnt = 0;
        /// <summary>
        /// Raw touch percentage; MonitorData.SetDetails multiplies it by 0.05.
        /// </summary>
        private byte m_touchPer = 0;     
        private string m_jigLibVer;
        private ushort m_jigI2cSpeed;
	    private ushort m_monInterval;

        public ushort MonInterval
        {
            get { return m_monInterval; }
            set { m_monInterval = value; }
        }

        public ushort JigI2cSpeed
        {
            get { return m_jigI2cSpeed; }
            set { m_jigI2cSpeed = value; }
        }

        public string JigLibVer
        {
            get { return m_jigLibVer; }
            set { m_jigLibVer = value; }
        }

        public bool IsPacket 
        { 
            get { return m_bPKData; } 
        }

        public string RecvData 
        { 
            get { return m_sRecv; } 
        }

        public Packet.Kinds Kind
        {
            get { return m_PKKind; }
        }
        public string Head
        {
            get { return m_sHead; }
        }

        public string Data
        {
            get { return m_sData; }
        }

        public byte Channel
        {
            get { return m_ch; }
        }

        public int RCount
        {
            get { return m_iRCnt; }
        }

        public string RegData
        {
            get { return m_sRegData; }
        }

        public string I2cAddr
        {
            get { return m_sI2cAddr; }
        }

        public string Succ
        {
            get { return m_sSucc; }
        }

        public string Touch
        {
            get { return m_sTouch; }
        }

        public string FWVersion
        {
            get { return m_sFWVer; }
        }

        public string FWMakeDate
        {
            get { return m_sMakeDate; }
        }

        public string FWTargetIC
        {
            get { return m_sFWTargetIC; }
        }

        public ushort SenCount
        {
            get { return m_senCnt; }
        }

        public ushort RefCount
        {
            get { return m_refCnt; }
        }

        public byte TouchPer
        {
            get { return m_touchPer; }
            set { m_touchPer = value; }
        }

        /// <summary>
        /// Empty packet with Kind None and IsPacket false; fields not set here keep their type
        /// defaults.
        /// </summary>
        public Packet()
        {
            m_bPKData = false;
            m_PKKind = Packet.Kinds.None;
            m_sRecv = string.Empty;
            m_sHead = string.Empty;
            m_sData = string.Empty;
            m_sTouch = string.Empty;
            m_ch = 0;
            m_iRCnt=0;
            m_sRegData = string.Empty;
            m_sI2cAddr = string.Empty;
            m_sSucc = string.Empty;
            m_sFWVer = string.Empty;
            m_sMakeDate = string.Empty;
            m_sFWTargetIC = string.Empty;
            m_touchPer = 0;
        }
        public Packet(string recvdata)
        {
            RecvSet(recvdata);
        }
        /// <summary>
        /// Copies an already parsed packet, so the shared-state side effects of parsing do not run
        /// again.
        /// </summary>
        public Packet(Packet pk)
        {
            RecvSet(pk);
        }

        public static string GetSendPacketString(params object[] args)
        {
            string sPacket = string.Empty;
            Packet.Kinds kind = (Packet.Kinds)args[0];
            // Picks the code by position, e.g. RegRead = 3 selects the fourth entry, "RR". This
            // depends on the dictionary enumerating its entries in the order written.
            string sCmd = m_dicPacket.ElementAt((int)kind).Key;
            string sData = string.Empty;

            switch (kind)
            {
                // Read, Write 시 값 인자 있는 것
                case Kinds.RegSingleRead:
                case Kinds.RegRead:
                case Kinds.RegWrite:
                case Kinds.RegWriteI2cAddr :
                case Kinds.MonSetMonInterval :
                case Kinds.HwSetRelay :
                case Kinds.HwSetJigI2cSpeed :
                    // A missing or non-string args[1] throws here. The payload is inserted
                    // unchanged, so the caller supplies its hex text.
                    sData = (string)args[1];
                    break;

                // bool 값에 따라 각각 다른 명령인 것
                case Kinds.RegMonTouch:
                case Kinds.RegMonDetails:
                    sData = (bool)args[1] ? "E" : "D" ;
                    break;
            }

            // '@' marks outgoing frames; received frames start with '$'.
            sPacket = "@";
            sPacket += sCmd;
            sPacket += sData;
            sPacket += "#";

            return sPacket;
        }

        public virtual void RecvSet(string recvdata)
        {
            m_sRecv = recvdata;

            // recvdata needs at least four characters ('$', two code characters, '#'). Shorter
            // input makes Substring throw, and this method does not catch that.
            m_sHead = m_sRecv.Substring(1, 2);
            // Kind must be set before _set_pk runs, because _set_pk switches on it.
            _set_pkkind();

            // Drops the '$', the two code characters and the trailing '#': "$RR02AB#" has length
            // 8, so Substring(3, 4) gives "02AB".
            m_sData = m_sRecv.Substring(3, m_sRecv.Length - 2 - 2);
            _set_pk();
        }
        /// <summary>
        /// Copy of parsed fields.
        /// </summary>
        public virtual void RecvSet(Packet pk)
        {
            m_bPKData = pk.m_bPKData;
            m_PKKind = pk.m_PKKind;
            m_sRecv = pk.m_sRecv;
            m_sHead = pk.m_sHead;
            m_sData = pk.m_sData;
            m_sTouch = pk.m_sTouch;
            m_ch = pk.m_ch;
            m_touchPer = pk.m_touchPer;
            m_iRCnt = pk.m_iRCnt;
            m_sRegData = pk.m_sRegData;
            m_sI2cAddr = pk.m_sI2cAddr;
            m_sSucc = pk.m_sSucc;
            m_sFWVer = pk.m_sFWVer;
            m_sMakeDate = pk.m_sMakeDate;
            m_sFWTargetIC = pk.m_sFWTargetIC;
            m_senCnt = pk.m_senCnt;
            m_refCnt = pk.m_refCnt;
            m_jigLibVer = pk.m_jigLibVer;
            m_jigI2cSpeed = pk.m_jigI2cSpeed;
            m_monInterval = pk.m_monInterval;
        }

        /// <summary>
        /// Sets IsPacket true first and clears it only for an unknown code; in that case Kind is
        /// left unchanged.
        /// </summary>
        private void _set_pkkind()
        {
            m_bPKData = true;
            switch (m_sHead)
            {
                case "RT" :
                    m_PKKind = Kinds.RegMonTouch;
                    break;
                case "RP" :
                    m_PKKind = Kinds.RegMonDetails;
                    break;
                case "RR":
                    m_PKKind = Kinds.RegRead;
                    break;
                case "RW":
                    m_PKKind = Kinds.RegWrite;
                    break;
                case "RX":
                    m_PKKind = Kinds.RegSingleRead;
                    break;
                case "RA":
                    m_PKKind = Kinds.RegReadBaseInfo;
                    break;
                case "RI":
                    m_PKKind = Kinds.RegSwReset;
                    break;
                case "RC":
                    m_PKKind = Kinds.RegReadI2cAddr;
                    break;
                case "RH" :
                    m_PKKind = Kinds.RegWriteI2cAddr;
                    break;
                case "RD":
                    m_PKKind = Kinds.RegHwReset;
                    break;
                case "MR":
                    m_PKKind = Kinds.MonReadMonInterval;
                    break;
                case "MW":
                    m_PKKind = Kinds.MonSetMonInterval;
                    break;
                case "HR":
                    m_PKKind = Kinds.HwReadRelayStatus;
                    break;
                case "HW":
                    m_PKKind = Kinds.HwSetRelay;
                    break;
                case "HF":
                    m_PKKind = Kinds.HwReadJigFwVer;
                    break;
                case "HL":
                    m_PKKind = Kinds.HwReadJigLibVer;
                    break;
                case "HD":
                    m_PKKind = Kinds.HwReadJigI2cSpeed;
                    break;
                case "HP":
                    m_PKKind = Kinds.HwSetJigI2cSpeed;
                    break;
                default:
                    m_bPKData = false;
                    break;
            }
        }

        private void _set_pk()
        {
            // Any parse failure, such as a short payload or non-hex digits, is caught below and
            // makes the packet invalid. Fields set before the failure keep their values.
            try
            {
                switch (m_PKKind)
                {
                    case Kinds.RegMonTouch:
                        {
                            // Kept as hex text; MonitorData.SetTouch unpacks it.
                            m_sTouch = m_sData;
                            break;
                        }
                    case Kinds.RegMonDetails:
                        {
                            // The payload is twelve hex digits: channel, sensor count, reference
                            // count, touch percent. E.g. "0C0064003214" gives channel 12, 100, 50
                            // and 20.
                            m_ch = Convert.ToByte(m_sData.Substring(0, 2), 16);
                            m_senCnt = Convert.ToUInt16(m_sData.Substring(2, 4), 16);
                            m_refCnt = Convert.ToUInt16(m_sData.Substring(6, 4), 16);
                            m_touchPer = Convert.ToByte(m_sData.Substring(10, 2), 16);
                            break;
                        }
                    case Kinds.RegReadI2cAddr:
                    case Kinds.RegWriteI2cAddr:
                        {
                            m_sI2cAddr = m_sData.Substring(0,2);
                            break;
                        }
                    case Kinds.RegRead:
                        {
                            // Two hex digits give 0 to 255; e.g. "02AB" yields a count of 2 with
                            // RegData "AB".
                            m_iRCnt = Convert.ToInt16(m_sData.Substring(0, 2), 16);

                            // A count of "FF" or 0 marks a failed read: RCount becomes -1, Succ
                            // becomes "F", and RegData stays unset.
                            if (m_sData.Substring(0, 2) == "FF" || m_iRCnt == 0)
                            {
                                m_iRCnt = -1;
                                m_sSucc = "F";
                            }
                            
                            if (m_iRCnt > 0)
                            {
                                m_sSucc = "S";
                                m_sRegData = m_sData.Substring(2);
                            }

                            break;
                        }
                    case Kinds.RegWrite:
                        {
                            // The whole payload is kept as the write result text.
                            m_sSucc = m_sData;
                            break;
                        }
                    case Kinds.HwReadRelayStatus :
                        {
                            // Hands the raw payload to the shared relay state; the packet itself
                            // stores nothing extra for this kind.
                            Define.GV.Relay.Set(m_sData);
                            break;
                        }
                    case Kinds.HwReadJigFwVer :
                        {
                            // Payload layout: five characters of version, eight of make date, then
                            // the target IC name to the end, so at least 13 characters are needed.
                            m_sFWVer = m_sData.Substring(0, 5);
                            m_sMakeDate = m_sData.Substring(5, 8);
                            m_sFWTargetIC = m_sData.Substring(13);
                            break;
                        }
                    case Kinds.RegSingleRead :
                        {
                            // The payload is a two-digit address followed by two value digits,
                            // e.g. "1A3F" gives address "1A" and value "3F". Both are written into
                            // the shared register control.
                            m_sSucc = "S";

                            DefineIc.RegControl.OneByteAddr = m_sData.Substring(0, 2);
                            DefineIc.RegControl.OneByteVal = m_sData.Substring(2, 2);
                            DefineIc.RegControl.SetVal(DefineIc.RegControl.OneByteAddr, DefineIc.RegControl.OneByteVal);
                            break;
                        }
                    case Kinds.HwReadJigLibVer :
                        {
                            m_jigLibVer = m_sData;
                            break;
                        }
                    case Kinds.HwReadJigI2cSpeed :
                        {
                            // The whole payload is one hex number, e.g. "0190" is 400.
                            m_jigI2cSpeed = Convert.ToUInt16(m_sData, 16);

                            // The display delegate runs through the form only while that form
                            // reference is set.
                            if (DefineIc.FrmChangeI2cSpeed != null) DefineIc.FrmChangeI2cSpeed.Invoke(Define.GV.delDisplaySpeed, m_jigI2cSpeed);
                            break;
                        }
                    case Kinds.HwSetJigI2cSpeed :
                        {
                            m_jigI2cSpeed = Convert.ToUInt16(m_sData, 16);
                            if (DefineIc.FrmChangeI2cSpeed != null) DefineIc.FrmChangeI2cSpeed.Invoke(Define.GV.delDisplaySpeed, m_jigI2cSpeed);
                            break;
                        }
                    case Kinds.MonReadMonInterval:
                    case Kinds.MonSetMonInterval:
                        {
                            // Read and set replies share one layout, so both update the interval
                            // and its display.
                            m_monInterval = Convert.ToUInt16(m_sData, 16);
                            if (DefineIc.FrmChangeMonInterval != null) DefineIc.FrmChangeMonInterval.Invoke(Define.GV.delDisplayMonInterval, m_monInterval);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                // Logs the payload and the exception, then marks the packet invalid so that
                // CRecvThread logs it as an error instead of queueing it.
                SystemLog.ERROUT(string.Format("[Packet][_set_pk() : {0}]", m_sData));
                SystemLog.ERROUT(e.ToString());
                m_bPKData = false;
            }
        }
    }
}
