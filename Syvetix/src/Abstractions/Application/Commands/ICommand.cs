namespace Syvetix.Abstractions.Application.Commands {
    /// <summary>
    /// A command without a result.
    /// </summary>
    public interface ICommand {
    }

    /// <summary>
    /// A command whose handler returns a TResult.
    /// </summary>
    public interface ICommand<TResult> : ICommand {
    }
}
