/*
 * Holds where an item lives (channel, device, memory area and address) and what data type it has,
 * and works out from that type how many bytes the item takes. GetTotalByte reads only the item
 * type and Lenght; the other fields are carried for callers.
 */
using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Tracking.HML
{
    /// <summary>
    /// Classe per la gestione di informazioni supplementari nelle lettura\
    /// scrittura
    /// </summary>
    public class nodaveItemAddress
    {
        private string _channel = string.Empty;
        private string _device = string.Empty;
        private nodaveMemoryType _memoryType;
        private int _memoryTypeAddress = 0;
        private nodaveDataType _itemType;
        private int _itemTypeAddress = 0;
        /// <summary>
        /// Starts at 1; only the string and char cases of GetTotalByte read it.
        /// </summary>
        private int _lenght = 1;

        public int Lenght
        {
            get { return _lenght; }
            set { _lenght = value; }
        }

        public string Channel
        {
            set { _channel = value; }
            get { return _channel; }
        }

        public string Device
        {
            set { _device = value; }
            get { return _device; }
        }

        public nodaveMemoryType MemoryType
        {
            set { _memoryType = value; }
            get { return _memoryType; }
        }

        public int MemoryTypeAddress
        {
            set { _memoryTypeAddress = value; }
            get { return _memoryTypeAddress; }
        }

        public nodaveDataType ItemType
        {
            set { _itemType = value; }
            get { return _itemType; }
        }

        public int ItemTypeAddress
        {
            set { _itemTypeAddress = value; }
            get { return _itemTypeAddress; }
        }

        /// <summary>
        /// Calcola il numero di bytes risultanti
        /// </summary>
        public int GetTotalByte()
        {
            // Fixed sizes: bit and byte take 1 (a bit counts as a whole byte), word and Int16 take
            // 2, Int32 and real take 4.
            switch (_itemType)
            {
                case nodaveDataType.BitType:
                case nodaveDataType.ByteType:
                    {
                        return 1;                        
                    }
                case nodaveDataType.WordType:
                case nodaveDataType.Int16Type:
                    {
                        return 2;
                    }
                case nodaveDataType.Int32Type:
                case nodaveDataType.RealType:
                    {
                        return 4;
                    }
                case nodaveDataType.StringType:
                   {
                        // Two bytes are added beyond Lenght, so a Lenght of 10 gives 12.
                        return _lenght+2;
                    }
                case nodaveDataType.CharType:
                    {
                        // A char item with Lenght 0 still counts as one byte; otherwise the size
                        // equals Lenght, e.g. 5 gives 5.
                        if (_lenght == 0)
                        {
                            return 1;
                        }
                        else
                            return _lenght;

                    }
            }
            // Reached for any type not listed above, so the caller sees 0 bytes.
            return 0;
        }                
    }

}
