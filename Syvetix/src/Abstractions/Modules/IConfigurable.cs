/*
 * Marks a type that configures itself through one parameterless call.
 */
namespace Syvetix.Abstractions.Modules {
    public interface IConfigurable {
        void Configure();
    }
}
