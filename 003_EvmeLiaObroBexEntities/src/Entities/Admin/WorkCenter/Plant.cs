/*
 * Holds a plant's code, description and a Default flag on a serializable BaseEntity; the setters
 * store values without any checks.
 */
using System;

namespace Evmelia.ObroBex.Entities.Admin.WorkCenter
{
    [Serializable()]
    public class Plant : BaseEntity
    {
        private string _codePlant;
        private string _descPlant;
        private bool _default;
        
        #region Public Properties
        public bool Default { get { return _default; } set { _default = value; } }

        public string CodePlant { get { return _codePlant; } set { _codePlant = value; } }

        public string PlantDescription { get { return _descPlant; } set { _descPlant = value; } }


        #endregion
    }
}
