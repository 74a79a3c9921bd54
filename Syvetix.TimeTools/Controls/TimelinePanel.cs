using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.TimeTools.Controls
{
	/// <summary>
	/// The period editor's surface: a title, the rows (headed by timelinePanelHeader1), a message
	/// line and the Add / Remove / Save / Cancel buttons. A RowManager fills and runs it.
	/// </summary>
	public partial class TimelinePanel : UserControl
	{
		public TimelinePanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Embedded look (no dialog around it): smaller title, no Cancel button.
		/// </summary>
		public bool Slim
		{
			get { return !btnCancel.Visible; }
			set
			{
				btnCancel.Visible = !value;
				header.Font = new Font(header.Font.FontFamily, value ? 10F : 14F, FontStyle.Bold);
			}
		}

		public bool ShowRemoveButton
		{
			get { return btnRemove.Visible; }
			set { btnRemove.Visible = value; }
		}

		public bool ShowHelpButton
		{
			get { return pbHelpLink.Visible; }
			set { pbHelpLink.Visible = value; }
		}
	}
}
