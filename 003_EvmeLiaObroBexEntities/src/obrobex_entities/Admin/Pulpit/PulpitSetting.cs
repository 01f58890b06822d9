/*
 * Holds the settings of a pulpit keyed by its Pulpit name: barcode reader and scale models,
 * channels and serial ports, printer and copy count, credentials, screen size, window buttons,
 * printing mode, field functions and enabled workcenters. The copy constructor backs Clone and
 * CreateClone. It rebuilds the workcenter list and FieldFunction through their own copy
 * constructors, so the clone gets its own collection and FieldFunction instance. Equals,
 * GetHashCode and Compare all rest on Pulpit alone.
 */
using System;
using Evmelia.ObroBex.Entities.Admin.WorkCenter;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Admin.Pulpit
{
	public class PulpitSetting : BaseEntity
	{
		private string _pulpit;
		private BarcodeReaderModel _barcodeModel;
		private BCChannel _barcodeChannel;
		private string _barcodeSerialPort;
		private ScaleModel _scaleModel;
		private ScaleChannel _scaleChannel;
		private string _scaleSerialPort;
		private string _printer;
		private byte _labelCopies;
		private string _login;
		private string _password;
		private TypePulpit _type;
		private string _securityKey;
		/// <summary>
		/// Defaults of 1024 by 768, with both window buttons enabled, apply to new instances; the
		/// copy constructor overwrites them from the source.
		/// </summary>
		private int _screenWidth = 1024;
		private int _screenHeight = 768;
		private bool _minimizeEnabled = true;
		private bool _maximizeEnabled = true;
		private EntityCollection<Evmelia.ObroBex.Entities.Admin.WorkCenter.Workcenter> _enabledWorkCenters;
		private FieldFunction _fieldFunction;
        private string _userLogin;
        private PrintingModes _printingMode;

		/// <summary>
		/// Starts with an empty workcenter collection and a new FieldFunction, so both are non-null
		/// on a fresh instance.
		/// </summary>
		public PulpitSetting()
		{
			_enabledWorkCenters = new EntityCollection<Workcenter>();
			_fieldFunction = new FieldFunction();
		}

		/// <summary>
		/// Copies the scalar and string settings from copy. The workcenters are rebuilt one by one
		/// with new Workcenter(w) into a new collection, so adding or removing entries on either
		/// object leaves the other's list unchanged.
		/// </summary>
		public PulpitSetting(PulpitSetting copy)
		{
			_pulpit = copy.Pulpit;
			_barcodeModel = copy.BarcodeModel;
			_barcodeChannel = copy.Channel;
			_barcodeSerialPort = copy.BarcodeSerialPort;
			_scaleModel = copy.pScaleModel;
			_scaleChannel = copy.ScaleChannel;
			_scaleSerialPort = copy.ScaleSerialPort;
			_screenWidth = copy.ScreenWidth;
			_screenHeight = copy.ScreenHeight;
			_printer = copy.Printer;
			_labelCopies = copy.LabelCopies;
			_login = copy.Login;
			_password = copy.Password;
			_type = copy.Type;
			_securityKey = copy.SecurityKey;
			_minimizeEnabled = copy.MinimizeEnabled;
			_maximizeEnabled = copy.MaximizeEnabled;
			_printingMode = copy.PrintingMode;

			_enabledWorkCenters = new EntityCollection<Workcenter>();
			_fieldFunction = new FieldFunction(copy.FieldFunction);
			foreach (Workcenter w in copy.EnabledWorkCenters)
				_enabledWorkCenters.Add(new Workcenter(w));
		}

        public string UserLogin
        {
            get { return _userLogin; }
            set { _userLogin = value; }
        }

        public FieldFunction FieldFunction
		{
			get { return _fieldFunction; }
			set { _fieldFunction = value; }
		}

        /// <summary>
        /// Virtual, so a subclass can return its own copy; CreateClone routes the BaseEntity-level
        /// clone through it.
        /// </summary>
        public virtual PulpitSetting Clone()
        {
            PulpitSetting b = new PulpitSetting(this);
            return b;
        }

        public override BaseEntity CreateClone()
        {
            return this.Clone();
        }

        public bool MaximizeEnabled
		{
			get { return _maximizeEnabled; }
			set { _maximizeEnabled = value; }
		}

		public bool MinimizeEnabled
		{
			get { return _minimizeEnabled; }
			set { _minimizeEnabled = value; }
		}

		public string SecurityKey
		{
			get { return _securityKey; }
			set { _securityKey = value; }
		}

		public TypePulpit Type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Builds a new TypePulpitEnum wrapper around the current Type on every read.
		/// </summary>
		public TypePulpitEnum TypeObj
		{
			get { return new TypePulpitEnum(_type); }
		}

		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}

		public string Login
		{
			get { return _login; }
			set { _login = value; }
		}

		public string Printer
		{
			get { return _printer; }
			set { _printer = value; }
		}

		public byte LabelCopies
		{
			get { return _labelCopies; }
			set { _labelCopies = value; }
		}

		public BarcodeReaderModel BarcodeModel
		{
			get { return _barcodeModel; }
			set { _barcodeModel = value; }
		}
        
		/// <summary>
		/// Channel and BarcodeChannel read and write the same field, as do pScaleModel and
		/// ScaleModel, so setting either alias changes both.
		/// </summary>
		public BCChannel Channel
		{
			get { return _barcodeChannel; }
			set { _barcodeChannel = value; }
        }

        public BCChannel BarcodeChannel
        {
            get { return _barcodeChannel; }
            set { _barcodeChannel = value; }
        }

        public string BarcodeSerialPort
		{
			get { return _barcodeSerialPort; }
			set { _barcodeSerialPort = value; }
		}

		public ScaleModel pScaleModel
		{
			get { return _scaleModel; }
			set { _scaleModel = value; }
		}

        public ScaleModel ScaleModel
        {
            get { return _scaleModel; }
            set { _scaleModel = value; }
        }

        public ScaleChannel ScaleChannel
		{
			get { return _scaleChannel; }
			set { _scaleChannel = value; }
		}

		public string ScaleSerialPort
		{
			get { return _scaleSerialPort; }
			set { _scaleSerialPort = value; }
		}

		public int ScreenWidth
		{
			get { return _screenWidth; }
			set { _screenWidth = value; }
		}

		public int ScreenHeight
		{
			get { return _screenHeight; }
			set { _screenHeight = value; }
		}

		/// <summary>
		/// Height comes before width, so the defaults give "768 X 1024".
		/// </summary>
		public string ScreenResolution
		{
			get { return _screenHeight.ToString() + " X " + _screenWidth.ToString(); }
		}

		public string Pulpit
		{
			get { return _pulpit; }
			set { _pulpit = value; }
		}

		public EntityCollection<Workcenter> EnabledWorkCenters
		{
			get { return _enabledWorkCenters; }
			set { _enabledWorkCenters = value; }
		}

		/// <summary>
		/// Each name is followed by a semicolon, e.g. workcenters A and B give "A;B;". An empty
		/// collection gives an empty string, and a null one gives ";".
		/// </summary>
		public string EnabledWorkCentersCommaList
		{
			get
			{
				if (_enabledWorkCenters == null) return ";";
				String str = String.Empty;
				foreach (Workcenter w in _enabledWorkCenters)
					str += w.Name + ";";
				return str;
			}
		}

		public Evmelia.ObroBex.Entities.ApplicationEnums.PrintingModes PrintingMode
		{
			get { return _printingMode; }
			set { _printingMode = value; }
		}

		/// <summary>
		/// Two settings are equal when their Pulpit strings match under ordinal, case-sensitive
		/// equality. A null or non-PulpitSetting argument gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool toRet = false;
			if (obj != null && obj is PulpitSetting)
			{
				toRet = ((PulpitSetting)obj).Pulpit == _pulpit;
			}
			return toRet;
		}

		/// <summary>
		/// Hashes Pulpit alone to stay consistent with Equals. Pulpit must be non-null before the
		/// object is hashed, for example as a dictionary key.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Pulpit.GetHashCode();
		}

		/// <summary>
		/// BaseEntity comparison reduces to the same Pulpit-name equality.
		/// </summary>
		public override bool Compare(BaseEntity match)
		{
			return this.Equals(match);
		}
	}
}
