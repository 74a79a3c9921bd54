using System.Threading.Tasks;

namespace Syvetix.Abstractions.Application.Queries {
    /// <summary>
    /// The base of every query handler.
    /// </summary>
    public interface IQueryHandler {
    }

    /// <summary>
    /// Each query type gets one handler that returns its result type.
    /// </summary>
    public interface IQueryHandler<in TQuery, TResult> : IQueryHandler
        where TQuery : IQuery<TResult> {
        Task<TResult> Handle(TQuery query);
    }
}
