/*
 * A form that only hosts the designer's docked browser control.
 */
using System.Windows.Forms;

namespace Syvetix.GSUtils
{
	internal partial class WebPopupForm : Form
	{
		public WebPopupForm()
		{
			InitializeComponent();
		}
	}
}
