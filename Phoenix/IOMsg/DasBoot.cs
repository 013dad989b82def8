/*
 * Defines requests for system information, parameter-area information and I/O status, and decodes
 * their replies. The two info requests carry the local date and time as their payload. Each reply
 * is decoded by an overridden Parse that first checks framing through base.Parse, then reads
 * fields at fixed payload offsets and returns false if the reply is too short.
 */
using System;
using System.Text;

namespace Phoenix.IOMsg
{
    #region Msg: CMD_GET_SYS_INFO
    public class xCmd_Get_Sys_Info : CBaseMessage
	{
		public xCmd_Get_Sys_Info() : base(CommandIds.CMD_GET_SYS_INFO, 6) 
		{
			// Data (6) [CMD_SYNCH_DATE_TIME]
			DateTime dt = DateTime.Now;
			// Each byte is a separate TxSetU8, so Create recomputes the checksum six times. The
			// year is stored as its offset from 2000 in one byte, so years outside 2000..2255 wrap
			// around.
			TxSetU8(0, (byte)dt.Day);
			TxSetU8(1, (byte)dt.Month);
			TxSetU8(2, (byte)(dt.Year-2000));
			TxSetU8(3, (byte)dt.Hour);
			TxSetU8(4, (byte)dt.Minute);
			TxSetU8(5, (byte)dt.Second);

		}

		private string _SerialNumber = "";
		private string _FirmwareVersion = "";
		private string _BootloaderVersion = "";

		public string SerialNumber { get { return _SerialNumber; } }
		public string FirmwareVersion { get { return _FirmwareVersion; } }
		public string BootloaderVersion { get { return _BootloaderVersion; } }

		public override bool Parse()
		{
			if( !base.Parse() ) return false;
			try
			{
				ASCIIEncoding encoding = new ASCIIEncoding();
				// The payload holds three NUL-padded ASCII fields: firmware at 0..15, bootloader
				// at 16..31 and serial at 32..45, and Trim('\0') strips the padding from both
				// ends. A payload shorter than 46 bytes throws, leaving the fields already read
				// set.
				_FirmwareVersion = encoding.GetString(RxData, 0, 16).Trim('\0');
				_BootloaderVersion = encoding.GetString(RxData, 16, 16).Trim('\0');
				_SerialNumber = encoding.GetString(RxData, 32, 14).Trim('\0');
			}
			catch(Exception)
			{
				return false;
			}
			return true;
		}
	}
	#endregion

	#region Msg: CMD_GET_PAR_INFO
	public class xCmd_Get_Par_Info : CBaseMessage
	{
		public xCmd_Get_Par_Info() : base(CommandIds.CMD_GET_PAR_INFO, 6) 
		{
			// Data (6) [CMD_SYNCH_DATE_TIME]
			DateTime dt = DateTime.Now;
			// Same date-time payload as xCmd_Get_Sys_Info.
			TxSetU8(0, (byte)dt.Day);
			TxSetU8(1, (byte)dt.Month);
			TxSetU8(2, (byte)(dt.Year-2000));
			TxSetU8(3, (byte)dt.Hour);
			TxSetU8(4, (byte)dt.Minute);
			TxSetU8(5, (byte)dt.Second);
		}

		private UInt16 _Version;
		private UInt16 _StartBlock;
		private UInt16 _BlocksNum;
		private UInt16 _Size;

		public UInt16 Version { get { return _Version; } }
		public UInt16 StartBlock { get { return _StartBlock; } }
		public UInt16 BlocksNum { get { return _BlocksNum; } }
		public UInt16 Size { get { return _Size; } }

		public override bool Parse()
		{
			if( !base.Parse() ) return false;
			try
			{
				// The reply is four little-endian 16-bit values in payload bytes 0..7.
				_Version = RxGetU16(0);
				_StartBlock = RxGetU16(2);
				_BlocksNum = RxGetU16(4);
				_Size = RxGetU16(6);
			}
			catch(Exception)
			{
				return false;
			}
			return true;
		}
	}
	#endregion

	#region xCmd_Get_Gpio_Status
	public class xCmd_Get_Gpio_Status : CBaseMessage
	{
		public xCmd_Get_Gpio_Status() : base(CommandIds.CMD_GET_STAT, 0)
		{
		}

		private UInt16 _Media_VIn1;
		private UInt16 _Media_VIn2;

		private UInt16 _Inputs_Alarms;
		private UInt16 _Inputs_Cables;

		private UInt16 _Outputs;
		private UInt16 _ClosedOutputs;

		private UInt16 _Flags;

		private UInt16[] _Adc;

		public UInt16 Media_VIn1 { get { return _Media_VIn1; } }
		public UInt16 Media_VIn2 { get { return _Media_VIn2; } }

		public UInt16 Inputs_Alarms { get { return _Inputs_Alarms; } }
		public UInt16 Inputs_Cables { get { return _Inputs_Cables; } }

		public UInt16 Outputs { get { return _Outputs; } }
		public UInt16 ClosedOutputs { get { return _ClosedOutputs; } }

		public UInt16 Flags { get { return _Flags; } }

		public UInt16[] Adc { get { return _Adc; } }

		public override bool Parse()
		{
			if( !base.Parse() ) return false;
			try
			{
				// Wire order differs from field declaration order: alarm inputs, cable inputs,
				// outputs, closed outputs and flags occupy 0..9, and the two supply readings
				// 10..13.
				_Inputs_Alarms = base.RxGetU16(0);
				_Inputs_Cables = base.RxGetU16(2);
				_Outputs = base.RxGetU16(4);
				_ClosedOutputs = base.RxGetU16(6);
				_Flags = base.RxGetU16(8);
				_Media_VIn1 = base.RxGetU16(10);
				_Media_VIn2 = base.RxGetU16(12);

				// Eight ADC readings follow at payload 14..29. A new array is allocated on each
				// parse, so a failed parse can leave it partly filled.
				_Adc = new UInt16[8];
				for(int i=0; i<8; i++)
					_Adc[i] = base.RxGetU16(14+(i*2));
			}
			catch
			{
				return false;
			}
			return true;
		}
	}
	#endregion
}
