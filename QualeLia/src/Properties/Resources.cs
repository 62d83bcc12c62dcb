/*
 * Provides localized message texts from the assembly's embedded resources, filling product and
 * application name placeholders into each one. A lazily created ResourceManager serves both the
 * name lookups and the message lookups. The three names are read once, in whatever Culture is set
 * at that first read, and are cached in static fields. Every message property instead reads its
 * text again on each access through GetString. Setting Culture before the first access therefore
 * fixes the language of the names, while messages also follow later changes.
 */
#pragma warning disable
using System;
using System.Globalization;
using System.Resources;

namespace QualeLia.Properties
{
    public partial class Resources
    {
        /// <summary>
        /// Created on first use by the ResourceManager getter and reused for every later lookup.
        /// </summary>
        private static ResourceManager _resourceMan = null;
        /// <summary>
        /// Null until Culture is set; a null culture makes ResourceManager use the thread's current
        /// UI culture.
        /// </summary>
        private static CultureInfo _resourceCulture = null;
        /// <summary>
        /// Placeholder strings, assigned their fixed values on the first GetString call.
        /// </summary>
        private static string _productNameTag = null;
        private static string _shortProductNameTag = null;
        private static string _applicationNameTag = null;
        /// <summary>
        /// Cached name values; once non-null they are never read from resources again, so a later
        /// Culture change does not affect them.
        /// </summary>
        private static string _productName = null;
        private static string _shortProductName = null;
        private static string _applicationName = null;

        internal Resources()
        {
        }

        // Looks up a resource string and fills in the product and application name tags.
        internal static string GetString(string key, CultureInfo resourceCulture)
        {
            // If the key is absent from the resources this returns null, and the Replace call
            // below then throws a NullReferenceException.
            string text = ResourceManager.GetString(key, resourceCulture);

            if (_productNameTag == null)
                _productNameTag = "<<%PN%>>";
            // Replacement runs product name, then short name, then application name, so a later
            // tag that appears inside an inserted name is still replaced; for example, with
            // ProductName X, the text '<<%PN%>> failed' becomes 'X failed'.
            text = text.Replace(_productNameTag, ProductName);

            if (_shortProductNameTag == null)
                _shortProductNameTag = "<<%SP%>>";
            // A name that resolves to null removes its tag, since string.Replace treats a null new
            // value as empty.
            text = text.Replace(_shortProductNameTag, ShortProductName);

            if (_applicationNameTag == null)
                _applicationNameTag = "<<%MA%>>";
            text = text.Replace(_applicationNameTag, ApplicationName);

            return text;
        }

        public static string ProductName
        {
            get { return GetName(ref _productName, "IDS_PRODUCT_NAME"); }
        }

        public static string ShortProductName
        {
            get { return GetName(ref _shortProductName, "IDS_SHORT_PRODUCT_NAME"); }
        }

        public static string ApplicationName
        {
            get { return GetName(ref _applicationName, "IDS_APPLICATION_NAME"); }
        }

