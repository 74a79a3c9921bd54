using System.Configuration;

namespace Syvetix.Configuration {
    /// <summary>
    /// Reads a typed custom section from configuration; TSection must derive from
    /// ConfigurationSection, so only framework-defined sections apply.
    /// </summary>
    public interface ICustomConfigSectionsHelper {
        /// <summary>
        ///     The get config section.
        /// </summary>
        /// <param name="sectionName">
        ///     The section name.
        /// </param>
        /// <typeparam name="TSection">
        ///     The type of the section to return, must extend ConfigurationSection
        /// </typeparam>
        /// <returns>
        ///     The <see cref="TSection" />.
        /// </returns>
        TSection GetSection<TSection>(string sectionName) where TSection : ConfigurationSection;
    }
}
