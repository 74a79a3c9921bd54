/*
 * Entry point that runs a command, with or without a typed result.
 */
using System.Threading.Tasks;

namespace Syvetix.Abstractions.Application.Commands {
    public interface ICommandProcessor {
        Task Process(ICommand command);
        Task<TResult> Process<TResult>(ICommand<TResult> command);
    }
}
