using System;

namespace Evmelia.ObroBex.Entities.Slitter.ApplicationEnums
{
     /// <summary>
     /// Maps AssemblingCutTemplateStatus to the four-letter codes stored in the database, and back.
     /// </summary>
     public static class AssemblingCutTemplateStatusEnum
     {
        /// <summary>
        /// Convertitore da AssemblingCutTemplateStatus a stringa del database
        /// </summary>
        /// <param name="value">in input AssemblingCutTemplateStatus richiesto</param>
        /// <returns>restituisce valore rispettivo in stringa del database </returns>
        public static String AssemblingCutTemplateStatusEnumToDb(AssemblingCutTemplateStatus value)
        {
             // Values without a case are written as an empty string. An empty string reads back as
             // Temp.
             switch (value)
             {
                 case AssemblingCutTemplateStatus.Disable:
                     return DB_ASSEMBLING_CUT_TEMPLATE_STATUS_DISABLE;

                 case AssemblingCutTemplateStatus.Enable:
                     return DB_ASSEMBLING_CUT_TEMPLATE_STATUS_ENABLE;

                 case AssemblingCutTemplateStatus.Temp:
                     return DB_ASSEMBLING_CUT_TEMPLATE_STATUS_TEMP;

                 default:
                     return String.Empty;
             }
        }

        /// <summary>
        /// Convertitore da stringa del database a AssemblingCutTemplateStatus
        /// </summary>
        /// <param name="value">in input restituisce valore rispettivo del tipo richiesto</param>
        public static AssemblingCutTemplateStatus DbToAssemblingCutTemplateStatusEnum(object value)
        {
            // Matching is exact and case-sensitive. Unknown codes and null read as Temp, not
            // Disable. A DBNull value fails the string cast and throws.
            switch ((string)value)
            {                 
                case DB_ASSEMBLING_CUT_TEMPLATE_STATUS_DISABLE :
                    return AssemblingCutTemplateStatus.Disable ;

                case DB_ASSEMBLING_CUT_TEMPLATE_STATUS_ENABLE:
                    return AssemblingCutTemplateStatus.Enable;

                case DB_ASSEMBLING_CUT_TEMPLATE_STATUS_TEMP:
                    return AssemblingCutTemplateStatus.Temp;

                default :
                    return AssemblingCutTemplateStatus.Temp;
            }
        }

        private const string DB_ASSEMBLING_CUT_TEMPLATE_STATUS_ENABLE = "ENBL";
        private const string DB_ASSEMBLING_CUT_TEMPLATE_STATUS_DISABLE = "DSBL";
        private const string DB_ASSEMBLING_CUT_TEMPLATE_STATUS_TEMP = "TEMP";
      
    }
}
