/*
 * Returns a named section of the .config file cast to the caller's section type; a missing section
 * yields null.
 */
using System.Configuration;
using Syvetix.Abstractions.DependencyInjection;

namespace Syvetix.Configuration
{
    public class CustomConfigSectionsHelper : ICustomConfigSectionsHelper, ISingletonDependency
    {
        public TSection GetSection<TSection>(string sectionName) where TSection : ConfigurationSection
        {
            return (TSection)ConfigurationManager.GetSection(sectionName);
        }
    }
}
