/*
 * With logging on, the fed frames must add exactly one row to the touch log and one to the details
 * log. Channel 1 must end with zero counts and zero percent.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace UnitedUI.Tests
{
    public class MonitorTests
    {
        private static string[] ReadLog(string sPrefix)
        {
            string sFile = Path.Combine(Application.StartupPath, "log", sPrefix + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            return File.Exists(sFile) ? File.ReadAllLines(sFile) : new string[0];
        }

        [Fact]
        public void LogsTouchRowsAndOneDetailsRowASweepAndZeroesLowCounts()
        {
            Feed.Login(Define.LoginIds.User);
            // The logs are per day and keep rows across runs, so rows are counted before feeding.
            int iTouchRows = ReadLog("touch").Length;
            int iDetailsRows = ReadLog("details").Length;
            Define.GV.gMonLogEnabled = true;

            Feed.Run("$RT1B0000#", "$RP0001F4019064#", "$RP0C01F4019064#", "$RP000010019064#");
            Define.GV.gMonLogEnabled = false;

            string[] touch = ReadLog("touch");
            // A file that was absent also gains its header row: 0 rows before gives 2 after, and n
            // rows before gives n+1.
            Assert.Equal(Math.Max(iTouchRows, 1) + 1, touch.Length);
            Assert.EndsWith(" CH12", touch[0]);
            Assert.EndsWith(" 3 2 1 0 0 0 0 0 0 0 0 0", touch.Last());

            string[] details = ReadLog("details");
            Assert.Equal(Math.Max(iDetailsRows, 1) + 1, details.Length);
            Assert.EndsWith(" DM_TCH_PER(%)", details[0]);
            // The leading time field is skipped, and the first and last three values are both 500,
            // 400, 5.00.
            string[] values = details.Last().Split(' ').Skip(1).ToArray();
            Assert.Equal(39, values.Length);
            Assert.Equal(new[] { "500", "400", "5.00" }, values.Take(3).ToArray());
            Assert.Equal(new[] { "500", "400", "5.00" }, values.Skip(36).ToArray());

            ChannelData ch1 = DefineIc.MonData.GetData(0);
            Assert.Equal(0, ch1.SenCount + ch1.RefCount);
            Assert.Equal(0, ch1.Percent);
        }
    }
}
