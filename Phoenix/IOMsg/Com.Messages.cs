/*
 * Defines the enums of the device command protocol: SIM state, command codes, working mode, boot
 * actions, reply codes, access levels, channel state, LAN and modem alarm bits, and an RGB colour
 * mask. They are value definitions only. The flag enums are combined and tested bit by bit, and
 * the others hold one state at a time.
 */
using System;

namespace Phoenix.IOMsg
{
    public enum Sim
    {
        Init = 0x00,
        Ready = 0x01,
        Pin = 0x02,
        Puk = 0x03,
        Assente = 0x04,
        Errore = 0x05,
    }

    /// <summary>
    /// Every code fits in one byte, and the prefixes cluster by high nibble: CMD_FSH_* lies in
    /// 0xD0–0xDE, CMD_E2P_* in 0xE0–0xE4 and CMD_BLD_* in 0xFA–0xFF.
    /// </summary>
    public enum CommandIds
    {
        CMD_UNKNOWN = 0x00, CMD_SERVICE_LOGIN = 0x05, CMD_FACTORY_RESET = 0x07,
        CMD_SERVICE_ENTER = 0x10, CMD_SERVICE_LEAVE = 0x11,
        CMD_GET_SYS_INFO = 0x12,
        CMD_GET_PAR_INFO = 0x13,
        CMD_GET_COM_INFO = 0x14,
        CMD_SET_TIME = 0x20, CMD_GET_TIME = 0x21, CMD_GET_STAT = 0x22,
        CMD_ADC_READ = 0x23, CMD_ADC_LAST = 0x24,
        CMD_SET_LEDS = 0x30, CMD_SET_OUTS = 0x31,
        CMD_COM_ATSND = 0x40, CMD_COM_ATRCV = 0x41,
        CMD_RADIO_SERVICE_SND = 0xB0, CMD_RADIO_SERVICE_RCV = 0xB1,
        CMD_RCV_RX433_READ = 0xC0, CMD_RCV_RX433_PROG = 0xC1,
        CMD_RCV_RX433_SAVE = 0xC2, CMD_RCV_RX433_LAST = 0xC3,
        CMD_FSH_PAR_READ = 0xD0, CMD_FSH_PAR_INIT = 0xD1,
        CMD_FSH_PAR_PROG = 0xD2, CMD_FSH_PAR_SAVE = 0xD3,
        CMD_FSH_UPL_INIT = 0xDA, CMD_FSH_UPL_DATA = 0xDB, CMD_FSH_UPL_SAVE = 0xDC,
        CMD_FSH_UPL_DONE = 0xDD, CMD_FSH_UPL_READ = 0xDE,
        CMD_E2P_EVT_INFO = 0xE0, CMD_E2P_EVT_READ = 0xE1, CMD_E2P_EVT_CANC = 0xE2,
        CMD_E2P_MEM_READ = 0xE3, CMD_E2P_MEM_SAVE = 0xE4,
        CMD_SYS_RESET = 0xF0,
        CMD_BLD_ENTER = 0xFA, CMD_BLD_LEAVE = 0xFB,
        CMD_BLD_BLOCK_INIT = 0xFC, CMD_BLD_BLOCK_DATA = 0xFD, CMD_BLD_BLOCK_WRITE = 0xFE, CMD_BLD_BLOCK_ERASE = 0xFF
    }

    public enum WorkingMode
    {
        Operative = 0x00,
        Service = 0x01,
        Test = 0x02
    }

    /// <summary>
    /// The base type is uint because 0xB0A90101 and 0xB0A60202 exceed Int32.MaxValue. With the
    /// default int base these constants would not compile.
    /// </summary>
    public enum BootAction : uint
    {
        None = 0x00000000
        , RESET_AND_RESTART = 0xB0A90101
        , RESET_AND_UPGRADE = 0xB0A60202
    }

    public enum ReturnCode
    {
        RSP_ACK = 0xAA,
        RSP_NACK = 0xEE
    }

    /// <summary>
    /// The levels rise with their number from 0 to 4, so numeric comparison orders them from
    /// L0_Nessuno up to L4_Fabbrica.
    /// </summary>
    public enum Access
    {
        L0_Nessuno = 0,
        L1_Publico = 1,
        L2_Avanzato = 2,
        L3_Installatore = 3,
        L4_Fabbrica = 4
    }

    /// <summary>
    /// Implicit values run from 0 to 10, and Off is 0, which makes it the default state.
    /// </summary>
    public enum ChanStatus
    {
        Off,
        Init,
        Ready,
        Connect,
        Online,
        Disconnect,
        Sms,
        Vocali,
        Offline,
        Continue,
        Boh
    }

    /// <summary>
    /// Definizione status LAN
    /// </summary>
    [Flags]
    public enum LanAlarms
    {
        /// <summary>
        /// The bits combine into one status word, for example LinkUp | Dhcp is 0x0000000C. Connect2
        /// and NoAck2 sit at bits 8 and 9, beyond one byte.
        /// </summary>
        Hw = (1 << 0)                                        // 0x00000001
        , Init = (1 << 1)                                    // 0x00000002
        , LinkUp = (1 << 2)                                  // 0x00000004
        , Dhcp = (1 << 3)                                    // 0x00000008
        , Dns1 = (1 << 4)                                    // 0x00000010
        , Connect1 = (1 << 5)                                // 0x00000020
        , NoAck1 = (1 << 6)                                  // 0x00000040
        , Dns2 = (1 << 7)                                    // 0x00000080
        , Connect2 = (1 << 8)                                // 0x00000100
        , NoAck2 = (1 << 9)                                  // 0x00000200
    }

    /// <summary>
    /// Definizione status GSM
    /// </summary>
    [Flags]
    public enum ModAlarms
    {
        /// <summary>
        /// This uses the same bit scheme as LanAlarms, but the meanings differ from bit 2 up: here
        /// bit 2 is Gsm, not LinkUp, so a value cast from one enum to the other changes meaning.
        /// </summary>
        Hw = (1 << 0)                                        // 0x00000001
        , Init = (1 << 1)                                    // 0x00000002
        , Gsm = (1 << 2)                                     // 0x00000004
        , Jam = (1 << 3)                                     // 0x00000008
        , Gprs = (1 << 4)                                    // 0x00000010
        , Connect1 = (1 << 5)                                // 0x00000020
        , NoAck1 = (1 << 6)                                  // 0x00000040
        , Connect2 = (1 << 7)                                // 0x00000080
        , NoAck2 = (1 << 8)                                  // 0x00000100
    }


    [Flags]
    public enum RgbMask
    {
        /// <summary>
        /// Mixed colours are unions of the primaries: Y is 3, M is 5, C is 6 and W is 7. HasFlag(R)
        /// is therefore true for R, Y, M and W.
        /// </summary>
        R = 1,
        G = 2,
        B = 4,
        Y = R | G,
        M = R | B,
        C = G | B,
        W = R | G | B
    }
}
