/*
 * Decodes a received message holding a timestamp, input, output and flag words and the status
 * node's volt and signal bytes, then turns the same object into an Ack or Nack reply by
 * overwriting SubID and Spare and calling Create with fresh data.
 */
using System;

namespace Phoenix.IOCom {
    public class RxSpontaneous : AePsxBaseMsg {

        public int Day;
        public int Month;
        public int Year;
        public int Hour;
        public int Minute;
        public int Second;
        public UInt32 CurrentInputs;
        public UInt32 InputsChanged;
        public UInt32 CurrentOutputs;
        public UInt16 CurrentFlags;
        public UInt16 FlagsChanged;
        public byte Volt; //Volt in the Status Node. Same format as channel 255.
        public byte Rssi; //Signal Streng in the Status Node. Same format as channel 255.


        /// <summary>
        /// Parses straight away; if the base leaves Valid false, every field keeps its default
        /// value.
        /// </summary>
        public RxSpontaneous (AePsxBaseMsg rcv) : base (rcv, 24) {
            Parse ();
        }

        /// <summary>
        /// Each GetData call returns the offset of the next field, so the reads must stay in wire
        /// order; any exception marks the message invalid instead of propagating, and fields read
        /// before it keep their values.
        /// </summary>
        public bool Parse () {
            if (!Valid)
                return false;
            try {
                int i = 0;
                byte x = 0;
                i = GetData (RxMsgData, i, ref x); Day = x;
                i = GetData (RxMsgData, i, ref x); Month = x;
                // The byte counts years from 2000, so Year spans 2000 to 2255; a byte of 7 gives
                // 2007.
                i = GetData (RxMsgData, i, ref x); Year = x + 2000;
                i = GetData (RxMsgData, i, ref x); Hour = x;
                i = GetData (RxMsgData, i, ref x); Minute = x;
                i = GetData (RxMsgData, i, ref x); Second = x;
                i = GetData (RxMsgData, i, ref CurrentInputs);
                i = GetData (RxMsgData, i, ref InputsChanged);
                i = GetData (RxMsgData, i, ref CurrentOutputs);
                i = GetData (RxMsgData, i, ref CurrentFlags);
                i = GetData (RxMsgData, i, ref FlagsChanged);
                i = GetData (RxMsgData, i, ref Volt);
                i = GetData (RxMsgData, i, ref Rssi);
                Valid = true;
            } catch {
                Valid = false;
            }
            return Valid;
        }

        /// <summary>
        /// Packs the local clock's day, month, year since 2000, hour, minute and second, then
        /// NextTime, into an 8-byte buffer and hands it to Create as a sent message of the same
        /// AesTyp.
        /// </summary>
        public void Ack (byte Spare, ushort NextTime) {
            byte[] Dat = new byte[8];
            DateTime now = DateTime.Now;
            SubID = 0x41;
            this.Spare = Spare;
            int i = 0;
            i = SetData (Dat, i, (byte)now.Day);
            i = SetData (Dat, i, (byte)now.Month);
            i = SetData (Dat, i, (byte)(now.Year - 2000));
            i = SetData (Dat, i, (byte)now.Hour);
            i = SetData (Dat, i, (byte)now.Minute);
            i = SetData (Dat, i, (byte)now.Second);
            i = SetData (Dat, i, NextTime);
            Create (AesTyp, Sent: true, Dat);
        }

        /// <summary>
        /// Identical payload to Ack; only the SubID value differs.
        /// </summary>
        public void Nack (byte Spare, ushort NextTime) {
            byte[] Dat = new byte[8];
            DateTime now = DateTime.Now;
            SubID = 0x4E;
            this.Spare = Spare;
            int i = 0;
            i = SetData (Dat, i, (byte)now.Day);
            i = SetData (Dat, i, (byte)now.Month);
            i = SetData (Dat, i, (byte)(now.Year - 2000));
            i = SetData (Dat, i, (byte)now.Hour);
            i = SetData (Dat, i, (byte)now.Minute);
            i = SetData (Dat, i, (byte)now.Second);
            i = SetData (Dat, i, NextTime);
            Create (AesTyp, Sent: true, Dat);
        }

    }
}
