/*
 * Checks the exact bytes that each command method returns. The first byte joins a command code
 * with the servo ID: 0x80 for position, 0xC0 for writes, 0xA0 for reads and 0xE0 for ID writes.
 * Parameter frames then add a subcommand that selects EEPROM, stretch, speed, current or
 * temperature.
 */
using IcsBaseClass;
using Xunit;

namespace IcsBaseClass.Tests
{
    public class FrameTests
    {
        [Fact]
        public void PositionFramesSplitPositionIntoTwoSevenBitBytes()
        {
            var servo = new IcsBaseCommand();
            // The high seven bits of 7500 are 58 (0x3A) and the low seven bits are 76 (0x4C),
            // since 58 × 128 + 76 = 7500.
            Assert.Equal(new byte[] { 0x81, 0x3A, 0x4C }, servo.SetPosition(1, 7500));
            // A position read sends zero in both position bytes.
            Assert.Equal(new byte[] { 0x81, 0x00, 0x00 }, servo.GetPositionCommand(1));
        }

        [Fact]
        public void ParameterFramesCarryWriteOrReadCommandAndSubCommand()
        {
            var servo = new IcsBaseCommand();
            Assert.Equal(new byte[] { 0xC2, 0x02, 60 }, servo.SetSpeed(2, 60));
            Assert.Equal(new byte[] { 0xC2, 0x01, 30 }, servo.SetStretch(2, 30));
            Assert.Equal(new byte[] { 0xC2, 0x00, 5, 10 }, servo.SetEeprom(2, new byte[] { 5, 10 }));
            Assert.Equal(new byte[] { 0xA2, 0x02 }, servo.GetSpeed(2));
            Assert.Equal(new byte[] { 0xA2, 0x01 }, servo.GetStretch(2));
            Assert.Equal(new byte[] { 0xA2, 0x00 }, servo.GetEeprom(2));
        }

        [Fact]
        public void IdFramesAndIdAboveThirtyOneBecomingZero()
        {
            var servo = new IcsBaseCommand();
            Assert.Equal(new byte[] { 0xFF, 0x00, 0x00, 0x00 }, servo.GetId());
            Assert.Equal(new byte[] { 0xE5, 0x01, 0x01, 0x01 }, servo.SetId(5));
            servo.ID = 31;
            Assert.Equal(31, servo.ID);
            servo.ID = 32;
            // An ID above 31 is not clamped to 31; 32 reads back as 0.
            Assert.Equal(0, servo.ID);
        }

        [Fact]
        public void Ics3CurrentFramesUseSubCommandThree()
        {
            var servo = new KRS2552();
            Assert.Equal(new byte[] { 0xC3, 0x03, 20 }, servo.SetCurrent(3, 20));
            Assert.Equal(new byte[] { 0xA3, 0x03 }, servo.GetCurrent(3));
        }

        [Fact]
        public void Ics3_5CurrentAndTemperatureFrames()
        {
            var servo = new Ics3_5Command();
            Assert.Equal(new byte[] { 0xC4, 0x03, 10 }, servo.SetCurrent(4, 10));
            Assert.Equal(new byte[] { 0xA4, 0x03 }, servo.GetCurrent(4));
            Assert.Equal(new byte[] { 0xC4, 0x04, 80 }, servo.SetTemperature(4, 80));
            Assert.Equal(new byte[] { 0xA4, 0x04 }, servo.GetTemperature(4));
        }

        [Fact]
        public void NibbleJoins()
        {
            var servo = new IcsBaseCommand();
            // byteJoint places 0x0A above 0x05 using the given 4-bit shift to make 0xA5, and
            // intJoint joins four nibbles, most significant first.
            Assert.Equal(0xA5, servo.byteJoint(0x0A, 0x05, 4));
            Assert.Equal(0x1234, servo.intJoint(1, 2, 3, 4));
        }
    }
}
