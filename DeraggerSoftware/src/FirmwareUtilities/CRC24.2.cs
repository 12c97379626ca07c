/*
 * Computes a 24-bit CRC with a 16-entry nibble table. Start with crc_init, feed blocks through
 * crc_update passing the previous result, then call Crc_Finalize, which returns its input
 * unchanged.
 */
using System.Drawing.Imaging;
using Datalogmanager;
using System.Security.Cryptography;

namespace DeraggerSoftware.FirmwareUtilities
{
    public class CRC24
    {
        uint[] crc_table = new uint[16] { 0x000000, 0x864CFB, 0x8AD50D, 0x0C99F6, 0x93E6E1, 0x15AA1A, 0x1933EC, 0x9F7F17, 0xA18139, 0x27CDC2, 0x2B5434, 0xAD18CF, 
                                        0x3267D8, 0xB42B23, 0xB8B2D5, 0x3EFE2E };
        public CRC24()
        {
        }

        public uint crc_init()
        {
            uint crc = 0xB704CE;
            return crc;
        }
        /// <summary>
        /// This function accumulates a CRC value over a multiple byte region. 
        /// This function can take a single block of data and return the CRC value
        /// or it can be called repeatedly to accumulate a CRC value over a variety
        /// of small blocks of data. 
        /// </summary>
        public uint crc_update(uint crc, byte[] data, uint data_len)
        {
            uint index = 0;
            uint tbl_idx = 0;

            // Each byte takes two 4-bit steps, high nibble first; crc >> 20 brings the top nibble
            // of the 24-bit value down to mix with the data nibble, and & 0x0f keeps the index
            // within the table.
            while (data_len-- > 0)
            {
                tbl_idx = (((crc) >> (16 + 4)) ^ (uint)(data[index] >> 4));
                crc = crc_table[tbl_idx & 0x0f] ^ ((crc) << 4);
                tbl_idx = (((crc) >> (16 + 4)) ^ ((data[index])));
                crc = crc_table[tbl_idx & 0x0f] ^ ((crc) << 4);
                index++;
            }
            // The left shifts let bits above 24 build up; they never reach index bits 20 to 23,
            // and this mask drops them.
            return (crc & 0x00ffffff);
        }
        public uint Crc_Finalize(uint crc)
        {
            return crc;
        }
    }
}
