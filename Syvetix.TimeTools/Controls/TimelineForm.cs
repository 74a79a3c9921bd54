using System.Windows.Forms;

namespace Syvetix.TimeTools.Controls
{
	/// <summary>
	/// Dialog around a TimelinePanel; the RowManager that shows it sets its DialogResult.
	/// </summary>
	public partial class TimelineForm<T> : Form
	{
		public TimelineForm(RowManager<T> manager)
		{
			InitializeComponent();
		}

		public TimelinePanel TimelinePanel => timelinePanel1;
	}
}
