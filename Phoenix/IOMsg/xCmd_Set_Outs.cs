/*
 * Builds a 3-byte output command whose set-only properties write mask, state and mode to bytes 0,
 * 1 and 2 of the transmit buffer.
 */
namespace Phoenix.IOMsg
{
    public class xCmd_Set_Outs : CBaseMessage
    {
        public xCmd_Set_Outs() : base(CommandIds.CMD_SET_OUTS, 3)
        { }
        public byte OutMask { set { TxSetU8(0, value); } }
        public byte OutStat { set { TxSetU8(1, value); } }
        public byte OutMode { set { TxSetU8(2, value); } }
    }
}
