/*
 * Writes and removes plugin registrations in the local machine registry, one subkey per plugin
 * under a root for each category. Each public Register method maps its category to a root path,
 * and console methods also add a group subkey. They all pass through Register, which stores the
 * plugin's assembly path and type name plus optional flags. The two setup categories then reopen
 * the same key to add a status category. Unregister methods build the same path through
 * SubKeyCombine and pass it to CleanUpKey, so a plugin is removed only when called with the same
 * category and key name it was registered with.
 */
using System.IO;
using Microsoft.Win32;
using NorteNor.Application.SDK.Install.SecuritySetup;

namespace NorteNor.Application.SDK.Install
{
    public static class Registrar
    {
        #region Constants


        /// <summary>
        /// Root for console plugins, with the five console groups nested under it. For example,
        /// RegisterMyData("X") writes ClientConsole\MyData\X under this path.
        /// </summary>
        private const string regKeyConsoleRoot =
            @"SOFTWARE\NorteNor\DPPT\Plugins\ClientConsole";

        private const string regKeySecuritySetup =
            @"SOFTWARE\NorteNor\DPPT\Plugins\SecuritySetup";

        private const string regKeyUserSetup =
            @"SOFTWARE\NorteNor\DPPT\Plugins\UserSetup";

        private const string regKeyTokens =
            @"SOFTWARE\NorteNor\DPPT\Plugins\Tokens";

        private const string regKeyVerifyIdentity =
            @"SOFTWARE\NorteNor\DPPT\Plugins\VerifyIdentity";

        private const string regSubKeyMyIdentity =
            @"MyIdentity";

        private const string regSubKeyMyData =
            @"MyData";

        private const string regSubKeyMyDevice =
            @"MyDevice";

        private const string regSubKeyAdvanced =
            @"Advanced";

        private const string regSubKeyCredentialManager =
            @"CredentialManager";

        /// <summary>
        /// Value names written into each plugin key. CodeBase and Class are always written; the
        /// three flag values only when requested.
        /// </summary>
        private const string regValPlugin =
            "CodeBase",
            regValClassName =
            "Class",
			regValElevation =
			"Elevation",
			regValOrderHint =
			"OrderHint",
			regValShowAsTool =
			"ShowAsTool";

		/// <summary>
		/// Written only by the SecuritySetup and UserSetup registrations, as the enum member name,
		/// for example "Credentials".
		/// </summary>
		private const string regValSetupStatusCategory =
			"StatusCategory";

        #endregion

        #region	General

        /// <summary>
        /// Registers under the console root with relativeSubKey used as given, so it may already
        /// carry a group prefix such as MyData\X.
        /// </summary>
        public static void RegisterConsole (
            string relativeSubKey,
            System.Type pluginType,
            int orderHint = 0,
            bool elevation = false,
            bool showAsTool = false)
        {
            Register(regKeyConsoleRoot, relativeSubKey, pluginType, orderHint, elevation, showAsTool);
		}

        public static void RegisterMyIdentity(
            string keyName,
            System.Type pluginType,
            int orderHint = 0,
            bool elevation = false,
            bool showAsTool = false)
        {
            RegisterConsole(SubKeyCombine(regSubKeyMyIdentity, keyName), pluginType, orderHint, elevation, showAsTool);
        }

        public static void RegisterMyData(
            string keyName,
            System.Type pluginType,
            int orderHint = 0,
            bool elevation = false,
            bool showAsTool = false)
        {
            RegisterConsole(SubKeyCombine(regSubKeyMyData, keyName), pluginType, orderHint, elevation, showAsTool);
        }

        public static void RegisterMyDevice(
            string keyName,
            System.Type pluginType,
            int orderHint = 0,
            bool elevation = false,
            bool showAsTool = false)
        {
            RegisterConsole(SubKeyCombine(regSubKeyMyDevice, keyName), pluginType, orderHint, elevation, showAsTool);
        }

        public static void RegisterAdvanced(
            string keyName,
            System.Type pluginType,
            int orderHint = 0,
            bool elevation = false,
            bool showAsTool = false)
        {
            RegisterConsole(SubKeyCombine(regSubKeyAdvanced, keyName), pluginType, orderHint, elevation, showAsTool);
        }

        public static void RegisterCredentialManager(
            string keyName,
            System.Type pluginType,
            int orderHint = 0,
            bool elevation = false,
            bool showAsTool = false)
        {
            RegisterConsole (SubKeyCombine(regSubKeyCredentialManager, keyName), pluginType, orderHint, elevation, showAsTool);
        }

        public static void RegisterSecuritySetup (string keyName, System.Type pluginType, PluginStatusCategory category, int orderHint = 0)
        {
            // SecuritySetup plugins are always registered with the elevation flag set and never as
            // a tool. The key this creates is then reopened to add the status category.
            Register(regKeySecuritySetup, keyName, pluginType, orderHint, true, false);
			using ( var key = Registry.LocalMachine.CreateSubKey(SubKeyCombine(regKeySecuritySetup, keyName)) )
			{
				key.SetValue (regValSetupStatusCategory, category.ToString(), RegistryValueKind.String);
			}
		}

