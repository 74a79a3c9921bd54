using System.Windows.Forms;

namespace Syvetix.WizardControl
{
	/// <summary>
	/// One step of a wizard. The host calls WizSetupPage before the page is shown,
	/// WizPerformPageAction once it is shown, WizPerformDelayedAction after the host has had a
	/// chance to paint, and WizLeavingPage before moving away (false keeps the page).
	/// </summary>
	public class WizardPage : UserControl
	{
		private string wizTitle = "";
		private string wizDescription = "";
		private WizardButtonSets displayButtons = WizardButtonSets.StandardButtons;

		internal WizardControl Wizard { get; set; }

		/// <summary>
		/// The name the factory created this page under; the factory's GetNext receives it.
		/// </summary>
		internal string PageId { get; set; }

		public WizardState State { get; internal set; }

		public string WizTitle
		{
			get { return wizTitle; }
			set
			{
				wizTitle = value;
				Wizard?.RefreshHeader(this);
			}
		}

		public string WizDescription
		{
			get { return wizDescription; }
			set
			{
				wizDescription = value;
				Wizard?.RefreshHeader(this);
			}
		}

		public WizardButtonSets DisplayButtons
		{
			get { return displayButtons; }
			set
			{
				displayButtons = value;
				Wizard?.ApplyButtonSet(this);
			}
		}

		public virtual void WizSetupPage(NavigationDirection nd)
		{
		}

		public virtual void WizPerformPageAction(NavigationDirection nd)
		{
		}

		public virtual void WizPerformDelayedAction()
		{
		}

		public virtual bool WizLeavingPage(NavigationDirection nd)
		{
			return true;
		}

		public void WizButtonsDisableFinish()
		{
			Wizard?.SetButtonEnabled(this, WizardButton.Finish, false);
		}

		public void WizButtonsEnableFinish()
		{
			Wizard?.SetButtonEnabled(this, WizardButton.Finish, true);
		}

		public void WizButtonsDisableNext()
		{
			Wizard?.SetButtonEnabled(this, WizardButton.Next, false);
		}

		public void WizButtonsEnableNext()
		{
			Wizard?.SetButtonEnabled(this, WizardButton.Next, true);
		}

		public void WizButtonsDisablePrev()
		{
			Wizard?.SetButtonEnabled(this, WizardButton.Back, false);
		}

		public void WizButtonsEnablePrev()
		{
			Wizard?.SetButtonEnabled(this, WizardButton.Back, true);
		}
	}
}
