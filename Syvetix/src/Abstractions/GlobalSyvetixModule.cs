/*
 * Registers the framework's core services in the IoC container during Initialize, then in
 * PostInitialize resolves the configuration service into a static property and runs every
 * registered IConfigurable. Initialize calls the base first and then maps each interface to its
 * implementation with either a singleton or a transient lifestyle. PostInitialize depends on those
 * registrations, above all IGSConfiguration, so it has to run after them. The static Configuration
 * property is shared across the process and stays null until PostInitialize resolves it.
 */
using Syvetix.Abstractions.Application;
using Syvetix.Abstractions.Application.Commands;
using Syvetix.Abstractions.Application.Queries;
using Syvetix.Abstractions.DependencyInjection;
using Syvetix.Abstractions.Events;
using Syvetix.Abstractions.Logging;
using Syvetix.Abstractions.Modules;
using Syvetix.Abstractions.Reflection;
using Syvetix.Configuration;
using Syvetix.Types;
using Syvetix.Utilities;
using System;

namespace Syvetix.Abstractions
{
    /// <summary>
    /// The global module for Syvetix framework.
    /// </summary>
    public sealed class GlobalSyvetixModule : SyvetixModule
    {
        /// <summary>
        /// Configuration wrapper instance to access the system settings and other configuration settings.
        /// </summary>
        public static IGSConfiguration Configuration { get; private set; }

        /// <summary>
        /// Method carries out the necessary initialization for this module.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            // Command and query processors are singletons, so every resolver shares one instance
            // of each.
            IocContainer.Register<ICommandProcessor, CommandProcessor>(DependencyLifeStyle.Singleton);
            IocContainer.Register<IQueryProcessor, QueryProcessor>(DependencyLifeStyle.Singleton);

            IocContainer.Register<ICurrentDateTimeProvider, CurrentDateTimeProvider>(DependencyLifeStyle.Singleton);

            // The validator is transient, so each resolution returns a new instance.
            IocContainer.Register<IValidator, SyvetixValidator>(DependencyLifeStyle.Transient);

            IocContainer.Register<IEventBus, InProcessEventBus>(DependencyLifeStyle.Singleton);
            IocContainer.Register<IEventBus, InProcessEventBus>(DependencyLifeStyle.Singleton);

            IocContainer.Register<ILogger, GSLogger>(DependencyLifeStyle.Singleton);
            IocContainer.Register<ILoggerConfiguration, DefaultLoggerConfiguration>(DependencyLifeStyle.Singleton);

            IocContainer.Register<IModuleFinder, DefaultModuleFinder>(DependencyLifeStyle.Transient);
            IocContainer.Register<ISyvetixModuleManager, SyvetixModuleManager>(DependencyLifeStyle.Transient);

            IocContainer.Register<IAssemblyFinder, DefaultAssemblyFinder>(DependencyLifeStyle.Singleton);
            IocContainer.Register<ITypeFinder, TypeFinder>(DependencyLifeStyle.Transient);

            IocContainer.Register<IAppSettingsHelper, AppSettingsHelper>(DependencyLifeStyle.Singleton);
            IocContainer.Register<IConnectionStringsHelper, ConnectionStringsHelper>(DependencyLifeStyle.Singleton);
            IocContainer.Register<ICustomConfigSectionsHelper, CustomConfigSectionsHelper>(DependencyLifeStyle.Singleton);

            IocContainer.Register<IFederalHolidayCalculator, FederalHolidayCalculator>(DependencyLifeStyle.Transient);
            // GSConfiguration is only registered here; it is first resolved in PostInitialize
            // below.
            IocContainer.Register<IGSConfiguration, GSConfiguration>(DependencyLifeStyle.Singleton);
            IocContainer.Register<IEmailAddressMasker, EmailAddressMasker>(DependencyLifeStyle.Singleton);
            IocContainer.Register<IPhoneNumberMasker, PhoneNumberMasker>(DependencyLifeStyle.Singleton);
        }

        /// <summary>
        /// Method carries out the actions post initialization of all modules.
        /// </summary>
        public override void PostInitialize()
        {
            // Any failure during resolution is rethrown as SyvetixInitializationException, with
            // the original error kept as its inner exception, so startup stops here instead of
            // continuing with a null Configuration.
            try
            {
                // Configuration is static, so this assignment is visible to all code in the
                // process; until this line runs it is null.
                Configuration = IocContainer.Resolve<IGSConfiguration>();
            }
            catch (Exception ex)
            {
                throw new SyvetixInitializationException("Tried to resolve an instance of IGSConfiguration but failed. Most likely this is because you need to register an instance of IConfiguration from Microsoft.Extensions.Configuration package.", ex);
            }

            // The IsRegistered check skips the configurer loop entirely when no IConfigurable has
            // been registered.
            if (IocContainer.IsRegistered<IConfigurable>())
            {
                var configurers = IocContainer.ResolveAll<IConfigurable>();
                foreach (var configurer in configurers)
                {
                    // Configurers run in the order ResolveAll returns them; if one throws, the
                    // exception leaves PostInitialize and the remaining configurers are not run.
                    configurer.Configure();
                }
            }
        }
    }
}
