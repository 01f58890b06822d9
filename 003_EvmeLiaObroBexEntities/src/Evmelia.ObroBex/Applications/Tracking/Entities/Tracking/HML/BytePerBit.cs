/*
 * Wraps one byte with an eight-bit BitArray so single bits can be read or written by position;
 * every write copies the bits back into the byte, so Value and the mask stay in step.
 */
using System.Collections;

namespace Evmelia.ObroBex.Entities.Tracking.HML
{
    public class BytePerBit
    {
        private byte _value = 0;

        private BitArray _mask = new BitArray(8);

        public byte Value { get { return _value; }}

        public BytePerBit(byte input){
            _value = input;

            byte[] MyByte = new byte[1];
            MyByte[0] = input;
                        
            // Position 0 is the least significant bit, so input 5 sets positions 0 and 2.
            _mask = new BitArray(MyByte);
        }


        public bool GetBit(int pos)
        {
            return _mask.Get(pos);
        }

        /// <summary>
        /// setta un bit booleano
        /// </summary>
        public void SetBit(int pos, bool val)
        {
            // Positions outside 0 to 7 make BitArray throw. Example: value 5 with SetBit(1, true)
            // gives 7.
            _mask.Set(pos, val);

            byte[] MyByte = new byte[1];
            _mask.CopyTo(MyByte,0);
            
            _value = MyByte[0];
        }

        /// <summary>
        /// setta un bit numerico con vai zero == false
        /// </summary>
        public void SetBit(int pos, int val)
        {
            if (val == 0)
            {
                SetBit(pos, false);
            }
            else
            {
                SetBit(pos, true);
            }
        }
    }
}
