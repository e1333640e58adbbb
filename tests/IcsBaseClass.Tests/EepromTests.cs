/*
 * Tests how servo classes store settings in eepromData, where each checked setting is spread
 * across entries one nibble at a time, and how the setters clamp, round or reject values. The last
 * test builds an EEPROM write frame from one instance and copies it into another, which must then
 * hold the same image.
 */
using IcsBaseClass;
using Xunit;

namespace IcsBaseClass.Tests
{
    public class EepromTests
    {
        [Fact]
        public void Ics2SettingsPackIntoNibbleEntries()
        {
            var servo = new KRS4014();
            Assert.Equal(58, servo.eepromData.Count);
            servo.ics2Speed1 = 200;
            // 200 is 0xC8, so entries 4 and 5 hold its high nibble 12 and its low nibble 8.
            Assert.Equal(new byte[] { 12, 8 }, servo.eepromData.GetRange(4, 2).ToArray());
            Assert.Equal(200, servo.ics2Speed1);
            servo.ics2PulseLimitLower = 7500;
            // 7500 is 0x1D4C, stored most significant nibble first in entries 20 to 23.
            Assert.Equal(new byte[] { 1, 13, 4, 12 }, servo.eepromData.GetRange(20, 4).ToArray());
            Assert.Equal(7500, servo.ics2PulseLimitLower);
            servo.ics2PulseLimitUpper = 100;
            // Out-of-range upper limits are clamped: 100 rises to 3500 and 20000 falls to 11500.
            Assert.Equal(3500, servo.ics2PulseLimitUpper);
            servo.ics2PulseLimitUpper = 20000;
            Assert.Equal(11500, servo.ics2PulseLimitUpper);
        }

        [Fact]
        public void Ics3SettingsClampAndKeepStretchEven()
        {
            var servo = new KRS2552();
            servo.ics3Speed = 0;
            Assert.Equal(1, servo.ics3Speed);
            servo.ics3OffSet = 255;
            Assert.Equal(250, servo.ics3OffSet);
            servo.ics3StretchGain = 7;
            // An odd stretch gain of 7 reads back as 6, which keeps the stored gain even.
            Assert.Equal(6, servo.ics3StretchGain);
            servo.ics3ComSpeed = 10;
            Assert.Equal(10, servo.ics3ComSpeed);
            Assert.Equal(10, servo.ics2StretchGain2);
            servo.ics3ComSpeed = 5;
            Assert.Equal(0, servo.ics3ComSpeed);
        }

        [Fact]
        public void Ics3_5SettingsStoreDoubledStretchAndLimitReads()
        {
            var servo = new Ics3_5Command();
            Assert.Equal(64, servo.eepromData.Count);
            servo.ics3_5stretchGain = 30;
            // The gain is stored doubled, so 30 becomes 60 (0x3C), held as nibbles 3 and 12 in
            // entries 2 and 3, and is halved again on read.
            Assert.Equal(new byte[] { 3, 12 }, servo.eepromData.GetRange(2, 2).ToArray());
            Assert.Equal(30, servo.ics3_5stretchGain);
            servo.ics3_5pulseLimitH = 5000;
            Assert.Equal(8000, servo.ics3_5pulseLimitH);
            servo.ics3_5pulseLimitL = 9000;
            Assert.Equal(7000, servo.ics3_5pulseLimitL);
            servo.ics3_5flag = 0xFF;
            // Writing 0xFF keeps only the bits in 0x9F, which clears 0x20 and 0x40.
            Assert.Equal(0x9F, servo.ics3_5flag);
            servo.ics3_5comSpeed = 1;
            servo.ics3_5comSpeed = 5;
            // The rejected value 5 leaves the earlier 1 in place rather than being clamped.
            Assert.Equal(1, servo.ics3_5comSpeed);
            servo.ics3_5calibrationP1 = 0x1234;
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, servo.eepromData.GetRange(34, 4).ToArray());
            Assert.Equal(0x1234, servo.ics3_5calibrationP1);
        }

        [Fact]
        public void EepromFrameCopiesIntoFreshServoAndReadsBack()
        {
            var source = new Ics3_5Command();
            source.ics3_5stretchGain = 40;
            source.ics3_5speed = 100;
            source.ics3_5pulseLimitH = 9000;
            source.ics3_5pulseLimitL = 5000;
            source.ics3_5ID = 7;
            byte[] frame = source.SetEeprom(7, source.dCopyPtoW(64));
            // 64 data bytes, plus the write command 0xC7 for ID 7 and the EEPROM subcommand 0x00,
            // make 66 bytes.
            Assert.Equal(66, frame.Length);
            Assert.Equal(new byte[] { 0xC7, 0x00 }, new[] { frame[0], frame[1] });

            var reply = new Ics3_5Command();
            // Positions 3 through 66 cover exactly the 64 data bytes that follow the header.
            reply.dCopyWtoP(frame, 3, 66);
            Assert.Equal(source.eepromData, reply.eepromData);
            Assert.Equal(40, reply.ics3_5stretchGain);
            Assert.Equal(100, reply.ics3_5speed);
            Assert.Equal(9000, reply.ics3_5pulseLimitH);
            Assert.Equal(5000, reply.ics3_5pulseLimitL);
            Assert.Equal(7, reply.ics3_5ID);
        }
    }
}
