/*
 * Decodes one binary event-log record into properties. The constructor reads a fixed little-endian
 * prefix: index, flags, timestamp, id, message type and protocol. It then reads one of two payload
 * layouts, chosen by protocol first and message type second. The flag properties decode bit groups
 * of Flags on every read. A record of another type, or one too short to read, leaves Valid false
 * without throwing.
 */
using System;
using System.Text;

namespace Phoenix.Data
{
    public class LogEvent
    {
        #region Properties

        /// <summary>
        /// Set only as the last step of a payload branch, so a record cut short inside a branch
        /// stays invalid.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// True when the date bytes did not form a valid DateTime.
        /// </summary>
        public bool PcTim { get; internal set; }

        public ushort Index { get; internal set; }
        public ushort Flags { get; internal set; }
        public DateTime TimeStamp { get; internal set; }
        public int Id { get; set; }

        public EventMsgType MsgType { get; internal set; }
        public pProt Protocollo { get; internal set; }

        public string Account { get; internal set; }
        public string Evento { get; internal set; }
        public string Ingressi { get; internal set; }
        public string FlagsPsx { get; internal set; }

        public ushort Gruppo { get; internal set; }
        public ushort Zona { get; internal set; }

        /// <summary>
        /// Lan1 is bits 0–1, Lan2 bits 2–3, Mod1 bits 4–5 and Mod2 bits 6–7. SmsC and SmsU are bits
        /// 8 and 9, and VocU is bits 10–11. E.g. Flags 0x0406 gives Lan1 2, Lan2 1 and VocU 1.
        /// </summary>
        public EFlags_IP Lan1 { get { return (EFlags_IP)((Flags >> 0) & 3); } }
        public EFlags_IP Lan2 { get { return (EFlags_IP)((Flags >> 2) & 3); } }
        public EFlags_IP Mod1 { get { return (EFlags_IP)((Flags >> 4) & 3); } }
        public EFlags_IP Mod2 { get { return (EFlags_IP)((Flags >> 6) & 3); } }

        public EFlags_SMS SmsC { get { return (EFlags_SMS)((Flags >> 8) & 1); } }
        public EFlags_SMS SmsU { get { return (EFlags_SMS)((Flags >> 9) & 1); } }

        public EFlags_VOC VocU { get { return (EFlags_VOC)((Flags >> 10) & 3); } }
        #endregion

        /// <summary>
        /// Needs at least 26 bytes for an AePsx record and 30 for a Detected or Restored one. Byte
        /// 11 is Id, 12 MsgType, 13 the protocol, and payloads start at byte 14.
        /// </summary>
        public LogEvent(Byte[] evt)
        {
            Valid = false;
            PcTim = false;

            int index = 0;

            try
            {
                Index = 0;
                // Bytes 0–1, low byte first; the mask keeps 11 bits, so Index ranges 0–2047. Flags
                // follows in bytes 2–3 the same way.
                Index |= (ushort)(evt[index++] << 0);
                Index |= (ushort)(evt[index++] << 8);

                // il log events può arrivare a 1111
                Index &= 0x7FF;

                ushort bHi = 0;
                ushort bLo = 0;
                bLo |= evt[index++];
                bHi |= (ushort)(evt[index++] << 8);
                Flags = (ushort)(bLo | bHi);

                // data
                int year = 0;
                int month;
                int day;

                int hour;
                int mins;
                int secs;

                // Year is bytes 4–5, then month, day, hour, minute and second take one byte each
                // (bytes 6–10).
                year |= (evt[index++] << 0);
                year |= (evt[index++] << 8);
                month = evt[index++];
                day = evt[index++];
                hour = evt[index++];
                mins = evt[index++];
                secs = evt[index++];

                try
                {
                    TimeStamp = new DateTime(year, month, day, hour, mins, secs);
                }
                catch
                {
                    // E.g. month 0 makes the DateTime constructor throw and lands here.
                    TimeStamp = new DateTime(1970, 1, 1, 0, 0, 0); 
                    PcTim = true;
                }

                Id = evt[index++];
                MsgType = (EventMsgType)evt[index++];
                Protocollo = (pProt)evt[index++];

                // Tested before MsgType, so an AePsx record uses this layout whatever its message
                // type.
                if (Protocollo == pProt.AePsx)
                {
                    // account
                    int account = evt[index + 1];
                    // Account is bytes 14–15 as a decimal number. Inputs are bytes 16–19, bytes
                    // 20–23 are skipped, and flags are bytes 24–25.
                    account <<= 8;
                    account |= evt[index];
                    Account = account.ToString();
                    index += 2;

                    // Ingressi
                    uint ingressi = 0;
                    ingressi |= evt[index + 3];
                    ingressi <<= 8;
                    ingressi |= evt[index + 2];
                    ingressi <<= 8;
                    ingressi |= evt[index + 1];
                    ingressi <<= 8;
                    ingressi |= evt[index];
                    index += 4;

                    // uscite
                    index += 4;

                    // flags
                    ushort psxflags = 0;
                    psxflags |= evt[index + 1];
                    psxflags <<= 8;
                    psxflags |= evt[index];
                    index += 2;

                    // riepilogo interno
                    Ingressi = "";
                    // Only the low 16 input bits are shown, and the loop reuses account after
                    // Account is stored.
                    for (account = 0; account < 16; account++)
                    {
                        if ((ingressi & (1 << account)) != 0)
                            Ingressi += "A ";
                        else
                            Ingressi += "_ ";
                    }

                    // V, T, L and G stand for bits 0x01, 0x08, 0x80 and 0x20; e.g. psxflags 0x09
                    // gives "  V T _ _ ".
                    FlagsPsx = "  ";
                    if ((psxflags & 0x01) != 0)
                        FlagsPsx += "V ";
                    else FlagsPsx += "_ ";

                    if ((psxflags & 0x08) != 0)
                        FlagsPsx += "T ";
                    else FlagsPsx += "_ ";

                    if ((psxflags & 0x80) != 0)
                        FlagsPsx += "L ";
                    else FlagsPsx += "_ ";

                    if ((psxflags & 0x20) != 0)
                        FlagsPsx += "G ";
                    else FlagsPsx += "_ ";


                    Evento = "0";
                    Zona = 0;
                    Gruppo = 0;
                    Valid = true;
                }
                else
                if (MsgType == EventMsgType.Detected || MsgType == EventMsgType.Restored)
                {
                    // Account is ASCII bytes 14–21 and Evento bytes 22–25, both NUL-trimmed. Zone
                    // and group are little-endian words at 26–27 and 28–29.
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    Account = encoding.GetString(evt, index, 8).Trim('\0');

                    index += 8;

                    Evento = encoding.GetString(evt, index, 4).Trim('\0');
                    index += 4;

                    // Operands are evaluated left to right, so the first index++ reads the low
                    // byte.
                    Zona = (ushort)((evt[index++] << 0) | (evt[index++] << 8));
                    Gruppo = (ushort)((evt[index++] << 0) | (evt[index++] << 8));

                    Valid = true;
                }

            }
            catch { }
        }


    }
}
