using Syvetix.Abstractions.Application;
using Syvetix.Abstractions.DependencyInjection;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Syvetix.Conditions;

namespace Syvetix.Abstractions.Application.Queries
{
    /// <summary>
    /// Processes queries by passing them to their handlers.
    /// </summary>
    public class QueryProcessor : IQueryProcessor, ISingletonDependency
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="resolver">The IOC resolver.</param>
        /// <param name="validator">The validator.</param>
        public QueryProcessor(IIocResolver resolver, IValidator validator)
        {
            Condition.Requires(resolver, nameof(resolver)).IsNotNull();
            Condition.Requires(validator, nameof(validator)).IsNotNull();
            Resolver = resolver;
            Validator = validator;
        }

        /// <summary>
        /// The IOC resolver.
        /// </summary>
        private IIocResolver Resolver { get; }

        /// <summary>
        /// The validator.
        /// </summary>
        private IValidator Validator { get; }

        /// <summary>
        /// Performs a query.
        /// </summary>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="query">The query.</param>
        /// <returns></returns>
        public Task<TResult> Process<TResult>(IQuery<TResult> query)
        {
            Condition.Requires(query, nameof(query)).IsNotNull();
            Validate(query);
            // The handler is found by the query's runtime type paired with TResult. It must be
            // registered for exactly that pair.
            var handlerType = typeof(IQueryHandler<,>).MakeGenericType(query.GetType(), typeof(TResult));
            // Resolve is called outside any scope, unlike the event bus.
            dynamic handler = Resolver.Resolve(handlerType);
            // Dynamic dispatch reaches Handle on the closed generic handler type.
            Task<TResult> result = handler.Handle((dynamic)query);
            return result;
        }

        /// <summary>
        /// Validates a query.
        /// </summary>
        /// <typeparam name="T">The query result type.</typeparam>
        /// <param name="query">The query.</param>
        private void Validate<T>(IQuery<T> query)
        {
            var validationErrors = new List<ValidationResult>();
            // Validation runs before the handler is resolved, so an invalid query never reaches a
            // handler.
            if (!Validator.ValidateObject(query, validationErrors))
            {
                throw new SyvetixValidationException(validationErrors);
            }
        }
    }
}
