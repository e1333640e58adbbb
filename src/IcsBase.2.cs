/*
 * Builds the byte sequences for servo commands. The first byte is a main command code plus the
 * servo ID. For writes it is followed by a sub-command and data bytes, and for reads by the
 * sub-command alone. The class also holds settings (name, version, baud, ID) and a byte list used
 * as a local EEPROM image. That list is filled with 58 bytes of 0xFF on first use, and helpers
 * copy it to and from a buffer. Model classes at the end add no members of their own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace IcsBaseClass
{
    public class IcsBaseCommand
    {
        #region header

        private string name;
        private float icsVersion;
        private byte baudrate;
        private byte id;

        /// <summary>
        /// Starts empty and is filled only by initialCheck or dataInitialize; dCopyPtoW does not
        /// fill it, so reading from an empty list throws.
        /// </summary>
        public List<byte> eepromData = new List<byte>();
        #region Enums

        public enum MainCommands : byte
        {
            ID = 0xE0,
            POSITION = 0x80,
            READ = 0xA0,
            WRITE = 0xC0,
        };

        public enum SubCommands : byte
        {
            EEPROM = 0x00,
            Stretch = 0x01,
            Speed = 0x02,
            General = 0x7F,
            IdRead = 0x00,
            IdWrite = 0x01,
        };

        public enum Baudrates
        {
            Slow = 115200,
            Normal = 625000,
            Fast = 1250000,
        };

        #endregion

        public string Name
        {
            get { return name; }
            set { name = value; }
        }


        public float IcsVersion
        {
            get { return icsVersion; }
            set { icsVersion = value; }
        }


        [XmlIgnore]
        public byte Baudrate
        {
            get { return baudrate; }
            set { baudrate = value; }
        }


        [XmlIgnore]
        public byte ID
        {
            get { return id; }
            set
            {
                // Any ID above 31 is stored as 0, so setting 40 gives 0.
                if (value > 31)
                {
                    value = 0;
                }
                id = value;
            }
        }
        #endregion

        #region CommandMethods

        public byte[] SetPosition(byte ID, int pos)   // 位置指定コマンド
        {
            // The position is split into two 7-bit bytes: for ID 3 and pos 7500 this gives {0x83,
            // 58, 76}, since 7500>>7 is 58 and 7500&0x7F is 76.
            return ((new ArrayList() {  (byte)((byte)MainCommands.POSITION + ID),
                                                     (byte)(pos >> 7),  (byte)(pos & 0x7f)}).ToArray(typeof(byte)) as byte[]);
        }

        public byte[] GetPositionCommand(byte ID) //位置読み出し
        {
            // Same first byte as SetPosition, but with two zero data bytes.
            return ((new ArrayList() {  (byte)((byte)MainCommands.POSITION + ID),
                                                     (byte)0x00,  (byte)0x00}).ToArray(typeof(byte)) as byte[]);
        }

        public byte[] setBaseCommand(byte ID, byte sc, params byte[] data)   //汎用書き込みコマンド
        {
            // The sub-command byte always precedes the data bytes, which keep their order;
            // SetStretch(1, 60) gives {0xC1, 0x01, 60}.
            ArrayList cmdlist = new ArrayList() { (byte)((byte)MainCommands.WRITE + ID), sc };
            cmdlist.AddRange(data);
            return (cmdlist.ToArray(typeof(byte)) as byte[]);
        }

        public byte[] getBaseCommand(byte ID, byte sc)     //汎用読み出しコマンド
        {
            // Read commands carry no data, only two bytes; GetEeprom(2) gives {0xA2, 0x00}.
            return ((new ArrayList() { (byte)((byte)MainCommands.READ + ID), sc }).ToArray(typeof(byte)) as byte[]);
        }

        public byte[] SetSpeed(byte ID, params byte[] data)
        {
            return (setBaseCommand(ID, (byte)SubCommands.Speed, data));
        }

        public byte[] SetStretch(byte ID, byte data)
        {
            return (setBaseCommand(ID, (byte)SubCommands.Stretch, data));
        }

        public byte[] SetEeprom(byte ID, byte[] data)
        {
            return (setBaseCommand(ID, (byte)SubCommands.EEPROM, data));
        }

        public byte[] GetSpeed(byte ID)
        {
            return (getBaseCommand(ID, (byte)SubCommands.Speed));
        }

        public byte[] GetStretch(byte ID)
        {
            return (getBaseCommand(ID, (byte)SubCommands.Stretch));
        }

        public byte[] GetEeprom(byte ID)
        {
            return (getBaseCommand(ID, (byte)SubCommands.EEPROM));
        }

        public byte[] GetId()
        {
            // A fixed four-byte sequence that carries no servo ID, unlike every other command
            // here.
            return (new byte[] { 0xFF, 0, 0, 0 });
        }

        public byte[] SetId(byte ID)
        {
            // The ID code plus the new ID, then IdWrite three times; ID 5 gives {0xE5, 1, 1, 1}.
            return (new byte[] { (byte)((byte)MainCommands.ID + ID), (byte)SubCommands.IdWrite, (byte)SubCommands.IdWrite, (byte)SubCommands.IdWrite });
        }
        #endregion

        #region Convert Methods

        public byte byteJoint(byte data1, byte data2, byte sf)
        {
            // Addition binds tighter than &, so the whole sum is masked; data1 3, data2 5 and sf 4
            // give 0x35.
            return (byte)((data1 << sf) + data2 & 0xff);
        }

        public int intJoint(byte data1, byte data2, byte data3, byte data4)
        {
            // Each argument fills one 4-bit place, so 1, 2, 3, 4 give 0x1234 (4660).
            return (data1 << 0x0c) + (data2 << 8) + (data3 << 4) + data4;
        }

        public void dataInitialize(int number)
        {
            for (int i = 0; i < number; i++)
            {
                eepromData.Add(0xff);
            }
        }           //データ初期化

        public void initialCheck()
        {
            if (eepromData.Count == 0)
            {
                // Fills only an empty list; calling dataInitialize directly on a filled list
                // appends more entries.
                dataInitialize(58);
            }
        }

        public void dCopyWtoP(byte[] data, int offset, int count)
        {
            initialCheck();
            // Copies data[offset-1..count-1] into eepromData starting at index 0; offset 1 and
            // count 58 fill indexes 0 to 57.
            for (int i = offset; i < count + 1; i++)
            {
                eepromData[i - offset] = data[i - 1];
            }
        }

        public byte[] dCopyPtoW(int number)
        {
            // Returns the first number entries, so number must not exceed the list's count.
            byte[] data = new byte[number];
            for (int i = 0; i < number; i++)
            {
                data[i] = eepromData[i];
            }
            return data;
        }
        #endregion
    }

    /// <summary>
    /// These model classes take all their behaviour from their base classes; KRS6003 has no base
    /// class besides object.
    /// </summary>
    public class KRS4014 : Ics2Command
    {}
    public class KRS2552 : Ics3Command
    {}
    class KRS4013 : Ics2Command
    {}
    class KRS4031 : Ics2Command
    {}
    public class KRS6003
    {}
}
