/*
 * Defines enums for AePsx encryption strength and AePsx status bits, plus the categories of log
 * entries.
 */
using System;

using Phoenix.IOMsg;
using Phoenix.Data;

namespace Phoenix.IOCom
{
    /// <summary>
    /// Each value equals the AES key length in bits, so casting a member to int gives 128, 192 or
    /// 256, and No gives 0.
    /// </summary>
    public enum AePsxAes
    {
        No = 0,
        Aes128 = 128,
        Aes192 = 192,
        Aes256 = 256
    }

    [Flags]
    public enum AePsxFlags : int
    {
        MancanzaRete = (1 << 0),                                // 0x00000001
        BatteriaScarica = (1 << 1),                             // 0x00000002
        InputOutputV12 = (1 << 2),                              // 0x00000004
        Tamper = (1 << 3),                                      // 0x00000008
        Panico = (1 << 4),                                      // 0x00000010
        Gsm = (1 << 5),                                         // 0x00000020
        Jamming = (1 << 6),                                     // 0x00000040
        Lan = (1 << 7),                                         // 0x00000080
        /// <summary>
        /// Bits 8 to 11 have no member. Lte resumes at bit 12, so its value is 0x1000.
        /// </summary>
        Lte = (1 << 12),                                        // 0x00001000
        Disinserito = (1 << 13),                                // 0x00002000
        Centralina = (1 << 14),                                 // 0x00004000
    }

    public enum Log
    {
        /// <summary>
        /// Explicit values 0 to 8 fix each category's number regardless of member order.
        /// </summary>
        Rx = 0,
        Tx = 1,
        Info = 2,
        Pin = 3,
        RxDetected = 4,
        RxRestored = 5,
        Warning = 6,
        Error = 7,
        Exception = 8
    }
}
