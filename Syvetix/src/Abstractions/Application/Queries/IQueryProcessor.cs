/*
 * Runs a query and returns its typed result asynchronously.
 */
using System.Threading.Tasks;

namespace Syvetix.Abstractions.Application.Queries {
    public interface IQueryProcessor {
        Task<TResult> Process<TResult>(IQuery<TResult> query);
    }
}
