/*
 * Declares the ICom port contract and the plain enums shared by the configuration code: protocol,
 * encryption, operating mode, transport, input and output types and flags, event codes, message
 * types and session status flags. None of it carries logic, so the numeric values are what matter
 * wherever these types are stored or sent.
 */
using System;
using System.Data.SqlClient;

namespace Phoenix.Data
{
    /// <summary>
    /// Open and Close report success as a bool. MsgSndRcv takes a timeout and a retry count, while
    /// MsgSnd takes only a wait value.
    /// </summary>
    public interface ICom
    {
        bool Open(string PortName, string BaudRate);

        bool Close();

        bool IsOpen();

        bool Logger();

        string Settings { get; }

        Boolean MsgSndRcv(IOMsg.CBaseMessage IOMsg, Int32 TimeOut, Int32 Retries);

        Boolean MsgSnd(global::Phoenix.IOMsg.CBaseMessage IOMsg, Int32 wait);
    }


    /// <summary>
    /// Enums without explicit values number from 0, so the first member is also the default of an
    /// unassigned field: SiaIp_DC09 here, and No, MonoOperatoreAutomatica and Tcp below.
    /// </summary>
    public enum pProt
    {
        SiaIp_DC09,
        SiaIp_DC05,
        AePsx
    }

    public enum pSiaAes
    {
        No,
        Aes128,
        Aes192,
        Aes256
    }

    public enum pOpMode
    {
        MonoOperatoreAutomatica,
        MultiOperatoreAutomatica,
        MultiOperatoreManuale,
    }

    public enum pConn
    {
        Tcp,
        Udp
    }


    #region [ Ingressi ]

    public enum pIType
    {
        NonUsato,
        H24
    }

    /// <summary>
    /// These flags are backed by UInt16, so members combine bitwise: ChiusoAnom | Bilanciato is
    /// 0x0003.
    /// </summary>
    [Flags]
    public enum pIFlags : UInt16
    {
        ChiusoAnom = 0x0001,
        Bilanciato = 0x0002,
        SmsAllarme = 0x0004
    }

    #endregion

    #region [ Uscite ]

    public enum pOType
    {
        NonUsata,
        Generica
    }

    [Flags]
    public enum pOFlags : UInt16
    {
        NormChiusa = 0x0001
        , Impulsiva = 0x0002
    }

    #endregion


    /// <summary>
    /// Eventi
    /// </summary>
    public enum EEvento
    {
        /// <summary>
        /// There are 64 members with implicit values 0 to 63. Ingresso1 is 0, Ingresso32 is 31,
        /// Manomissione is 32 and Manutenzione is 41, so each EventoNN name equals its own value.
        /// </summary>
        Ingresso1, Ingresso2, Ingresso3, Ingresso4
        , Ingresso5, Ingresso6, Ingresso7, Ingresso8
        , Ingresso9, Ingresso10, Ingresso11, Ingresso12
        , Ingresso13, Ingresso14, Ingresso15, Ingresso16
        , Ingresso17, Ingresso18, Ingresso19, Ingresso20
        , Ingresso21, Ingresso22, Ingresso23, Ingresso24
        , Ingresso25, Ingresso26, Ingresso27, Ingresso28
        , Ingresso29, Ingresso30, Ingresso31, Ingresso32
        , Manomissione, Sabotaggio, Riavvio, TestPeriodico
        , ProblemiVIN, ProblemiLAN, ProblemiGSM, ProblemiCRC
        , Riprogrammazione, Manutenzione
        , Evento42, Evento43, Evento44, Evento45
        , Evento46, Evento47, Evento48, Evento49
        , Evento50, Evento51, Evento52, Evento53
        , Evento54, Evento55, Evento56, Evento57
        , Evento58, Evento59, Evento60, Evento61
        , Evento62, Evento63
    }

    /// <summary>
    /// Each value is the ASCII code of one character, so casting it to char gives the digit or
    /// letter shown beside it.
    /// </summary>
    public enum EventMsgType
    {
        Detected = 0x31,                                        // '1'
        Restored = 0x33,                                        // '3' 
        Presentazione = 0x50,                                   // 'P'
        Variazione = 0x56,                                      // 'V'
        Sopravvivenza = 0x53,                                   // 'S'
        Interrogazione = 0x49,                                  // 'I'
        Attivazione = 0x41,                                     // 'A'
    }

    /// <summary>
    /// flags di stato sessione
    /// </summary>
    [Flags]
    public enum EFlags
    {
        Lan1_Err = (1 << 0),                                    // 0x00000001
        Lan1_Tx = (1 << 1),                                     // 0x00000002
        /// <summary>
        /// Lan1_Ok is the two lower bits together. HasFlag(Lan1_Ok) therefore needs both Lan1_Err
        /// and Lan1_Tx set, and a value holding Lan1_Ok also tests true for each of them alone.
        /// </summary>
        Lan1_Ok = (1 << 1 | 1 << 0),                            // 0x00000003
        LanRx2 = (1 << 3),                                      // 0x00000008 - RX Esteso
        ModTx1 = (1 << 4),                                      // 0x00000010 - TX in corso
        ModTx2 = (1 << 5),                                      // 0x00000020 - TX Inviato
        ModRx1 = (1 << 6),                                      // 0x00000040 - RX in corso
        ModRx2 = (1 << 7),                                      // 0x00000080 - RX Ricevuto
        CenSms = (1 << 8),                                      // 0x00000100 - TX SMS a Centrale in corso
        UsrSms = (1 << 9),                                      // 0x00000200 - TX SMS a Utente in corso
        UsrVoc = (1 << 10),                                     // 0x00000400 - TX VOC a Utente in corso
        AckVoc = (1 << 11),                                     // 0x00000800 - TX VOC a Utente ACK in corso
    }

    /// <summary>
    /// Unlike EFlags, these are single-state enums, not bit flags, and None is 0.
    /// </summary>
    public enum EFlags_IP
    {
        None,
        Error,
        Tx,
        Ack,
    }

    public enum EFlags_SMS
    {
        None,
        Tx,
    }

    public enum EFlags_VOC
    {
        None,
        Ring,
        Hear,
        Ok,
    }
}
