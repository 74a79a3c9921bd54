/*
 * Builder hook that makes a configuration builder create an AppConfigConfigurationProvider; it
 * holds no state.
 */
using Microsoft.Extensions.Configuration;

namespace Syvetix.Configuration
{
    public class AppConfigConfigurationSource : IConfigurationSource
    {
        public IConfigurationProvider Build(IConfigurationBuilder builder)
        {
            return new AppConfigConfigurationProvider();
        }
    }
}
