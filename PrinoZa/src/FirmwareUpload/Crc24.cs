namespace PrinoZa.FirmwareUpload
{
	public class CRC24
	{
		uint[] crc_table = new uint[16] { 0x0, 0x864CFB,
										0x8AD50D,
										0x0C99F6,
										0x93E6E1,
										0x15AA1A,
										0x1933EC,
										0x9F7F17,
										0xA18139,
										0x27CDC2,
										0x2B5434,
										0xAD18CF,
										0x3267D8,
										0xB42B23,
										0xB8B2D5,
										0x3EFE2E
									};

		public CRC24()
		{
		}

		/// <summary>
		/// Initialize CRC24
		/// </summary>
		/// <returns>the initial crc value</returns>
		public uint crc_init()
		{
			uint crc = 0xB704CE;
			return crc;
		}

		/// <summary>
		/// update crc value
		/// </summary>
		/// <param name="crc">the current crc</param>
		/// <param name="data">the byte array containing the data that needs crc</param>
		/// <param name="data_len">the number of bytes to crc</param>
		public uint crc_update(uint crc, byte[] data, uint data_len)
		{
			uint c = 0;
			uint d = 0;

			// data_len must not exceed data.Length or indexing throws; zero leaves crc unchanged
			// apart from the final mask.
			while (data_len-- > 0)
			{
				/* xor high nibble of the new byte with top bits of crc then xor with part of table corresponding to them */
				c = crc >> 20 ^ (uint)data[d] >> 4;
				/* xor crc after shifting left four bits with the table entry set by cases 0 to 15 */
				crc = crc_table[c & 0xF] ^ (crc << 4);

				/* then the low nibble of the same byte */
				c = (crc >> 20 ^ ((uint)data[d++]));
				// Only bits 20 to 23 feed the table index, so bits shifted above bit 23 never
				// affect the result.
				crc = crc_table[c & 0xF] ^ (crc << 4);
			}

			// Clears the bits above 23 that the left shifts pile up.
			return crc & 0xFFFFFF;
		}

		public uint Crc_Finalize(uint crc)
		{
			return crc ^ 0x00000000;
		}
	}
}
