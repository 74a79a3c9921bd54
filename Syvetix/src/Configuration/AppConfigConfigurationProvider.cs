/*
 * Exposes .config appSettings and connection strings as a Microsoft.Extensions.Configuration
 * provider. Values are read from ConfigurationManager on each TryGet and are never copied into the
 * base data store.
 */
using System.Collections.Generic;
using System.Configuration;
using Microsoft.Extensions.Configuration;

namespace Syvetix.Configuration
{
    public class AppConfigConfigurationProvider : ConfigurationProvider
    {
        public override IEnumerable<string> GetChildKeys(
            IEnumerable<string> earlierKeys,
            string parentPath)
        {
            var keys = new List<string>(earlierKeys);

            // Children are listed only at the root, so nested sections add no keys.
            if (parentPath == null)
            {
                keys.AddRange(ConfigurationManager.AppSettings.AllKeys);

                foreach (ConnectionStringSettings connectionStringSetting in ConfigurationManager.ConnectionStrings)
                {
                    // The prefix is the same one TryGet strips, so a listed key such as
                    // "ConnectionStrings:Main" resolves back to the Main entry.
                    keys.Add("ConnectionStrings:" + connectionStringSetting.Name);
                }
            }

            return keys;
        }

        public override bool TryGet(string key,
            out string value)
        {
            value = null;
            value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                // Only "ConnectionStrings" is tested, with no colon. A key such as
                // "ConnectionStringsX" takes this branch, the Replace finds nothing to remove, and
                // the whole key is looked up.
                if (key.StartsWith("ConnectionStrings"))
                {
                    value = ConfigurationManager.ConnectionStrings[key.Replace("ConnectionStrings:", "")]?.ConnectionString;
                }
                else
                {
                    // A key without the prefix falls back to a connection string with that exact
                    // name, so a bare name also resolves.
                    value = ConfigurationManager.ConnectionStrings[key]?.ConnectionString;
                }
            }

            return value != null;
        }
    }
}
