using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A help box showing a title and a text; HTML text is shown as plain text.
    /// </summary>
    public partial class AcaInformationBox : Form
    {
        public AcaInformationBox(string title, string text)
        {
            InitializeComponent();
            Text = title;
            lblTitle.Text = title;
            tbText.Text = ToPlainText(text);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Opens at the mouse position moved by the offsets.
        /// </summary>
        public AcaInformationBox(string title, string text, int offsetX, int offsetY) : this(title, text)
        {
            StartPosition = FormStartPosition.Manual;
            Location = new Point(Cursor.Position.X + offsetX, Cursor.Position.Y + offsetY);
        }

        private static string ToPlainText(string text)
        {
            var plain = Regex.Replace(text ?? string.Empty, @"<\s*(br|/p|/li|/tr|/h\d)\s*/?>", "\r\n", RegexOptions.IgnoreCase);
            plain = Regex.Replace(plain, @"<\s*li\s*>", "- ", RegexOptions.IgnoreCase);
            plain = Regex.Replace(plain, "<[^>]*>", string.Empty);
            return System.Net.WebUtility.HtmlDecode(plain).Replace("\r\n", "\n").Replace("\n", "\r\n").Trim();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
