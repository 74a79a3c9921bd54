/*
 * Repository contract that finds an aggregate root by its key and saves one, returning the saved
 * entity; it carries the ITransientDependency marker the way CommandProcessor carries
 * ISingletonDependency.
 */
using Syvetix.Abstractions.DependencyInjection;
using Syvetix.Abstractions.Domain;
using System.Threading.Tasks;

namespace Syvetix.Abstractions.Domain.Repositories {
    /// <summary>
    /// The base of every repository.
    /// </summary>
    public interface IRepository {
    }

    public interface IRepository<TEntity,in TEntityKey> : IRepository, ITransientDependency 
        where TEntity : IAggregateRoot<TEntityKey>
        where TEntityKey : Key {
        Task<TEntity> FindByID(TEntityKey key);
        Task<TEntity> Save(TEntity entity);
    }
}
