/*
 * Builds a 6-byte reset command: Action fills a 32-bit field at offset 0 and MSeconds a 16-bit
 * field at offset 4.
 */
using System;

namespace Phoenix.IOMsg
{
    public class xCmd_Sys_Reset : CBaseMessage
    {
        public xCmd_Sys_Reset() : base(CommandIds.CMD_SYS_RESET, 6)
        { }

        public BootAction Action { set { TxSetU32(0, (uint)value); } }
        public UInt16 MSeconds { set { TxSetU16(4, value); } }
    }
}
