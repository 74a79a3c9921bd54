/*
 * Declares user-defined field lookups: a data source list and two-way key/value mapping.
 */
using System.Collections.Generic;

namespace IDpiDataSource.Models
{
    public interface IUserDefinedFields
    {
        List<string> getUserSafeDataSource();
        string GetValueFromKey(string key);
        string getKeyFromValue(string value);

    }
}
