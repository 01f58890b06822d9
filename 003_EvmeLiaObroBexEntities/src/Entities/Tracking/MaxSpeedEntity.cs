namespace Evmelia.ObroBex.Entities.Tracking
{
    using System;

    /// <summary>
    /// Entity che identifica la velocità massima di produzione della linea per workcenter
    /// </summary>
    public class MaxSpeedEntity : BaseEntity
    {
        /// <summary>
        /// There is no [DataContract] on this class, and Id is an int rather than a Guid as in the
        /// log entities. The default constructor leaves the strings null, Speed and Thickness 0,
        /// and DateMod at DateTime.MinValue.
        /// </summary>
        private int _id;
        private string _workcenter;

        private string _productCode;
        private string _productVersion;
        private string _productDesc;
        private float _speed;

        private float _thickness;
        private DateTime _dateMod;

        /// <summary>
        /// Restituisce e imposta l'id (int32) 
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Restituisce e imposta il workcenter
        /// </summary>
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        /// <summary>
        /// Restituisce e imposta il productcode
        /// </summary>
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        /// <summary>
        /// Restituisce e imposta il productversion
        /// </summary>
        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }
        
        /// <summary>
        /// Restituisce e imposta la descrizione del prodotto         
        /// </summary>
        public string ProductDescription
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }

        /// <summary>
        /// Restituisce e imposta la velocità
        /// </summary>
        public float Speed
        {
            // float holds about 7 significant digits. A stored 0.1 is not exactly 0.1, so equality
            // tests against decimal input can fail.
            get { return _speed; }
            set { _speed = value; }
        }
        
        /// <summary>
        /// Restituisce e imposta lo spessore 
        /// </summary>
        public float Thickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }

        /// <summary>
        /// Restituisce e imposta la data di modifica
        /// </summary>
        public DateTime DateMod
        {
            get { return _dateMod; }
            set { _dateMod = value; }
        }
        
        /// <summary>
        /// Costruttore
        /// </summary>
        public MaxSpeedEntity()
        {

        }
    }
}
