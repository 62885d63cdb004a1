/*
 * Checks the register map that Login builds: read answers store values by address, and bit flips
 * are limited by the login's enabled bits.
 */
using Xunit;

namespace UnitedUI.Tests
{
    public class RegisterTests
    {
        [Fact]
        public void ReadAnswersStoreValuesAndAFailedReadChangesNothing()
        {
            Feed.Login(Define.LoginIds.User);

            Feed.Run("$RR03081209340A56#");
            Feed.Run("$RRFF#");
            // The RX answer overwrites the 56 that the RR answer stored for 0A.
            Feed.Run("$RX0A05#");

            Assert.Equal(45, DefineIc.RegControl.Registers.Count);
            Assert.Equal(0x12, DefineIc.RegControl.Registers["08"].Value);
            Assert.Equal(0x34, DefineIc.RegControl.Registers["09"].Value);
            Assert.Equal(0x05, DefineIc.RegControl.Registers["0A"].Value);
        }

        [Fact]
        public void UserCannotFlipUnusedBitsAndAdminCan()
        {
            Feed.Login(Define.LoginIds.User);
            PelneMex.SingleRegister reg = DefineIc.RegControl.Registers["01"];
            // Index 0 is bit 7, which a user cannot flip, and index 7 is bit 0, so 0 becomes 0x01.
            reg.FlipBit(0);
            reg.FlipBit(7);
            Assert.Equal(0x01, reg.Value);

            // Login builds a fresh map, so the admin starts from 0.
            Feed.Login(Define.LoginIds.Admin);
            reg = DefineIc.RegControl.Registers["01"];
            reg.FlipBit(0);
            Assert.Equal(0x80, reg.Value);
        }
    }
}
