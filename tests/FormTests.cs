using System;
using System.Threading;
using System.Windows.Forms;

using Xunit;

namespace UnitedUI.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Shows the form, feeds the answer to the receiver while the form pumps its messages,
        /// and returns what the form shows as the current value.
        /// </summary>
        private static string ShowAnswer(Form frm, string sAnswer)
        {
            frm.Show();
            Thread th = new Thread(() => Feed.Run(sAnswer));
            th.Start();
            while (th.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            string sShown = frm.Controls["lblValue"].Text;
            frm.Close();
            return sShown;
        }

        [Fact]
        public void SpeedAndIntervalAnswersShowOnTheirForms()
        {
            Feed.Login(Define.LoginIds.User);
            CSerialLink link = new CSerialLink("closed-port");

            Assert.Equal("100 kHz", ShowAnswer(new FormChangeI2cSpeed(link), "$HD0064#"));
            Assert.Equal("50 ms", ShowAnswer(new FormChangeMonInterval(link), "$MW0032#"));
            Assert.Null(DefineIc.FrmChangeMonInterval);
        }
    }
}
