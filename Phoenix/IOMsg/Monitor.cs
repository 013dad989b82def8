/*
 * Defines a request for one ADC line's readings and a request for the last readings of all lines.
 * Each reply is decoded as little-endian 16-bit values at fixed payload offsets. A reply that is
 * too short makes Parse return false.
 */
using System;

namespace Phoenix.IOMsg
{
	#region Msg: CMD_ADC_READ
	public class xCmd_Adc_Read : CBaseMessage
	{
		/// <summary>
		/// Two-byte payload: Line at 0 and Spare at 1, set through setter-only properties.
		/// </summary>
		public xCmd_Adc_Read() : base(CommandIds.CMD_ADC_READ, 2) { }
	
		public byte Line
		{
			set { TxSetU8(0, value); }
		}

		public byte Spare
		{
			set { TxSetU8(1, value); }
		}

		private UInt16 _AdcRead;
		public UInt16 AdcRead { get { return _AdcRead; } }

		private UInt16 _AdcH;
		public UInt16 AdcH { get { return _AdcH; } }

		private UInt16 _AdcM;
		public UInt16 AdcM { get { return _AdcM; } }

		private UInt16 _AdcL;
		public UInt16 AdcL { get { return _AdcL; } }

		public override bool Parse()
		{
			if( !base.Parse() ) return false;
			try
			{
				// Payload bytes 0..1 are not read; the four values come from 2..9, so the reply
				// needs at least 10 payload bytes.
				_AdcRead = base.RxGetU16(2);
				_AdcH = base.RxGetU16(4);
				_AdcM = base.RxGetU16(6);
				_AdcL = base.RxGetU16(8);
			}
			catch(Exception)
			{
				return false;
			}
			return true;
		}
	}
	#endregion

	#region Msg: CMD_ADC_LAST
	public class xCmd_Adc_Last : CBaseMessage
	{
		public xCmd_Adc_Last() : base(CommandIds.CMD_ADC_LAST, 0) { }
	
		private UInt16 _AdcVIn1;
		public UInt16 AdcVin1 { get { return _AdcVIn1; } }

		private UInt16 _AdcVIn2;
		public UInt16 AdcVin2 { get { return _AdcVIn2; } }

		private UInt16[] _AdcRead;
		public UInt16[] AdcRead { get { return _AdcRead; } }

		private UInt16[] _AdcH;
		public UInt16[] AdcH { get { return _AdcH; } }

		private UInt16[] _AdcM;
		public UInt16[] AdcM { get { return _AdcM; } }

		private UInt16[] _AdcL;
		public UInt16[] AdcL { get { return _AdcL; } }

		public override bool Parse()
		{
			if( !base.Parse() ) return false;
			try
			{
				_AdcRead = new UInt16[8];
				_AdcH = new UInt16[8];
				_AdcM = new UInt16[8];
				_AdcL = new UInt16[8];
				_AdcVIn1 = base.RxGetU16(0);
				_AdcVIn2 = base.RxGetU16(2);
				// One offset runs through all four loops, so the arrays are contiguous: readings
				// at 4..19, then H at 20..35, M at 36..51 and L at 52..67, 68 payload bytes in
				// all.
				int offset = 4;
				for(int i=0; i<8; i++, offset += 2)
				{
					_AdcRead[i] = base.RxGetU16(offset);
				}
				for (int i = 0; i < 8; i++, offset += 2)
				{
					_AdcH[i] = base.RxGetU16(offset);
				}
				for (int i = 0; i < 8; i++, offset += 2)
				{
					_AdcM[i] = base.RxGetU16(offset);
				}
				for (int i = 0; i < 8; i++, offset += 2)
				{
					_AdcL[i] = base.RxGetU16(offset);
				}
			}
			catch(Exception)
			{
				return false;
			}
			return true;
		}
	}
	#endregion
}
