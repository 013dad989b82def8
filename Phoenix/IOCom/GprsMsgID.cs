namespace Phoenix.IOCom
{
    /// <summary>
    /// Codes 0x00 to 0x0A go from device to centre and 0x10 to 0x51 from centre to device, as the
    /// member comments mark.
    /// </summary>
    public enum GprsMsgID
    {
        PRESENTATION     = 0x00,    // M->C
        KEEPALIVE        = 0x01,    // M->C
        SPONTANEOUS      = 0x02,    // M->C
        EVCONTACTID      = 0x03,    // M->C

        POCKET_PRESENTATION = 0x08,    // M->C
        POCKET_KEEPALIVE    = 0x09,    // M->C
        POCKET_SPONTANEOUS  = 0x0A,    // M->C

        GET_INFO         = 0x10,    // C->M
        SOCKET_SWITCH    = 0x11,    // C->M
        ACTIVATE_OUTPUTS = 0x12,    // C->M
        GET_STATUS       = 0x13,    // C->M
        SET_KEEPALIVE    = 0x14,    // C->M
        SET_INPUTS       = 0x15,    // C->M
        SET_OUTPUTS      = 0x16,    // C->M
        SET_FLAGS        = 0x17,    // C->M
        SYS_INFO         = 0x18,    // C->M

        ACTIVATE_ZONES   = 0x30,    // C->M
        DEACTIVATE_ZONES = 0x31,    // C->M

        RESET_HARDWARE   = 0x40,    // C->M
        SAVE_DATABASE    = 0x41,    // C->M
        ARE_YOU_ALIVE    = 0x42,    // C->M
        RESET_DATABASE   = 0x43,    // C->M

        DWLD_DATABASE    = 0x50,    // C->M
        DWLD_FIRMWARE    = 0x51,    // C->M
        UPLD_LOGEVENT    = 0x52,    // C->M

        CONFIGURATORE    = 0x77,

        /// <summary>
        /// RESPONSE_FLAG is the high bit, 0x80, so it can be ORed onto a request code, giving for
        /// example GET_INFO | RESPONSE_FLAG = 0x90; UNKNOWN at 0xFF also has this bit set.
        /// </summary>
        RESPONSE_FLAG    = 0x80,    // only by M
        UNKNOWN = 0xFF
    };
}
