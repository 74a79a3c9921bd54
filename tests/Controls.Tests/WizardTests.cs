/*
 * Tests a wizard control that gets its pages from a page-caching factory. NameFactory hands out
 * NamePage and then SummaryPage, and both pages share one NameState. The tests click the control's
 * own buttons, found by name. They check which page is shown, which buttons are visible or
 * enabled, the order of page setup calls and which button is reported when the wizard quits. For
 * each test the fixture adds the wizard to a form, hooks the quit event, calls Init and shows the
 * form, and Dispose disposes that form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;
using Xunit;

namespace Controls.Tests
{
	public class NameState : WizardState
	{
		/// <summary>
		/// Set by NamePage when the user leaves it, so later pages can read what was typed.
		/// </summary>
		public string Name;
		/// <summary>
		/// Each WizSetupPage call adds "page direction" here, so a test can check the order of
		/// setup calls across navigation.
		/// </summary>
		public List<string> Calls = new List<string>();
	}

	public class NamePage : WizardPage
	{
		public TextBox Box = new TextBox();

		public NamePage()
		{
			Controls.Add(Box);
		}

		public override void WizSetupPage(NavigationDirection nd)
		{
			((NameState)State).Calls.Add("NamePage " + nd);
		}

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			((NameState)State).Name = Box.Text;
			// Returning false keeps the wizard on this page, so an empty box blocks Next, as the
			// first click in the first test shows.
			return Box.Text.Length > 0;
		}
	}

	public class SummaryPage : WizardPage
	{
		public override void WizSetupPage(NavigationDirection nd)
		{
			((NameState)State).Calls.Add("SummaryPage " + nd);
			// The summary page shows the Finish button but turns it off, so a test has to call
			// WizButtonsEnableFinish before Finish can fire.
			DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
			WizButtonsDisableFinish();
		}
	}

	public class NameFactory : DefaultPageCachingFactory
	{
		private readonly string first;

		public NameFactory(WizardState ws, bool cache, string first = "NamePage") : base(ws, cache)
		{
			this.first = first;
		}

		/// <summary>
		/// Pages are looked up by name, and the match is case-sensitive: the last test shows that
		/// "namepage" throws InvalidOperationException instead of finding NamePage.
		/// </summary>
		public override WizardPage GetFirst() => GetCachedPage(first);

		/// <summary>
		/// Only NamePage has a successor; for any other id this returns null, and a Next click on
		/// SummaryPage then ends the wizard with WizardButton.Next.
		/// </summary>
		public override WizardPage GetNext(string id) => id == "NamePage" ? GetCachedPage("SummaryPage") : null;
	}

	public sealed class WizardTests : IDisposable
	{
		private readonly Form form = new Form();
		private readonly WizardControl wizard = new WizardControl { Dock = DockStyle.Fill };
		private readonly NameState state = new NameState();
		/// <summary>
		/// Holds the last button reported by each OnWizardQuit, so a test can assert that exactly
		/// one quit happened and which button caused it.
		/// </summary>
		private readonly List<WizardButton> quits = new List<WizardButton>();

		public WizardTests()
		{
			form.Controls.Add(wizard);
			wizard.OnWizardQuit += (sender, lastbutton) => quits.Add(lastbutton);
			wizard.Init(new NameFactory(state, true));
			form.Show();
		}

		public void Dispose() => form.Dispose();

		/// <summary>
		/// Searches every nested child of the wizard by control name; indexing [0] throws if no
		/// control has that name.
		/// </summary>
		private Control Part(string name) => wizard.Controls.Find(name, true)[0];
		/// <summary>
		/// The page on show is taken as the first child of the panPage panel.
		/// </summary>
		private WizardPage Current => (WizardPage)Part("panPage").Controls[0];
		private void Click(string button) => ((Button)Part(button)).PerformClick();

		[Fact]
		public void NextAndBackFollowTheFactoryAndShareTheState()
		{
			NamePage first = Assert.IsType<NamePage>(Current);
			Assert.False(Part("bBack").Enabled);
			Assert.False(Part("bFinish").Visible);

			Click("bNext");
			// The box is still empty, so WizLeavingPage refused and the same page instance stays.
			Assert.Same(first, Current);

			first.Box.Text = "Ann";
			Click("bNext");
			Assert.IsType<SummaryPage>(Current);
			Assert.Equal("Ann", state.Name);
			Assert.True(Part("bBack").Enabled);
			Assert.True(Part("bFinish").Visible);
			Assert.False(Part("bFinish").Enabled);

			Click("bBack");
			Assert.Same(first, Current);
			Assert.False(Part("bFinish").Visible);
			// Going back runs setup again on the cached NamePage with Back; the page instance at
			// 102 is the same one because the factory caches.
			Assert.Equal(new[] { "NamePage Forward", "SummaryPage Forward", "NamePage Back" }, state.Calls);
			Assert.Empty(quits);

			Click("bNext");
			Click("bNext");
			// From SummaryPage, Next gets null from the factory, and the wizard quits with Next as
			// the last button.
			Assert.Equal(WizardButton.Next, Assert.Single(quits));
		}

		[Theory]
		[InlineData("bCancel", WizardButton.Cancel)]
		[InlineData("bFinish", WizardButton.Finish)]
		public void FinishAndCancelEndTheWizardWithTheirButton(string button, WizardButton expected)
		{
			((NamePage)Current).Box.Text = "Ann";
			// Finish starts disabled on the summary page, and PerformClick on a disabled button
			// raises no Click, so Finish is enabled before the click.
			Click("bNext");
			((WizardPage)Current).WizButtonsEnableFinish();

			Click(button);

			Assert.Equal(expected, Assert.Single(quits));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void FactoryGivesTheSamePageOnlyWhenCaching(bool cache)
		{
			NameFactory factory = new NameFactory(state, cache);

			WizardPage a = factory.GetFirst();
			WizardPage b = factory.GetFirst();

			// With caching off, each GetFirst builds a fresh page; either way the page is given
			// the factory's state object.
			Assert.Equal(cache, ReferenceEquals(a, b));
			Assert.Same(state, a.State);
		}

		[Fact]
		public void FactoryRefusesAPageNameWithNoClass()
		{
			Assert.Throws<InvalidOperationException>(() => new NameFactory(state, true, "namepage").GetFirst());
		}
	}
}
