using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.Extensions;

namespace Syvetix.WizardControl.WizardFactories
{
	/// <summary>
	/// Creates a wizard's pages by class name and decides their order. With caching on, a name
	/// always gives the same page instance, so going Back returns to the page as it was left.
	/// </summary>
	public abstract class DefaultPageCachingFactory
	{
		private readonly Dictionary<string, WizardPage> cache = new Dictionary<string, WizardPage>(StringComparer.Ordinal);
		private readonly bool cachePages;

		protected DefaultPageCachingFactory(WizardState ws, bool cachePages)
		{
			State = ws;
			this.cachePages = cachePages;
		}

		public WizardState State { get; }

		internal IEnumerable<WizardPage> CachedPages => cache.Values;

		public abstract WizardPage GetFirst();

		/// <summary>
		/// The page after the page created under <paramref name="id"/>; null when there is none.
		/// </summary>
		public abstract WizardPage GetNext(string id);

		/// <summary>
		/// The page whose class is named <paramref name="pageName"/> (case-sensitive), looked up in
		/// the factory's own assembly, preferring the factory's namespace.
		/// </summary>
		protected WizardPage GetCachedPage(string pageName)
		{
			WizardPage page;
			if (cachePages && cache.TryGetValue(pageName, out page) && !page.IsDisposed)
				return page;

			Type factoryType = GetType();
			// A type that cannot load here leaves the others, the page among them, to be searched.
			Type pageType = factoryType.Assembly.GetLoadableTypes()
				.Where(t => t.Name == pageName && typeof(WizardPage).IsAssignableFrom(t) && !t.IsAbstract)
				.OrderBy(t => t.Namespace == factoryType.Namespace ? 0 : 1)
				.FirstOrDefault();
			if (pageType == null)
				throw new InvalidOperationException("No wizard page named '" + pageName + "' in " + factoryType.Assembly.GetName().Name + ".");

			page = (WizardPage)Activator.CreateInstance(pageType);
			page.PageId = pageName;
			page.State = State;
			if (cachePages)
				cache[pageName] = page;
			return page;
		}
	}
}
