/*
 * Builds and checks the framed byte messages exchanged with a device. Each frame is a
 * little-endian 16-bit total length, a little-endian 16-bit command id, two header bytes, the
 * payload, and a final one-byte additive checksum from crc8.Crc. Outgoing messages fill
 * TxDataBuffer through a constructor and the TxSet helpers, and each of those calls Create to
 * rewrite the header and checksum. Incoming bytes land in RxDataBuffer and Parse validates them.
 * Subclasses fix the command id and payload size, then override Parse to decode payload fields
 * with the RxGet helpers, whose offsets, like the TxSet ones, count from the payload start at byte
 * 6.
 */
using System;
using System.Text;

namespace Phoenix.IOMsg
{
	#region Base Class

	public abstract class CBaseMessage
	{
		/// <summary>
		/// Both header bytes start as 0xFF until a subclass or Parse sets them; Create copies them
		/// into frame bytes 4 and 5.
		/// </summary>
		private byte _Hdr_1 = 0xFF;
		private byte _Hdr_2 = 0xFF;
		/// <summary>
		/// Six header bytes plus the trailing checksum byte; a frame with an empty payload is
		/// exactly this long.
		/// </summary>
		private const int OVERHEAD = 7;

		private CommandIds _MsgId;
		public CommandIds MsgID { get { return _MsgId; } internal set { _MsgId = value; } }

		public byte Hdr_1 { get { return _Hdr_1; } internal set { _Hdr_1 = value; } }
		public byte Hdr_2 { get { return _Hdr_2; } internal set { _Hdr_2 = value; } }

		private bool _IsValid;
		public bool IsValid { get { return _IsValid; } internal set { _IsValid = value; } }
		
		private byte[] _TxDataBuffer;
		public byte[] TxDataBuffer { get { return _TxDataBuffer; } set { _TxDataBuffer = value; } }
		
		private byte[] _RxDataBuffer;
		public byte[] RxDataBuffer { get { return _RxDataBuffer; } set { _RxDataBuffer = value; } }

		public byte[] RxData
		{
			get
			{
				if(_RxDataBuffer == null) return null;
				// A frame of OVERHEAD bytes or fewer has no payload, so null is returned rather
				// than an empty array, and callers that read RxData.Length get a
				// NullReferenceException in that case.
				if( _RxDataBuffer.Length <= OVERHEAD ) return null;
				byte[] tmp = new byte[ _RxDataBuffer.Length - OVERHEAD ];
				// Copies the payload only, skipping the 6 header bytes and dropping the checksum;
				// e.g. a 12-byte frame yields bytes 6..10, five bytes.
				Array.Copy(_RxDataBuffer, 6, tmp, 0, tmp.Length);
				return tmp;
			 }
		}

		/// <summary>
		/// Allocates a zeroed payload of DataLength bytes and stamps header and checksum at once,
		/// so the frame is complete before any TxSet call.
		/// </summary>
		public CBaseMessage(CommandIds Id, int DataLength)
		{
			_RxDataBuffer = null;
			_TxDataBuffer = new byte[DataLength + OVERHEAD];
				
			_MsgId = Id;
			Create();
		}
		public CBaseMessage(CommandIds Id, byte[] DataBuffer)
		{
			_RxDataBuffer = null;
			_TxDataBuffer = new byte[DataBuffer.Length + OVERHEAD];
				
			Array.Copy(DataBuffer, 0, _TxDataBuffer, 6, DataBuffer.Length);

			_MsgId = Id;
			Create();
		}
		/// <summary>
		/// The payload starts with Index and the data length, each little-endian 16-bit, then the
		/// data; e.g. Index 0x0102 with 3 data bytes gives a 14-byte frame whose bytes 6..9 are 02
		/// 01 03 00.
		/// </summary>
		public CBaseMessage(CommandIds Id, UInt16 Index, byte[] DataBuffer)
		{
			_RxDataBuffer = null;
			_TxDataBuffer = new byte[DataBuffer.Length + OVERHEAD + 2 + 2];
				
			_TxDataBuffer[6] = (byte)(Index & 0x00FF);
			_TxDataBuffer[7] = (byte)((Index >> 8) & 0x00FF);
			_TxDataBuffer[8] = (byte)(DataBuffer.Length & 0x00FF);
			_TxDataBuffer[9] = (byte)((DataBuffer.Length >> 8) & 0x00FF);
			Array.Copy(DataBuffer, 0, _TxDataBuffer, 6+4, DataBuffer.Length);

			_MsgId = Id;
			Create();
		}
		/// <summary>
		/// Copies the received bytes and parses them at once. TxDataBuffer stays null, so Parse
		/// takes the receive branch and adopts the id from the frame. Because Parse is virtual, a
		/// subclass override runs here before that subclass's own constructor body.
		/// </summary>
		public CBaseMessage(byte[] RcvDataBuffer)
		{
			_RxDataBuffer = new byte[RcvDataBuffer.Length];
			Array.Copy(RcvDataBuffer, _RxDataBuffer, _RxDataBuffer.Length);
			Parse();
		}

