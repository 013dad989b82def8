/*
 * Supplies types for an IP address field: a change event that carries no data, indices for its
 * four octets, and structs shaped like the Win32 INITCOMMONCONTROLSEX, NMHDR and NMIPADDRESS
 * records.
 */
using System;

namespace Phoenix.Tabs
{
    public delegate void FieldChangedHandler(object sender, FieldChangedEventArgs e);

    public class FieldChangedEventArgs : EventArgs
    {
    }

    public enum IPField
    {
        OctetOne = 0,
        OctetTwo = 1,
        OctetThree = 2,
        OctetFour = 3
    }

    public struct InitCommonControlsEX
    {
        public Int32 Size;
        public Int32 Icc;
    }

    /// <summary>
    /// Hdr comes first so the struct starts with the common notification header. The octet index
    /// and its value follow as 32-bit integers.
    /// </summary>
    public struct NmIPAddress
    {
        /// <summary>
        /// ハンドルとIDと通知コードが格納される構造体
        /// </summary>
        public Nmhdr Hdr;

        /// <summary>
        /// フィールド
        /// </summary>
        public Int32 Field;

        /// <summary>
        /// 値
        /// </summary>
        public Int32 Value;

    }

    /// <summary>
    /// IdFrom is pointer-sized through UIntPtr, so the size of this struct differs between 32-bit
    /// and 64-bit processes.
    /// </summary>
    public struct Nmhdr
    {
        /// <summary>
        /// このコントロールのハンドル
        /// </summary>
        public IntPtr HWndFrom;

        /// <summary>
        /// このコントロールのID
        /// </summary>
        public UIntPtr IdFrom;

        /// <summary>
        /// 通知コード
        /// </summary>
        public Int32 Code;

    }
}
