using System;

namespace Phoenix.Data
{
    /// <summary>
    /// Treats two files as equal when their names match, ignoring the folder and the contents. The
    /// hash uses the name so it stays consistent with Equals.
    /// </summary>
    public class FileCompare : System.Collections.Generic.IEqualityComparer<System.IO.FileInfo>
    {
        public bool Equals(System.IO.FileInfo f1, System.IO.FileInfo f2)
        {
            return f1.Name == f2.Name;
        }

        // Return a hash that reflects the comparison criteria. According to the 
        // rules for IEqualityComparer<T>, if Equals is true, then the hash codes must  
        // also be equal. Because equality as defined here is a simple value equality, not  
        // reference identity, it is possible that two or more objects will produce the same  
        // hash code.
        public int GetHashCode(System.IO.FileInfo fi)
        {
            return fi.Name.GetHashCode();
        }
    }
    /// <summary>
    /// Field model for one event log record. The comment block gives the byte offsets of the raw
    /// record, and Account spans offsets 15 to 17. The byte[] constructor decodes the record
    /// through LogEvent.
    /// </summary>
    public class LogEventEntry
    {
        // 0	uint16	Ordine Numerico
        // 2	uint16	Flags
        // 4    uint32  Timestamp (secondi dal 1 luglio 1970)
        // 8    uint32  Id evento
        // 12   uint16  Tipo Evento

        // 14   uint8	Protocollo
        // 15   uint3	Account SIA (case insensitive) o Gruppo SIAIP (numerico)

        // 18   uint8	Evento (case insensitive)
        // 19   uint16	Gruppo
        // 21   uint16	Zona / Modulo

        // 23   uint16	Identificativo Canale LAN
        // 25   uint16	Identificativo Canale GPRS
        // 27   uint16	Identificativo Canale SMS
        public ushort Index { get; set; }
        public ushort Flags { get; set; }
        /// <summary>
        /// The raw record holds seconds counted from the epoch in the layout above. This property
        /// holds the converted DateTime.
        /// </summary>
        public DateTime TimeStamp { get; set; }
        public int Id { get; set; }

        public EventMsgType MsgType { get; set; }
        public pProt Protocollo { get; set; }
        public string Account { get; set; }

        public string Evento { get; set; }
        public ushort Gruppo { get; set; }
        public ushort Zona { get; set; }

        public string Lan { get; set; }
        public string Gprs { get; set; }
        public string Sms { get; set; }

        public LogEventEntry()
        {
        }

        public LogEventEntry(byte[] evt)
        {
            LogEvent log = new LogEvent(evt);
            Index = log.Index;
            Flags = log.Flags;
            TimeStamp = log.TimeStamp;
            Id = log.Id;
            MsgType = log.MsgType;
            Protocollo = log.Protocollo;
            Account = log.Account;
            Evento = log.Evento;
            Gruppo = log.Gruppo;
            Zona = log.Zona;
            Lan = log.Lan1.ToString();
            Gprs = log.Mod1.ToString();
            Sms = log.SmsC.ToString();
        }
    }
}
