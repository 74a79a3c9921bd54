/*
 * Tests the Syvetix application layer using small types declared here. The command and query
 * processors validate a request and then dispatch it to the handler registered for its type. The
 * bootstrapper finds the modules in this assembly and runs them in DependsOn order. The in-process
 * event bus stamps an event's source and runs every registered handler. Modules and handlers log
 * into the static lists ApplicationTests.Calls and RecordingHandler.Seen, which each test that
 * uses them clears first and asserts on afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Syvetix.Abstractions;
using Syvetix.Abstractions.Application;
using Syvetix.Abstractions.Application.Commands;
using Syvetix.Abstractions.Application.Queries;
using Syvetix.Abstractions.Events;
using Syvetix.Abstractions.Modules;
using Syvetix.Abstractions.Reflection;
using Syvetix.Utilities;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// Both properties are [Required], so an empty RenameCommand yields exactly two validation
    /// errors.
    /// </summary>
    public class RenameCommand : ICommand
    {
        [Required] public string Name { get; set; }
        [Required] public string Reason { get; set; }
    }

    /// <summary>
    /// A command with a result; its handler returns the length of Text.
    /// </summary>
    public class CountCommand : ICommand<int>
    {
        public string Text { get; set; }
    }

    public class LookupQuery : IQuery<string>
    {
        [Required] public string Key { get; set; }
    }

    /// <summary>
    /// One object implements all three handler interfaces, and ContainerWithHandlers registers it
    /// under each one, so Handled reflects every call.
    /// </summary>
    public class AppHandlers : ICommandHandler<RenameCommand>, ICommandHandler<CountCommand, int>, IQueryHandler<LookupQuery, string>
    {
        public List<string> Handled { get; } = new List<string>();

        /// <summary>
        /// Records the name so that tests can tell whether validation stopped the call before it
        /// reached here.
        /// </summary>
        public Task Handle(RenameCommand command)
        {
            Handled.Add(command.Name);
            return Task.CompletedTask;
        }

        public Task<int> Handle(CountCommand command) => Task.FromResult(command.Text.Length);

        public Task<string> Handle(LookupQuery query) => Task.FromResult("value of " + query.Key);
    }

    public class PayrollClosed : SyvetixEvent
    {
        public int Batch { get; set; }
    }

    public class RecordingHandler : IEventHandler<PayrollClosed>
    {
        /// <summary>
        /// Static because the bus receives the instances registered in the container; guarded by a
        /// lock because handlers continue after Task.Yield and may run at the same time.
        /// </summary>
        public static readonly List<string> Seen = new List<string>();
        private readonly string _name;
        private readonly bool _fail;

        public RecordingHandler(string name, bool fail)
        {
            _name = name;
            _fail = fail;
        }

        public async Task Handle(PayrollClosed e)
        {
            // Yields first, so each handler completes asynchronously and the bus has to await it.
            await Task.Yield();
            // Entries read name:batch:source, for example a:7:payroll.
            lock (Seen) Seen.Add($"{_name}:{e.Batch}:{e.EventSource}");
            // Throws only after recording, so the failure test can show that this handler ran as
            // well.
            if (_fail) throw new InvalidOperationException(_name);
        }
    }

    // Declared before the module it depends on, so the order below comes from DependsOn, not from the scan.
    [DependsOn(typeof(FirstTestModule))]
    public class SecondTestModule : SyvetixModule
    {
        /// <summary>
        /// Registering TestConfigurer as an IConfigurable is what puts the configure step into
        /// Calls.
        /// </summary>
        public override void Initialize()
        {
            ApplicationTests.Calls.Add("init Second");
            IocContainer.Register<IConfigurable, TestConfigurer>();
        }

        public override void Shutdown() => ApplicationTests.Calls.Add("shutdown Second");
    }

    public class FirstTestModule : SyvetixModule
    {
        public override void PreInitialize() => ApplicationTests.Calls.Add("pre First");
        public override void Initialize() => ApplicationTests.Calls.Add("init First");
        public override void Shutdown() => ApplicationTests.Calls.Add("shutdown First");
    }

    public class TestConfigurer : IConfigurable
    {
        /// <summary>
        /// Reads Region from the configuration the bootstrapper picked up; with the test's
        /// in-memory value this logs configure east.
        /// </summary>
        public void Configure() => ApplicationTests.Calls.Add("configure " + GlobalSyvetixModule.Configuration["Region"]);
    }

    public class ApplicationTests
    {
        public static readonly List<string> Calls = new List<string>();

        /// <summary>
        /// Returns both the container and the handler object, so a test can dispatch through the
        /// container and then inspect Handled.
        /// </summary>
        private static (TestContainer, AppHandlers) ContainerWithHandlers()
        {
            var container = new TestContainer();
            var handlers = new AppHandlers();
            container.Register<ICommandHandler<RenameCommand>>(handlers);
            container.Register<ICommandHandler<CountCommand, int>>(handlers);
            container.Register<IQueryHandler<LookupQuery, string>>(handlers);
            return (container, handlers);
        }

        [Fact]
        public async Task CommandsAndQueriesReachTheirHandlers()
        {
            var (container, handlers) = ContainerWithHandlers();
            var commands = new CommandProcessor(container, new SyvetixValidator());
            var queries = new QueryProcessor(container, new SyvetixValidator());

            await commands.Process(new RenameCommand { Name = "Ann", Reason = "typo" });
            Assert.Equal(new[] { "Ann" }, handlers.Handled);
            // abcd has four characters, so the handler returns 4.
            Assert.Equal(4, await commands.Process(new CountCommand { Text = "abcd" }));
            Assert.Equal("value of k1", await queries.Process(new LookupQuery { Key = "k1" }));
        }

        [Fact]
        public async Task InvalidCommandOrQueryIsRejectedBeforeAnyHandler()
        {
            var (container, handlers) = ContainerWithHandlers();
            var commands = new CommandProcessor(container, new SyvetixValidator());
            var queries = new QueryProcessor(container, new SyvetixValidator());

            var ex = await Assert.ThrowsAsync<SyvetixValidationException>(() => commands.Process(new RenameCommand()));
            Assert.Equal(2, ex.ValidationErrors.Count);
            // FriendlyMessage is the error messages joined with a comma and a space.
            Assert.Equal(string.Join(", ", ex.ValidationErrors.Select(e => e.ErrorMessage)), ex.FriendlyMessage);
            await Assert.ThrowsAsync<SyvetixValidationException>(() => queries.Process(new LookupQuery()));
            // A null request fails with ArgumentNullException, not with a validation exception.
            await Assert.ThrowsAsync<ArgumentNullException>(() => commands.Process(null));
            Assert.Empty(handlers.Handled);
        }

        [Fact]
        public void BootstrapperRunsModulesInDependencyOrderAndShutsThemDownInReverse()
        {
            Calls.Clear();
            // Points the assembly finder at this test assembly so that the module scan finds the
            // two test modules.
            DefaultAssemblyFinder.Instance.EntryAssembly = typeof(ApplicationTests).Assembly;
            var container = new TestContainer();
            container.Register<IConfiguration>(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["Region"] = "east" }).Build());

            var bootstrapper = new SyvetixBootstrapper(container);
            bootstrapper.Initialize();

            // First's PreInitialize runs, then Initialize for First before Second because Second
            // depends on it, then the configurers.
            Assert.Equal(new[] { "pre First", "init First", "init Second", "configure east" }, Calls);
            Assert.IsType<CommandProcessor>(container.Resolve<ICommandProcessor>());
            // The bootstrapper also registers a federal holiday calculator, which treats 25
            // December as a holiday.
            Assert.True(container.Resolve<IFederalHolidayCalculator>().IsFederalHoliday(new DateTime(2024, 12, 25)));

            bootstrapper.Dispose();
            // A second Dispose must not repeat shutdown: exactly two shutdown entries, in reverse
            // dependency order, follow the four startup entries.
            bootstrapper.Dispose();
            Assert.Equal(new[] { "shutdown Second", "shutdown First" }, Calls.Skip(4));
        }

        [Fact]
        public void NonModuleTypeCannotTakePartInModuleLoading()
        {
            // string is not a SyvetixModule, so asking for its dependencies throws.
            Assert.Throws<SyvetixInitializationException>(() => SyvetixModule.FindDependedModuleTypes(typeof(string)));
        }

        [Fact]
        public async Task EventBusSetsTheSourceAndRunsEveryHandler()
        {
            RecordingHandler.Seen.Clear();
            var container = new TestContainer();
            container.Register<IEventHandler<PayrollClosed>>(new RecordingHandler("a", false));
            container.Register<IEventHandler<PayrollClosed>>(new RecordingHandler("b", false));
            var bus = new InProcessEventBus(container);

            await bus.Trigger("payroll", new PayrollClosed { Batch = 7 });

            // Sorted before comparing because the order in which handlers finish is not fixed.
            Assert.Equal(new[] { "a:7:payroll", "b:7:payroll" }, RecordingHandler.Seen.OrderBy(s => s));
        }

        [Fact]
        public async Task EventBusReportsAFailingHandlerAfterTheOthersRan()
        {
            RecordingHandler.Seen.Clear();
            var container = new TestContainer();
            container.Register<IEventHandler<PayrollClosed>>(new RecordingHandler("bad", true));
            container.Register<IEventHandler<PayrollClosed>>(new RecordingHandler("good", false));
            var bus = new InProcessEventBus(container);

            // Triggered without a source; the failing handler's exception surfaces even though
            // another handler is registered after it.
            var ex = await Assert.ThrowsAsync<InvalidOperationException>(() => bus.Trigger(new PayrollClosed { Batch = 1 }));

            Assert.Equal("bad", ex.Message);
            // The good handler still ran, and the source part of its entry is empty because none
            // was passed.
            Assert.Contains("good:1:", RecordingHandler.Seen);
        }
    }
}
