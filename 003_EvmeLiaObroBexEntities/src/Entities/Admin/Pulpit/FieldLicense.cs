/*
 * Holds three license-related strings, Pulpit, Workcenters and Key, each starting as an empty
 * string rather than null.
 */
namespace Evmelia.ObroBex.Entities.Admin.Pulpit
{
    public class FieldLicense
    {
        private string _pulpit = string.Empty;
        public string Pulpit { get { return _pulpit; } set { _pulpit = value; } }

        private string _workcenters = string.Empty;
        public string Workcenters { get { return _workcenters; } set { _workcenters = value; } }

        private string _key = string.Empty;
        public string Key { get { return _key; } set { _key = value; } }
    }
}
