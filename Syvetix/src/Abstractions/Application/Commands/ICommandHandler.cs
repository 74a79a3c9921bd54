/*
 * Handler contracts that CommandProcessor resolves by closing these generics over a command's
 * runtime type; the empty base gives all handlers one common type.
 */
using System.Threading.Tasks;

namespace Syvetix.Abstractions.Application.Commands {
    /// <summary>
    /// The base of every command handler.
    /// </summary>
    public interface ICommandHandler {
    }

    public interface ICommandHandler<in TCommand> : ICommandHandler
        where TCommand : ICommand {
        Task Handle(TCommand command);
    }

    public interface ICommandHandler<in TCommand, TResult> : ICommandHandler
        where TCommand : ICommand<TResult> {
        Task<TResult> Handle(TCommand command);
    }
}
