/*
 * Sends a service-leave request with no data; the reply is parsed by CBaseMessage.
 */
namespace Phoenix.IOMsg
{
    public class xCmd_Service_Leave : CBaseMessage
    {
        public xCmd_Service_Leave() : base(CommandIds.CMD_SERVICE_LEAVE, 0)
        { }
    }
}
