/*
 * Builds a 6-byte command carrying the PC's local time, taken when the object is constructed
 * rather than when it is sent.
 */
using System;

namespace Phoenix.IOMsg
{
    public class xCmd_Set_Time : CBaseMessage
    {
        public xCmd_Set_Time() : base(CommandIds.CMD_SET_TIME, 6) {
            DateTime now = DateTime.Now;

            TxSetU8(0, (byte)now.Day);
            TxSetU8(1, (byte)now.Month);
            // The year goes out as a one-byte offset from 2000, which xCmd_Get_Time adds back.
            TxSetU8(2, (byte)(now.Year - 2000));
            TxSetU8(3, (byte)now.Hour);
            TxSetU8(4, (byte)now.Minute);
            TxSetU8(5, (byte)now.Second);
        }
    }
}
