/*
 * Defines the factory reset command, which carries no payload.
 */
namespace Phoenix.IOMsg
{
    public class xCmd_Factory_Reset : CBaseMessage
    {
        public xCmd_Factory_Reset() : base(CommandIds.CMD_FACTORY_RESET, 0)
        { }
    }
}
