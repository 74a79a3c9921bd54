/*
 * Splash screen whose loading label is made a child of the picture, so its transparent background
 * shows the image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector
{
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();

            this.loadingLabel.Parent = pbSecureStatus;
            loadingLabel.BackColor = Color.Transparent;
        }
    }
}
