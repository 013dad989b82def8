/*
 * Defines request messages for channel status and for reading, initialising, programming and
 * saving parameter blocks, all on CBaseMessage framing. Requests are built by the constructor and
 * by setter-only properties that write straight into the payload. After the reply bytes are
 * assigned to RxDataBuffer, the overridden Parse validates the frame through base.Parse and then
 * decodes fields at fixed payload offsets.
 */
using System;
using System.Text;

namespace Phoenix.IOMsg
{
	#region Msg: CMD_GET_COM_INFO
	
	public class xCmd_Get_Chan_Status : CBaseMessage
	{
		/// <summary>
		/// The request has no payload; the reply decoded by Parse is 31 payload bytes.
		/// </summary>
		public xCmd_Get_Chan_Status() : base(CommandIds.CMD_GET_COM_INFO, 0) { }
		
		public String ModIp { get; internal set; }
		public int ModCops { get; internal set; }
		public Sim ModSim { get; internal set; }
		public int ModCsq { get; internal set; }
		public int ModCreg { get; internal set; }
		public int ModCgreg { get; internal set; }
		public int ModCereg { get; internal set; }
		public ChanStatus ModStatus { get; internal set; }
		public ModAlarms ModAlarms { get; internal set; }

		public String LanIp { get; internal set; }
		public ChanStatus LanStatus { get; internal set; }
		public int LanLinkPh { get; internal set; }
		public LanAlarms LanAlarms { get; internal set; }

		public int QSend { get; internal set; }
		public int QSrv1 { get; internal set; }
		public int QSrv2 { get; internal set; }
		public int QCSms { get; internal set; }
		public int QUSms { get; internal set; }
		public int QUVoc { get; internal set; }

		public int Status { get; internal set; }

		public override bool Parse()
		{
			if( !base.Parse() ) return false;
			// Reset
			ModIp = "";
			ModCops = 0;
			ModSim = Sim.Init;
			ModCsq = 0;
			ModCreg = 0;
			ModCgreg = 0;
			ModCereg = 0;
			ModSim = Sim.Init;
			ModStatus = ChanStatus.Boh;
			ModAlarms = 0;

			LanIp = "";
			LanStatus = ChanStatus.Boh;
			LanLinkPh = 0;
			LanAlarms = 0;

			try
			{
				ASCIIEncoding encoding = new ASCIIEncoding();
				int offset = 0;
				byte[] ip = new byte[4];

				// Fields are read in wire order, with offset advanced by each width: modem IP at
				// 0..3, ModCops at 4..7, single bytes at 8..13, modem alarms at 14..15, LAN IP at
				// 16..19, LAN bytes at 20..21, LAN alarms at 22..23, six queue counts at 24..29
				// and Status at 30.
				ip[0] = base.RxGetU8(offset); offset += 1;
				ip[1] = base.RxGetU8(offset); offset += 1;
				ip[2] = base.RxGetU8(offset); offset += 1;
				ip[3] = base.RxGetU8(offset); offset += 1;
				// IP bytes are formatted in received order, e.g. C0 A8 01 0A gives 192.168.1.10.
				ModIp = string.Format("{0}.{1}.{2}.{3}", ip[0], ip[1], ip[2], ip[3]);
				// The 32-bit value is cast to int, so values above int.MaxValue come out negative.
				ModCops = (int)base.RxGetU32(offset); offset += 4;
				ModSim = (Sim)base.RxGetU8(offset); offset += 1;
				ModCsq = base.RxGetU8(offset); offset += 1;
				ModCreg = base.RxGetU8(offset); offset += 1;
				ModCgreg = base.RxGetU8(offset); offset += 1;
				ModCereg = base.RxGetU8(offset); offset += 1;
				ModStatus = (ChanStatus)base.RxGetU8(offset); offset++;
				ModAlarms = (ModAlarms)base.RxGetU16(offset); offset += 2;

				ip[0] = base.RxGetU8(offset); offset += 1;
				ip[1] = base.RxGetU8(offset); offset += 1;
				ip[2] = base.RxGetU8(offset); offset += 1;
				ip[3] = base.RxGetU8(offset); offset += 1;
				LanIp = string.Format("{0}.{1}.{2}.{3}", ip[0], ip[1], ip[2], ip[3]);
				LanStatus = (ChanStatus)base.RxGetU8(offset); offset++;
				LanLinkPh = base.RxGetU8(offset); offset += 1;
				LanAlarms = (LanAlarms)base.RxGetU16(offset); offset += 2;

				QSend = base.RxGetU8(offset); offset += 1;
				QSrv1 = base.RxGetU8(offset); offset += 1;
				QSrv2 = base.RxGetU8(offset); offset += 1;
				QCSms = base.RxGetU8(offset); offset += 1;
				QUSms = base.RxGetU8(offset); offset += 1;
				QUVoc = base.RxGetU8(offset); offset += 1;

				Status = base.RxGetU8(offset); offset += 1;
			}
			catch(Exception)
			{
				// A reply shorter than 31 payload bytes throws before this point. Fields read
				// before the failure stay set, and IsValid stays true from base.Parse even though
				// false is returned.
				return false;
			}
			return true;
		}
	}
	#endregion

