using System.Linq;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// Data types read from a PLC through libnodave
    /// </summary>
    public enum nodaveDataType
    {
        /// <summary>
        /// Explicit values step by ten, except Int32Type at 25.
        /// </summary>
        WordType = 10,
        Int16Type = 20,
        Int32Type = 25,
        BitType = 30,
        RealType = 40,
        CharType = 50,
        StringType = 60,
        ByteType = 70
    }
}
