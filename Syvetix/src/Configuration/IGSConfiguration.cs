/*
 * Read-only lookup of configuration strings by key through an indexer.
 */
namespace Syvetix.Configuration {
    public interface IGSConfiguration {
        string this[string key] { get; }
    }
}
