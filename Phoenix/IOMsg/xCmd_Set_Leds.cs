/*
 * Builds a 2-byte LED command: the setters write the LED number to byte 0 and its RGB mask to byte
 * 1 of the transmit buffer.
 */
namespace Phoenix.IOMsg
{
    public class xCmd_Set_Leds : CBaseMessage
    {
        public xCmd_Set_Leds() : base(CommandIds.CMD_SET_LEDS, 2) { }

        public byte LED { set { TxSetU8(0, value); } }
        public RgbMask RGB { set { TxSetU8(1, (byte)value); } }
    }
}
