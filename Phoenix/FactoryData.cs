/*
 * Keeps a factory configuration of MAC address settings and counters, plus private helpers that
 * step 8-digit hex identifiers and colon-separated MAC addresses. The MAC helpers parse six hex
 * fields, pack them into two 24-bit halves, count the lower half up with carry into the upper
 * half, and format the result back into six lowercase hex pairs. They return null instead of going
 * past the highest address. FactoryConf is a plain settable holder for the range start, count,
 * current address and an unused-count value.
 */
using System;
using System.Xml.Serialization;

namespace Phoenix
{
    public class FactoryData
    {
        /// <summary>
        /// Can be replaced only from inside the assembly; callers outside can read it but not set
        /// it.
        /// </summary>
        public FactoryConf Conf {get;internal set;}

        /// <summary>
        /// Parses the identifier as hex, adds one and pads to eight uppercase digits, so "0000000F"
        /// gives "00000010". Text that is not hex, or whose value is above FFFFFFFF, makes
        /// UInt32.Parse throw.
        /// </summary>
        private string NextIdentNr(string CurrentIdent)
        {

            uint CurrIdentNr = UInt32.Parse(CurrentIdent, System.Globalization.NumberStyles.HexNumber);
            CurrIdentNr++;
            string Result = CurrIdentNr.ToString("X8");
            return (Result);
        }

        private string NextMacAddr(string CurrentMacAddr)
        {
            // The address needs at least six colon-separated hex fields. Fewer fields throw when
            // indexing Working, and any extra fields are ignored.
            string[] Working = CurrentMacAddr.Split(':');
            int Byte2 = 0;
            int Byte1 = 0;
            int Byte0 = 0;
            int Byte5 = 0;
            int Byte4 = 0;
            int Byte3 = 0;
            
            Byte0 = Int32.Parse(Working[0], System.Globalization.NumberStyles.HexNumber);
            Byte1 = Int32.Parse(Working[1], System.Globalization.NumberStyles.HexNumber);
            Byte2 = Int32.Parse(Working[2], System.Globalization.NumberStyles.HexNumber);
            Byte3 = Int32.Parse(Working[3], System.Globalization.NumberStyles.HexNumber);
            Byte4 = Int32.Parse(Working[4], System.Globalization.NumberStyles.HexNumber);
            Byte5 = Int32.Parse(Working[5], System.Globalization.NumberStyles.HexNumber);

            /* The address is handled as two 24 bit blocks: Byte0 Byte1 Byte2
             * and Byte3 Byte4 Byte5. The second block is counted up and, when
             * it overflows, it restarts at zero and the first block is counted up.
             */

            int BlockWith = 0x0;
            int BlockWithout = 0x0;

            BlockWith |= Byte0 << 16;
            BlockWith |= Byte1 << 8;
            BlockWith |= Byte2;

            BlockWithout |= Byte3 << 16;
            BlockWithout |= Byte4 << 8;
            BlockWithout |= Byte5;

            // Example: 00:11:22:ff:ff:ff has the lower half at 0xFFFFFF, so it wraps to 0 and the
            // upper half goes from 0x112233 to 0x112234, giving 00:11:23:00:00:00.
            if (BlockWithout < 0x00FFFFFF)
            {
                BlockWithout++;
            }
            else
            {
                BlockWithout = 0x0;
                if (BlockWith < 0x00FFFFFF)
                {
                    BlockWith++;
                }
                else
                {
                    // Only ff:ff:ff:ff:ff:ff reaches this branch, because there is no next
                    // address.
                    return (null);
                }
            }
            int NewByte0 = (BlockWith & 0x00FF0000) >> 16;
            int NewByte1 = (BlockWith & 0x0000FF00) >> 8;
            int NewByte2 = (BlockWith & 0x000000FF);
            int NewByte3 = (BlockWithout & 0x00FF0000) >> 16;
            int NewByte4 = (BlockWithout & 0x0000FF00) >> 8;
            int NewByte5 = (BlockWithout & 0x000000FF);

            // The "x2" format gives lowercase, zero-padded pairs, unlike the uppercase "X8" used
            // for identifiers.
            string[] Stringed = { NewByte0.ToString("x2"), NewByte1.ToString("x2"), NewByte2.ToString("x2"),
                NewByte3.ToString("x2"), NewByte4.ToString("x2"), NewByte5.ToString("x2") };

            return (string.Format("{0}:{1}:{2}:{3}:{4}:{5}",Stringed[0],Stringed[1],Stringed[2],
                Stringed[3],Stringed[4],Stringed[5]));
        }