		public virtual byte[] Create()
		{
			int len = _TxDataBuffer.Length;
			// The length field counts the whole frame including header and checksum, e.g. 0x07
			// 0x00 for an empty payload.
			_TxDataBuffer[0] = ((byte)((len & 0xFF)));
			_TxDataBuffer[1] = ((byte)(((len >> 8) & 0xFF)));
			_TxDataBuffer[2] = ((byte)((int)_MsgId & 0xFF));
			_TxDataBuffer[3] = ((byte)(((int)_MsgId >> 8) & 0xFF));
			_TxDataBuffer[4] = _Hdr_1;
			_TxDataBuffer[5] = _Hdr_2;

			// The checksum covers every byte before it, so it has to be rewritten after any header
			// or payload change; that is why every TxSet method calls Create.
			_TxDataBuffer[_TxDataBuffer.Length - 1] = crc8.Crc(_TxDataBuffer, 0, (len - 1));

			_IsValid = true;

			return _TxDataBuffer;
		}

		/// <summary>
		/// Checks the received frame; IsValid stays false unless the length field matches the
		/// buffer size, the last byte matches the checksum and, for a sent message, the reply id
		/// matches.
		/// </summary>
		public virtual bool Parse()
		{
			_IsValid = false;

			if (_RxDataBuffer == null) return false;

			// A frame shorter than 6 bytes, including an empty one, throws on indexing and ends in
			// the catch, returning false.
			try
			{
				// Msg Length
				if (_RxDataBuffer[0] + (_RxDataBuffer[1] << 8) != _RxDataBuffer.Length) return false;

				// Msg ID
				int id = 0;
				id = id | (_RxDataBuffer[2] & 0xFF);
				id = id | (_RxDataBuffer[3] << 8 & 0xff00);
				// A non-null TxDataBuffer means this instance built a request and RxDataBuffer was
				// assigned its reply afterwards, so the reply must carry the same command id.
				// Header bytes are copied before the checksum test, so they change even when that
				// test fails.
				if (_TxDataBuffer != null)
				{
					// Send class instance
					if (id != (int)_MsgId) return false;
					// set header 1 and 2 if response
					_Hdr_1 = _RxDataBuffer[4];
					_Hdr_2 = _RxDataBuffer[5];
					// CRC
					byte crc = crc8.Crc(_RxDataBuffer, 0, _RxDataBuffer.Length - 1);
					if (crc != _RxDataBuffer[_RxDataBuffer.Length - 1]) return false;
				}
				else
				{
					// Rx class instance
					_MsgId = (CommandIds)id;
					// set header 1 and 2 if response
					_Hdr_1 = _RxDataBuffer[4];
					_Hdr_2 = _RxDataBuffer[5];
					// CRC
					byte crc = crc8.Crc(_RxDataBuffer, 0, _RxDataBuffer.Length - 1);
					if (crc != _RxDataBuffer[_RxDataBuffer.Length - 1]) return false;
				}
			}
			catch
			{
				return false;
			}

			_IsValid = true;
			return true;
		}

