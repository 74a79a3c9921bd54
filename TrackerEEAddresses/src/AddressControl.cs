using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    /// <summary>
    /// One address under a caption ("Original:" or "Update:"). A suggestion offered to the user
    /// shows in bold the lines that differ from the original address.
    /// </summary>
    public partial class AddressControl : UserControl
    {
        public AddressControl()
        {
            InitializeComponent();
        }

        public AddressControl(string caption, Address address, bool addSuggestions, Color desiredBackgroundColor, AddressAndSuggestionsControl owner, Address originalOrNull)
            : this()
        {
            this.labCaption.Text = caption;
            this.BackColor = desiredBackgroundColor;

            this.labStreet.Text = StreetLines(address);
            this.labCityStateZip.Text = CityStateZip(address);

            if (addSuggestions && originalOrNull != null)
            {
                if (this.labStreet.Text != StreetLines(originalOrNull))
                    this.labStreet.Font = new Font(this.labStreet.Font, FontStyle.Bold);
                if (this.labCityStateZip.Text != CityStateZip(originalOrNull))
                    this.labCityStateZip.Font = new Font(this.labCityStateZip.Font, FontStyle.Bold);
            }

            // The street label grows with the number of street lines; the city line sits below it.
            this.labCityStateZip.Top = this.labStreet.Bottom;
            this.Height = Math.Max(50, this.labCityStateZip.Bottom + 4);
        }

        private static string StreetLines(Address a)
        {
            return string.Join(Environment.NewLine, new[] { a.Street1, a.Street2, a.Street3 }.Where(s => !string.IsNullOrWhiteSpace(s)));
        }

        private static string CityStateZip(Address a)
        {
            return a.City + ", " + a.State + " " + a.PostalCode + (string.IsNullOrWhiteSpace(a.PostalExtension) ? "" : "-" + a.PostalExtension);
        }
    }
}
