/*
 * Looks up a connection string by name through IGSConfiguration, using the
 * "ConnectionStrings:<name>" key form that the configuration sources resolve.
 */
using Syvetix.Abstractions.DependencyInjection;

namespace Syvetix.Configuration
{
    public class ConnectionStringsHelper : IConnectionStringsHelper, ISingletonDependency
    {
        public ConnectionStringsHelper(IGSConfiguration configuration)
        {
            this.Configuration = configuration;
        }

        public IGSConfiguration Configuration { get; }

        public string GetConnectionString(string connectionName)
        {
            return Configuration["ConnectionStrings:" + connectionName];
        }

    }
}