        // Reads a name once and keeps it in its field.
        private static string GetName(ref string name, string key)
        {
            // Names are read straight from the ResourceManager, not through GetString, so any tag
            // inside a name value stays unreplaced.
            if (name == null)
                name = ResourceManager.GetString(key, _resourceCulture);
            return name;
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceMan == null)
                {
                    // The base name must match the embedded resource's full name in this assembly;
                    // otherwise the first lookup throws MissingManifestResourceException.
                    _resourceMan = new ResourceManager("QualeLia.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get { return _resourceCulture; }
            // Affects every later message lookup, but affects the names only if none has been
            // cached yet.
            set { _resourceCulture = value; }
        }

        /// <summary>
        /// Each message property reads the key formed by prefixing its own name with IDS_ and is
        /// not cached, so two reads around a Culture change can return different texts.
        /// </summary>
        public static string W_ALLDOMAINSDISABLED
        {
            get { return GetString("IDS_W_ALLDOMAINSDISABLED", _resourceCulture); }
        }

        public static string W_LOGON_METHODS
        {
            get { return GetString("IDS_W_LOGON_METHODS", _resourceCulture); }
        }

        public static string E_ALLDOMAINSDISABLED
        {
            get { return GetString("IDS_E_ALLDOMAINSDISABLED", _resourceCulture); }
        }

        public static string E_DELETEUSER
        {
            get { return GetString("IDS_E_DELETEUSER", _resourceCulture); }
        }

        public static string W_SESSION_METHODS
        {
            get { return GetString("IDS_W_SESSION_METHODS", _resourceCulture); }
        }

        public static string E_BAD_LOGON_POLICY_USER
        {
            get { return GetString("IDS_E_BAD_LOGON_POLICY_USER", _resourceCulture); }
        }

        public static string W_NO_LOGON_METHODS_USER
        {
            get { return GetString("IDS_W_NO_LOGON_METHODS_USER", _resourceCulture); }
        }

        public static string CRED_SET
        {
            get { return GetString("IDS_CRED_SET", _resourceCulture); }
        }

        public static string CRED_REQUIRED
        {
            get { return GetString("IDS_CRED_REQUIRED", _resourceCulture); }
        }

        public static string CRED_NOTSET
        {
            get { return GetString("IDS_CRED_NOTSET", _resourceCulture); }
        }

        public static string W_NO_SESSION_METHODS
        {
            get { return GetString("IDS_W_NO_SESSION_METHODS", _resourceCulture); }
        }

        public static string W_NO_LOGON_METHODS_ADMIN
        {
            get { return GetString("IDS_W_NO_LOGON_METHODS_ADMIN", _resourceCulture); }
        }

        public static string OK_TOOLTIP
        {
            get { return GetString("IDS_OK_TOOLTIP", _resourceCulture); }
        }

        public static string FAILED_TOOLTIP
        {
            get { return GetString("IDS_FAILED_TOOLTIP", _resourceCulture); }
        }

        public static string BIOSWARNING_TOOLTIP
        {
            get { return GetString("IDS_BIOSWARNING_TOOLTIP", _resourceCulture); }
        }

        public static string SESSION_FAILED_TOOLTIP
        {
            get { return GetString("IDS_SESSION_FAILED_TOOLTIP", _resourceCulture); }
        }

        public static string SESSION_OK_TOOLTIP
        {
            get { return GetString("IDS_SESSION_OK_TOOLTIP", _resourceCulture); }
        }

        public static string E_ADD_TOBIOS
        {
            get { return GetString("IDS_E_ADD_TOBIOS", _resourceCulture); }
        }

        public static string E_REMOVE_FROMBIOS
        {
            get { return GetString("IDS_E_REMOVE_FROMBIOS", _resourceCulture); }
        }

        public static string DISABLED_TOOLTIP
        {
            get { return GetString("IDS_DISABLED_TOOLTIP", _resourceCulture); }
        }

        public static string SESSION_AUTOMATIC_TOOLTIP
        {
            get { return GetString("IDS_SESSION_AUTOMATIC_TOOLTIP", _resourceCulture); }
        }

        /// <summary>
        /// Group labels are looked up like messages, so they too get placeholders filled and follow
        /// Culture on every read.
        /// </summary>
        public static string GROUP_ADMINISTRATORS
        {
            get { return GetString("IDS_GROUP_ADMINISTRATORS", _resourceCulture); }
        }

        public static string GROUP_USERS
        {
            get { return GetString("IDS_GROUP_USERS", _resourceCulture); }
        }

        public static string E_BIOSFULL
        {
            get { return GetString("IDS_E_BIOSFULL", _resourceCulture); }
        }

        public static string GROUP_UNKNOWN
        {
            get { return GetString("IDS_GROUP_UNKNOWN", _resourceCulture); }
        }

        public static string W_LOGON_RELIABLE
        {
            get { return GetString("IDS_W_LOGON_RELIABLE", _resourceCulture); }
        }

        public static string W_SESSION_RELIABLE
        {
            get { return GetString("IDS_W_SESSION_RELIABLE", _resourceCulture); }
        }

        public static string W_LOGON_RELIABLE_ADDITIONAL
        {
            get { return GetString("IDS_W_LOGON_RELIABLE_ADDITIONAL", _resourceCulture); }
        }

        public static string W_SESSION_RELIABLE_ADDITIONAL
        {
            get { return GetString("IDS_W_SESSION_RELIABLE_ADDITIONAL", _resourceCulture); }
        }

        public static string E_RELIABLE_LOGON_POLICY_ADMIN_ADDITIONAL
        {
            get { return GetString("IDS_E_RELIABLE_LOGON_POLICY_ADMIN_ADDITIONAL", _resourceCulture); }
        }

        public static string Q_RELIABLE_LOGON_POLICY_USER_ADDITIONAL
        {
            get { return GetString("IDS_Q_RELIABLE_LOGON_POLICY_USER_ADDITIONAL", _resourceCulture); }
        }

        public static string E_BAD_LOGON_POLICY_ADMIN
        {
            get { return GetString("IDS_E_BAD_LOGON_POLICY_ADMIN", _resourceCulture); }
        }

        /// <summary>
        /// A new property of this kind needs its IDS_ key present in the embedded resources, or the
        /// lookup in GetString returns null and the text replacement throws.
        /// </summary>
        public static string E_RELIABLE_LOGON_POLICY_ADMIN
        {
            get { return GetString("IDS_E_RELIABLE_LOGON_POLICY_ADMIN", _resourceCulture); }
        }
    }
}