		/// <summary>
		/// Offset is relative to the payload (frame byte 6). An offset that reaches the last byte
		/// lands on the checksum slot, which Create then overwrites, and anything beyond that
		/// throws IndexOutOfRangeException.
		/// </summary>
		public virtual void TxSetU8(int Offset, byte Value)
		{
			_TxDataBuffer[Offset + 6] = Value;
			this.Create();
		}
		
        /// <summary>
        /// Multi-byte values are stored little-endian, e.g. 0x1234 writes 0x34 then 0x12.
        /// </summary>
        public virtual void TxSetU16(int Offset, UInt16 Value)
		{
			_TxDataBuffer[Offset + 6] = (byte)Value;
			_TxDataBuffer[Offset + 6 + 1] = (byte)(Value >> 8);
			this.Create();
		}
		
        /// <summary>
        /// Writes only the low three bytes of Value; bits above 23 are dropped.
        /// </summary>
        public virtual void TxSetU24(int Offset, UInt32 Value)
		{
			_TxDataBuffer[Offset + 6] = (byte)Value;
			_TxDataBuffer[Offset + 6 + 1] = (byte)(Value >> 8);
			_TxDataBuffer[Offset + 6 + 2] = (byte)(Value >> 16);
			this.Create();
		}
		
        public virtual void TxSetU32(int Offset, UInt32 Value)
		{
			_TxDataBuffer[Offset + 6] = (byte)Value;
			_TxDataBuffer[Offset + 6 + 1] = (byte)(Value >> 8);
			_TxDataBuffer[Offset + 6 + 2] = (byte)(Value >> 16);
			_TxDataBuffer[Offset + 6 + 3] = (byte)(Value >> 24);
			this.Create();
		}
        
        public virtual void TxSetBOOL(int Offset, bool Value)
		{
			_TxDataBuffer[Offset + 6] = (byte)(Value == true ? 1 : 0);
			this.Create();
		}
        
        /// <summary>
        /// Each char is cast to a byte, keeping its low 8 bits. No length byte or terminator is
        /// written, and nothing checks that the string fits.
        /// </summary>
        public virtual void TxSetSTR(int Offset, string Value)
		{
			int offset = Offset + 6;
			foreach (char c in Value)
			{
				_TxDataBuffer[offset++] = (byte)c;
			}
			this.Create();
		}

        public virtual byte TxGetU8(int Offset)
		{
			return _TxDataBuffer[Offset + 6];
		}
        
        public virtual UInt16 TxGetU16(int Offset)
		{
			UInt16 temp = 0; 
			temp = (UInt16)(temp | _TxDataBuffer[Offset + 6]); 
			temp = (UInt16)(temp | (_TxDataBuffer[Offset + 6 + 1] << 8));
			return temp;
		}
        
        public virtual UInt32 TxGetU24(int Offset)
		{
			return (UInt32)(0 | _TxDataBuffer[Offset + 6] | (UInt32)(_TxDataBuffer[Offset + 6 + 1]) << 8 | (UInt32)(_TxDataBuffer[Offset + 6 + 2]) << 16);
		}
        
        public virtual UInt32 TxGetU32(int Offset)
		{
			return (UInt32)(0 | _TxDataBuffer[Offset + 6] | (UInt32)(_TxDataBuffer[Offset + 6 + 1]) << 8 | (UInt32)(_TxDataBuffer[Offset + 6 + 2]) << 16 | (UInt32)(_TxDataBuffer[Offset + 6 + 3]) << 24);
		}
        
        public virtual bool TxGetBOOL(int Offset)
		{
			// Only a stored 1 reads as true; any other nonzero byte reads as false.
			return (_TxDataBuffer[Offset + 6] == 1 ? true : false);
		}
		
        public virtual string TxGetSTR(int Offset, int Length)
		{
			// Decodes as ASCII, so bytes above 0x7F become '?'.
			return (new ASCIIEncoding()).GetString(_TxDataBuffer, Offset + 6, Length);
		}


        /// <summary>
        /// Reads straight from RxDataBuffer without consulting IsValid or RxData, and throws
        /// IndexOutOfRangeException past the end; subclass Parse methods rely on their catch blocks
        /// for short replies.
        /// </summary>
        public virtual byte RxGetU8(int Offset)
		{
			return _RxDataBuffer[Offset + 6];
		}
        
