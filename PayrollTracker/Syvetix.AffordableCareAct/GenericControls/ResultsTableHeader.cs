using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.AffordableCareAct.Properties;

namespace Syvetix.AffordableCareAct.GenericControls
{
    /// <summary>
    /// An outer category for the search result filter headers.
    /// </summary>
    public class TableCategoryHeader
    {
        /// <summary>
        /// <para>The text for the category header.</para>
        /// <para>ex. "Employee Information"</para>
        /// </summary>
        public string Text { get; set; }
        
        /// <summary>
        /// An inner set of filter headers within the category.
        /// </summary>
        public IEnumerable<TableFilterHeader> SubHeaders { get; set; }

        /// <summary>
        /// Creates a new control for a given category.
        /// </summary>
        /// <returns>A control with a given appearance and text on it.</returns>
        public virtual Control GenerateControl()
        {
            // Category labels have no Tag and no click handler, so they can never open a filter.
            Label l =  new Label
            {
                Text = Text,
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.FixedSingle,
                Margin = new Padding(0)
            };

            // Only the size is changed; the label keeps its default font family.
            l.Font = new Font(l.Font.FontFamily, 10);
            l.ForeColor = Color.White;
            l.BackColor = Color.FromArgb(44, 112, 170);

            return l;
        }

        /// <summary>
        /// Creates a blank category.
        /// </summary>
        public TableCategoryHeader()
        {
            
        }
    }

    /// <summary>
    /// An inner filter header.
    /// </summary>
    public class TableFilterHeader
    {
        /// <summary>
        /// Creates a new, blank, inner filter header. Those are generally considered to be filterable.
        /// </summary>
        public TableFilterHeader()
        {
            // Matches the other constructor's default, so headers are filterable unless this is
            // turned off.
            IsFilterable = true;
        }

        /// <summary>
        /// Creates a new, blank, inner filter header with the specified display text and filter column tag.
        /// </summary>
        /// <param name="text">The text to appear on the control.</param>
        /// <param name="tag">The FilterBox tag that will be searched on.</param>
        /// <param name="sizeType">The method of width determination for displaying this header.</param>
        /// <param name="width">The additional info required for the size calculation style.</param>
        /// <param name="isFilterable">Whether or not this header is filterable.</param>
        public TableFilterHeader(string text, string tag, SizeType sizeType = SizeType.AutoSize, float width = 0, bool isFilterable = true)
        {
            // The tag is optional, but a filterable header needs a unique, non-null Tag because it
            // is used as a dictionary key.
            Text = text;
            Tag = tag;
            FilterSizeType = sizeType;
            // Used only when sizeType is not AutoSize, so the default of 0 is harmless with
            // AutoSize.
            FilterWidth = width;
            IsFilterable = isFilterable;
        }

        /// <summary>
        /// The string to show on the displayed table.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The tag associated with the desired filter.
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Indicates whether this control is able to be filtered on. Specific styling is applied to filterable controls
        /// when generating the control for display.
        /// </summary>
        public bool IsFilterable { get; set; }

        /// <summary>
        /// The SizeType of the control. Usually almost exclusively AutoSize for every control.
        /// </summary>
        public SizeType FilterSizeType { get; set; }

        /// <summary>
        /// The width of the column. Not needed if the SizeType is AutoSize.
        /// </summary>
        public float FilterWidth { get; set; }

        /// <summary>
        /// Generates a control to display on the page with specific styling if it's a filterable control.
        /// </summary>
        /// <returns>A control with the given styles and text.</returns>
        public virtual Control GenerateControl()
        {
            Label l =  new Label
            {
                Text = Text,
                Tag = Tag,
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.FixedSingle,
                Margin = new Padding(0),
            };
            
            // The hand cursor and filter icon mark headers that respond to clicks; only filterable
            // headers get a click handler.
            if (IsFilterable)
            {
                l.Cursor = Cursors.Hand;
                l.ImageAlign = ContentAlignment.MiddleRight;
                l.Image = Resources.FilterIcon;
            }

            return l;
        }
    }
}
