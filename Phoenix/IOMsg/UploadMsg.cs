/*
 * Defines the upload message sequence: an init with start block and block count, data chunks with
 * offset and size, a save carrying a 32-bit value, a done message, and a read of 256 bytes at an
 * address. Each property setter stores its value and writes it into the request payload, which
 * re-runs Create. Replies are only framing-checked, except for the read.
 */
using System;

namespace Phoenix.IOMsg
{
	#region xCmd_Upl_Init
	public class xCmd_Upl_Init : CBaseMessage
	{
		public xCmd_Upl_Init() : base(CommandIds.CMD_FSH_UPL_INIT, 4) { }

		public override bool Parse()
		{
			return base.Parse();
		}

		private UInt16 _StartBlock;
		public UInt16 StartBlock
		{
			get { return _StartBlock; }
			set { _StartBlock = value; base.TxSetU16(0, value); }
		}

		private UInt16 _UsedBlocks;
		public UInt16 UsedBlocks
		{
			get { return _UsedBlocks; }
			set { _UsedBlocks = value; base.TxSetU16(2, value); }
		}
	}
	#endregion

	#region xCmd_Upl_Data
	public class xCmd_Upl_Data : CBaseMessage
	{
		/// <summary>
		/// datalen is the chunk size. Size is not derived from it or from Data, so it has to be set
		/// separately.
		/// </summary>
		public xCmd_Upl_Data(int datalen) : base(CommandIds.CMD_FSH_UPL_DATA, 4+datalen) { }

		public override bool Parse()
		{
			return base.Parse();
		}

		private UInt16 _Offs;
		public UInt16 Offs
		{
			get { return _Offs; }
			set { _Offs = value; base.TxSetU16(0, value); }
		}

		private UInt16 _Size;
		public UInt16 Size
		{
			get { return _Size; }
			set { _Size = value; base.TxSetU16(2, value); }
		}

		public byte[] Data
		{
			set
			{
				// Writes start after the 4-byte offset and size prefix; more than datalen bytes
				// reach the checksum slot and then throw.
				for (int i = 0; i < value.Length; i++)
					base.TxSetU8(4 + i, value[i]);
			}
		}
	}
	#endregion

	#region xCmd_Upl_Save
	public class xCmd_Upl_Save : CBaseMessage
	{
		public xCmd_Upl_Save() : base(CommandIds.CMD_FSH_UPL_SAVE, 6) { }

		public override bool Parse()
		{
			return base.Parse();
		}

		private UInt16 _Block;
		public UInt16 Block
		{
			get { return _Block; }
			set { _Block = value; base.TxSetU16(0, value); }
		}

		private UInt32 _Crc32;
		public UInt32 Crc32
		{
			get { return _Crc32; }
			// The value is sent as given; this message computes no checksum of the uploaded data.
			set { _Crc32 = value; base.TxSetU32(2, value); }
		}
	}
	#endregion

	#region xCmd_Upl_Done
	public class xCmd_Upl_Done : CBaseMessage
	{
		public xCmd_Upl_Done() : base(CommandIds.CMD_FSH_UPL_DONE, 0) {	}

		public override bool Parse()
		{
			return base.Parse();
		}
	}
	#endregion

	#region Msg: CMD_FSH_UPL_READ
	public class xCmd_Upl_Read : CBaseMessage
	{
		public xCmd_Upl_Read() : base(CommandIds.CMD_FSH_UPL_READ, 4) { }

		public override bool Parse()
		{
			if (!base.Parse()) return false;
			// The reply payload must be exactly 260 bytes: the first 4 are skipped and the
			// remaining 256 become Data.
			if (RxData.Length != (256 + 4)) return false;
			try
			{
				_Data = new byte[RxData.Length - 4];
				Array.Copy(RxData, 4, _Data, 0, _Data.Length);
				return true;
			}
			catch (Exception)
			{
				_Data = null;
				return false;
			}
		}

		private UInt32 _Address;
		public UInt32 Address { get { return _Address; } set { _Address = value; base.TxSetU32(0, value); } }

		private byte[] _Data;
		public byte[] Data { get { return _Data; } }

	}
	#endregion
}