        public static void RegisterUserSetup(string keyName, System.Type pluginType, PluginStatusCategory statusCategory, int orderHint = 0)
        {
            // Unlike security setup, user setup registers without elevation.
            Register(regKeyUserSetup, keyName, pluginType, orderHint, false, false);
            using ( var key = Registry.LocalMachine.CreateSubKey(SubKeyCombine(regKeyUserSetup, keyName)) )
            {
                key.SetValue (regValSetupStatusCategory, statusCategory.ToString(), RegistryValueKind.String);
            }
        }

        public static void RegisterToken (string keyName, System.Type pluginType, int orderHint = 0)
        {
            Register(regKeyTokens, keyName, pluginType, orderHint, false, false);
        }

       	public static void RegisterVerifyIdentity (string keyName, System.Type pluginType, int orderHint = 0)
        {
            Register(regKeyVerifyIdentity, keyName, pluginType, orderHint, false, false);
        }

        public static void UnregisterConsole (string relativeSubKey)
        {
            Unregister(regKeyConsoleRoot, relativeSubKey);
		}

        public static void UnregisterMyIdentity(string keyName)
        {
            UnregisterConsole(SubKeyCombine(regSubKeyMyIdentity, keyName));
        }

        public static void UnregisterMyData(string keyName)
        {
            UnregisterConsole(SubKeyCombine(regSubKeyMyData, keyName));
        }

        public static void UnregisterMyDevice(string keyName)
        {
            UnregisterConsole(SubKeyCombine(regSubKeyMyDevice, keyName));
        }

        public static void UnregisterAdvanced(string keyName)
        {
            UnregisterConsole(SubKeyCombine(regSubKeyAdvanced, keyName));
        }

        public static void UnregisterCredentialManager(string keyName)
        {
            UnregisterConsole(SubKeyCombine(regSubKeyCredentialManager, keyName));
        }

        public static void UnregisterSecuritySetup (string keyName)
        {
            Unregister(regKeySecuritySetup, keyName);
        }

        public static void UnregisterUserSetup(string keyName)
        {
            Unregister(regKeyUserSetup, keyName);
        }

        public static void UnregisterToken (string keyName)
        {
            Unregister(regKeyTokens, keyName);
        }

      	public static void UnregisterVerifyIdentity (string keyName)
        {
            Unregister(regKeyVerifyIdentity, keyName);
        }

        /// <summary>
        /// Creates or opens the plugin key and writes CodeBase and Class as strings. OrderHint is
        /// stored only when positive, and Elevation and ShowAsTool only as 1 when true, so zero or
        /// false leaves the value unwritten. A value left by an earlier registration of the same
        /// key stays in place.
        /// </summary>
        private static void Register (
            string rootKey,
            string relativeSubKey,
            System.Type pluginType,
            int orderHint,
            bool elevation,
            bool showAsTool)
        {
            using ( var key = Registry.LocalMachine.CreateSubKey(SubKeyCombine(rootKey, relativeSubKey)) )
            {
                key.SetValue(regValPlugin, AssemblyPath(pluginType), RegistryValueKind.String);
                key.SetValue(regValClassName, pluginType.FullName, RegistryValueKind.String);
				if ( orderHint > 0 ) key.SetValue (regValOrderHint, orderHint, RegistryValueKind.DWord);
				if ( elevation ) key.SetValue (regValElevation, 1, RegistryValueKind.DWord);
				if ( showAsTool ) key.SetValue (regValShowAsTool, 1, RegistryValueKind.DWord);
           }
        }

        private static void Unregister (string rootKey, string relativeSubKey)
        {
            CleanUpKey(SubKeyCombine(rootKey, relativeSubKey));
        }

        /// <summary>
        /// First tries to delete the key outright. DeleteSubKey with false does not throw on a
        /// missing key, but it does throw when the key still has child keys. In that case the
        /// fallback keeps the key and its children and deletes only the key's own values. Every
        /// failure in either step, including a key that cannot be opened, is swallowed, so
        /// unregistering never reports an error.
        /// </summary>
        private static void CleanUpKey (string subkey)
        {
            try {
                Registry.LocalMachine.DeleteSubKey(subkey, false);
              	return;
            } catch {}

			try {
				using ( var key = Registry.LocalMachine.OpenSubKey(subkey, true) )
			    {
					var names = key.GetValueNames();
					foreach (string name in names)
						key.DeleteValue(name);
			    }
			} catch {}
        }

        private static string AssemblyPath (System.Type pluginType)
        {
            try {
                return Path.GetFullPath(new System.Uri(pluginType.Assembly.CodeBase).LocalPath);
            } catch {}
            return Path.GetFullPath(pluginType.Assembly.Location);
		}

        /// <summary>
        /// Joins the two parts with one backslash, so ("MyData", "Lock") gives "MyData\Lock". If
        /// either part is empty the other is returned unchanged, so an empty key name makes the
        /// category root itself the target.
        /// </summary>
        private static string SubKeyCombine(string root, string subkey)
        {
            if (string.IsNullOrEmpty(root)) return subkey;
            if (string.IsNullOrEmpty(subkey)) return root;
            return root + "\\" + subkey;
        }

        #endregion
    }
}
