using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using System.Reflection;
using Evmelia.ObroBex.Entities.Users;


using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Base.Features;


namespace Evmelia.ObroBex.Entities.Base.Application
{
    //eseguita quando avviato ObroBex.exe, contiene info di versione, ecc.
    public static class ApplicationInfo
    {
        /// <summary>
        /// Hook that returns the current functional area; the nullable return lets the callee
        /// report that there is none.
        /// </summary>
        public delegate FunctionalArea? GetCurrentFunctionalAreaDelegate();
        /// <summary>
        /// Null until assigned, and invoking it while null throws NullReferenceException, so
        /// callers need a null check or the hook must be set first.
        /// </summary>
        public static GetCurrentFunctionalAreaDelegate GetFunctionalAreaProc = null;
        public delegate void LogAuditDelegate(
                                 string entityId,
                                 string entityType,
                                 string operationType,
                                 string reasonDesc);

        /// <summary>
        /// Same rule as GetFunctionalAreaProc: null until assigned, so invoking it unset throws.
        /// </summary>
        public static LogAuditDelegate LogAuditProc = null;


        private static User _currentUser = null;
        public static User CurrentUser
        {
            get { return _currentUser; }
            set { _currentUser = value; }
        }

        /// <summary>
        /// True only when AppName equals this exact literal, compared case-sensitively; AppName
        /// comes from the startup assembly's description attribute unless a caller has set it
        /// since.
        /// </summary>
        public static bool IsField()
        {
            return (_appName == "SFS Field");
        }

        /// <summary>
        /// Starts null and is only filled through the setter, so readers must handle null until
        /// then.
        /// </summary>
        private static Dictionary<FunctionalArea, Functionality> _funcKeyList = null;

        public static Dictionary<FunctionalArea, Functionality> FuncKeyList
        {
            get { return _funcKeyList; }
            set { _funcKeyList = value; }
        }

        #region instance info

        private static string _appName = string.Empty;
        public static string AppName
        {
            get { return ApplicationInfo._appName; }
            set { ApplicationInfo._appName = value; }
        }


        private static string _appVersion = string.Empty;
        public static string AppVersion
        {
            get { return ApplicationInfo._appVersion; }
            set { ApplicationInfo._appVersion = value; }
        }

        private static string _appFileVersion = string.Empty;
        public static string AppFileVersion
        {
            get { return ApplicationInfo._appFileVersion; }
            set { ApplicationInfo._appFileVersion = value; }
        }




        /// <summary>
        /// Unlike the other strings this field has no initializer, so ProductName is null, not
        /// empty, when the startup assembly is missing or lacks a product attribute.
        /// </summary>
        private static string _productName;
        public static string ProductName
        {
            get { return ApplicationInfo._productName; }
            set { ApplicationInfo._productName = value; }
        }

        private static string _companyName = string.Empty;

        public static string CompanyName
        {
            get { return ApplicationInfo._companyName; }
            set { ApplicationInfo._companyName = value; }
        }

        private static string _productCopyright = string.Empty;
        public static string ProductCopyright
        {
            get { return ApplicationInfo._productCopyright; }
            set { ApplicationInfo._productCopyright = value; }
        }

        /// <summary>
        /// Public field backing HostName; writes through either the field or the property land in
        /// the same storage. The static constructor does not load it, so it stays empty until set.
        /// </summary>
        public static string _hostName = string.Empty;

        public static string HostName
        {
            get { return ApplicationInfo._hostName; }
            set { ApplicationInfo._hostName = value; }
        }

        /// <summary>
        /// Same pattern as _hostName: field and property share storage, and the value stays false
        /// until something sets it.
        /// </summary>
        public static bool _isTouch = false;

        public static bool IsTouch
        {
            get { return ApplicationInfo._isTouch; }
            set { ApplicationInfo._isTouch = value; }
        }

        #endregion


        /// <summary>
        /// Created once when the type initializes and exposed read-only, so every caller shares
        /// this single cache instance.
        /// </summary>
        private static FeatureDefinitionCache<FeatureCode> _featureDefCache = new FeatureDefinitionCache<FeatureCode>();

        public static FeatureDefinitionCache<FeatureCode> FeatureDefCache { get { return ApplicationInfo._featureDefCache; } }

        static ApplicationInfo()
        {
            #region Carica info risorsa application
            object[] attributes = null;

            // Returning here leaves every loaded value at its initializer, and since a static
            // constructor never runs twice, the assembly becoming available later changes nothing.
            if (Utilities.StartUpAssembly == null) return;

            // Each lookup takes the first attribute of the requested type; when none is present
            // the field keeps its empty initializer.
            attributes = Utilities.StartUpAssembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), true);
            if ((attributes != null) && (attributes.Length > 0))
                _appName = (attributes[0] as AssemblyDescriptionAttribute).Description;

            attributes = Utilities.StartUpAssembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), true);
            if ((attributes != null) && (attributes.Length > 0))
                _companyName = (attributes[0] as AssemblyCompanyAttribute).Company;

            attributes = Utilities.StartUpAssembly.GetCustomAttributes(typeof(AssemblyProductAttribute), true);
            if ((attributes != null) && (attributes.Length > 0))
                _productName = (attributes[0] as AssemblyProductAttribute).Product;

            attributes = Utilities.StartUpAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true);
            if ((attributes != null) && (attributes.Length > 0))
                _productCopyright = (attributes[0] as AssemblyCopyrightAttribute).Copyright;

            _appVersion = Utilities.StartUpAssembly.GetName().Version.ToString();

            attributes = Utilities.StartUpAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), true);
            if ((attributes != null) && (attributes.Length > 0))
                _appFileVersion = (attributes[0] as AssemblyFileVersionAttribute).Version;

            #endregion
        }


    }//fine classe ApplicationInfo
}//fine namespace
