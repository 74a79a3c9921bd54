using System.Collections.Generic;
using System.Data.SqlClient;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// Per-company settings held in memory, behind a single static instance.
    /// </summary>
    public class GSCloudSettingStore
    {
        private static GSCloudSettingStore singletonStore = null;

        /// <summary>
        /// Stays null until InitForCompany has run.
        /// </summary>
        public static GSCloudSettingStore MySettings
        {
            get
            {
                return singletonStore;
            }
        }
        int parentCompanyID;
        int childCompanyName;

        Dictionary<string, object> settings;

        private GSCloudSettingStore(int _parentCompanyID, int _childCompanyName)
        {
            parentCompanyID = _parentCompanyID;
            childCompanyName = _childCompanyName;

            settings = new Dictionary<string, object>();
        }

        /// <summary>
        /// This fills out the singleton to be the right object for the right company.
        /// </summary>
        /// <param name="parentCompanyID">The integer value of the ID of the parent company</param>
        /// <param name="childCompanyName">The integer value identifying the child company</param>
        public static void InitForCompany(int parentCompanyID, int childCompanyName)
        {
            GSCloudSettingStore.singletonStore = new GSCloudSettingStore(parentCompanyID,childCompanyName);


        }


        /// <summary>
        /// A missing key reads as null, so a key that is absent cannot be told apart from one
        /// stored with a null value.
        /// </summary>
        public object this[string key]
        {
            get
            {
                if (this.Settings.ContainsKey(key))
                    return this.settings[key];
                else
                    return null;
            }
            set
            {
                this.Settings[key] = value;
            }
        }

        public Dictionary<string, object> Settings
        {
            get
            {
                return settings;
            }

        }



    }
}
