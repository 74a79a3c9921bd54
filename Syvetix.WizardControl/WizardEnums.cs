namespace Syvetix.WizardControl
{
	public enum NavigationDirection
	{
		Forward,
		Back
	}

	/// <summary>
	/// Which navigation buttons the wizard shows for the current page.
	/// </summary>
	public enum WizardButtonSets
	{
		StandardButtons,
		StandardButtonsWithFinish
	}

	/// <summary>
	/// The button that ended the wizard, as passed to OnWizardQuit.
	/// </summary>
	public enum WizardButton
	{
		Next,
		Back,
		Finish,
		Save,
		Cancel,
		Quit
	}

	public delegate void WizardQuitEventHandler(object sender, WizardButton lastbutton);
}
