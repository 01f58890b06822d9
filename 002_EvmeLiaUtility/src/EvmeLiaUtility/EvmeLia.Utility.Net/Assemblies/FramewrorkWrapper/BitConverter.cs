/*
 * Turns strings and primitive values into byte arrays. Strings map to one byte per character
 * through Convert.ToByte, so a character above 255 raises OverflowException. The numeric and bool
 * overloads pass straight to BitConverter, so their byte order follows BitConverter.IsLittleEndian
 * on the running machine.
 */
using System;
using System.Text;

namespace Evmelia.ObroBex.Net.FrameworkWrapper
{
    public static class BitConverterWrapper
    {
        /// <summary>
        /// Ritorna un array di bytes di un text
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static byte[] GetBytes(string text)
        {
            // The result has exactly one byte per character, and a null text throws before the
            // loop.
            byte[] buffer = new byte[text.Length];

            for (int i = 0; i < text.Length; i++)
            {
                buffer[i] = Convert.ToByte(text[i]);
            }

            return buffer;
        }
        public static byte[] GetBytes(string text,byte stringLenght)
        {
            // The result is always stringLenght bytes: longer text is cut off and shorter text is
            // zero-padded, so "AB" with 4 gives {0x41, 0x42, 0, 0}. A null or empty text gives all
            // zeros.
            byte[] buffer = new byte[stringLenght];
            if(!string.IsNullOrEmpty(text))
            {
                for (int i = 0; i < stringLenght && i < text.Length; i++)
                {
                    buffer[i] = Convert.ToByte(text[i]);
                }
            }

            return buffer;
        }

        public static byte[] GetBytes(double value)
        {
            return BitConverter.GetBytes(value);
        }
        public static byte[] GetBytes(float value)
        {
            return BitConverter.GetBytes(value);
        }
        public static byte[] GetBytes(long value)
        {
            return BitConverter.GetBytes(value);
        }
        public static byte[] GetBytes(ulong value)
        {
            return BitConverter.GetBytes(value);
        }
        public static byte[] GetBytes(int value)
        {
            return BitConverter.GetBytes(value);
        }
        public static byte[] GetBytes(uint value)
        {
            return BitConverter.GetBytes(value);
        }
        public static byte[] GetBytes(short value)
        {
            return BitConverter.GetBytes(value);
        }
        public static byte[] GetBytes(ushort value)
        {
            return BitConverter.GetBytes(value);
        }
        public static byte[] GetBytes(byte value)
        {
            // A byte is returned as a one-element array with no conversion.
            return new byte[] { value };
        }
        public static byte[] GetBytes(char value)
        {
            // A char gives one byte here, unlike BitConverter.GetBytes(char), which gives two; a
            // char above 255 throws.
            return new byte[] { Convert.ToByte(value) };
        }
        public static byte[] GetBytes(bool value)
        {
            // BitConverter encodes a bool as a single byte, 1 or 0.
            return BitConverter.GetBytes(value);
        }
        
      
    }
}
