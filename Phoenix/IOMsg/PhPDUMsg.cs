/*
 * Defines requests for event-log information, for reading one event record and for clearing
 * events. Each decodes its reply after base.Parse validates the frame.
 */
using System;

namespace Phoenix.IOMsg
{
	#region Msg: CMD_E2P_EVT_INFO
	public class xCmd_E2p_Evt_Info : CBaseMessage
	{
		public xCmd_E2p_Evt_Info() : base(CommandIds.CMD_E2P_EVT_INFO, 0) { }

		private int _MaxEvents;
		private int _EventSize;
		private int _Saved;
		private int _First;

		public override bool Parse()
		{
			if (!base.Parse()) return false;
			try
			{
				// Four 16-bit values at payload 0..7 are widened to int, so each lies in 0..65535.
				_MaxEvents = base.RxGetU16(0);
				_EventSize = base.RxGetU16(2);
				_Saved = base.RxGetU16(4);
				_First = base.RxGetU16(6);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public int MaxEvents { get { return _MaxEvents; } }
		public int EventSize { get { return _EventSize; } }
		public int Saved { get { return _Saved; } }
		public int First { get { return _First; } }

	}
	#endregion

	#region Msg: CMD_E2P_EVT_READ
	public class xCmd_E2p_Evt_Read : CBaseMessage
	{
		public xCmd_E2p_Evt_Read() : base(CommandIds.CMD_E2P_EVT_READ, 2) { }

		public int Index
		{
			// The int is cast unchecked to 16 bits, so 65536 becomes 0.
			set { TxSetU16(0, (UInt16)value); }
		}

		private byte[] _Event;

		public override bool Parse()
		{
			if (!base.Parse()) return false;
			try
			{
				_Event = new byte[0x20];
				// Copies a fixed 32-byte record from payload offset 2, so the reply needs at least
				// 34 payload bytes. Extra bytes are ignored, and a short or empty payload leaves
				// Event null.
				Array.Copy(base.RxData, 2, _Event, 0, _Event.Length);
			}
			catch
			{
				_Event = null;
				return false;
			}
			return true;
		}

		public byte[] Event { get { return _Event; } }

	}
	#endregion

	#region Msg: CMD_E2P_EVT_CANC
	public class xCmd_E2p_Evt_Canc : CBaseMessage
	{
		public xCmd_E2p_Evt_Canc() : base(CommandIds.CMD_E2P_EVT_CANC, 0) { }

		public override bool Parse()
		{
			if (!base.Parse()) return false;
			return true;
		}
	}

	#endregion
}
