/*
 * Computes a 16-bit CRC over byte arrays with a 256-entry lookup table that the constructor builds
 * from the reflected polynomial 0xA001, starting from 0. Instance hands out one lazily created
 * shared object behind a lock. The constructor is public, though, so other instances can exist,
 * and each builds its own table. Both ComputeChecksum overloads run the same table-driven step,
 * and the second one limits it to a slice of the buffer.
 */
using System;
using System.Linq;

namespace Evmelia.ObroBex.Net.CheckUtilities
{
    public class Crc16
    {
        #region singleton
        private static readonly Object _padlock = new Object();
        private static Crc16 _instance;
        /// <summary>
        /// The first call creates the object while holding the lock, so concurrent first calls
        /// still share one table, and every later call returns that same object.
        /// </summary>
        public static Crc16 Instance
        {
            get
            {
                lock (_padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new Crc16();
                    }
                    return _instance;
                }
            }
        }
        #endregion


        /// <summary>
        /// 0xA001 is 0x8005 with its bits reversed, which matches the right-shifting, low-bit-first
        /// processing in FillTable and ComputeChecksum.
        /// </summary>
        const UInt16 POLYNOMIAL = 0xA001;
        UInt16[] _table = new UInt16[256];

        public Crc16()
        {
            FillTable();
        }
        /// <summary>
        ///  Restituisce il checksum dell'array byte[] passato
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public UInt16 ComputeChecksum(byte[] bytes)
        {
            UInt16 crc = 0;
            for (int i = 0; i < bytes.Length; ++i)
            {
                // The low byte of the running crc XOR the input byte picks the table entry, and
                // the crc shifted right by 8 is folded in; an empty array returns 0.
                byte index = (byte)(crc ^ bytes[i]);
                crc = (UInt16)((crc >> 8) ^ _table[index]);
            }
            return crc;
        }
        /// <summary>
        /// restituisce il checksum su un array byte[]. Permette di partire dal byte desiderato
        /// fino a un numero di byte (len) non superiore alla fine del buffer.
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="start"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public UInt16 ComputeChecksum(byte[] bytes, int start, int len)
        {
            UInt16 crc = 0;
            // A start past the end returns 0, and a start equal to Length also returns 0 because
            // the loop body never runs.
            if (start > bytes.Length) { return crc; }

            // The end is clamped to the buffer, so with Length 10, start 6 and len 8, end is
            // Min(10, 14) = 10 and bytes 6 to 9 are processed.
            int end = Math.Min(bytes.Length, start + len);
            for (int i = start; i < end; ++i)
            {
                byte index = (byte)(crc ^ bytes[i]);
                crc = (UInt16)((crc >> 8) ^ _table[index]);
            }
            return crc;
        }

        private void FillTable()
        {
            UInt16 value;
            UInt16 temp;
            for (UInt16 i = 0; i < _table.Length; ++i)
            {
                value = 0;
                temp = i;
                // Eight shifts consume all bits of i from the lowest; when value and temp differ
                // in bit 0 the polynomial is XORed in after the shift, so entry 0 stays 0.
                for (byte j = 0; j < 8; ++j)
                {
                    if (((value ^ temp) & 0x0001) != 0)
                    {
                        value = (UInt16)((value >> 1) ^ POLYNOMIAL);
                    }
                    else
                    {
                        value >>= 1;
                    }
                    temp >>= 1;
                }
                _table[i] = value;
            }
        }


    }
}
