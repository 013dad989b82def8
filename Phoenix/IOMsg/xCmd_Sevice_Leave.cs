namespace Phoenix.IOMsg
{
    public class xCmd_Sevice_Leave : CBaseMessage
    {
        public xCmd_Sevice_Leave() : base(CommandIds.CMD_SERVICE_LEAVE, 0)
        { }
    }
}