        /// <summary>
        /// Returns the last address of a block of NumMacAddr consecutive addresses that starts at
        /// FirstMacAddr, so the first address counts as one. Example: 00:00:00:00:00:fe with 3
        /// steps twice and ends at 00:00:00:00:01:00. A count of 1 or less skips the loop and
        /// returns the start address reformatted.
        /// </summary>
        private string LastMacAddr(string FirstMacAddr, int NumMacAddr)
        {
            string[] Working = FirstMacAddr.Split(':');
            int Byte2 = 0;
            int Byte1 = 0;
            int Byte0 = 0;
            int Byte5 = 0;
            int Byte4 = 0;
            int Byte3 = 0;

            Byte0 = Int32.Parse(Working[0], System.Globalization.NumberStyles.HexNumber);
            Byte1 = Int32.Parse(Working[1], System.Globalization.NumberStyles.HexNumber);
            Byte2 = Int32.Parse(Working[2], System.Globalization.NumberStyles.HexNumber);
            Byte3 = Int32.Parse(Working[3], System.Globalization.NumberStyles.HexNumber);
            Byte4 = Int32.Parse(Working[4], System.Globalization.NumberStyles.HexNumber);
            Byte5 = Int32.Parse(Working[5], System.Globalization.NumberStyles.HexNumber);

            int BlockWith = 0x0;
            int BlockWithout = 0x0;

            BlockWith |= Byte0 << 16;
            BlockWith |= Byte1 << 8;
            BlockWith |= Byte2;

            BlockWithout |= Byte3 << 16;
            BlockWithout |= Byte4 << 8;
            BlockWithout |= Byte5;

            // Steps one address at a time with the same carry rule as NextMacAddr, so the run time
            // grows with NumMacAddr.
            for (int i = 0; i < NumMacAddr - 1; i++)
            {
                if (BlockWithout < 0x00FFFFFF)
                {
                    BlockWithout++;
                }
                else
                {
                    BlockWithout = 0x0;
                    if (BlockWith < 0x00FFFFFF)
                    {
                        BlockWith++;
                    }
                    else
                    {
                        // The block would run past ff:ff:ff:ff:ff:ff, so no last address exists.
                        return (null);
                    }
                }
            }

            int NewByte0 = (BlockWith & 0x00FF0000) >> 16;
            int NewByte1 = (BlockWith & 0x0000FF00) >> 8;
            int NewByte2 = (BlockWith & 0x000000FF);
            int NewByte3 = (BlockWithout & 0x00FF0000) >> 16;
            int NewByte4 = (BlockWithout & 0x0000FF00) >> 8;
            int NewByte5 = (BlockWithout & 0x000000FF);

            string[] Stringed = { NewByte0.ToString("x2"), NewByte1.ToString("x2"), NewByte2.ToString("x2"),
                NewByte3.ToString("x2"), NewByte4.ToString("x2"), NewByte5.ToString("x2") };

            return (string.Format("{0}:{1}:{2}:{3}:{4}:{5}", Stringed[0], Stringed[1], Stringed[2],
                    Stringed[3], Stringed[4], Stringed[5]));
        }


    }

    [Serializable]
    public class FactoryConf
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object before it
        /// fills in the properties.
        /// </summary>
        public FactoryConf()
        {
        }
        public string StartMacAddr { get; set; } = "00:00:00:00:00:00";

        /// <summary>
        /// new int() is just 0.
        /// </summary>
        private int _NumberOfMacs = new int();
        public int NumberOfMacs
        {
            get
            {
                return _NumberOfMacs;
            }
            set
            {
                _NumberOfMacs = value;
            }
        }
        private string _CurrentMacAddr = "00:00:00:00:00:00";
        public string CurrentMacAddr
        {
            get
            {
                return _CurrentMacAddr;
            }
            set
            {
                _CurrentMacAddr = value;
            }
        }

        private int _UnusedMacs = new int();
        public int UnusedMacs
        {
            get
            {
                return _UnusedMacs;
            }
            set
            {
                _UnusedMacs = value;
            }
        }
    }
}