	#region Msg: CMD_FSH_PAR_READ
	public class xCmd_Par_Read : CBaseMessage
	{
		/// <summary>
		/// Six-byte payload: Block at 0, Index at 2 and Bsize at 4, all little-endian 16-bit.
		/// </summary>
		public xCmd_Par_Read() : base(CommandIds.CMD_FSH_PAR_READ, 6) { }

		public override bool Parse()
		{
			if (!base.Parse()) return false;
			try
			{
				// The first two reply payload bytes are skipped and the rest copied. An empty
				// payload makes RxData null and a one-byte payload gives a negative array length;
				// both exceptions end in the catch.
				_RxParamsSegment = new byte[RxData.Length - 2];
				Array.Copy(RxData, 2, _RxParamsSegment, 0, _RxParamsSegment.Length);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		private byte[] _RxParamsSegment;
		public byte[] RxParamsSegment { get { return _RxParamsSegment; } }

		public UInt16 Block { set { TxSetU16(0, value); } }
		public UInt16 Index { set { TxSetU16(2, value); } }
		public UInt16 Bsize { set { TxSetU16(4, value); } }
	}
	#endregion

	#region xCmd_Par_Init

	public class xCmd_Par_Init : CBaseMessage
	{
		public xCmd_Par_Init() : base(CommandIds.CMD_FSH_PAR_INIT, 0) { }

		public override bool Parse()
		{
			if (!base.Parse()) return false;
			return true;
		}
	}
	#endregion

	#region xCmd_Par_Prog

	public class xCmd_Par_Prog : CBaseMessage
	{
		/// <summary>
		/// The payload is the offset and the buffer length as little-endian 16-bit values, followed
		/// by the buffer, all laid out by the base index constructor.
		/// </summary>
		public xCmd_Par_Prog(UInt16 offset, byte[] buffer) : base(CommandIds.CMD_FSH_PAR_PROG, offset, buffer) { }

		public override bool Parse()
		{
			if (!base.Parse()) return false;
			return true;
		}
	}
	#endregion

	#region xCmd_Par_Save

	public class xCmd_Par_Save : CBaseMessage
	{
		/// <summary>
		/// Six-byte payload: Block at 0 and a 32-bit Check at 2.
		/// </summary>
		public xCmd_Par_Save() : base(CommandIds.CMD_FSH_PAR_SAVE, 6) { }

		public override bool Parse()
		{
			if (!base.Parse()) return false;
			return true;
		}

		public UInt16 Block { set { TxSetU16(0, value); } }
		public UInt32 Check { set { TxSetU32(2, value); } }
	}
	#endregion
}
