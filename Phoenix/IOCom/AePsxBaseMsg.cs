using System;
using System.Text;

namespace Phoenix.IOCom
{
    /// <summary>
    /// One AePsx UDP frame. Layout, little-endian: total length (2), MsgID (1), SubID (1), Spare
    /// (1), Sent (1: 1 for the answer to a received message), AesTyp (2), packet number (4), device
    /// ID (4), IMEI (16, ASCII, NUL padded), then the payload. No key exists, so payloads travel
    /// as they are.
    /// </summary>
    public class AePsxBaseMsg
    {
        public const int HEADER = 32;

        public bool Valid { get; protected set; }
        public GprsMsgID MsgID { get; protected set; }
        public byte SubID { get; set; }
        public byte Spare { get; set; }
        public bool Sent { get; private set; }
        public int PktNum { get; private set; }
        public int ID { get; private set; }
        public string Imei { get; private set; }
        public AePsxAes AesTyp { get; private set; }
        public byte[] RxMsgData { get; private set; }
        public byte[] RxUdpData { get; private set; }
        public byte[] TxUdpData { get; private set; }

        /// <summary>
        /// Parses a received datagram; Valid is false unless it is one whole frame.
        /// </summary>
        public AePsxBaseMsg(byte[] data, int length)
        {
            RxUdpData = new byte[length];
            Array.Copy(data, RxUdpData, length);
            if (length < HEADER || RxUdpData[0] + (RxUdpData[1] << 8) != length)
                return;
            MsgID = (GprsMsgID)RxUdpData[2];
            SubID = RxUdpData[3];
            Spare = RxUdpData[4];
            Sent = RxUdpData[5] != 0;
            ushort aes = 0;
            uint pkt = 0, id = 0;
            GetData(RxUdpData, 6, ref aes);
            GetData(RxUdpData, 8, ref pkt);
            GetData(RxUdpData, 12, ref id);
            AesTyp = (AePsxAes)aes;
            PktNum = (int)pkt;
            ID = (int)id;
            Imei = Encoding.ASCII.GetString(RxUdpData, 16, 16).TrimEnd('\0');
            RxMsgData = new byte[length - HEADER];
            Array.Copy(RxUdpData, HEADER, RxMsgData, 0, RxMsgData.Length);
            Valid = true;
        }

        /// <summary>
        /// The reply to a received message; Valid only when its payload holds the length bytes that
        /// the reply type reads.
        /// </summary>
        public AePsxBaseMsg(AePsxBaseMsg rcv, int length)
        {
            MsgID = rcv.MsgID;
            PktNum = rcv.PktNum;
            ID = rcv.ID;
            Imei = rcv.Imei;
            AesTyp = rcv.AesTyp;
            RxMsgData = rcv.RxMsgData;
            RxUdpData = rcv.RxUdpData;
            Valid = rcv.Valid && rcv.RxMsgData.Length >= length;
        }

        /// <summary>
        /// A new request; the message types set MsgID.
        /// </summary>
        public AePsxBaseMsg(int pktNum, int id, string imei, byte subId)
        {
            PktNum = pktNum;
            ID = id;
            Imei = imei ?? "";
            SubID = subId;
            Valid = true;
        }

        public void Create(AePsxAes aes, bool Sent, byte[] data)
        {
            data ??= new byte[0];
            AesTyp = aes;
            this.Sent = Sent;
            byte[] tx = new byte[HEADER + data.Length];
            int i = SetData(tx, 0, (UInt16)tx.Length);
            i = SetData(tx, i, (byte)MsgID);
            i = SetData(tx, i, SubID);
            i = SetData(tx, i, Spare);
            i = SetData(tx, i, (byte)(Sent ? 1 : 0));
            i = SetData(tx, i, (UInt16)aes);
            i = SetData(tx, i, (UInt32)PktNum);
            i = SetData(tx, i, (UInt32)ID);
            byte[] imei = Encoding.ASCII.GetBytes(Imei);
            Array.Copy(imei, 0, tx, i, Math.Min(16, imei.Length));
            Array.Copy(data, 0, tx, HEADER, data.Length);
            TxUdpData = tx;
        }

        public int GetData(byte[] buf, int index, ref byte value)
        {
            value = buf[index];
            return index + 1;
        }

        public int GetData(byte[] buf, int index, ref UInt16 value)
        {
            value = (UInt16)(buf[index] | buf[index + 1] << 8);
            return index + 2;
        }

        public int GetData(byte[] buf, int index, ref UInt32 value)
        {
            value = (UInt32)(buf[index] | buf[index + 1] << 8 | buf[index + 2] << 16 | buf[index + 3] << 24);
            return index + 4;
        }

        public int SetData(byte[] buf, int index, byte value)
        {
            buf[index] = value;
            return index + 1;
        }

        public int SetData(byte[] buf, int index, UInt16 value)
        {
            buf[index] = (byte)value;
            buf[index + 1] = (byte)(value >> 8);
            return index + 2;
        }

        public int SetData(byte[] buf, int index, UInt32 value)
        {
            SetData(buf, index, (UInt16)value);
            return SetData(buf, index + 2, (UInt16)(value >> 16));
        }
    }

    /// <summary>
    /// A configurator command: an IOMsg frame carried as the payload.
    /// </summary>
    public class TxConfCmd : AePsxBaseMsg
    {
        public TxConfCmd(int pktNum, int id, string imei, byte subId) : base(pktNum, id, imei, subId)
        {
            MsgID = GprsMsgID.CONFIGURATORE;
        }

        public void Create(AePsxAes aes, byte[] frame)
        {
            Create(aes, false, frame);
        }
    }

    /// <summary>
    /// A keepalive carries the same status as the greeting and is acknowledged the same way.
    /// </summary>
    public class RxKeepalive : RxWelcome
    {
        public RxKeepalive(AePsxBaseMsg rcv) : base(rcv)
        {
        }
    }

    /// <summary>
    /// Sets the outputs in mask: mode 0 off, 2 on.
    /// </summary>
    public class TxActivate : AePsxBaseMsg
    {
        public uint mask;
        public byte mode;

        public TxActivate(int pktNum, int id, string imei, byte subId) : base(pktNum, id, imei, subId)
        {
            MsgID = GprsMsgID.ACTIVATE_OUTPUTS;
        }

        public byte[] data
        {
            get
            {
                byte[] d = new byte[5];
                SetData(d, SetData(d, 0, mask), mode);
                return d;
            }
        }
    }

    public class TxGetStatus : AePsxBaseMsg
    {
        public TxGetStatus(int pktNum, int id, string imei, byte subId) : base(pktNum, id, imei, subId)
        {
            MsgID = GprsMsgID.GET_STATUS;
        }
    }
}
