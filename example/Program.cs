/*
 * Builds ICS servo command frames with Ics3_5Command and prints each one as dash-separated hex
 * bytes. Settings written into one instance's EEPROM image are packed into a write frame. That
 * frame is then unpacked into a second instance to show the settings read back unchanged.
 */
using System;
using IcsBaseClass;

namespace IcsBaseClass.Example
{
    // Builds the frames a servo tool sends; sending them over a serial port is the caller's part.
    class Program
    {
        static void Print(string label, byte[] frame)
        {
            Console.WriteLine(label + ": " + BitConverter.ToString(frame));
        }

        static void Main()
        {
            byte id = 1;
            var servo = new Ics3_5Command();
            // Position 7500 follows the command byte as two seven-bit bytes, 0x3A and 0x4C for ID
            // 1, as the frame tests check.
            Print("position 7500", servo.SetPosition(id, 7500));
            Print("position read", servo.GetPositionCommand(id));

            servo.ics3_5stretchGain = 40;
            servo.ics3_5speed = 100;
            servo.ics3_5pulseLimitH = 11000;
            servo.ics3_5pulseLimitL = 4000;
            servo.ics3_5ID = id;
            // dCopyPtoW(64) turns the 64-entry EEPROM image into the data bytes that SetEeprom
            // places after its two-byte header.
            byte[] eepromFrame = servo.SetEeprom(id, servo.dCopyPtoW(64));
            Print("EEPROM write", eepromFrame);

            // The frame's data starts at its third byte; dCopyWtoP counts from 1.
            var reply = new Ics3_5Command();
            reply.dCopyWtoP(eepromFrame, 3, eepromFrame.Length);
            Console.WriteLine("read back: stretch {0}, speed {1}, pulse limits {2}..{3}, ID {4}",
                reply.ics3_5stretchGain, reply.ics3_5speed, reply.ics3_5pulseLimitL, reply.ics3_5pulseLimitH, reply.ics3_5ID);

            Print("ID read", servo.GetId());
            Print("ID write", servo.SetId(id));
            Print("current read", servo.GetCurrent(id));
            Print("temperature read", servo.GetTemperature(id));
        }
    }
}
