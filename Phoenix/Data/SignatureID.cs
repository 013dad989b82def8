/*
 * Firmware image kinds: UNDEFINED is 0, then FW_BOOT is 1 and FW_APPL is 2.
 */
using Phoenix.IOMsg;

namespace Phoenix.Data
{
    public enum SignatureID
    {
        UNDEFINED = 0,
        FW_BOOT,
        FW_APPL
    }
}
