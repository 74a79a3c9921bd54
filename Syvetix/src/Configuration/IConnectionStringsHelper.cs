namespace Syvetix.Configuration {
    /// <summary>
    /// Looks up a named connection string in configuration.
    /// </summary>
    public interface IConnectionStringsHelper {
        /// <summary>
        ///     The get connection string.
        /// </summary>
        /// <param name="connectionName">
        ///     The connection name.
        /// </param>
        /// <returns>
        ///     The <see cref="string" />.
        /// </returns>
        string GetConnectionString(string connectionName);
    }
}
