/*
 * Base data for a work center: name, description, area, capacity limits stored as bytes, a consume
 * mode, machine and allowed-coupling arrays, and layout payloads kept as byte arrays and
 * XmlDocuments. Two read-only properties flatten the machine and coupling arrays into ';'-joined
 * strings. The six-argument constructor splits a machine list in that same format, so a joined
 * list can be passed back in. The copy constructor clones every array and XML document, so
 * changing the copy's collections leaves the source untouched. NameDescription and ToString build
 * display text from the name.
 */
using System;
using System.Xml;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Common.Admin
{
    /// <summary>
    /// Classe astratta workcenter
    /// </summary>
    public abstract class AbstractWorkcenter : BaseEntity
    {
        private string _name;
        private string _description;
        /// <summary>
        /// These limits and _maxVerifiedBatches are bytes, so each ranges from 0 to 255.
        /// </summary>
        private byte _maxPoInProc;
        private byte _maxLoadedBatches;
        private ConsumeMode _consumeModality;
        private string[] _machines;
        private BatchCoupling[] _allowedCoupling;
        private Byte[] _image;
        private XmlDocument _layout=null;
        private bool _tracking;
        private Guid _manager;
        private Byte[] _gridLayout;
        private XmlDocument _fieldPlugins;
        private XmlDocument _managerPlugins;
        private bool _scrap;
        private string _area;
        private byte _maxVerifiedBatches;

        public byte MaxVerifiedBatches
        {
            get { return _maxVerifiedBatches; }
            set { _maxVerifiedBatches = value; }
        }


        public string Area
        {
            get { return _area; }
            set { _area = value; }
        }

        public bool Scrap 
        {
            get { return _scrap; }
            set { _scrap = value; }
        }

        public XmlDocument ManagerPlugins
        { 
            get{return _managerPlugins;}
            set{_managerPlugins=value;}
        }

        public XmlDocument FieldPlugins 
        {
            get { return _fieldPlugins; }
            set { _fieldPlugins = value; }       
        }

        public Byte[] GridLayOut 
        {
            get { return _gridLayout; }
            set { _gridLayout = value; }
        }
        
        /// <summary>
        /// Personalizzazione della vista del manager
        /// </summary>
        public XmlDocument Layout
        {
            get { return _layout; }
            set { _layout = value; }
        }

        /// <summary>
        /// Immagine da usare nel manager esterno AIS
        /// </summary>
        public Byte[] Image
        {
            get { return _image; }
            set { _image = value; }
        }
        /// <summary>
        /// Modalità produttiva del central master
        /// </summary>
        public ConsumeMode ConsumeModality
        {
            get { return _consumeModality; }
            set { _consumeModality = value; }
        }

        /// <summary>
        /// Maps each coupling through BatchCouplingEnum.BatchCouplingEnumToDb and joins the results
        /// with ';'. For example, two couplings whose database codes are p and q give "p;q". A null
        /// or empty array gives an empty string.
        /// </summary>
        public string AllowedCouplingCommaSeparated
        {
            get
            {
                if ( _allowedCoupling == null )
                    return string.Empty;

                // The output array has the same length, so entry i holds the code for
                // _allowedCoupling[i] and the original order is kept.
                string[] coupling = new string[_allowedCoupling.Length];

                for ( int i = 0; i < coupling.Length; i++ )
                {
                    coupling[i] = BatchCouplingEnum.BatchCouplingEnumToDb(_allowedCoupling[i]);
                }

                // Convert.ToString(';') produces the one-character string that string.Join needs
                // as its separator.
                return string.Join(Convert.ToString(';'), coupling);
            }
        }

        /// <summary>
        /// Accoppiamenti permessi
        /// </summary>
        public BatchCoupling[] AllowedCoupling
        {
            get { return _allowedCoupling; }
            set { _allowedCoupling = value; }
        }

        /// <summary>
        /// mtsLine
        /// </summary>
        public string MachinesCommaSeparated
        {
            // Joins the machine names in stored order with ';', so {"M1","M2"} becomes "M1;M2"; a
            // null array gives an empty string. This is the format the six-argument constructor
            // splits.
            get
            {
                if ( _machines == null )
                    return string.Empty;
                return string.Join(Convert.ToString(';'), _machines);
            }
        }
        public string[] Machines
        {
            get { return _machines; }
            set { _machines = value; }
        }

        /// <summary>
        /// Max po inprog
        /// </summary>
        public byte MaxPoInProc
        {
            get { return _maxPoInProc; }
            set { _maxPoInProc = value; }
        }
        /// <summary>
        /// Max batch caricabili
        /// </summary>
        public byte MaxLoadedBatches
        {
            get { return _maxLoadedBatches; }
            set { _maxLoadedBatches = value; }
        }

        /// <summary>
        /// Nome centro di lavoro
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Descrizione di lavoro
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Nome descrizione
        /// </summary>
        public string NameDescription
        {
            // Name, then " :", then the description: Name "WC1" and Description "Cutting" give
            // "WC1 :Cutting". A null or empty description gives Name alone, which can itself be
            // null.
            get { if (!String.IsNullOrEmpty(Description)) return Name + " :" + Description; else return Name;  }
        }

        /// <summary>
        /// Se vero il tracking è acceso
        /// (Solo per il tracking capsule )
        /// </summary>
        public bool Tracking 
        {
            get { return _tracking; }
            set { _tracking = value; }
        }

        /// <summary>
        /// Guid dell'utente associato
        /// </summary>
        public Guid Manager
        {
            get { return _manager; }
            set { _manager = value; }
        }

        /// <summary>
        /// Costruttore vuoto
        /// </summary>
        public AbstractWorkcenter()
        {
        }

        /// <summary>
        /// Costruttore minimalista
        /// </summary>
        /// <param name="name"></param>
        public AbstractWorkcenter( string name)
        {
            _name = name;
        }

        /// <summary>
        /// /// Costuttore 
        /// </summary>
        /// <param name="workcenterName"></param>
        /// <param name="description"></param>
        /// <param name="area"></param>
        /// <param name="maxPoInProc"></param>
        /// <param name="maxLoadedBatches"></param>
        /// <param name="machines"></param>
        public AbstractWorkcenter( string workcenterName , string description , string area , byte maxPoInProc, byte maxLoadedBatches, string machines)      
        {
            _name = workcenterName;
            _description = description;
            _maxPoInProc = maxPoInProc;
            _maxLoadedBatches = maxLoadedBatches;
            // Only this constructor sets MaxVerifiedBatches to 10; the parameterless and name-only
            // constructors leave it at 0.
            _maxVerifiedBatches = 10;
            _area = area;
            // A null or empty machines string leaves _machines null. Otherwise "M1;M2" becomes
            // {"M1","M2"}, and a trailing ';' adds an empty last entry, because Split keeps empty
            // parts.
            if ( !string.IsNullOrEmpty(machines) )
            _machines = machines.Split( new Char[] { ';' } );
        }
        /// <summary>
        /// Costruttore di clonazione
        /// </summary>
        /// <param name="copy"></param>
        public AbstractWorkcenter ( AbstractWorkcenter copy )
        {
            // copy must not be null. Strings, enums, bools, bytes and the Guid are assigned
            // directly, and each array or XmlDocument below is cloned only when the source has
            // one.
            _name = copy.Name;
            _description = copy.Description;
            _maxPoInProc = copy.MaxPoInProc;
            _maxLoadedBatches = copy.MaxLoadedBatches;
            _consumeModality = copy.ConsumeModality;

            // Array.Clone returns a new array holding the same elements, so adding to or replacing
            // entries on either side doesn't affect the other; a null source stays null rather
            // than becoming an empty array.
            if ( copy.Machines != null ) 
                _machines = (string[])copy.Machines.Clone();
            if ( copy.AllowedCoupling != null )
                _allowedCoupling = (BatchCoupling[])copy.AllowedCoupling.Clone();
            if ( copy.Image != null )
                _image = (Byte[])copy.Image.Clone();
            if ( copy.Layout != null )
            {
                // XmlDocument.Clone copies the whole node tree, so editing nodes in either
                // document does not change the other.
                _layout = (XmlDocument)copy.Layout.Clone();
            }
            _tracking = copy.Tracking;
            _manager = copy.Manager;
            if ( copy.GridLayOut != null )
                _gridLayout = (Byte[])copy.GridLayOut.Clone();
            if ( copy.FieldPlugins != null)
            {
                _fieldPlugins = (XmlDocument)copy.FieldPlugins.Clone();
            }
            if ( copy.ManagerPlugins != null )
            {
                _managerPlugins = (XmlDocument)copy.ManagerPlugins.Clone();
            
            }
            _scrap=copy.Scrap;
            _area = copy.Area;
            _maxVerifiedBatches = copy.MaxVerifiedBatches;
        }

        /// <summary>
        /// Returns Name only, which is null for an instance made with the parameterless
        /// constructor.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
