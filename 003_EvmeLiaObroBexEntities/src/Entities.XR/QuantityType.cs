using System;



using System.Runtime.Serialization;



namespace Evmelia.ObroBex.Entities.XR

{
    /// <summary>
    /// Informazioni sulla tipologia di quantizzazione
    /// </summary>
    [DataContract]

    public class QuantityType : BaseEntity
    {

        private Int32 _quantityTypeId;
        [DataMember]
        public Int32 quantityTypeId
        {
            get { return _quantityTypeId; }
            set { _quantityTypeId = value; }
        }

        /// <summary>
        /// QuantityTemplate.QuantityTypeEntity copies this into QuantityTemplateName when assigned.
        /// Changing it afterwards does not update that copy.
        /// </summary>
        private String _quantityName;
        [DataMember]
        public String quantityName
        {
            get { return _quantityName; }
            set { _quantityName = value; }
        }

        /// <summary>
        ///	Costruttore	della	classe.
        /// </summary>
        /// <param name="quantityTypeId">Identificativo	univoco	del	tipo	di	quantizzazione.</param>
        /// <param name="quantityName">Descrizione	del	tipo	di	quantizzazione.</param>
        public QuantityType(Int32 quantityTypeId, String quantityName)
        {
            this.quantityTypeId = quantityTypeId;
            this.quantityName = quantityName;
        }
        /// <summary>
        /// Leaves quantityTypeId at 0 and quantityName null. Assigning such an object to
        /// QuantityTemplate.QuantityTypeEntity sets QuantityTemplateName to null.
        /// </summary>
        public QuantityType()
        { }
    }
}
