/*
 * Validates each command, then resolves a handler for the command's runtime type from the
 * container and calls Handle through dynamic dispatch. Validation comes first, so an invalid
 * command throws SyvetixValidationException before any handler is resolved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Syvetix.Abstractions.DependencyInjection;
using Syvetix.Conditions;

namespace Syvetix.Abstractions.Application.Commands {
    public class CommandProcessor : ICommandProcessor, ISingletonDependency {
        public CommandProcessor(IIocResolver resolver, IValidator validator) {
            Condition.Requires(resolver, "resolver").IsNotNull();
            Condition.Requires(validator, "validator").IsNotNull();
            this.Resolver = resolver;
            this.Validator = validator;
        }

        private IIocResolver Resolver { get; }
        private IValidator Validator { get; }

        public Task Process(ICommand command) {
            Condition.Requires(command, "command").IsNotNull();
            this.Validate(command);

            // Closes the generic over the runtime type, so a derived command is routed to its own
            // handler rather than one for ICommand.
            Type commandHandlerType = typeof(ICommandHandler<>).MakeGenericType(command.GetType());
            dynamic commandHandler = Resolver.Resolve(commandHandlerType);
            // Casting to dynamic binds Handle to the concrete handler and command types at run
            // time.
            return commandHandler.Handle((dynamic) command);
        }

        public Task<TResult> Process<TResult>(ICommand<TResult> command) {
            Condition.Requires(command, "command").IsNotNull();
            this.Validate(command);

            // The result type comes from the static TResult, so a registered handler must declare
            // that same result type.
            Type commandHandlerType = typeof(ICommandHandler<,>).MakeGenericType(command.GetType(), typeof(TResult));
            dynamic commandHandler = Resolver.Resolve(commandHandlerType);
            return commandHandler.Handle((dynamic) command);
        }

        private void Validate(ICommand command) {
            var results = new List<ValidationResult>();

            if (!Validator.ValidateObject(command, results)) {
                throw new SyvetixValidationException(results);
            }
        }
    }
}
