using System.Collections;

namespace UnitedUI
{
    /// <summary>
    /// State shared between the receiver thread and the screens: the received text chunks, the
    /// parsed packets, the register map, the monitor data and the forms that show parsed values.
    /// </summary>
    static class DefineIc
    {
        public static Queue RecvDataQue = Queue.Synchronized(new Queue());
        public static Queue RpkQue = Queue.Synchronized(new Queue());
        public static RegisterController RegControl;
        public static MonitorData MonData;
        public static FormChangeI2cSpeed FrmChangeI2cSpeed;
        public static FormChangeMonInterval FrmChangeMonInterval;
    }
}
