/*
 * Builds EEPROM-area read and write requests: a three-byte prefix of 16-bit address and byte
 * count, followed on writes by the data. The setters keep a copy of each value in a field as well
 * as writing it into the frame.
 */
using System;

namespace Phoenix.IOMsg
{
	#region Msg: CMD_E2P_MEM_READ
	public class xCmd_E2p_Mem_Read : CBaseMessage
	{
		public xCmd_E2p_Mem_Read() : base(CommandIds.CMD_E2P_MEM_READ, 3) { }

		private UInt16 _Address;
		public UInt16 Address { get { return _Address; } set { _Address = value; base.TxSetU16(0, value); } }

		private byte _Bytes;
		public byte Bytes { get { return _Bytes; } set { _Bytes = value; base.TxSetU8(2, value); } }

		private byte[] _DataReaded;
		public byte[] DataReaded { get { return _DataReaded; } }

		public override bool Parse()
		{
			if( !base.Parse() ) return false;
			// The reply payload has to be longer than its 3-byte prefix; the bytes after the
			// prefix become DataReaded, e.g. a 19-byte payload yields 16 bytes.
			if( RxData.Length <= 3 ) return false;
			try
			{
				_DataReaded = new byte[ RxData.Length - 3 ];
				Array.Copy(RxData, 3, _DataReaded, 0, _DataReaded.Length);
				return true;
			}
			catch(Exception)
			{
				_DataReaded = null;
				return false;
			}
		}
	}
	#endregion

	#region Msg: CMD_E2P_MEM_SAVE
	public class xCmd_E2p_Mem_Save : CBaseMessage
	{
		/// <summary>
		/// Length sizes the data area after the prefix. DataWrite must not supply more than Length
		/// bytes, because the next byte is the checksum slot and any further ones throw.
		/// </summary>
		public xCmd_E2p_Mem_Save(int Length) : base(CommandIds.CMD_E2P_MEM_SAVE, 3 + Length ) { }

		private UInt16 _Address;
		public UInt16 Address { get { return _Address; } set { _Address = value; base.TxSetU16(0, value); } }

		private byte _Bytes;
		public byte Bytes { get { return _Bytes; } set { _Bytes = value; base.TxSetU8(2, value); } }

		public byte[] DataWrite
		{
			set
			{
				// Each byte goes through TxSetU8, so Create runs once per byte.
				for(int i=0; i< value.Length; i++)
					base.TxSetU8(3 + i, value[i]);
			}
		}

		public override bool Parse()
		{
			if( !base.Parse() ) return false;
			return true;
		}
	}
	#endregion
}
