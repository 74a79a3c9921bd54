namespace Syvetix.WizardControl
{
	/// <summary>
	/// State shared by the factory and every page of one wizard run; hosts derive from it.
	/// </summary>
	public class WizardState
	{
	}
}
