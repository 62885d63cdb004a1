using System;

namespace UnitedUI
{
    /// <summary>
    /// Program-wide settings: who is logged in, and the global values that the packet parser and
    /// the monitor data share with the screens.
    /// </summary>
    static class Define
    {
        public enum LoginIds
        {
            Admin,
            User,
        }

        private static LoginIds m_LoginId = LoginIds.User;

        public static LoginIds LoginId
        {
            get { return m_LoginId; }
            set { m_LoginId = value; }
        }

        /// <summary>
        /// Global values. The two delegates are set by the forms that show the jig's I2C speed and
        /// the monitoring interval while those forms are open.
        /// </summary>
        public static class GV
        {
            public static volatile bool gMonLogEnabled = false;
            public static RelayState Relay = new RelayState();
            public static Action<ushort> delDisplaySpeed;
            public static Action<ushort> delDisplayMonInterval;
        }
    }
}
