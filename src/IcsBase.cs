/*
 * Converts servo settings between typed properties and a nibble-per-element array, eepromData,
 * which is inherited from IcsBaseCommand. Each byte-sized setting takes two adjacent elements,
 * high nibble first, and each 16-bit setting takes four. Setters clamp or filter the value, split
 * it and write it. Getters join the elements back together. Ics3Command extends Ics2Command, so on
 * one object the ics2 and ics3 properties read and write the same elements. Ics3_5Command stands
 * alone, and the three Set/Get wrappers build command arrays by passing a sub-command byte to
 * setBaseCommand or getBaseCommand. componentConfig is a separate holder for one bounded value.
 */
using System;

using System.Xml.Serialization;

namespace IcsBaseClass
{
    //コンポーネントの設定クラス
    public class componentConfig
    {
        /// <summary>
        /// Backing field for Value. Of the members of componentConfig, only Value enforces the
        /// Minimum and Maximum bounds.
        /// </summary>
        private int componentValue;
        public String Name { get; set; }        //項目名
        public int Maximum { get; set; }        //最大値
        public int Minimum { get; set; }        //最小値
        public int DefaultValue { get; set; }   //初期値
        /// <summary>
        /// The clamp uses whatever bounds are set at the moment of assignment, so set Maximum and
        /// Minimum first. While both are still 0, assigning 50 stores 0. With Minimum 0 and Maximum
        /// 100, 150 becomes 100 and -5 becomes 0. DefaultValue is never copied into Value here.
        /// </summary>
        public int Value { get { return this.componentValue; }
                            set{
                                // The upper bound is tested first. If Minimum is greater than
                                // Maximum, a value above Maximum becomes Maximum and is not
                                // compared with Minimum.
                                if (value > Maximum) value = Maximum;
                                else if (value < Minimum)value = Minimum;
                                this.componentValue = value;
                            }
                          }        //値
    }
    #region ICS2.0系列のコマンドクラス
    #region ICS2.0系列の基底クラス

    /// <summary>
    /// Every property here is an XmlIgnore view over eepromData, so XmlSerializer skips them. Apart
    /// from ics2PulseLimitUpper, no setter in this class checks the range of its value.
    /// </summary>
    public class Ics2Command : IcsBaseCommand
    {
        /// <summary>
        /// initialCheck from the base runs before any property is used. Every setter below calls it
        /// again before it touches eepromData.
        /// </summary>
        public Ics2Command()
        {
            initialCheck();
        }

