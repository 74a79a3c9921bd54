/*
 * Starts up and shuts down the application's modules as a group.
 */
namespace Syvetix.Abstractions.Modules {
    public interface ISyvetixModuleManager {
        void InitializeModules();
        void ShutdownModules();
    }
}