        public virtual UInt16 RxGetU16(int Offset)
		{
			UInt16 temp = 0; 
			temp = (UInt16)(temp | _RxDataBuffer[Offset + 6]); 
			temp = (UInt16)(temp | (_RxDataBuffer[Offset + 6 + 1] << 8));
			return temp;
		}
        
        public virtual UInt32 RxGetU24(int Offset)
		{
			return (UInt32)(0 | _RxDataBuffer[Offset + 6] | (UInt32)(_RxDataBuffer[Offset + 6 + 1]) << 8 | (UInt32)(_RxDataBuffer[Offset + 6 + 2]) << 16);
		}
        
        public virtual UInt32 RxGetU32(int Offset)
		{
			return (UInt32)(0 | _RxDataBuffer[Offset + 6] | (UInt32)(_RxDataBuffer[Offset + 6 + 1]) << 8 | (UInt32)(_RxDataBuffer[Offset + 6 + 2]) << 16 | (UInt32)(_RxDataBuffer[Offset + 6 + 3]) << 24);
		}
        
        public virtual bool RxGetBOOL(int Offset)
		{
			return (_RxDataBuffer[Offset + 6] == 1 ? true : false);
		}
		
        public virtual string RxGetSTR(int Offset, int Length)
		{
			return (new ASCIIEncoding()).GetString(_RxDataBuffer, Offset + 6, Length);
		}
	}
	#endregion Base Class 

	#region Generic Messages

	public class xRcv_BaseMessage : CBaseMessage
	{
		public xRcv_BaseMessage(byte[] rcv_data_buffer) : base(rcv_data_buffer) { }
	}

	public class xSnd_BaseMessage : CBaseMessage
	{
		/// <summary>
		/// The base constructor first parses the bytes as a received frame, which sets MsgID and
		/// the header bytes from them. The same array, not a copy, then becomes TxDataBuffer, and
		/// Create rewrites its length, id, headers and checksum in place. If Parse stopped at the
		/// length check, MsgID keeps its default and the headers stay 0xFF.
		/// </summary>
		public xSnd_BaseMessage(byte[] rcv_data_buffer) : base(rcv_data_buffer)
		{
			TxDataBuffer = rcv_data_buffer;
			RxDataBuffer = null;
			Create();
		}
	}

	public class xRsp_Ack : CBaseMessage
	{
		/// <summary>
		/// base(id, 0) already built a frame with 0xFF headers, so Create runs again after the
		/// headers are set to refresh them and the checksum. hdr_2 keeps only its low 8 bits, e.g.
		/// 0x1234 becomes 0x34.
		/// </summary>
		public xRsp_Ack(CommandIds id, int hdr_2) : base(id, 0)
		{
			Hdr_1 = (byte)ReturnCode.RSP_ACK;
			Hdr_2 = (byte)hdr_2;
			base.Create();
		}

		public xRsp_Ack(CommandIds id, int hdr_2, byte[] data) : base(id, data.Length)
		{
			Hdr_1 = (byte)ReturnCode.RSP_ACK;
			Hdr_2 = (byte)hdr_2;
			// The base constructor has already sized the payload to data.Length; the copy fills
			// it, and Create then refreshes the checksum.
			Array.Copy(data, 0, TxDataBuffer, 6, data.Length);
			base.Create();
		}
	}

	public class xRsp_NAck : CBaseMessage
	{
		public xRsp_NAck(CommandIds id, int hdr_2) : base(id, 0)
		{
			// Same layout as xRsp_Ack, except that header byte 1 is the fixed value 0x55 instead
			// of RSP_ACK.
			Hdr_1 = 0x55;
			Hdr_2 = (byte)hdr_2;
			base.Create();
		}

		public xRsp_NAck(CommandIds id, int hdr_2, byte[] data) : base(id, data.Length)
		{
			Hdr_1 = 0x55;
			Hdr_2 = (byte)hdr_2;
			Array.Copy(data, 0, TxDataBuffer, 6, data.Length);
			base.Create();
		}
	}
	#endregion Generic Messages

}
