/*
 * Defines an attribute allowed on any code element that carries a field name and a length. The
 * one-argument constructor leaves the length at its default of 255, and the two-argument one
 * replaces it.
 */
using System;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Base.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class TrackingStructField : System.Attribute
    {
        private int _length = 255;
        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }
        private string _fieldName = "";
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }


        public TrackingStructField(string fieldName)
        {
            _fieldName = fieldName;
        }

        public TrackingStructField(string fieldName, int length)
        {
            _length = length;
            _fieldName = fieldName;
        }
    }
}
