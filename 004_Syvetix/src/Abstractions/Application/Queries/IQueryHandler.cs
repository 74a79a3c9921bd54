using System.Threading.Tasks;

namespace Syvetix.Abstractions.Application.Queries {
    /// <summary>
    /// Each query type gets one handler that returns its result type.
    /// </summary>
    public interface IQueryHandler<in TQuery, TResult> : IQueryHandler
        where TQuery : IQuery<TResult> {
        Task<TResult> Handle(TQuery query);
    }
}
