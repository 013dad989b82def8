/*
 * Reads a received message with the same field layout as the spontaneous one: timestamp, current
 * and changed inputs, outputs, current and changed flags, and the status node's volt and signal
 * bytes. Ack and Nack reuse the object to build a reply.
 */
using System;

namespace Phoenix.IOCom {
    public class RxWelcome : AePsxBaseMsg {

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
        /// The base receives the message and the value 24; Parse runs immediately, so a caller can
        /// check Valid right after construction.
        /// </summary>
        public RxWelcome(AePsxBaseMsg rcv) : base(rcv, 24) {
            Parse();
        }

        /// <summary>
        /// Returns false without reading when already invalid; otherwise walks RxMsgData field by
        /// field, and a thrown exception sets Valid false while leaving earlier fields filled.
        /// </summary>
        public bool Parse() {
            if (!Valid)
                return false;
            try {
                int i = 0;
                byte x = 0;
                i = GetData(RxMsgData, i, ref x); Day = x;
                i = GetData(RxMsgData, i, ref x); Month = x;
                // Adds 2000 to the stored byte, so 0 gives 2000 and 255 gives 2255.
                i = GetData(RxMsgData, i, ref x); Year = x + 2000;
                i = GetData(RxMsgData, i, ref x); Hour = x;
                i = GetData(RxMsgData, i, ref x); Minute = x;
                i = GetData(RxMsgData, i, ref x); Second = x;
                i = GetData(RxMsgData, i, ref CurrentInputs);
                i = GetData(RxMsgData, i, ref InputsChanged);
                i = GetData(RxMsgData, i, ref CurrentOutputs);
                i = GetData(RxMsgData, i, ref CurrentFlags);
                i = GetData(RxMsgData, i, ref FlagsChanged);
                i = GetData(RxMsgData, i, ref Volt);
                i = GetData(RxMsgData, i, ref Rssi);
                Valid = true;
            } catch {
                Valid = false;
            }
            return Valid;
        }

        public void Ack(byte Spare, ushort NextTime) {
            byte[] Dat = new byte[8];
            DateTime now = DateTime.Now;
            SubID = 0x41;
            this.Spare = Spare;
            int i = 0;
            i = SetData(Dat, i, (byte)now.Day);
            i = SetData(Dat, i, (byte)now.Month);
            // The year is sent as an offset from 2000; the cast to byte keeps only its low 8 bits.
            i = SetData(Dat, i, (byte)(now.Year - 2000));
            i = SetData(Dat, i, (byte)now.Hour);
            i = SetData(Dat, i, (byte)now.Minute);
            i = SetData(Dat, i, (byte)now.Second);
            i = SetData(Dat, i, NextTime);
            Create(AesTyp, Sent: true, Dat);
        }

        /// <summary>
        /// Builds the negative reply with the same timestamp and NextTime layout as Ack, differing
        /// only in SubID.
        /// </summary>
        public void Nack(byte Spare, ushort NextTime) {
            byte[] Dat = new byte[8];
            DateTime now = DateTime.Now;
            SubID = 0x4E;
            this.Spare = Spare;
            int i = 0;
            i = SetData(Dat, i, (byte)now.Day);
            i = SetData(Dat, i, (byte)now.Month);
            i = SetData(Dat, i, (byte)(now.Year - 2000));
            i = SetData(Dat, i, (byte)now.Hour);
            i = SetData(Dat, i, (byte)now.Minute);
            i = SetData(Dat, i, (byte)now.Second);
            i = SetData(Dat, i, NextTime);
            Create(AesTyp, Sent: true, Dat);
        }

    }
}
