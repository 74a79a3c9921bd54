/*
 * Keeps per-user string settings in a dictionary backed by an XML file under the user's
 * application data folder, and exposes one public property for the last certificate serial seen
 * per server and database. The dictionary is fetched lazily on first use through _UserSettings.
 * Typed getters parse its string values and fall back to defaults. Each change writes the whole
 * dictionary back through GeneralProperties. Resolving the file path creates its folders when they
 * are absent, so even a read can touch the disk.
 */
using Syvetix.GSUtils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector
{
    public class MachineLocalSettings
    {
        #region Special Variables

        private static Dictionary<string, string> _userSettingsContainer;
        /// <summary>
        /// Fetched once and then reused for the life of the process, so edits made to the file by
        /// anything else after the first access are not seen here.
        /// </summary>
        private static Dictionary<string, string> _UserSettings
        {
            get
            {
                if (_userSettingsContainer == null)
                {
                    _userSettingsContainer = GeneralProperties.GetApplicationSettings(DPIUserSettingsXML);
                }

                return _userSettingsContainer;
            }
        }

        /// <summary>
        /// Writes only for a new name, so an existing value, even an empty one, is left untouched.
        /// </summary>
        private static void SaveSettingIfNotExists(string name, string value)
        {
            if (!_UserSettings.ContainsKey(name))
            {
                SetUserSetting(name, value);
            }
        }

        private static string GetSettingAsString(string settingName)
        {
            if (string.IsNullOrEmpty(settingName))
                return string.Empty;

            if (_UserSettings.ContainsKey(settingName))
                return _UserSettings[settingName];

            return string.Empty;
        }

        /// <summary>
        /// A missing or unparseable value yields DateTime.MinValue, which a caller cannot tell
        /// apart from a stored minimum date.
        /// </summary>
        private static DateTime GetSettingAsDateTime(string settingName)
        {
            DateTime dtParsedDateTime;
            if (DateTime.TryParse(GetSettingAsString(settingName), out dtParsedDateTime))
                return dtParsedDateTime;

            return DateTime.MinValue;
        }
        /// <summary>
        /// Parsing follows the current culture, so a value such as "1,5" reads differently
        /// depending on regional settings.
        /// </summary>
        private static double GetSettingAsDouble(string settingName)
        {
            double dblParsedDbl;
            if (double.TryParse(GetSettingAsString(settingName), out dblParsedDbl))
                return dblParsedDbl;

            return 0;
        }

        private static bool GetSettingAsBool(string settingName)
        {
            bool blnParsedBool;
            if (bool.TryParse(GetSettingAsString(settingName), out blnParsedBool))
                return blnParsedBool;

            return false;
        }

        /// <summary>
        /// A null or empty name is ignored. Otherwise the value is added or replaced and the full
        /// dictionary is saved at once, so each call costs one file write.
        /// </summary>
        private static void SetUserSetting(string name, string value)
        {
            if (string.IsNullOrEmpty(name))
                return;

            _UserSettings[name] = value;

            GeneralProperties.SaveApplicationSettings(_UserSettings, DPIUserSettingsXML);
        }

        private static void RemoveUserSetting(string name)
        {
            if (string.IsNullOrEmpty(name))
                return;

            // Saves only when a key was actually removed, so removing an absent name causes no
            // write.
            if (_UserSettings.Remove(name))
            {
                GeneralProperties.SaveApplicationSettings(_UserSettings, DPIUserSettingsXML);
            }
        }

        #endregion

        #region Primitive Methods



        #endregion

        #region Methods & Properties

        private static string DPIUserSettingsXML
        {
            get
            {
                return Path.Combine(DPIUserApplicationDirectory, "UserSettings.xml");
            }
        }

        private static string DPIUserApplicationDirectory
        {
            get
            {
                // This runs on every path lookup, so the folders are recreated if they are deleted
                // while the program runs.
                string strApplicationDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syvetix\\Payroll Inspector");

                if (!(Directory.Exists(strApplicationDirectory)))
                {
                    string strRootDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syvetix");

                    if (!(Directory.Exists(strRootDirectory)))
                    {
                        Directory.CreateDirectory(strRootDirectory);
                    }

                    Directory.CreateDirectory(strApplicationDirectory);
                }

                return strApplicationDirectory;
            }
        }

        private static string lastCertSerialForCompanyKey
        {
            get
            {
                // For server "srv" and database "db" the key is "LastSeenCertificate~SRV~DB".
                // Upper-casing makes the lookup ignore case. When the server or user name is empty
                // the key is empty, so the public getter returns an empty string and the setter
                // stores nothing.
                if (!string.IsNullOrEmpty(MainForm.serverName) && !string.IsNullOrEmpty(MainForm.userName))
                {
                    return "LastSeenCertificate~" + MainForm.serverName.ToUpper() + "~" + MainForm.databaseName.ToUpper();
                }

                return "";
            }
        }

        #endregion

        #region Public Methods & Properties

        public static string LastCertSerialForLoggedInCompany
        {
            get
            {
                return GetSettingAsString(lastCertSerialForCompanyKey);
            }
            set
            {
                SetUserSetting(lastCertSerialForCompanyKey, value);
            }
        }

        #endregion
    }
}