        [XmlIgnore]
        public byte ics2BackUpChar
        {
            // Returns the constant 0x5A without reading eepromData.
            get
            {
                return 0x5A;
            }
            // Writes 0x05 and 0x0A, the high and low nibbles of 0x5A, whatever value is assigned.
            set
            {
                initialCheck();
                eepromData[0] = 0x05;
                eepromData[1] = 0x0A;
            }
        }
        [XmlIgnore]
        public byte ics2StretchGain1
        {
            // Joins the two nibbles: elements 0x01 and 0x0E give 0x1E, which is 30. If an element
            // held more than four bits, the sum could pass 255, and the byte cast would drop the
            // excess.
            get
            {
                return (byte)((eepromData[2] << 4) + eepromData[3]);
            }
            // value >> 4 gives the high nibble and value & 0x0f the low one. For example, 200
            // (0xC8) is stored as 0x0C and 0x08.
            set
            {
                initialCheck();
                eepromData[2] = (byte)(value >> 4);
                eepromData[3] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2Speed1
        {
            // Speed1 is read from elements 4 and 5, high nibble first.
            get
            {
                return (byte)((eepromData[4] << 4) + eepromData[5]);
            }
            // Any byte value is split and stored without a range check.
            set
            {
                initialCheck();
                eepromData[4] = (byte)(value >> 4);
                eepromData[5] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2Punch
        {
            // Punch is read from elements 6 and 7.
            get
            {
                return (byte)((eepromData[6] << 4) + eepromData[7]);
            }
            // Any byte value is split and stored without a range check.
            set
            {
                initialCheck();
                eepromData[6] = (byte)(value >> 4);
                eepromData[7] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2DeadBand
        {
            // DeadBand is read from elements 8 and 9.
            get
            {
                return (byte)((eepromData[8] << 4) + eepromData[9]);
            }
            // Any byte value is split and stored without a range check.
            set
            {
                initialCheck();
                eepromData[8] = (byte)(value >> 4);
                eepromData[9] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2Dumping
        {
            // Dumping is read from elements 10 and 11.
            get
            {
                return (byte)((eepromData[10] << 4) + eepromData[11]);
            }
            set
            {
                initialCheck();
                eepromData[10] = (byte)(value >> 4);
                eepromData[11] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2ProtectionTimer
        {
            // ProtectionTimer is read from elements 12 and 13.
            get
            {
                return (byte)((eepromData[12] << 4) + eepromData[13]);
            }
            set
            {
                initialCheck();
                eepromData[12] = (byte)(value >> 4);
                eepromData[13] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2Flag
        {
            // Flag is read from elements 14 and 15 as one byte, so every bit pattern round-trips.
            get
            {
                return (byte)((eepromData[14] << 4) + eepromData[15]);
            }
            set
            {
                initialCheck();
                eepromData[14] = (byte)(value >> 4);
                eepromData[15] = (byte)(value & 0x0f);
            }

        }
        [XmlIgnore]
        public int ics2PulseLimitUpper
        {
            get
            {
                // Four nibbles make a 16-bit value. 0x1, 0xD, 0x4 and 0xC give 4096 + 3328 + 64 +
                // 12 = 7500.
                return (eepromData[16] << 12) + (eepromData[17] << 8) + (eepromData[18] << 4) + eepromData[19];
            }
            set
            {
                initialCheck();
                // The value is clamped to 3500..11500 before it is split. 11500 is 0x2CEC, stored
                // as 2, C, E, C. 3500 is 0x0DAC, stored as 0, D, A, C.
                if (value < 3500)
                    value = 3500;
                else if (value > 11500)
                    value = 11500;
                // After the clamp the value fits in 16 bits, so the masks only isolate each
                // nibble.
                eepromData[16] = (byte)((value >> 12) & 0x0f);
                eepromData[17] = (byte)((value >> 8) & 0x0f);
                eepromData[18] = (byte)((value >> 4) & 0x0f);
                eepromData[19] = (byte)((value & 0x0f));

            }
        }
        [XmlIgnore]
        public int ics2PulseLimitLower
        {
            get
            {
                // Same four-nibble join as the upper limit, over elements 20 to 23.
                return (eepromData[20] << 12) + (eepromData[21] << 8) + (eepromData[22] << 4) + eepromData[23];
            }
            set
            {
                initialCheck();
                // There is no clamp here, only masking. 70000 (0x11170) is stored as 1, 1, 7, 0
                // and reads back as 4464. -1 reads back as 65535.
                eepromData[20] = (byte)((value >> 12) & 0x0f);
                eepromData[21] = (byte)((value >> 8) & 0x0f);
                eepromData[22] = (byte)((value >> 4) & 0x0f);
                eepromData[23] = (byte)(value & 0x0f);

            }
        }
        [XmlIgnore]
        public byte ics2RelaxTimer
        {
            get
            {
                // RelaxTimer is read from elements 24 and 25.
                return (byte)((eepromData[24] << 4) + eepromData[25]);
            }
            set
            {
                initialCheck();
                eepromData[24] = (byte)(value >> 4);
                eepromData[25] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2StretchGain2
        {
            get
            {
                // StretchGain2 is read from elements 26 and 27. In Ics3Command, ics3ComSpeed uses
                // the same pair.
                return (byte)((eepromData[26] << 4) + eepromData[27]);
            }
            set
            {
                initialCheck();
                eepromData[26] = (byte)(value >> 4);
                eepromData[27] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2Speed2
        {
            get
            {
                // Speed2 is read from elements 28 and 29. In Ics3Command, ics3TemperatureLimit
                // uses the same pair.
                return (byte)((eepromData[28] << 4) + eepromData[29]);
            }
            set
            {
                initialCheck();
                eepromData[28] = (byte)(value >> 4);
                eepromData[29] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2StretchGain3
        {
            get
            {
                // StretchGain3 is read from elements 30 and 31. In Ics3Command, ics3CurrentLimit
                // uses the same pair.
                return (byte)((eepromData[30] << 4) + eepromData[31]);
            }
            set
            {
                initialCheck();
                eepromData[30] = (byte)(value >> 4);
                eepromData[31] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2Speed3
        {
            get
            {
                // Speed3 is read from elements 32 and 33. In Ics3Command, ics3Version uses the
                // same pair.
                return (byte)((eepromData[32] << 4) + eepromData[33]);
            }
            set
            {
                initialCheck();
                eepromData[32] = (byte)(value >> 4);
                eepromData[33] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2SpeedSIO
        {
            get
            {
                // SpeedSIO is read from elements 34 and 35.
                return (byte)((eepromData[34] << 4) + eepromData[35]);
            }
            set
            {
                initialCheck();
                eepromData[34] = (byte)(value >> 4);
                eepromData[35] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2StretchGainSIO
        {
            get
            {
                // StretchGainSIO is read from elements 36 and 37.
                return (byte)((eepromData[36] << 4) + eepromData[37]);
            }
            set
            {
                initialCheck();
                eepromData[36] = (byte)(value >> 4);
                eepromData[37] = (byte)(value & 0x0f);
            }
        }

        [XmlIgnore]
        public byte ics2OffSet
        {
            get
            {
                // The offset jumps from 37 to 54. Elements 38 to 53 are not addressed by this
                // class.
                return (byte)((eepromData[54] << 4) + eepromData[55]);
            }
            set
            {
                initialCheck();
                eepromData[54] = (byte)(value >> 4);
                eepromData[55] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics2ID
        {
            get
            {
                // ID is read from elements 56 and 57, the last pair this class uses.
                return (byte)((eepromData[56] << 4) + eepromData[57]);
            }
            set
            {
                initialCheck();
                eepromData[56] = (byte)(value >> 4);
                eepromData[57] = (byte)(value & 0x0f);
            }
        }
    }

    #endregion
    #endregion

    #region ICS3.0系列のコマンドクラス
    /// <summary>
    /// Inherits every ics2 property. Writing an ics3 property changes what the ics2 property on the
    /// same elements reads, and the reverse. For example, ics3ComSpeed and ics2StretchGain2 share
    /// elements 26 and 27.
    /// </summary>
    public class Ics3Command : Ics2Command
    {
        /// <summary>
        /// Calls initialCheck, as the Ics2Command constructor also does.
        /// </summary>
        public Ics3Command()
        {
            initialCheck();
        }
        /// <summary>
        /// Casts the sub-command enum to its byte and passes it, with ID and the data bytes, to
        /// setBaseCommand. The array returned is whatever the base builds.
        /// </summary>
        public byte[] setCommand(byte ID, Ics3SubCommands sc, params byte[] data)
        {
            return setBaseCommand(ID, (byte)sc, data);
        }

        /// <summary>
        /// Same as setCommand but carries no data bytes. It delegates to getBaseCommand.
        /// </summary>
        public byte[] getCommand(byte ID, Ics3SubCommands sc)
        {
            return getBaseCommand(ID, (byte)sc);
        }

        /// <summary>
        /// Plain stored value. It is not linked to eepromData or to the arrays built by SetCurrent
        /// and GetCurrent.
        /// </summary>
        byte current = 0;
        public byte Current
        {
            get { return current; }
            set { current = value; }
        }
        #region "EepRom設定" ============================
        [XmlIgnore]
        public byte ics3BackUpChar
        {
            get
            {
                return 0x5A;
            }
            set
            {
                initialCheck();
                eepromData[0] = 0x05;
                eepromData[1] = 0x0A;
            }
        }
        [XmlIgnore]
        public byte ics3StretchGain
        {
            get
            {
                // Returns the raw stored byte. After a set this is always even and within 2..254.
                return (byte)((eepromData[2] << 4) + eepromData[3]);
            }
            set
            {
                initialCheck();
                // Clamps to 2..254 and then rounds an odd value down. 255 becomes 254, 1 becomes
                // 2, and 7 becomes 6. Both bounds are even, so the decrement can never push the
                // value out of range.
                if (value < 2)
                    value = 2;
                else if (value > 254)
                    value = 254;
                if (value % 2 == 1)
                {
                    value--;
                }

                eepromData[2] = (byte)(value >> 4);
                eepromData[3] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3Speed
        {
            get
            {
                return (byte)((eepromData[4] << 4) + eepromData[5]);
            }
            set
            {
                initialCheck();
                // Clamps to 1..127. 0 becomes 1 and 200 becomes 127 (0x7F, stored as 7 and F).
                if (value < 1)
                    value = 1;
                else if (value > 127)
                    value = 127;
                eepromData[4] = (byte)(value >> 4);
                eepromData[5] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3Punch
        {
            get
            {
                return (byte)((eepromData[6] << 4) + eepromData[7]);
            }
            set
            {
                initialCheck();
                // Clamps to 1..10, so 0 becomes 1 and 12 becomes 10. The high nibble is therefore
                // always 0.
                if (value < 1)
                    value = 1;
                else if (value > 10)
                    value = 10;
                eepromData[6] = (byte)(value >> 4);
                eepromData[7] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3DeadBand
        {
            get
            {
                return (byte)((eepromData[8] << 4) + eepromData[9]);
            }
            set
            {
                initialCheck();
                // Clamps to 1..5. Only the low element can become non-zero.
                if (value < 1)
                    value = 1;
                else if (value > 5)
                    value = 5;
                eepromData[8] = (byte)(value >> 4);
                eepromData[9] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3Dumping
        {
            get
            {
                return (byte)((eepromData[10] << 4) + eepromData[11]);
            }
            set
            {
                initialCheck();
                // A byte cannot exceed 255, so only the lower bound can change a value here: 0
                // becomes 1.
                if (value < 1)
                    value = 1;
                else if (value > 255)
                    value = 255;
                eepromData[10] = (byte)(value >> 4);
                eepromData[11] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3SafeTimer
        {
            get
            {
                return (byte)((eepromData[12] << 4) + eepromData[13]);
            }
            set
            {
                initialCheck();
                // Values 0 to 9 become 10. No byte exceeds 255, so higher values pass through
                // unchanged.
                if (value < 10)
                    value = 10;
                else if (value > 255)
                    value = 255;
                eepromData[12] = (byte)(value >> 4);
                eepromData[13] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3Flag
        {
            get
            {
                // Uses | instead of +. The result is the same while the low element stays within
                // 0..15.
                return (byte)((eepromData[14] << 4) | (eepromData[15]));
            }
            set
            {
                // Any bit pattern is stored unchanged.
                initialCheck();
                eepromData[14] = (byte)(value >> 4);
                eepromData[15] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public int ics3PulseLimitUpper
        {
            get
            {
                // Only the last element is masked. The other three are shifted as they stand.
                return (eepromData[16] << 12) + (eepromData[17] << 8) + (eepromData[18] << 4) + (eepromData[19] & 0x0f);
            }
            set
            {
                initialCheck();
                // Same 3500..11500 clamp and four-nibble split as ics2PulseLimitUpper, over the
                // same elements 16 to 19.
                if (value < 3500)
                    value = 3500;
                else if (value > 11500)
                    value = 11500;
                eepromData[16] = (byte)((value >> 12) & 0x0f);
                eepromData[17] = (byte)((value >> 8) & 0x0f);
                eepromData[18] = (byte)((value >> 4) & 0x0f);
                eepromData[19] = (byte)((value & 0x0f));

            }
        }
        [XmlIgnore]
        public int ics3PulseLimitLower
        {
            get
            {
                return (eepromData[20] << 12) + (eepromData[21] << 8) + (eepromData[22] << 4) + (eepromData[23] & 0x0f);
            }
            set
            {
                initialCheck();
                // The lower limit is clamped to the same 3500..11500 range. Each limit is clamped
                // on its own, without reference to the other.
                if (value < 3500)
                    value = 3500;
                else if (value > 11500)
                    value = 11500;
                eepromData[20] = (byte)((value >> 12) & 0x0f);
                eepromData[21] = (byte)((value >> 8) & 0x0f);
                eepromData[22] = (byte)((value >> 4) & 0x0f);
                eepromData[23] = (byte)((value & 0x0f));
            }
        }

        [XmlIgnore]
        public byte ics3ComSpeed//EEPRom ics3Speed2
        {
            get
            {
                return (byte)((eepromData[26] << 4) + eepromData[27]);
            }
            set
            {
                initialCheck();
                // Any value other than 0, 1 or 10 is replaced by 0 and written. 10 is stored as
                // 0x00 and 0x0A. 5 is stored as 0x00 and 0x00.
                if (!((value == 0) || (value == 1) || (value == 10)))
                {
                    value = 0;
                }
                eepromData[26] = (byte)(value >> 4);
                eepromData[27] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3TemperatureLimit
        {
            get
            {
                return (byte)((eepromData[28] << 4) + eepromData[29]);
            }
            set
            {
                initialCheck();
                // Since the value is a byte, only the lower bound takes effect here: 0 becomes 1.
                if (value < 1)
                    value = 1;
                else if (value > 255)
                    value = 255;
                eepromData[28] = (byte)(value >> 4);
                eepromData[29] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3CurrentLimit
        {
            get
            {
                return (byte)((eepromData[30] << 4) + eepromData[31]);
            }
            set
            {
                initialCheck();
                // Same as the temperature limit: 0 becomes 1, and every other byte is stored as
                // given.
                if (value < 1)
                    value = 1;
                else if (value > 255)
                    value = 255;
                eepromData[30] = (byte)(value >> 4);
                eepromData[31] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3Version
        {
            get
            {
                return (byte)((eepromData[32] << 4) + eepromData[33]);
            }
            set
            {
                initialCheck();
                // Any byte value is stored without a check.
                eepromData[32] = (byte)(value >> 4);
                eepromData[33] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3OffSet//EEPRom
        {
            get
            {
                return (byte)((eepromData[54] << 4) + eepromData[55]);
            }
            set
            {
                initialCheck();
                // Clamps to 190..250. 200 (0xC8) is stored as 0x0C and 0x08. 180 becomes 190
                // (0xBE) and is stored as 0x0B and 0x0E.
                if (value < 190)
                    value = 190;
                else if (value > 250)
                    value = 250;
                eepromData[54] = (byte)(value >> 4);
                eepromData[55] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3ID//EEPRom
        {
            get
            {
                return (byte)((eepromData[56] << 4) + eepromData[57]);
            }
            set
            {
                initialCheck();
                // Any byte value is stored without a check.
                eepromData[56] = (byte)(value >> 4);
                eepromData[57] = (byte)(value & 0x0f);
            }
        }
        #endregion//EepRom設定==========================================
        #region "サブコマンド定義"
        /// <summary>
        /// The enum value is the sub-command byte that setCommand and getCommand pass to the base.
        /// Current is 3.
        /// </summary>
        public enum Ics3SubCommands : byte
        {
            Current = 3,
        }
        #endregion
        #region "コマンド作成"

        /// <summary>
        /// SetCurrent sends one data byte with the Current sub-command. GetCurrent sends no data.
        /// </summary>
        public byte[] SetCurrent(byte ID, byte data) { return (setCommand(ID, Ics3SubCommands.Current, data)); }
        public byte[] GetCurrent(byte ID) { return (getCommand(ID, Ics3SubCommands.Current)); }

        #endregion
    }
    #endregion

    #region ICS3.5系列のコマンドクラス
    /// <summary>
    /// Derives directly from IcsBaseCommand, so it has no ics2 or ics3 properties. None of its
    /// setters calls initialCheck. Instead, they rely on the constructor having called
    /// dataInitialize.
    /// </summary>
    public class Ics3_5Command : IcsBaseCommand
    {
        public Ics3_5Command()
        {

            // 64 matches the highest element index used below, 63, in ics3_5changeStretch3.
            dataInitialize(64);
        }
        #region "サブコマンドの定義"
        public enum Ics3_5SubCommands : byte
        {
            Current = 3,
            Temperature = 4,
        }
        #endregion
        #region "コマンド作成"

        /// <summary>
        /// Casts the Ics3_5SubCommands value to its byte and forwards it, with ID and the data
        /// bytes, to setBaseCommand.
        /// </summary>
        public byte[] setCommand(byte ID, Ics3_5SubCommands sc, params byte[] data)
        {
            return (setBaseCommand(ID, (byte)sc, data));
        }

        /// <summary>
        /// Forwards ID and the sub-command byte to getBaseCommand, with no data bytes.
        /// </summary>
        public byte[] getCommand(byte ID, Ics3_5SubCommands sc)
        {
            return (getBaseCommand(ID, (byte)sc));
        }

        /// <summary>
        /// The set wrappers send one data byte and the get wrappers send none. The sub-command byte
        /// is 4 for temperature and 3 for current.
        /// </summary>
        public byte[] SetTemperature(byte ID, byte data) { return (setCommand(ID, Ics3_5SubCommands.Temperature, data)); }
        public byte[] GetTemperature(byte ID) { return (getCommand(ID, Ics3_5SubCommands.Temperature)); }
        public byte[] SetCurrent(byte ID, byte data) { return (setCommand(ID, Ics3_5SubCommands.Current, data)); }
        public byte[] GetCurrent(byte ID) { return (getCommand(ID, Ics3_5SubCommands.Current)); }

        #endregion


        /// <summary>
        /// Plain stored values, separate from eepromData and from the command arrays.
        /// </summary>
        byte current = 0, temperature = 0;
        public byte Current
        {
            get { return current; }
            set { current = value; }
        }
        public byte Temperature
        {
            get { return temperature; }
            set { temperature = value; }
        }

        #region "EepRom設定" ============================
        /// <summary>
        /// Each row holds the upper bound, the lower bound and the default value, in that order, as
        /// row 0's comment spells out. The element type is decimal so that row 16 can hold -127.
        /// The rows are numbered 0 to 17 in their comments.
        /// </summary>
        [XmlIgnore]
        public decimal[,] basis = new decimal[,] {{11500,3500,7500},//0 EEPROM_PulseLimitUpper IcsExecer Upper=11500 lower = 3500 Normal=7500
                                                  {127,1,30},//1 EEPROM_StretchGain1 
                                                  {127,1,127},//2 EEPROM_Speed1
                                                  {127,1,30},//3 EEPROM_Punch
                                                  {127,1,60},//4 EEPROM_DeadBand
                                                  {127,1,30},//5 EEPROM_Damping
                                                  {127,1,127},//6 EEPROM_StretchGain2
                                                  {127,1,127},//7 EEPROM_Speed2
                                                  {10,0,1},//8 EEPROM_DampingDelay
                                                  {10,0,2},//9 EEPROM_FoldbackTimer
                                                  {255,1,40},//10 EEPROM_EEControlFlag
                                                  {255,10,250},//11 EEPROM_ProtectionTimer
                                                  {11500,8000,11500},//12 EEPROM_PulseLimitUpperEE
                                                  {7000,3500,3500},//13 EEPROM_PulseLimitLowerEE
                                                  {127,1,80},//14 EEPROM_FETTemperatureLimit
                                                  {63,1,63},//15 EEPROM_FETCurrentLimit
                                                  {127,-127,0},//16 EEPROM_UserOffset
                                                  {5,1,3},//17 EEPROM_Response
        };

        [XmlIgnore]
        public byte ics3_5backUpChar
        {
            get
            {
                // Returns the constant 0x5A without reading eepromData.
                return 0x5A;
            }
            set
            {
                // Writes the nibbles of 0x5A whatever value is assigned, and does not call
                // initialCheck first.
                eepromData[0] = 0x05;
                eepromData[1] = 0x0A;
            }
        }
        [XmlIgnore]
        public byte ics3_5stretchGain
        {
            get
            {
                // The gain is stored doubled, so the getter halves the raw value with integer
                // division and clamps the result to 1..127. Raw 60 (0x3C) reads as 30, raw 61 also
                // reads as 30, and raw 0 reads as 1.
                byte temp = (byte)(((eepromData[2] << 4) + eepromData[3]) / 2);
                if (temp < 1)
                    temp = 1;
                else if (temp > 127)
                    temp = 127;
                return temp;
            }

            set
            {
                if (value < 1)
                    value = 1;
                else if (value > 127)
                    value = 127;
                // After the 1..127 clamp, doubling fits in a byte. 127 becomes 254 (0xFE), stored
                // as 0x0F and 0x0E. 30 becomes 60, stored as 3 and C.
                value *= 2;
                eepromData[2] = (byte)(value >> 4);
                eepromData[3] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5speed
        {
            get
            {
                // A raw value above 127 reads as 127. A raw 0 reads as 0, because only the setter
                // enforces the lower bound of 1.
                byte temp = (byte)((eepromData[4] << 4) + eepromData[5]);
                if (temp > 127)
                    temp = 127;
                return temp;
            }
            set
            {
                if (value > 127)
                    value = 127;
                else if (value < 1)
                    value = 1;
                eepromData[4] = (byte)(value >> 4);
                eepromData[5] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5punch
        {
            get
            {
                // A raw value above 10 reads as 10. There is no lower bound, so 0 can be read.
                byte temp = (byte)((eepromData[6] << 4) + eepromData[7]);
                if (temp > 10)
                    temp = 10;
                return temp;
            }
            set
            {
                // Caps at 10 and accepts 0, unlike ics3Punch, which forces at least 1.
                if (value > 10)
                    value = 10;
                eepromData[6] = (byte)(value >> 4);
                eepromData[7] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5deadBand
        {
            get
            {
                return (byte)((eepromData[8] << 4) + eepromData[9]);
            }
            set
            {
                // Caps at 10 and accepts 0. The getter applies no clamp.
                if (value > 10)
                    value = 10;
                eepromData[8] = (byte)(value >> 4);
                eepromData[9] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5dumping
        {
            get
            {
                return (byte)((eepromData[10] << 4) + eepromData[11]);
            }
            set
            {
                // Forces at least 1. A byte cannot exceed any upper bound, so 1..255 is stored as
                // given.
                if (value < 1)
                    value = 1;
                eepromData[10] = (byte)(value >> 4);
                eepromData[11] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5safeTimer
        {
            get
            {
                return (byte)((eepromData[12] << 4) + eepromData[13]);
            }
            set
            {
                // Values 0 to 9 become 10. The 255 branch never changes a byte.
                if (value < 10)
                    value = 10;
                else if (value > 255)
                    value = 255;
                eepromData[12] = (byte)(value >> 4);
                eepromData[13] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5flag
        {
            get
            {
                return (byte)((eepromData[14] << 4) + eepromData[15]);
            }
            set
            {
                // Clears bits 0x20 and 0x40 before storing and keeps all other bits. 0xFF becomes
                // 0x9F, stored as 9 and F.
                value = (byte)(value & (~0x60));
                eepromData[14] = (byte)(value >> 4);
                eepromData[15] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public int ics3_5pulseLimitH
        {
            get
            {
                int temp = eepromData[16] << 12;
                temp += eepromData[17] << 8;
                temp += eepromData[18] << 4;
                temp += eepromData[19] & 0x0f;
                // The getter reports within 8000..11500 even though the setter accepts down to
                // 3500. A stored 5000 therefore reads back as 8000. These bounds match row 12 of
                // basis.
                if (temp < 8000)
                    temp = 8000;
                else if (temp > 11500)
                    temp = 11500;
                return temp;
            }
            set
            {
                // Clamps to 3500..11500 and splits into four nibbles over elements 16 to 19. 7500
                // is stored as 1, D, 4, C.
                if (value < 3500)
                    value = 3500;
                else if (value > 11500)
                    value = 11500;
                eepromData[16] = (byte)((value >> 12) & 0x0f);
                eepromData[17] = (byte)((value >> 8) & 0x0f);
                eepromData[18] = (byte)((value >> 4) & 0x0f);
                eepromData[19] = (byte)((value & 0x0f));

            }
        }
        [XmlIgnore]
        public int ics3_5pulseLimitL
        {
            get
            {
                int temp = eepromData[20] << 12;
                temp += eepromData[21] << 8;
                temp += eepromData[22] << 4;
                temp += eepromData[23] & 0x0f;
                // The getter reports within 3500..7000 while the setter accepts up to 11500. A
                // stored 9000 reads back as 7000. These bounds match row 13 of basis.
                if (temp < 3500)
                    temp = 3500;
                else if (temp > 7000)
                    temp = 7000;
                return temp;
            }
            set
            {
                // Clamps to 3500..11500 and splits into four nibbles over elements 20 to 23.
                if (value < 3500)
                    value = 3500;
                else if (value > 11500)
                    value = 11500;
                eepromData[20] = (byte)((value >> 12) & 0x0f);
                eepromData[21] = (byte)((value >> 8) & 0x0f);
                eepromData[22] = (byte)((value >> 4) & 0x0f);
                eepromData[23] = (byte)((value & 0x0f));

            }
        }
        [XmlIgnore]
        public byte ics3_5fixFlag
        {
            get
            {
                // Always returns 0 without reading eepromData.
                return 0;
            }
            set
            {
                // Writes 0 to elements 24 and 25 whatever value is assigned.
                eepromData[24] = 0;
                eepromData[25] = 0;
            }
        }
        [XmlIgnore]
        public byte ics3_5comSpeed
        {
            get
            {
                return (byte)((eepromData[26] << 4) + eepromData[27]);
            }
            // Unlike ics3ComSpeed, a value other than 0, 1 or 10 is not replaced. The assignment
            // is dropped and elements 26 and 27 keep their previous contents, so assigning 5
            // leaves the earlier speed in place.
            set
            {
                //絶対IcsSpeedが0か1か10じゃないとけない。さもないと通信が出来なくなる。
                if (value == 0 || value == 1 || value == 10)
                {
                    eepromData[26] = (byte)(value >> 4);
                    eepromData[27] = (byte)(value & 0x0f);
                }
            }
        }
        [XmlIgnore]
        public byte ics3_5temperatureLimit
        {
            get
            {
                return (byte)((eepromData[28] << 4) + eepromData[29]);
            }
            set
            {
                // Clamps to 1..127: 0 becomes 1 and 200 becomes 127.
                if (value > 127)
                    value = 127;
                else if (value < 1)
                    value = 1;
                eepromData[28] = (byte)(value >> 4);
                eepromData[29] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5currentLimit
        {
            get
            {
                return (byte)((eepromData[30] << 4) + eepromData[31]);
            }
            set
            {
                // Clamps to 1..63, so the high nibble is at most 3. 100 becomes 63 (0x3F).
                if (value > 63)
                    value = 63;
                else if (value < 1)
                    value = 1;
                eepromData[30] = (byte)(value >> 4);
                eepromData[31] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5versionInfo
        {
            get
            {
                return (byte)((eepromData[32] << 4) + eepromData[33]);
            }
            set
            {
                // Any byte value is stored without a check.
                eepromData[32] = (byte)(value >> 4);
                eepromData[33] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public int ics3_5calibrationP1
        {
            get
            {
                // Calibration values P1, P2, N1 and N2 take four nibbles each, over elements 34 to
                // 49 in that order.
                return (eepromData[34] << 12) + (eepromData[35] << 8) + (eepromData[36] << 4) + (eepromData[37] & 0x0f);
            }
            set
            {
                // No clamp is applied. 0x1234 is stored as 1, 2, 3, 4. Values outside 0..65535
                // keep only their low 16 bits.
                eepromData[34] = (byte)((value >> 12) & 0x0f);
                eepromData[35] = (byte)((value >> 8) & 0x0f);
                eepromData[36] = (byte)((value >> 4) & 0x0f);
                eepromData[37] = (byte)((value & 0x0f));
            }
        }
        [XmlIgnore]
        public int ics3_5calibrationP2
        {
            get
            {
                return (eepromData[38] << 12) + (eepromData[39] << 8) + (eepromData[40] << 4) + (eepromData[41] & 0x0f);
            }
            set
            {
                // Same unclamped four-nibble split as P1, over elements 38 to 41.
                eepromData[38] = (byte)((value >> 12) & 0x0f);
                eepromData[39] = (byte)((value >> 8) & 0x0f);
                eepromData[40] = (byte)((value >> 4) & 0x0f);
                eepromData[41] = (byte)((value & 0x0f));
            }
        }
        [XmlIgnore]
        public int ics3_5calibrationN1
        {
            get
            {
                return (eepromData[42] << 12) + (eepromData[43] << 8) + (eepromData[44] << 4) + (eepromData[45] & 0x0f);
            }
            set
            {
                // Same unclamped four-nibble split, over elements 42 to 45.
                eepromData[42] = (byte)((value >> 12) & 0x0f);
                eepromData[43] = (byte)((value >> 8) & 0x0f);
                eepromData[44] = (byte)((value >> 4) & 0x0f);
                eepromData[45] = (byte)((value & 0x0f));
            }
        }
        [XmlIgnore]
        public int ics3_5calibrationN2
        {
            get
            {
                return (eepromData[46] << 12) + (eepromData[47] << 8) + (eepromData[48] << 4) + (eepromData[49] & 0x0f);
            }
            set
            {
                // Same unclamped four-nibble split, over elements 46 to 49.
                eepromData[46] = (byte)((value >> 12) & 0x0f);
                eepromData[47] = (byte)((value >> 8) & 0x0f);
                eepromData[48] = (byte)((value >> 4) & 0x0f);
                eepromData[49] = (byte)((value & 0x0f));
            }
        }
        [XmlIgnore]
        public byte ics3_5response
        {
            get
            {
                // A raw value above 5 reads as 5, and 0 can be read.
                byte temp = (byte)((eepromData[50] << 4) + eepromData[51]);
                if (temp > 5)
                    temp = 5;
                return temp;
            }
            set
            {
                // Caps at 5 and accepts 0, so only the low element is ever non-zero after a set.
                if (value > 5)
                    value = 5;
                eepromData[50] = (byte)(value >> 4);
                eepromData[51] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5userOffset
        {
            get
            {
                return (byte)((eepromData[52] << 4) + eepromData[53]);
            }
            set
            {
                // The byte is stored as given, with no clamp.
                eepromData[52] = (byte)(value >> 4);
                eepromData[53] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5insideOffset
        {
            get
            {
                return (byte)((eepromData[54] << 4) + eepromData[55]);
            }
            set
            {
                // Values below 100 become 100. There is no upper bound.
                if (value < 100)
                    value = 100;
                eepromData[54] = (byte)(value >> 4);
                eepromData[55] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5ID//EEPRom
        {
            get
            {
                return (byte)((eepromData[56] << 4) + eepromData[57]);
            }
            set
            {
                // Any byte value is stored without a check.
                eepromData[56] = (byte)(value >> 4);
                eepromData[57] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5changeStretch1
        {
            get
            {
                // Stored doubled like ics3_5stretchGain. The getter halves and raises 0 to 1. A
                // raw byte of at most 255 halves to at most 127, so no upper clamp is needed.
                byte temp = (byte)(((eepromData[58] << 4) + eepromData[59]) / 2);
                if (temp < 1)
                    temp = 1;
                return temp;
            }
            set
            {
                if (value < 1)
                    value = 1;
                else if (value > 127)
                    value = 127;
                // After the 1..127 clamp, doubling stays within 2..254. 50 becomes 100 (0x64),
                // stored as 6 and 4.
                value *= 2;
                eepromData[58] = (byte)(value >> 4);
                eepromData[59] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5changeStretch2
        {
            get
            {
                // Same halving and lower bound as changeStretch1, over elements 60 and 61.
                byte temp = (byte)(((eepromData[60] << 4) + eepromData[61]) / 2);
                if (temp < 1)
                    temp = 1;
                return temp;
            }

            set
            {
                if (value < 1)
                    value = 1;
                else if (value > 127)
                    value = 127;
                // Same doubling as changeStretch1, over elements 60 and 61.
                value *= 2;
                eepromData[60] = (byte)(value >> 4);
                eepromData[61] = (byte)(value & 0x0f);
            }
        }
        [XmlIgnore]
        public byte ics3_5changeStretch3
        {
            get
            {
                // Same halving over elements 62 and 63, the last pair in the 64-element buffer.
                byte temp = (byte)(((eepromData[62] << 4) + eepromData[63]) / 2);
                if (temp < 1)
                    temp = 1;
                return temp;
            }
            set
            {
                if (value < 1)
                    value = 1;
                else if (value > 127)
                    value = 127;
                // Same doubling as changeStretch1, written to elements 62 and 63.
                value *= 2;
                eepromData[62] = (byte)(value >> 4);
                eepromData[63] = (byte)(value & 0x0f);
            }
        }
        #endregion//EepRom設定==========================================
    }
    #endregion
}
