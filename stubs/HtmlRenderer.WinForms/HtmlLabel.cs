// Stand-in for the HtmlLabel of the HtmlRenderer.WinForms package (TheArtOfDev), which is not served
// here. A Label that shows the HTML markup of its Text as text: tags are not shown, <br> breaks the
// line, <b> sets bold and entities are decoded; the words wrap at the label's width. The base
// stylesheet is kept but not applied.
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TheArtOfDev.HtmlRenderer.WinForms
{
	public class HtmlLabel : Label
	{
		public string BaseStylesheet { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			float x = Padding.Left, y = Padding.Top;
			int bold = 0;
			using (var format = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces })
			using (var brush = new SolidBrush(ForeColor))
			{
				foreach (string part in Regex.Split(Text ?? string.Empty, "(<[^>]*>)"))
				{
					if (part.StartsWith("<") && part.EndsWith(">"))
					{
						string tag = Regex.Match(part, @"^</?\s*(\w*)").Groups[1].Value.ToLowerInvariant();
						if (tag == "br")
						{
							x = Padding.Left;
							y += Font.Height;
						}
						else if (tag == "b")
						{
							bold += part.StartsWith("</") ? -1 : 1;
						}
						continue;
					}
					using (var font = new Font(Font, bold > 0 ? FontStyle.Bold : FontStyle.Regular))
					{
						foreach (Match word in Regex.Matches(WebUtility.HtmlDecode(Regex.Replace(part, @"\s+", " ")), @"\S+ ?| "))
						{
							float width = e.Graphics.MeasureString(word.Value, font, PointF.Empty, format).Width;
							if (x > Padding.Left && x + e.Graphics.MeasureString(word.Value.TrimEnd(), font, PointF.Empty, format).Width > ClientSize.Width - Padding.Right)
							{
								x = Padding.Left;
								y += Font.Height;
								if (word.Value == " ")
									continue;
							}
							e.Graphics.DrawString(word.Value, font, brush, x, y, format);
							x += width;
						}
					}
				}
			}
		}
	}
}
