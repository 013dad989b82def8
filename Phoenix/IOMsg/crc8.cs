/*
 * Provides two bitwise CRC-8 routines and the additive checksum that CBaseMessage uses for its
 * frames.
 */
using System;

namespace Phoenix.IOMsg
{
	#region Crc8
	public class crc8
	{
		// CRC8 Calculation
		enum CRC : int
		{
			CRC8INIT = 0,
			CRC8POLY = 0x18,			// 0X18 = X^8+X^5+X^4+X^0 (x^8 = 1 only divisor must be 9bit length)
		}

        public static byte calc_crc(byte[] data_in, int offset, int number_of_bytes_to_read)
		{
			byte crc = (byte)CRC.CRC8INIT;

			// Bits are processed least significant first. XOR with 0x18 before the right shift,
			// then setting bit 7 after it, together equal (crc >> 1) ^ 0x8C. The Int16 counter is
			// compared with !=, so the count must be 0..32767, and a count of zero returns the
			// initial value 0.
			for(Int16 loop_count=0; loop_count!=number_of_bytes_to_read; loop_count++)
			{
				byte databyte = data_in[offset + loop_count];
				byte counter;
				for(counter = 0x08; counter!=0;counter--)
				{
					byte sum = (byte)((crc ^ databyte) & 0x01);
					if(sum == 0x01) crc ^= (byte)CRC.CRC8POLY;	//0x18;
					crc = (byte)((crc >> 1) & 0x7f);
					if(sum == 0x01) crc |= 0x80;
					databyte = (byte)(databyte >> 1);
				}
			}

			return crc;
		}


		/// <summary>
		/// Same algorithm starting at index 0, returning the result in a one-element array.
		/// </summary>
		public static byte[] calc_crc(byte[] data_in, Int16 number_of_bytes_to_read)
		{
			byte crc;

			byte[] data_out = new byte[1];

			crc = (byte)CRC.CRC8INIT;

			for (Int16 loop_count = 0; loop_count != number_of_bytes_to_read; loop_count++)
			{
				byte databyte = data_in[loop_count];
				byte counter;
				for (counter = 0x08; counter != 0; counter--)
				{
					byte sum = (byte)((crc ^ databyte) & 0x01);
					if (sum == 0x01) crc ^= (byte)(CRC.CRC8POLY);	//0x18; 
					crc = (byte)((crc >> 1) & 0x7f);
					if (sum == 0x01) crc |= 0x80;
					databyte = (byte)(databyte >> 1);
				}
			}

			data_out[0] = crc;
			return data_out;
		}

		// Semplice somma!
		public static byte Crc(byte[] data, int offset, int length)
		{ 
			// Starts at 0xAA and adds each byte with byte wraparound, e.g. bytes 0x07 and 0x00
			// give 0xB1; an empty range returns 0xAA.
			byte crc = 0xAA;
			for (int i = 0; i < length; i++)
				crc += data[offset + i];
			return crc;
		}

	}
	#endregion
}
