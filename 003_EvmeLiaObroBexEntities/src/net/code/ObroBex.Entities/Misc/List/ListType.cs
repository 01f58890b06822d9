using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.List
{
    /// <summary>
    /// Defines standard lists.
    /// </summary>
    /// Defines standard lists available in the system. <BR/>
    /// Some of them are used in AppConfigurations entity.
    public enum ListType
    {
        /// <summary>
        /// Undefined list.
        /// </summary>
        None = 0,

        /// <summary>
        /// Edge type
        /// </summary>
        Edge = 1,
        
        /// <summary>
        /// Operation type
        /// </summary>
        Operation = 2,
        
        /// <summary>
        /// Origin type
        /// </summary>
        Origin = 3,
        
        /// <summary>
        /// Quality type
        /// </summary>
        Quality = 4,
        
        /// <summary>
        /// Supplier type
        /// </summary>
        Supplier = 5,
        
        /// <summary>
        /// Weight type
        /// </summary>
        WeigthType = 6,

        /// <summary>
        /// Fault type
        /// </summary>
        Fault = 7,

        /// <summary>
        /// SteelMill type
        /// </summary>
        SteelMill = 8,

        /// <summary>
        /// Roll location type
        /// </summary>
        RollLocation = 9,
        
        /// <summary>
        /// Mill Section type
        /// </summary>
        MillSection = 10,
        
        /// <summary>
        /// Roll vertical position type
        /// </summary>
        RollVerticalPosition = 11,
        
        /// <summary>
        /// Roll horizontal position type
        /// </summary>
        RollHorizontalPosition = 12,

        /// <summary>
        /// Various Mill Types
        /// </summary>
        MillType = 13
    }
}
