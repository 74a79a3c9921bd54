using System.Windows.Forms;

namespace Syvetix.TimeTools.Controls
{
	/// <summary>
	/// First row of the period editor: an explanation and the column headings.
	/// </summary>
	public partial class TimelinePanelHeader : UserControl
	{
		public TimelinePanelHeader()
		{
			InitializeComponent();
		}
	}
}
