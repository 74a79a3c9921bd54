using Syvetix.Abstractions.DependencyInjection;
using Syvetix.Abstractions.Modules;
using Syvetix.Abstractions.Reflection;
using System;

namespace Syvetix.Abstractions
{
    /// <summary>
    /// Initializes basic services and dependencies
    /// </summary>
    /// <see cref="IDisposable" />
    public class SyvetixBootstrapper : IDisposable
    {
        #region Members

        /// <summary>
        /// Whether we are disposed
        /// </summary>
        protected bool IsDisposed;

        /// <summary>
        /// The module manager we are going to use
        /// </summary>
        private ISyvetixModuleManager _moduleManager;

        #endregion Members

        /// <summary>
        /// Initializes a new instance of the <see cref="SyvetixBootstrapper"/> class with the specified ioc manager.
        /// </summary>
        /// <param name="iocManager">The ioc manager.</param>
        public SyvetixBootstrapper(IIocContainer iocManager)
        {
            // The container is stored here but nothing is registered until Initialize is called.
            IocContainer = iocManager;
        }

        #region Properties

        /// <summary>
        /// The ioc container
        /// </summary>
        public IIocContainer IocContainer { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Closes this instance.
        /// </summary>
        /// <see cref="IDisposable.Dispose"/>
        public virtual void Dispose()
        {
            // The flag makes Dispose idempotent, so modules are shut down at most once even if
            // Dispose is called repeatedly.
            if (IsDisposed)
            {
                return;
            }

            // The flag is set before shutdown starts, so a second Dispose call returns early even
            // if shutdown throws.
            IsDisposed = true;

            // The module manager is null when Initialize was never called, and in that case there
            // is nothing to shut down.
            if (_moduleManager != null)
            {
                _moduleManager.ShutdownModules();
            }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public virtual void Initialize()
        {
            // The same container instance is registered under all three of its interfaces, so a
            // resolve of any of them returns this container.
            IocContainer.Register<IIocContainer>(IocContainer);
            IocContainer.Register<IIocRegistrar>(IocContainer);
            IocContainer.Register<IIocResolver>(IocContainer);

            // The finder and manager services are registered here before any module runs, because
            // resolving the module manager on the next lines needs them.
            IocContainer.Register<ITypeFinder, TypeFinder>(DependencyLifeStyle.Singleton);
            IocContainer.Register<IModuleFinder, DefaultModuleFinder>(DependencyLifeStyle.Singleton);
            IocContainer.Register<ISyvetixModuleManager, SyvetixModuleManager>(DependencyLifeStyle.Singleton);

            // The manager is kept in a field so that Dispose can shut down the same modules that
            // were initialized here.
            _moduleManager = IocContainer.Resolve<ISyvetixModuleManager>();
            _moduleManager.InitializeModules();
        }

        #endregion Methods
    }
}
