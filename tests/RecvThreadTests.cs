/*
 * Feeds raw text through the receive thread and checks how frames are split, routed and parsed
 * into the register map, monitor data, relay state and packet fields.
 */
using System.Linq;

using Xunit;

namespace UnitedUI.Tests
{
    public class RecvThreadTests
    {
        [Fact]
        public void RoutesEachFrameJoinsSplitFramesAndDropsInvalidOnes()
        {
            Feed.Login(Define.LoginIds.User);

            // Leading text, noise# and the unknown $ZZ00# give no packet, while the RR frame split
            // over two chunks still gives one.
            var pks = Feed.Run("xx$RR020812", "9955#noise#", "$RT1B0000#", "$RP0001F4019064#$ZZ00#");

            Assert.Equal(new[] { Packet.Kinds.RegRead, Packet.Kinds.RegMonTouch, Packet.Kinds.RegMonDetails }, pks.Select(p => p.Kind).ToArray());
            Assert.Equal(0x12, DefineIc.RegControl.Registers["08"].Value);
            Assert.Equal(new byte[] { 3, 2, 1, 0, 0 }, DefineIc.MonData.Channel.Take(5).Select(c => c.Touch).ToArray());
            ChannelData ch1 = DefineIc.MonData.GetData(0);
            Assert.Equal(500, ch1.SenCount);
            Assert.Equal(400, ch1.RefCount);
            Assert.Equal(5.0, ch1.Percent, 3);
        }

        [Fact]
        public void JigAnswersAreParsed()
        {
            Feed.Login(Define.LoginIds.User);

            // Packets come out in frame order, so pks[i] belongs to the i-th frame in this chunk.
            var pks = Feed.Run("$HR03#$HF1.0.020260801IC12#$RC5A#$RP0001F4019064#$HL1.2#$HD0190#$MR0064#");

            Assert.Equal("03", Define.GV.Relay.ToString());
            // The HF answer is split into a version, a make date and a target IC.
            Assert.Equal("1.0.0", pks[1].FWVersion);
            Assert.Equal("20260801", pks[1].FWMakeDate);
            Assert.Equal("IC12", pks[1].FWTargetIC);
            Assert.Equal("5A", pks[2].I2cAddr);

            // A copy keeps every parsed field.
            var copies = pks.Select(p => new Packet(p)).ToArray();
            Assert.Equal(new ushort[] { 500, 400 }, new[] { copies[3].SenCount, copies[3].RefCount });
            Assert.Equal("1.2", copies[4].JigLibVer);
            Assert.Equal(400, copies[5].JigI2cSpeed);
            Assert.Equal(100, copies[6].MonInterval);
        }
    }
}
