/*
 * Asks the device to enter a working mode. Two bytes are sent: the mode and a re-init flag as 0 or
 * 1. Parse reads the reply as the new mode in byte 0 and the old mode in byte 1, and gives false
 * if the base parse fails or the read throws.
 */
using System;

namespace Phoenix.IOMsg
{
    public class xCmd_Service_Enter : CBaseMessage
    {
        public xCmd_Service_Enter() : base(CommandIds.CMD_SERVICE_ENTER, 2)
        { }

        public WorkingMode Mode { set { TxSetU8(0, (byte)value); } }
        public bool ReInit { set { TxSetU8(1, (byte)(value ? 1 : 0)); } }

        private WorkingMode _OldMode;
        private WorkingMode _NewMode; 
        public WorkingMode OldMode { get { return _OldMode; } }
        public WorkingMode NewMode { get { return _NewMode; } }

        public override bool Parse()
        {
            if (!base.Parse()) return false;

            try
            {
                _NewMode = (WorkingMode)RxGetU8(0);
                _OldMode = (WorkingMode)RxGetU8(1);
            }
            catch (Exception) { return false; }

            return true;
        }
    }
}
