/*
 * Sends a service PIN as a fixed 8-byte field and reads back the access level granted.
 */
using System;

namespace Phoenix.IOMsg
{
    public class xCmd_Service_Login : CBaseMessage
    {
        public xCmd_Service_Login(string pin) : base(CommandIds.CMD_SERVICE_LOGIN, 8)
        {
            // Zero-filled first, so a short or missing PIN leaves the rest of the field at 0; e.g.
            // "1234" gives four character codes followed by four zeros.
            for(int i=0;i<8;i++)
                TxSetU8(i, 0);

            if (string.IsNullOrEmpty(pin))  return;
            
            // Characters past the eighth are ignored, and each char is cast to byte, keeping only
            // its low 8 bits.
            for (int i = 0;(i<8)&&(i < pin.Length);i++)
                TxSetU8(i, (byte)(pin[i]));
        }

        public Access AccessLevel { get; internal set; }

        public override bool Parse()
        {
            // Reset first so a failed parse reports L0_Nessuno.
            this.AccessLevel = Access.L0_Nessuno;

            if (!base.Parse()) return false;

            try
            {
                byte tmp;
                tmp = RxGetU8(0);
                // Only bytes 1 to 4 map to an Access value; 0 or anything above 4 keeps
                // L0_Nessuno, yet Parse still returns true.
                if ((tmp > 0) && (tmp <= 4))
                {
                    AccessLevel = (Access)tmp;
                }
                return true;
            }
            catch (Exception) { return false; }
        }
    }
}
