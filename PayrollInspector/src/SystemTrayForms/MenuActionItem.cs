using System;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.SystemTrayForms
{
    /// <summary>
    /// One clickable line of the tray pop-up, red with the alert shield when it reports an alert.
    /// Clicking it raises the given handler with the item as sender.
    /// </summary>
    public partial class MenuActionItem : UserControl
    {
        private readonly EventHandler onClick;

        public MenuActionItem(bool alerted, string text, EventHandler onClick, object tag)
        {
            InitializeComponent();

            this.onClick = onClick;
            this.Tag = tag;
            llText.Text = text;
            pbxIcon.Image = alerted ? ShieldIcons.Alert : ShieldIcons.OK;
            if (alerted)
                llText.LinkColor = System.Drawing.Color.Red;

            this.Width = llText.Left + llText.PreferredWidth + 10;
        }

        private void llText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            onClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
